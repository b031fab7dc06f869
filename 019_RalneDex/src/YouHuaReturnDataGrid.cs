/*
 * Turns a list of YouHuaReturnClass results into the static ResultTable, shows it in a WPF
 * DataGrid and writes it out as CSV. The public DataTableCreate filters the list through
 * GetYouHuaReturnYouXiao, has DtArrayCreate lay out a string grid whose first row holds headers,
 * then rebuilds ResultTable with typed columns from that grid. YouHuaReturnDataGridAdd later
 * inserts further rows into the same table. Every method reads or replaces the one shared
 * ResultTable, so DataTableCreate must run before rows are added or saved, and
 * DateGridBingDataTable must be called again after each rebuild to show the new table. The save
 * methods copy the table to strings and write them on a separate task.
 */
using SolbeTix;
using ZendeVo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Data;

namespace RalneDex
{
    public class YouHuaReturnDataGrid
    {
        #region YouHuaReturnDataGrid

        /// <summary>
        /// Shared by every method here; a rebuild replaces it rather than clearing it, so any
        /// DataView made earlier still points at the old instance.
        /// </summary>
        public static DataTable ResultTable = new DataTable();

        /// <summary>
        /// Rebuilds ResultTable from scratch: the list is filtered by the flag, and the
        /// checked-column dictionary and the parameter descriptions held by MainWindow decide the
        /// columns.
        /// </summary>
        public static void DataTableCreate(List<YouHuaReturnClass> youHuaReturnList,bool miForShowWuXiaoJieGuoBool)
        {
            // If DtArrayCreate throws in the overload below, the table is left empty rather than
            // still holding the previous results.
            ResultTable = new DataTable();
            DataTableCreate(GetYouHuaReturnYouXiao(youHuaReturnList, miForShowWuXiaoJieGuoBool), YouHuaReturnDataGridColumns.columnsCheckedDictOnlyChecked, MainWindow.obrivexZhiBiaoMoXingInfoForYouHua);
        }

        /// <summary>
        /// With the flag false, keeps only entries whose SummaryProfit总净盈利 is greater than zero, so
        /// zero and negative profits are dropped; with it true, returns the very list passed in,
        /// not a copy. Example: profits 120, 0 and -30 give one entry when false and all three when
        /// true.
        /// </summary>
        public static List<YouHuaReturnClass> GetYouHuaReturnYouXiao(List<YouHuaReturnClass> youHuaReturnList, bool miForShowWuXiaoJieGuoBool)
        {
            var returnYouHuaReturnList = new List<YouHuaReturnClass>();
            if (!miForShowWuXiaoJieGuoBool)
            {               
                
                foreach (var item in youHuaReturnList)
                {
                    if (item.youHuaReturnZiDuan.SummaryProfit总净盈利 > 0)
                    {
                        returnYouHuaReturnList.Add(item);
                    }
                }

            }
            else
            {
                return youHuaReturnList;
            }

            return returnYouHuaReturnList;
        }

        /// <summary>
        /// 优化结果数据结果添加
        /// </summary>
        public static void YouHuaReturnDataGridAdd(List<YouHuaReturnClass> youHuaReturnList)
        {
            // Uses the menu item's check state at this moment as the filter flag, so toggling it
            // affects only rows added afterwards.
            YouHuaReturnDataGridAdd(
                GetYouHuaReturnYouXiao(youHuaReturnList, MainWindow.miForShowWuXiaoJieGuo.IsChecked),
                YouHuaReturnDataGridColumns.columnsCheckedDictOnlyChecked
                );
            
        }

