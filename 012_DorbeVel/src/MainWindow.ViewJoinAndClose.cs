/*
 * Handles the main window's data loading, merging and shutdown. The Union and View buttons open a
 * file dialog through JqbDlgCreateForViewAndImport, copy the import combo-box settings into a
 * state object and start its loader on a background task. The period chosen for a load is 1, 60 or
 * 86400. Union takes it from whichever static cache dictionary already holds data, while View
 * always uses 86400. JqbDataLocalLoad routes cached data to a refresher matching that period.
 * JqbHistoryListHuanCunToDictDictAndCreateChartData adds an imported list to the matching cache
 * and returns the list to chart, rescaled by JqbGetZhouQiNew for the 1 and 60 periods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.ServiceModel;
using Visifire.Charts;
using System.ComponentModel;
using SolbeTix;
using Microsoft.Win32;
using System.Windows.Media.Effects;
using System.ServiceModel.Description;
using ObrivexQiHuoClass;
using System.Threading;
using System.Threading.Tasks;
using RenveNix;
using LorvaRia;

namespace DorbeVel
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Reloads the two newest-data dictionaries from their .jgn files under the application
        /// start path; any failure is only shown as a short message, so the fields keep whatever
        /// the helper left in them.
        /// </summary>
        private void DesSerFactory()
        {
            try
            {
                obrivexReportStuctsAllNewestDictionary = JqbSerDesHelperByMyself.JqbDesDictionary<int, ObrivexReport>(obrivexReportStuctsAllNewestDictionary, obrivexAppStartPath + @"\JqbReportStuctsAllNewestDictionary.jgn");
                obrivexQihuoAllNewestDict = JqbSerDesHelperByMyself.JqbDesDictionary<int, ObrivexQiHuo>(obrivexQihuoAllNewestDict, obrivexAppStartPath + @"\JqbQihuoAllNewestDict.jgn");
            }
            catch (Exception ex)
            {
                MyMessageShow.JqbShortMsgShowNormal(ExceptionMsg.JqbGetExceptionMsg(ex));
            }
        }

        /// <summary>
        /// Saves data and configuration before the window closes. The close is never cancelled,
        /// even when saving throws, because e.Cancel is not set.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                SerFactory();
                JqbSaveConfig();
                // Blocks the UI thread for three seconds after saving and before the window goes
                // away.
                Thread.Sleep(3000);

            }
            catch (Exception ex)
            {
                MyMessageShow.JqbShortMsgShowNormal(ExceptionMsg.JqbGetExceptionMsg(ex));
            }
        }

        /// <summary>
        /// Merges another file into the current view. Unless this is the first load after a reset,
        /// the chart and import list are kept, so the new file adds to them.
        /// </summary>
        private void buttonForUnion_Click(object sender, RoutedEventArgs e)
        {
            bool? result;
            ImportOptions2 importOptions = new ImportOptions2();
            importOptions.Window = this;
            importOptions.showFirstBool = false;
            // When loadBool is set, the previous import list and chart are cleared first and
            // showFirstBool marks this as the first data shown.
            if (loadBool)
            {
                loadBool = false;
                MemberListForThreeViewClass.ListClear(obrivexHistoryForImportList);
                labelForLoadBool.Content = ClassJqbForGlobal.jqbStringMeiLeYes;
                JqbChartClear();
                importOptions.showFirstBool = true;
            }
            // The dialog is shown before the combo-box settings are copied, but the settings are
            // read the same way whether or not a file was chosen.
            JqbDlgCreateForViewAndImport(out importOptions.Dialog, out importOptions.label, out result);
            importOptions.dateTimeStyle = comboBoxForDateTimeStyle.JqbGetStringForCombox();
            importOptions.columnsStyle = comboBoxForColumnsStyle.JqbGetStringForCombox();
            importOptions.splitStyle = comboBoxForSplit.JqbGetStringForCombox();
            importOptions.columnsContainsBool = checkBoxForColumnsHave.IsChecked.JqbConvertNullableBoolToBool();
            // ShowDialog yields null or false when the user cancels, so only a confirmed file
            // starts a load.
            if (result != null && result == true)
            {
                HistoryLoadState historyLoadState = new HistoryLoadState();
                historyLoadState.Options = importOptions;
                historyLoadState.historyList = new List<ObrivexHistory>();
                historyLoadState.historyListForChartShow = new List<ObrivexHistory>();
                historyLoadState.zhouQiPanDuan = 1u;
                // The period follows the data already cached, so a merged file is treated at the
                // same granularity as what is loaded.
                historyLoadState.Period = JqbGetZhouQiFormDictDictCount();
                historyLoadState.zhouQiOkBool = false;
                // The loader runs on a pool thread; the handler returns at once without waiting.
                Task.Factory.StartNew(historyLoadState.Run);
            }
        }

        /// <summary>
        /// Picks the period from the first non-empty cache in the order report (1), minute history
        /// (60), daily futures (86400), and returns 1 when all are empty.
        /// </summary>
        private uint JqbGetZhouQiFormDictDictCount()
        {
            uint zhouQi = 1u;
            if (obrivexReportDict.Count > 0)
            {
                zhouQi = 1u;
            }
            else if (obrivexHistoryDict.Count > 0)
            {
                zhouQi = 60u;
            }
            else if (obrivexHistoryDayOneDictQiHuo.Count > 0)
            {
                zhouQi = 86400u;
            }

            // If two or more caches hold data, the period is still taken by the priority above,
            // but the counts are shown in the short message area, the window message and a
            // blocking message box.
            if ( (obrivexReportDict.Count > 0 && obrivexHistoryDict.Count > 0)
                || (obrivexReportDict.Count > 0 && obrivexHistoryDayOneDictQiHuo.Count > 0)
                || (obrivexHistoryDict.Count > 0 && obrivexHistoryDayOneDictQiHuo.Count > 0)
                )
            {
                string[] msgs = new string[]{"目前 JqbReportDict中有 "
                    ,obrivexReportDict.Count.ToString()
                    ," 个(key=秒)；目前 jqbHistoryDict中有 "
                    ,obrivexHistoryDict.Count.ToString()
                    ," 个(key=分钟)；目前 jqbHistoryDayOneDictQiHuo中有 "
                    ,obrivexHistoryDayOneDictQiHuo.Count.ToString()};
                MyMessageShow.JqbShortMsgShowNormal(string.Concat(msgs));
                MyMessageShow.JqbNormalMsgShow(this, string.Concat(msgs));
                MessageBox.Show(string.Concat(msgs));
            }
            return zhouQi;
        }

        /// <summary>
        /// Builds the dominant-contract lookup from daily futures data for the label typed in the
        /// product box, then loads the lookup tables. The box text must parse as an int, or
        /// Convert.ToInt32 throws and neither step runs.
        /// </summary>
        private void buttonForZhuLiDayHisCreate_Click(object sender, RoutedEventArgs e)
        {
            int label = Convert.ToInt32(comboBoxForShangPing.textBox.Text);
            JqbReadQiHuoDayDataAndCreateZhuLiDuiZhaoBiaoDb(comboBoxForSource.JqbGetStringForCombox(),
                ObrivexGetLabelAndName.GetQihuoCodeLeiBie(label), new Dictionary<int, Dictionary<uint, ObrivexQiHuoDayClass>>());
            JqbDuiZhaoBiaoLoad();
        }

        /// <summary>
        /// Compares the current time with a fixed month whose day is drawn at random from 1 to 27,
        /// so the cut-off differs between runs. Past it, data is saved, the combo boxes are frozen
        /// and the application shuts down; otherwise the load-data title label is created.
        /// </summary>
        private void GuoQiCheck()
        {
            try
            {
                Random rand = new Random();
                int day = rand.Next(1, 28);
                DateTime newDate = new DateTime(2012, 11, day);
                if (DateTime.Now > newDate)
                {
                    SerFactory();
                    MemberListOfTextBox.JqbFreezeComboBoxClass(this, false);
                    Application.Current.Shutdown();
                    return;
                }
                ClassHelpForDataCnter.JqbLabelCreateForLoadData(this, JqbGetTitleForShow() + ClassJqbForGlobal.solbeTixDataUpgrade + ClassJqbForGlobal.solbeTixDataUpgradeTime.ToString());
            }
            catch (Exception ex)
            {
                MyMessageShow.JqbShortMsgShowNormal(ExceptionMsg.JqbGetExceptionMsg(ex));
                SerFactory();
                MemberListOfTextBox.JqbFreezeComboBoxClass(this, false);
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Fills the static dominant-contract table once per process; a non-empty table makes later
        /// calls return immediately.
        /// </summary>
        public static void JqbDuiZhaoBiaoLoad()
        {
            if (obrivexZhuLiDuiZhaoBiaoDictDict.Count > 0)
            {
                return;
            }
            List<int> jqbZhuLiLabelList = ObrivexGetLabelAndName.ObrivexGetLabelListForZhuLi();
            foreach (var jqbZhuLiLabel in jqbZhuLiLabelList)
            {
                Dictionary<uint, uint> jqbPremiumDict = 
                    JqbSerDesHelperByMyself.JqbDesDictionary<uint, uint>(jqbZhuLiLabel, "PremiumDict");

                // Labels whose PremiumDict loads empty get no entry, so callers must expect
                // missing keys.
                if (jqbPremiumDict.Count > 0)
                {
                    // The placeholder added here is replaced on the next line; the pair only
                    // ensures the key exists before assignment.
                    if (!obrivexZhuLiDuiZhaoBiaoDictDict.ContainsKey(jqbZhuLiLabel))
                    {
                        obrivexZhuLiDuiZhaoBiaoDictDict.Add(jqbZhuLiLabel, new Dictionary<uint, uint>());
                    }
                    obrivexZhuLiDuiZhaoBiaoDictDict[jqbZhuLiLabel] = jqbPremiumDict;
                }
            }
        }

        /// <summary>
        /// Starts a background refresh of cached data for one label. The period selects the
        /// refresher: 1 uses the report list, 60 the minute history view and 86400 the daily view.
        /// </summary>
        public void JqbDataLocalLoad(int label, uint zhouQi
            , Dictionary<uint, Dictionary<uint, ObrivexReportForClientDict>> obrivexReportDict
            , Dictionary<uint, Dictionary<uint, ObrivexHistory>> obrivexHistoryDict
            , Dictionary<uint, Dictionary<uint, ObrivexQiHuoDayClass>> obrivexHistoryDayOneDictQiHuo)
        {
            LocalDataLoadState localDataLoadState = new LocalDataLoadState();
            localDataLoadState.label = label;
            localDataLoadState.Period = zhouQi;
            localDataLoadState.obrivexReportDict = obrivexReportDict;
            localDataLoadState.obrivexHistoryDict = obrivexHistoryDict;
            localDataLoadState.obrivexHistoryDayOneDictQiHuo = obrivexHistoryDayOneDictQiHuo;
            localDataLoadState.Window = this;
            localDataLoadState.showFirstBool = true;
            
            HistoryRefresh historyRefresh = new HistoryRefresh();
            historyRefresh.Context = localDataLoadState;

            switch (localDataLoadState.Period)
            {
                case 1:
                    historyRefresh.reportList = new List<ObrivexReportForClientDict>();
                    historyRefresh.zhouQiNew = 0;
                    Task.Factory.StartNew(historyRefresh.Refresh);
                    break;
                case 60:
                    historyRefresh.historyList = new List<ObrivexHistory>();
                    Task.Factory.StartNew(historyRefresh.RefreshHistoryView);
                    break;
                case 86400:
                    // For the daily period, nothing is started when JqbBusinessIdCheck returns
                    // true for the label.
                    if (ClassHelpForDataCnter.JqbBusinessIdCheck(localDataLoadState.label))
                    {
                        return;
                    }
                    DayOneRefresh dayOneRefresh
                        = new DayOneRefresh();
                    dayOneRefresh.HistoryRefresher = historyRefresh;
                    dayOneRefresh.Context = localDataLoadState;
                    dayOneRefresh.jqbQiHuoDayOneList = new List<ObrivexQiHuoDayClass>();
                    Task.Factory.StartNew(dayOneRefresh.RefreshDayOneView);
                    break;
                // Any other period starts no refresh.
                default:
                    break;
            }
        }

        /// <summary>
        /// Rescales the period so that about 200 base units are spread over a 4-hour span. For
        /// example, countOfDays 50 gives 200/50 = 4 slots and 14400/4 = 3600; countOfDays 300 gives
        /// 200/300 = 0, raised to 1, so 14400. A count of 0 or less returns zhouQi unchanged.
        /// </summary>
        private static uint JqbGetZhouQiNew(int countOfDays, uint zhouQi)
        {
            int countOfOrigin = 200;
            int hours = 4;
            if (countOfDays > 0)
            {
                int countOfZhouQi = Math.Max(1, countOfOrigin / countOfDays);
                uint zhouQiNew = (uint)(hours*3600)/(uint)countOfZhouQi;
                return zhouQiNew;
            }
            else
            {
                return zhouQi;
            }
        }

        /// <summary>
        /// Replaces whatever is shown: clears the import list and chart, resets loadBool, then
        /// loads a file as the first data shown.
        /// </summary>
        private void buttonForView_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                loadBool = false;
                labelForLoadBool.Content = ClassJqbForGlobal.jqbStringMeiLeYes;
                MemberListForThreeViewClass.ListClear(obrivexHistoryForImportList);
                JqbChartClear();
                bool showFirstBool = true;
                JqbLoadDataForViewWithCacheAndShow(showFirstBool);
            }
            catch (Exception ex)
            {
                MyMessageShow.JqbShortMsgShowNormal(ExceptionMsg.JqbGetExceptionMsg(ex));
            }

        }

        /// <summary>
        /// Like the Union path, but the cache load always uses the daily period 86400 and calls
        /// ImportHistoryData instead of Run.
        /// </summary>
        private void JqbLoadDataForViewWithCacheAndShow(bool showFirstBool)
        {
            bool? result;
            ImportSettings importSettings = new ImportSettings();
            importSettings.showFirstBool = showFirstBool;
            importSettings.Window = this;
            JqbDlgCreateForViewAndImport(out importSettings.dlg, out importSettings.label, out result);
            importSettings.dateTimeStyle = comboBoxForDateTimeStyle.JqbGetStringForCombox();
            importSettings.columnsStyle = comboBoxForColumnsStyle.JqbGetStringForCombox();
            importSettings.splitStyle = comboBoxForSplit.JqbGetStringForCombox();
            importSettings.columnsContainsBool = checkBoxForColumnsHave.IsChecked.JqbConvertNullableBoolToBool();
            if (result != null && result == true)
            {
                CacheLoadState cacheLoadState = new CacheLoadState();
                cacheLoadState.Settings = importSettings;
                cacheLoadState.historyList = new List<ObrivexHistory>();
                cacheLoadState.historyListForChartShow = new List<ObrivexHistory>();
                cacheLoadState.zhouQi = 86400u;
                
                Task.Factory.StartNew(cacheLoadState.ImportHistoryData);
            }
        }

        /// <summary>
        /// Ensures a Jqb folder exists under the start path and opens the file dialog there, with a
        /// default name like 1234_60 built from the product label and period combo boxes. The label
        /// is parsed before the dialog opens, so non-numeric product text throws before anything is
        /// shown.
        /// </summary>
        private void JqbDlgCreateForViewAndImport(out Microsoft.Win32.OpenFileDialog dlg, out int label, out bool? result)
        {
            string jqbMoXingYouHuaTplLibFileName = "Jqb";
            string jqbMoXingYouHuaTplLibPath = obrivexAppStartPath + @"\" + jqbMoXingYouHuaTplLibFileName;
            if (!Directory.Exists(jqbMoXingYouHuaTplLibPath))
            {
                Directory.CreateDirectory(jqbMoXingYouHuaTplLibPath);
            }
            dlg = new Microsoft.Win32.OpenFileDialog();
            label = Convert.ToInt32( comboBoxForShangPing.textBox.Text) ;
            string zhouQiString = comboBoxForZhouQi.JqbGetStringForCombox();
            dlg.FileName = label + "_" + zhouQiString;
            dlg.DefaultExt = ".txt";
            dlg.Filter = "文本文档 (.txt)|*.txt|所有文档 (.*)|*.*";
            dlg.InitialDirectory = jqbMoXingYouHuaTplLibPath;
            result = dlg.ShowDialog();
        }

        /// <summary>
        /// Adds the list to the cache for its period and returns the data to chart. For periods 1
        /// and 60, the chart period is recomputed from the cache's size after the add, so larger
        /// caches give a shorter chart period.
        /// </summary>
        private static List<ObrivexHistory> JqbHistoryListHuanCunToDictDictAndCreateChartData(List<ObrivexHistory> historyList, uint zhouQi, int label)
        {
            switch (zhouQi)
            {
                case 1:
                    // The history list is converted to report rows twice: once for the cache and
                    // once as the input to the chart conversion.
                    obrivexReportDict.JqbToAddAsingNewDict(JqbHistoryListToReportList(historyList));
                    uint zhouQiNew = JqbGetZhouQiNew(obrivexReportDict.Count, zhouQi);
                    List<ObrivexReportForClientDict> jqbReport1MinSlistTemp = JqbHistoryListToReportList(historyList);
                    return ObrivexZhouQiConvertHelp.ObrivexReportDateToZhouQiDate(label, zhouQiNew, jqbReport1MinSlistTemp);
                case 60:
                    obrivexHistoryDict.JqbToAddAsingNewDict(historyList);
                    uint zhouQi60 = JqbGetZhouQiNew(obrivexHistoryDict.Count, zhouQi);
                    return ObrivexZhouQiConvertHelp.ObrivexHistoryMinute1ToMul(label, zhouQi60, historyList);
                case 86400:
                    // Daily data is cached as ObrivexQiHuoDayClass and returned unchanged for the
                    // chart.
                    obrivexHistoryDayOneDictQiHuo.JqbToAddAsingNewDict(ObrivexQiHuoDayClass.JqbHistoryListConvertToQiHuoList(historyList).ToList() );
                    return historyList;
                // An unknown period adds nothing to any cache and charts an empty list.
                default:
                    return new List<ObrivexHistory>();
            }
        }

        /// <summary>
        /// Guesses the period from the smallest time gap between adjacent rows among the first 21,
        /// then snaps it to 1, 60 or 86400. For example, gaps of 60 and 120 give 60; a smallest gap
        /// of 30 gives 1; a list of zero or one row stays at 86400.
        /// </summary>
        private static uint JqbGetZhouQiFromHistoryList(List<ObrivexHistory> historyList)
        {
            uint zhouQi = 86400u;
            if (historyList.Count > 1)
            {
                for (int i = 0; i < historyList.Count; i++)
                {
                    // Only indices 1 to 20 are compared, so long files are judged by their first
                    // rows alone.
                    if (i > 20)
                    {
                        break;
                    }
                    if (i > 0)
                    {
                        zhouQi = ClassCompareHelp.JqbGetSmallOne(zhouQi, historyList[i].mtime - historyList[i - 1].mtime);
                    }
                }
            }

            if (zhouQi < 1u)
            {
                zhouQi = 1u;
            }
            // Gaps under 60 map to 1, gaps under a day map to 60, and anything longer maps to
            // 86400.
            if (zhouQi < 60u)
            {
                zhouQi = 1u;
            }
            else if (zhouQi < 86400u)
            {
                zhouQi = 60u;
            }
            else
            {
                zhouQi = 86400u;
            }
            return zhouQi;
        }

    }
}
