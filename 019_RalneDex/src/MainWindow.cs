/*
 * Keeps the target-deviation choice from a drop-down, moves cloud-setting rows between a CSV file
 * and the grid collection jqbCloundSetDataGridCollection, and fills the fee grid from a CSV in the
 * start folder. On load, ZendeVo.CSVHelp.ReadCSV returns string arrays, each is mapped by fixed
 * column position into an ObrivexCloundSetDataGrid, and then copied into a fresh row with a
 * running number before being appended. On save, rows that pass a completeness filter are
 * flattened back into 13 strings under lockObj and written to the same path. Rows dropped by the
 * filter do not come back on a later load. Parse errors in the cloud load path are not caught here
 * and reach the caller, whereas the drop-down handler and fee init log and swallow theirs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.ServiceModel.Description;
using System.ServiceModel.Configuration;

using System.Collections.ObjectModel;
using ObrivexOrder;

using System.Timers;
using SolbeTix;
using Visifire.Charts;
using CTPInterop;
using ObservableClass;


namespace RalneDex
{
    /// <summary>
    /// 最新服务端的回调的实现
    /// </summary>
    public partial class MainWindow : System.Windows.Window, Service3ForSubDataBase.IMySubscriptionService3Callback
    {

        




        /// <summary>
        /// comboBoxForMuBiao目标背离度下拉框
        /// </summary>
        private void comboBoxForMuBiao_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // A null or blank selection leaves muBiao at its previous value, so the field only
                // ever holds the last non-blank choice.
                if (comboBoxForMuBiao.SelectedValue != null && !string.IsNullOrWhiteSpace(comboBoxForMuBiao.SelectedValue.ToString()))
                {
                    muBiao = comboBoxForMuBiao.SelectedValue.ToString();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the UI event ends normally and
                // muBiao is unchanged.
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }



        /// <summary>
        /// ObrivexCloundSetDataGrid的string[]转换(因为string[]占的字节小)
        /// </summary>
        private string[] ObrivexCloundSetDataGridToStringSz(ObrivexCloundSetDataGrid cloundDataGrid)
        {
            // The column positions here must match the indices read back in
            // ObrivexCloundSetDataGridGetFromStringSz. Moving or inserting a field means changing
            // both methods together.
            string[] stringSz = new string[13];
            stringSz[0] = cloundDataGrid.ObrivexYunSheZhiMingChengDataGrid;
            stringSz[1] = cloundDataGrid.ObrivexYunDiZhiDataGrid;
            stringSz[2] = cloundDataGrid.ObrivexYunDuanKouDataGrid;
            stringSz[3] = cloundDataGrid.ObrivexYunFuWuMingChengDataGrid;
            stringSz[4] = cloundDataGrid.ObrivexYunDunShuDataGrid;
            stringSz[5] = cloundDataGrid.ObrivexYunPriceJiaoDuDataGrid;
            stringSz[6] = cloundDataGrid.ObrivexYunHuYaQingKongDataGrid;
            // The bool and float columns are written with ToString and read back with bool.Parse,
            // float.Parse and Convert.ToSingle, all using the current culture. A file written
            // under one decimal separator may fail to parse under another, for example 1.5 saved
            // as "1,5".
            stringSz[7] = cloundDataGrid.ObrivexYunNoplResendNumRemoteDataGrid.ToString();
            stringSz[8] = cloundDataGrid.ObrivexYunPlMonitorInMilliSeRemoteDataGrid.ToString();
            stringSz[9] = cloundDataGrid.ObrivexRemoteResultWaitInMilliSeRemoteDataGrid.ToString();
            stringSz[10] = cloundDataGrid.ObrivexRemoteResultReTryTimesMaxRemoteDataGrid.ToString();
            stringSz[11] = cloundDataGrid.ObrivexJianGeInMinuteRemoteDataGrid.ToString();
            stringSz[12] = cloundDataGrid.ObrivexYunBeiZhuDataGrid;
            return stringSz;
        }

        /// <summary>
        /// ObrivexCloundSetDataGrid的string[]转回JqbCloundSetDataGrid
        /// </summary>
        private ObrivexCloundSetDataGrid ObrivexCloundSetDataGridGetFromStringSz(string[] stringSz)
        {
            // A row with fewer than 13 columns returns this default object unchanged, with every
            // field at its default.
            ObrivexCloundSetDataGrid obrivexCloundSetDataGrid = new ObrivexCloundSetDataGrid();
            // A row needs at least 13 columns, the count written by the save path. A shorter row
            // is not skipped: it comes back as a default ObrivexCloundSetDataGrid, and the loader
            // still adds it to the list.
            if (stringSz.Length > 12)
            {
                obrivexCloundSetDataGrid.ObrivexYunSheZhiMingChengDataGrid = stringSz[0];
                obrivexCloundSetDataGrid.ObrivexYunDiZhiDataGrid = stringSz[1];
                obrivexCloundSetDataGrid.ObrivexYunDuanKouDataGrid = stringSz[2];
                obrivexCloundSetDataGrid.ObrivexYunFuWuMingChengDataGrid = stringSz[3];
                obrivexCloundSetDataGrid.ObrivexYunDunShuDataGrid = stringSz[4];
                obrivexCloundSetDataGrid.ObrivexYunPriceJiaoDuDataGrid = stringSz[5];
                obrivexCloundSetDataGrid.ObrivexYunHuYaQingKongDataGrid = stringSz[6];
                // bool.Parse accepts only "True" or "False" (case-insensitive, surrounding
                // whitespace ignored) and throws otherwise. No catch exists on this path, so one
                // bad cell stops the whole load and nothing from that file is appended.
                obrivexCloundSetDataGrid.ObrivexYunNoplResendNumRemoteDataGrid = bool.Parse(stringSz[7]);
                // Convert.ToSingle returns 0 for a null string, whereas float.Parse on the next
                // lines throws. Otherwise both parse text the same way.
                obrivexCloundSetDataGrid.ObrivexYunPlMonitorInMilliSeRemoteDataGrid = Convert.ToSingle(stringSz[8]);
                obrivexCloundSetDataGrid.ObrivexRemoteResultWaitInMilliSeRemoteDataGrid = float.Parse(stringSz[9]);
                obrivexCloundSetDataGrid.ObrivexRemoteResultReTryTimesMaxRemoteDataGrid = float.Parse(stringSz[10]);
                obrivexCloundSetDataGrid.ObrivexJianGeInMinuteRemoteDataGrid = Convert.ToSingle(stringSz[11]);
                obrivexCloundSetDataGrid.ObrivexYunBeiZhuDataGrid = stringSz[12];
            }
            return obrivexCloundSetDataGrid;
        }

        /// <summary>
        /// ObrivexCloundSetDataGrid加载
        /// </summary>
        private List<ObrivexCloundSetDataGrid> ObrivexCloundSetDataGridLoad(string path)
        {
            List<ObrivexCloundSetDataGrid> obrivexCloundSetDataGridList = new List<ObrivexCloundSetDataGrid>();
            // A missing file gives an empty list, so the grid is left as it is.
            if (File.Exists(path))
            {
                List<string[]> stringSzList = ZendeVo.CSVHelp.ReadCSV(path);
                // Rows are converted in file order, and the list keeps that order for the grid.
                for (int i = 0; i < stringSzList.Count; i++)
                {
                    obrivexCloundSetDataGridList.Add(this.ObrivexCloundSetDataGridGetFromStringSz(stringSzList[i]));
                }
            }
            return obrivexCloundSetDataGridList;

        }

        /// <summary>
        /// ObrivexCloundSetDataGridShowLoad加载
        /// </summary>
        public void ObrivexCloundSetDataGridShowLoad()
        {
            // This reads the CSV at pathForCloundSetCsv and appends its rows to
            // jqbCloundSetDataGridCollection.
            this.ObrivexCloundSetDataGridShowLoad(jqbCloundSetDataGridCollection,
                this.ObrivexCloundSetDataGridLoad(pathForCloundSetCsv));
        }

        /// <summary>
        /// ObrivexCloundSetDataGridShowLoad加载
        /// </summary>
        private void ObrivexCloundSetDataGridShowLoad(ObservableCollection<ObrivexCloundSetDataGrid> jqbCloundSetDataGridCollection,
            List<ObrivexCloundSetDataGrid> obrivexCloundSetDataGridList)
        {
            for (int i = 0; i < obrivexCloundSetDataGridList.Count; i++)
            {
                ObrivexCloundSetDataGrid obrivexCloundSetDataGrid = obrivexCloundSetDataGridList[i];
                //加载数据时
                ObrivexCloundSetDataGrid cloundSetDataGrid = new ObrivexCloundSetDataGrid();
                // The number is taken from the collection size before this row is added. Starting
                // from an empty grid, the first loaded row gets 2 and the second gets 3. After
                // three existing rows, the next one gets 5.
                cloundSetDataGrid.ObrivexBianHaoForCloundSetDataGrid = jqbCloundSetDataGridCollection.Count + 2;
                cloundSetDataGrid.ObrivexYunSheZhiMingChengDataGrid =
                    obrivexCloundSetDataGrid.ObrivexYunSheZhiMingChengDataGrid;
                cloundSetDataGrid.ObrivexYunDiZhiDataGrid = obrivexCloundSetDataGrid.ObrivexYunDiZhiDataGrid;
                cloundSetDataGrid.ObrivexYunDuanKouDataGrid = obrivexCloundSetDataGrid.ObrivexYunDuanKouDataGrid;
                cloundSetDataGrid.ObrivexYunFuWuMingChengDataGrid =
                    obrivexCloundSetDataGrid.ObrivexYunFuWuMingChengDataGrid;
                cloundSetDataGrid.ObrivexYunDunShuDataGrid = obrivexCloundSetDataGrid.ObrivexYunDunShuDataGrid;
                cloundSetDataGrid.ObrivexYunPriceJiaoDuDataGrid = obrivexCloundSetDataGrid.ObrivexYunPriceJiaoDuDataGrid;
                cloundSetDataGrid.ObrivexYunHuYaQingKongDataGrid =
                    obrivexCloundSetDataGrid.ObrivexYunHuYaQingKongDataGrid;
                cloundSetDataGrid.ObrivexYunNoplResendNumRemoteDataGrid =
                    obrivexCloundSetDataGrid.ObrivexYunNoplResendNumRemoteDataGrid;
                // This flag has no CSV column, so it is reset to false for every loaded row.
                cloundSetDataGrid.ObrivexYunCheckVersionWrongDataGrid = false;
                cloundSetDataGrid.ObrivexYunPlMonitorInMilliSeRemoteDataGrid =
                    obrivexCloundSetDataGrid.ObrivexYunPlMonitorInMilliSeRemoteDataGrid;
                cloundSetDataGrid.ObrivexRemoteResultWaitInMilliSeRemoteDataGrid =
                    obrivexCloundSetDataGrid.ObrivexRemoteResultWaitInMilliSeRemoteDataGrid;
                cloundSetDataGrid.ObrivexRemoteResultReTryTimesMaxRemoteDataGrid =
                    obrivexCloundSetDataGrid.ObrivexRemoteResultReTryTimesMaxRemoteDataGrid;
                cloundSetDataGrid.ObrivexJianGeInMinuteRemoteDataGrid =
                    obrivexCloundSetDataGrid.ObrivexJianGeInMinuteRemoteDataGrid;
                cloundSetDataGrid.ObrivexYunBeiZhuDataGrid = obrivexCloundSetDataGrid.ObrivexYunBeiZhuDataGrid;
                // Rows go through ObrivexCloundSetDataGridCollectionAdd rather than straight into
                // the collection. Loading again appends to the grid and does not replace what is
                // already there.
                jqbCloundSetDataGridCollection.Add(cloundSetDataGrid);
            }
        }






        /// <summary>
        /// 手续费设置相关初始化
        /// </summary>
        private void ShouXuFeiInit()
        {
            try
            {
                // The fee tab is hidden, but its grid is still bound and filled below.
                tabItemForShouXuFei.Visibility = System.Windows.Visibility.Hidden;
                // The collection is bound before it is filled, so rows appear in the grid as they
                // are added.
                dataGridForShuoXuFeiSet.DataContext = shouXuFeiObservColl;
                List<string[]> stringList = ZendeVo.CSVHelp.
                    ReadCSV(System.IO.Path.Combine(obrivexAppStartPath, "ShouXuFei.csv"));
                foreach (string[] stringSzMap in stringList)
                {
                    // Only rows with exactly six columns are used, and any other row is skipped
                    // without a log entry.
                    if (stringSzMap.Length == 6)
                    {
                        ShouXuFeiDataGridClass shouXuFeiDataGridClass = new ShouXuFeiDataGridClass();
                        shouXuFeiDataGridClass.NameForZhongWen = stringSzMap[0];
                        shouXuFeiDataGridClass.ExchangeNameDataGrid = stringSzMap[1];
                        // A non-numeric cell makes Convert.ToSingle throw, which jumps to the
                        // catch below. Rows added before it stay, and later rows in the file are
                        // not read. The two date columns are held as floats too.
                        shouXuFeiDataGridClass.MeiShouJiaoEDataGrid = Convert.ToSingle(stringSzMap[2]);
                        shouXuFeiDataGridClass.MeiShouMinPriceJiaoDuDataGrid = Convert.ToSingle(stringSzMap[3]);
                        shouXuFeiDataGridClass.CreateDateDataGrid = Convert.ToSingle(stringSzMap[4]);
                        shouXuFeiDataGridClass.ModifyDateDataGrid = Convert.ToSingle(stringSzMap[5]);
                        shouXuFeiObservColl.Add(shouXuFeiDataGridClass);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is only logged, so start-up continues with whatever fee rows were
                // added before the failure.
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// ObrivexCloundSetDataGrid保存
        /// </summary>
        private void ObrivexCloundSetDataGridCollSave(ObservableCollection<ObrivexCloundSetDataGrid> jqbCloundSetDataGridCollection,
            string path)
        {
            // The lock covers both the indexed walk over the collection and the file write. Any
            // other code that changes the collection under lockObj must wait until the save
            // finishes.
            lock (lockObj)//防止修改下标集合时抛出异常
            {
                List<string[]> stringSzList = new List<string[]>();
                for (int i = 0; i < jqbCloundSetDataGridCollection.Count; i++)
                {
                    ObrivexCloundSetDataGrid cloundSetDataGrid = jqbCloundSetDataGridCollection[i];
                    // A row is written only if all of these hold: the address is not the empty
                    // string, the three text columns are not null or whitespace, and the interval
                    // is above 0. The address is compared only with "", so a null or all-space
                    // address still passes. A row with an interval of 0 is left out of the file
                    // and disappears after the next load.
                    if (cloundSetDataGrid.ObrivexYunDiZhiDataGrid != "" &&//20160703
                    !string.IsNullOrWhiteSpace(cloundSetDataGrid.ObrivexYunHuYaQingKongDataGrid) &&
                    !string.IsNullOrWhiteSpace(cloundSetDataGrid.ObrivexYunSheZhiMingChengDataGrid) &&
                    !string.IsNullOrWhiteSpace(cloundSetDataGrid.ObrivexYunBeiZhuDataGrid) &&
                    cloundSetDataGrid.ObrivexJianGeInMinuteRemoteDataGrid > 0)
                    {
                        // Kept rows go through the same 13-column layout that the loader reads
                        // back.
                        stringSzList.Add(this.ObrivexCloundSetDataGridToStringSz(cloundSetDataGrid));
                    }
                }
                // The list is written even when the filter kept no rows.
                ZendeVo.CSVHelp.WriteCSV(path, stringSzList);
            }
        }

        // ---- from MainWindow.cs ----

        /// <summary>
        /// ObrivexCloundSetDataGrid保存
        /// </summary>
        public void ObrivexCloundSetDataGridCollSave()
        {
            // This saves the current grid to the same path that ObrivexCloundSetDataGridShowLoad
            // reads from.
            this.ObrivexCloundSetDataGridCollSave(jqbCloundSetDataGridCollection, pathForCloundSetCsv);
        }




    }
}
