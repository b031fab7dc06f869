using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using DorbeVel;
using SolbeTix;

namespace ZendeVo.UpDownPrice
{
    /// <summary>
    /// 周期转换和导出: 本地历史库的数据转为目的周期, 按格式写到文件
    /// </summary>
    public class JqbUpDownPrice
    {
        uint zhouQiForDes;

        /// <summary>
        /// 取本地历史库里商品来源周期的历史, 记下目的周期
        /// </summary>
        public JqbFunctionStruct JqbdownPriceHistory(int label, uint zhouQiForDes, uint zhouQiForSource, uint countHave, ref List<ObrivexHistory> historyList)
        {
            this.zhouQiForDes = zhouQiForDes;
            historyList = LoadHistory.ObrivexHistoryByTableGet(label.ToString(), zhouQiForSource);
            return new JqbFunctionStruct { bReturn = historyList.Count > 0, count = historyList.Count };
        }

        public void JqbClearDataGrid(ObservableCollection<JqbDataGrid> dataGridObsCollection)
        {
            dataGridObsCollection.Clear();
        }

        /// <summary>
        /// 按目的周期合并: 开为第一根的开, 高低为最高最低, 收为最后一根的收, 量和额相加.
        /// 来源没有数据时返回false
        /// </summary>
        public bool JqbConvertToVarityList(object window, ref List<ObrivexHistory> historyListSource, ref List<ObrivexHistory> historyListConvert)
        {
            if (historyListSource.Count < 1)
            {
                return false;
            }
            uint zhouQi = zhouQiForDes;
            historyListConvert = historyListSource.OrderBy(history => history.mtime)
                .GroupBy(history => ObrivexZhouQiConvertHelp.ObrivexGetTimeStartForZhouQi(history.mtime, zhouQi))
                .Select(group => new ObrivexHistory
                {
                    mtime = group.Key,
                    mfOpen = group.First().mfOpen,
                    mfHigh = group.Max(history => history.mfHigh),
                    mfLow = group.Min(history => history.mfLow),
                    mfClose = group.Last().mfClose,
                    mfVolume = group.Sum(history => history.mfVolume),
                    mfAmount = group.Sum(history => history.mfAmount)
                }).ToList();
            return true;
        }

        public void JqbConvertFormat(MainWindow window, ref List<ObrivexHistory> historyList, ref string dateTimeStyle, ref string columnsStyle,
            ref string splitStyle, ref bool columnsContainsBool, ref string fileName)
        {
            AnalysisClientFileData.WriteData(historyList.OrderBy(history => history.mtime).ToList(), fileName, dateTimeStyle, splitStyle, columnsStyle, columnsContainsBool);
        }

        public void JqbShowToChartForData(MainWindow window, List<ObrivexHistory> historyList)
        {
            window.JqbChartClear();
            window.QuanYiChartShowDispatcher(historyList, true);
        }

        public bool JqbQingQiuDataFinish(ObservableCollection<LogDataGridClass> logDataGridObsCollection, MainWindow window)
        {
            window.ObrivexStatusShowDispatcher("转换完成");
            return true;
        }

        /// <summary>
        /// 表格为空时导出本地历史库里的数据, 按默认格式写到 同花顺服务器文件\{商品标识}-{周期}.txt
        /// </summary>
        public void remotingConvertMin(string fileName, MainWindow window, int label, uint zhouQi)
        {
            List<ObrivexHistory> historyList = LoadHistory.ObrivexHistoryByTableGet(label.ToString(), zhouQi);
            string path = fileName ?? Path.Combine("同花顺服务器文件", label + "-" + zhouQi + ".txt");
            AnalysisClientFileData.WriteData(historyList, path, null, null, null, false);
        }
    }
}