        /// <summary>
        /// 优化结果数据结果添加
        /// </summary>
        public static void YouHuaReturnDataGridAdd(List<YouHuaReturnClass> youHuaReturnList, Dictionary<string, bool> columnsDictOnlyChecded)
        {
            // Each row's fixed columns are filled left to right in the order of the checks below,
            // skipping unchecked keys, so iForRow ends at the number of checked fixed columns.
            for (int i = 0; i < youHuaReturnList.Count; i++)
            {
                // NewRow takes its schema from the current ResultTable, so the table must already
                // have its columns.
                var row = ResultTable.NewRow();
                int iForRow = 0;
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.优化参数组目录))
                {
                    // Keeps only the last backslash-separated segment of the directory path, e.g.
                    // a path ending in \run7 shows as run7.
                    row.SetField(iForRow,youHuaReturnList[i].directoryName.Split('\\').Last());//"优化参数组目录",
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.结束资金))
                {
                    row.SetField(iForRow, youHuaReturnList[i].youHuaReturnZiDuan.balanceEnd结束资金.ToString());
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.总净盈利))
                {
                    row.SetField(iForRow, youHuaReturnList[i].youHuaReturnZiDuan.SummaryProfit总净盈利.ToString());
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.交易总数))
                {
                    row.SetField(iForRow, youHuaReturnList[i].youHuaReturnZiDuan.SummaryTrades交易总数.ToString());
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.盈亏比))
                {
                    row.SetField(iForRow, youHuaReturnList[i].youHuaReturnZiDuan.ProfitFactor盈亏比.ToString());//"盈亏比",
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.预期盈亏))
                {
                    row.SetField(iForRow, youHuaReturnList[i].youHuaReturnZiDuan.ExpectedPayoff预期盈亏.ToString()); //"预期盈亏",
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.Max_最大亏损))
                {
                    row.SetField(iForRow, youHuaReturnList[i].youHuaReturnZiDuan.MaxDrawdown最大亏损.ToString());//"最大亏损",
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.MaxDrawdownPercent_最大亏损比例))
                {
                    row.SetField(iForRow, youHuaReturnList[i].youHuaReturnZiDuan.MaxDrawdownPercent最大亏损比例.ToString());
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.地域))
                {
                    row.SetField(iForRow, youHuaReturnList[i].youHuaReturnZiDuan.diYu.ToString());
                    iForRow++;
                }
                // Parameter values start right after the fixed columns, at an offset taken from
                // the static columnsCheckedDictOnlyChecked count rather than from the dictionary
                // argument; with 4 checked columns the second parameter goes to index 5.
                for (int ii = 0; ii < youHuaReturnList[i].canShuList.Count; ii++)
                {
                    row.SetField(YouHuaReturnDataGridColumns.columnsCheckedDictOnlyChecked.Count + ii, youHuaReturnList[i].canShuList[ii].valueCurrent);
                }




                // Inserting at index 0 puts the newest rows on top; within one call the list order
                // is reversed, so for [A, B] the table starts B, A, then the older rows.
                ResultTable.Rows.InsertAt(row, 0);
            }

        }

        /// <summary>
        /// Lays out the table as strings: row 0 holds headers and row 1 + i holds result i. Width
        /// is the checked-column count plus the parameter count, e.g. 3 results, 4 checked columns
        /// and 2 parameters give a 4 by 6 array.
        /// </summary>
        private static string[,] DtArrayCreate(List<YouHuaReturnClass> youHuaReturnList, Dictionary<string, bool> columnsDictOnlyChecded, ObrivexZhiBiaoMoXingInfoForYouHuaClass obrivexZhiBiaoMoXingYouHua)
        {
            string[,] returnStringSzSz = new string[youHuaReturnList.Count + 1, columnsDictOnlyChecded.Count + obrivexZhiBiaoMoXingYouHua.canShuDict.Count];

            for (int i = 0; i < columnsDictOnlyChecded.Count; i++)
            {
                // Headers follow the dictionary's enumeration order, while the data cells below
                // follow the fixed order of checks, so the two agree only if the dictionary lists
                // its keys in that same order.
                returnStringSzSz[0, i] = columnsDictOnlyChecded.ToList()[i].Key;
            }
            for (int ii = 0; ii < obrivexZhiBiaoMoXingYouHua.canShuDict.Count; ii++)
            {
                // Parameter headers are the name of each canShuDict value, taken in the
                // dictionary's value order.
                returnStringSzSz[0, columnsDictOnlyChecded.Count + ii] = obrivexZhiBiaoMoXingYouHua.canShuDict.Values.ToList()[ii].name;
            }


            for (int i = 0; i < youHuaReturnList.Count; i++)
            {                
                int iForRow = 0;
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.优化参数组目录))
                {
                    returnStringSzSz[1 + i, iForRow] = youHuaReturnList[i].directoryName.Split('\\').Last();//"优化参数组目录",
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.结束资金))
                {
                    returnStringSzSz[1 + i, iForRow] = (youHuaReturnList[i].youHuaReturnZiDuan.balanceEnd结束资金.ToString());
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.总净盈利))
                {
                    returnStringSzSz[1 + i, iForRow] = (youHuaReturnList[i].youHuaReturnZiDuan.SummaryProfit总净盈利.ToString());
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.交易总数))
                {
                    returnStringSzSz[1 + i, iForRow] = (youHuaReturnList[i].youHuaReturnZiDuan.SummaryTrades交易总数.ToString());
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.盈亏比))
                {
                    returnStringSzSz[1 + i, iForRow] = (youHuaReturnList[i].youHuaReturnZiDuan.ProfitFactor盈亏比.ToString());//"盈亏比",
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.预期盈亏))
                {
                    returnStringSzSz[1 + i, iForRow] = (youHuaReturnList[i].youHuaReturnZiDuan.ExpectedPayoff预期盈亏.ToString()); //"预期盈亏",
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.Max_最大亏损))
                {
                    returnStringSzSz[1 + i, iForRow] = (youHuaReturnList[i].youHuaReturnZiDuan.MaxDrawdown最大亏损.ToString());//"最大亏损",
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.MaxDrawdownPercent_最大亏损比例))
                {
                    returnStringSzSz[1 + i, iForRow] = (youHuaReturnList[i].youHuaReturnZiDuan.MaxDrawdownPercent最大亏损比例.ToString());
                    iForRow++;
                }
                if (columnsDictOnlyChecded.ContainsKey(ObrivexDataGridColumnsHeaderName.地域))
                {
                    returnStringSzSz[1 + i, iForRow] = (youHuaReturnList[i].youHuaReturnZiDuan.diYu.ToString());
                    iForRow++;
                }
                for (int ii = 0; ii < obrivexZhiBiaoMoXingYouHua.canShuDict.Count; ii++)
                {
                    // Reads as many parameter values as canShuDict has entries, so each result's
                    // canShuList must be at least that long and in the same order as canShuDict.
                    returnStringSzSz[1 + i, columnsDictOnlyChecded.Count + ii] = (youHuaReturnList[i].canShuList[ii].valueCurrent);
                }


                
            }
            return returnStringSzSz;
        }

        /// <summary>
        /// Builds ResultTable from the grid: row 0 defines the columns and each later row becomes a
        /// data row, appended in list order, unlike YouHuaReturnDataGridAdd, which inserts on top.
        /// </summary>
        private static void DataTableCreate(List<YouHuaReturnClass> youHuaReturnList, Dictionary<string, bool> columnsDictOnlyChecded, ObrivexZhiBiaoMoXingInfoForYouHuaClass obrivexZhiBiaoMoXingYouHua)
        {
            string[,] returnStringSzSz = DtArrayCreate(youHuaReturnList, columnsDictOnlyChecded, obrivexZhiBiaoMoXingYouHua);
            ResultTable = new DataTable();

            for (int i = 0; i < youHuaReturnList.Count + 1; i++)
            {

                if (i < 1)
                {
                    for (int ii = 0; ii < columnsDictOnlyChecded.Count + obrivexZhiBiaoMoXingYouHua.canShuDict.Count; ii++)
                    {
                        if (ii < columnsDictOnlyChecded.Count)
                        {
                            // Only the 地域 column is typed string; every other checked column is
                            // typed double, so the values written to those columns must parse as
                            // numbers.
                            if (returnStringSzSz[i, ii] == ObrivexDataGridColumnsHeaderName.地域)
                            {
                                ResultTable.Columns.Add(returnStringSzSz[i, ii], typeof(string));
                            }
                            else
                            {
                                ResultTable.Columns.Add(returnStringSzSz[i, ii], typeof(double));
                            }

                        }
                        else
                        {
                            
                            // Parameter columns get the type named by each parameter's type
                            // string; Type.GetType resolves a name such as System.Int32 and
                            // returns null for a name it cannot find, and the dynamic cast picks
                            // the Add overload at run time.
                            string columnType = obrivexZhiBiaoMoXingYouHua.canShuDict.Values.ToList()[ii - columnsDictOnlyChecded.Count].type;
                            ((dynamic)ResultTable.Columns).Add(returnStringSzSz[0, ii], Type.GetType(columnType));
                        }
                    }
                }
                else
                {
                    // Rows.Add() appends an empty row, which the loop then fills by index; each
                    // string cell is converted to its column's type on assignment.
                    ResultTable.Rows.Add();
                    for (int ii = 0; ii < columnsDictOnlyChecded.Count + obrivexZhiBiaoMoXingYouHua.canShuDict.Count; ii++)
                    {

                        ResultTable.Rows[ResultTable.Rows.Count - 1][ii] = returnStringSzSz[i, ii];
                    }
                }
            }

        }

        /// <summary>
        /// 绑定DataTable
        /// </summary>
        public static void DateGridBingDataTable(DataGrid dataGridForYouHuaJieGuo)
        {
            // A new DataView is made on each call because a view stays tied to the table it was
            // created from; rows later inserted into that same table show up in the grid without
            // rebinding.
            DataView dv = new DataView(ResultTable);
            dataGridForYouHuaJieGuo.ItemsSource = dv;
        }


        #endregion
        
        #region DataGrid保存

        public static void DataTableSaveTpl()
        {
            // Default location is the app start path, then YouHuaResult, then the current project
            // key. The file name is always ObrivexYouHuaJieGuo.csv, so each save overwrites the
            // previous one.
            string secondString = System.IO.Path.Combine(MainWindow.obrivexAppStartPath, @"YouHuaResult", MainWindow.keyForYouHuaProjectAndDirPath);
            // Passes the shared table, so the file holds ResultTable as it stands at this call.
            DataTableSaveTpl(ResultTable, System.IO.Path.Combine(secondString, "ObrivexYouHuaJieGuo.csv"));

        }

        /// <summary>
        /// DataTable 保存CSV
        /// </summary>
        public static void DataTableSaveTpl(DataTable dt, string path)
        {
            // Every cell is copied to a string on the calling thread before the background write
            // starts, so later changes to the table do not reach the file.
            List<string[]> stringSzList = new List<string[]>();
            string[] HeaderList = new string[dt.Columns.Count];
            for (int columnCount = 0; columnCount < dt.Columns.Count; columnCount++)
            {
                HeaderList[columnCount] = dt.Columns[columnCount].ColumnName;
            }
            stringSzList.Add(HeaderList);

            for (int rCountTotal = 0; rCountTotal < dt.Rows.Count; rCountTotal++)
            {
                var row = dt.Rows[rCountTotal];
                string[] SZ = new string[dt.Columns.Count];
                for (int dataGridCiCount = 0; dataGridCiCount < dt.Columns.Count; dataGridCiCount++)
                {
                    SZ[dataGridCiCount] = row[dataGridCiCount].ToString();
                }
                stringSzList.Add(SZ);
            }

            // The header row is always in the list, so a table with no rows still writes a
            // header-only file.
            if (stringSzList.Count > 0)
            {
                // The write runs on a separate task and this method returns without waiting, so
                // the caller gets no signal when it finishes.
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    ObrivexClientWebServiceClass.ObrivexSerlalizationClass.ObrivexXmlSerlalizationCSV(path, stringSzList);
                });
                
            }

        }

        /// <summary>
        /// DataTable 保存SaveFileDialog
        /// </summary>
        public static void DataTableSaveDialog()
        {

            // The dialog opens in the same folder that DataTableSaveTpl() writes to.
            string secondString = System.IO.Path.Combine(MainWindow.obrivexAppStartPath, @"YouHuaResult", MainWindow.keyForYouHuaProjectAndDirPath);
            Microsoft.Win32.SaveFileDialog browseForAdminTplfilePath = new Microsoft.Win32.SaveFileDialog();
            browseForAdminTplfilePath.FileName = "文件名";//默认文件名
            browseForAdminTplfilePath.DefaultExt = ".csv";//默认扩展名
            browseForAdminTplfilePath.Filter = "(.csv)|*.csv";//过滤文件类型类型
            browseForAdminTplfilePath.InitialDirectory = secondString;
            var result = browseForAdminTplfilePath.ShowDialog();
            // ShowDialog returns a nullable bool; only an explicit true, meaning the user
            // confirmed a file, goes on, while false or null leaves the table unsaved.
            if (result == true && true == result)
            {
                string xmlFilePath = browseForAdminTplfilePath.FileName;
                // Saves through the same CSV routine, so this write is also asynchronous.
                DataTableSaveTpl(ResultTable, xmlFilePath);
            }

        }
        #endregion
    }


}
