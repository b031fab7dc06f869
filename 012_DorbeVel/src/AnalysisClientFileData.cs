using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using SolbeTix;

namespace DorbeVel
{
    /// <summary>
    /// 客户的数据文件: 按日期格式、分隔符、列格式读入数据表, 或从历史写出
    /// </summary>
    public class AnalysisClientFileData
    {
        public const string columnTime = "时间";
        public const string columnOpen = "开";
        public const string columnHigh = "高";
        public const string columnLow = "低";
        public const string columnClose = "收";
        public const string columnVolume = "量";
        public const string columnAmount = "额";

        /// <summary>
        /// 列格式为空时的列: 时间、开、高、低、收、量、额
        /// </summary>
        static readonly string[] columnsDefault = { columnTime, columnOpen, columnHigh, columnLow, columnClose, columnVolume, columnAmount };

        public DataTable dataTableForShow = new DataTable();

        public AnalysisClientFileData()
        {
            dataTableForShow.Columns.Add(columnTime, typeof(uint));
            foreach (string column in columnsDefault.Skip(1))
            {
                dataTableForShow.Columns.Add(column, typeof(float));
            }
        }

        /// <summary>
        /// 列格式里每列对应的数据列, 如"时间、开持、持差、现量"为 时间、开、(无)、量
        /// </summary>
        internal static List<string> ColumnsOf(string columnsStyle)
        {
            if (string.IsNullOrWhiteSpace(columnsStyle))
            {
                return columnsDefault.ToList();
            }
            return columnsStyle.Split(new[] { '、', ',' }).Select(name =>
                name.Contains(columnTime) ? columnTime : columnsDefault.Skip(1).FirstOrDefault(column => name.StartsWith(column) || name.EndsWith(column))).ToList();
        }

        internal static string[] SplitLine(string line, string splitStyle)
        {
            return string.IsNullOrEmpty(splitStyle)
                ? line.Split(new[] { ',', '\t', ';' })
                : line.Split(new[] { splitStyle }, StringSplitOptions.None);
        }

        /// <summary>
        /// 读文件到 dataTableForShow. 空行和读不出的行跳过; 文件不存在时返回false
        /// </summary>
        public bool ReadData(string fileName, string dateTimeStyle, string splitStyle, string columnsStyle,
            bool columnsContainsBool, int label, uint zhouQi)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }
            List<string> columns = ColumnsOf(columnsStyle);
            IEnumerable<string> lines = File.ReadAllLines(fileName).Where(line => line.Trim().Length > 0);
            if (columnsContainsBool)
            {
                lines = lines.Skip(1);
            }
            foreach (string line in lines)
            {
                string[] cells = SplitLine(line.Trim(), splitStyle);
                DataRow row = dataTableForShow.NewRow();
                row[columnTime] = 0u;
                for (int i = 1; i < row.ItemArray.Length; i++)
                {
                    row[i] = 0f;
                }
                try
                {
                    for (int i = 0; i < columns.Count && i < cells.Length; i++)
                    {
                        if (columns[i] == columnTime)
                        {
                            DateTime time = string.IsNullOrEmpty(dateTimeStyle)
                                ? DateTime.Parse(cells[i].Trim(), CultureInfo.InvariantCulture)
                                : DateTime.ParseExact(cells[i].Trim(), dateTimeStyle, CultureInfo.InvariantCulture);
                            row[columnTime] = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(time);
                        }
                        else if (columns[i] != null)
                        {
                            row[columns[i]] = float.Parse(cells[i].Trim(), CultureInfo.InvariantCulture);
                        }
                    }
                }
                catch (FormatException)
                {
                    continue;
                }
                dataTableForShow.Rows.Add(row);
            }
            return true;
        }

        /// <summary>
        /// 读文本文件里的历史: 日期格式, 列格式, 分隔符, 是否含列名
        /// </summary>
        public static List<ObrivexHistory> getJqbHistoryFromFile(string fileName, string dateTimeStyle, string columnsStyle, string splitStyle, bool columnsContainsBool)
        {
            AnalysisClientFileData analysis = new AnalysisClientFileData();
            analysis.ReadData(fileName, dateTimeStyle, splitStyle, columnsStyle, columnsContainsBool, 0, 0);
            List<ObrivexHistory> historyList = new List<ObrivexHistory>();
            foreach (DataRow row in analysis.dataTableForShow.Rows)
            {
                historyList.Add(GetObrivexHistoryClassByDataRow(0, row));
            }
            return historyList;
        }

        public static ObrivexHistory GetObrivexHistoryClassByDataRow(int label, DataRow row)
        {
            ObrivexHistory history = new ObrivexHistory();
            history.mtime = (uint)row[columnTime];
            history.mfOpen = (float)row[columnOpen];
            history.mfHigh = (float)row[columnHigh];
            history.mfLow = (float)row[columnLow];
            history.mfClose = (float)row[columnClose];
            history.mfVolume = (float)row[columnVolume];
            history.mfAmount = (float)row[columnAmount];
            return history;
        }

        /// <summary>
        /// 按日期格式、分隔符、列格式把历史写到文件(覆盖)
        /// </summary>
        public static void WriteData(List<ObrivexHistory> historyList, string fileName, string dateTimeStyle, string splitStyle,
            string columnsStyle, bool columnsContainsBool)
        {
            List<string> columns = ColumnsOf(columnsStyle);
            string split = string.IsNullOrEmpty(splitStyle) ? "," : splitStyle;
            string format = string.IsNullOrEmpty(dateTimeStyle) ? "yyyy-MM-dd HH:mm:ss" : dateTimeStyle;
            List<string> lines = new List<string>();
            if (columnsContainsBool)
            {
                lines.Add(string.Join(split, columns.Select(column => column ?? "")));
            }
            foreach (ObrivexHistory history in historyList)
            {
                lines.Add(string.Join(split, columns.Select(column => CellOf(history, column, format))));
            }
            File.WriteAllLines(fileName, lines);
        }

        static string CellOf(ObrivexHistory history, string column, string format)
        {
            switch (column)
            {
                case columnTime: return history.timeSpan.ToString(format, CultureInfo.InvariantCulture);
                case columnOpen: return history.mfOpen.ToString(CultureInfo.InvariantCulture);
                case columnHigh: return history.mfHigh.ToString(CultureInfo.InvariantCulture);
                case columnLow: return history.mfLow.ToString(CultureInfo.InvariantCulture);
                case columnClose: return history.mfClose.ToString(CultureInfo.InvariantCulture);
                case columnVolume: return history.mfVolume.ToString(CultureInfo.InvariantCulture);
                case columnAmount: return history.mfAmount.ToString(CultureInfo.InvariantCulture);
                default: return "";
            }
        }
    }
}
