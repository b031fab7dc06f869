/*
 * Decodes received byte batches by kind and passes them to the window's grid, to per-label
 * handlers and to the dataSerForQuanYi series of chartForQuanYi.
 * ObrivexRecivedHistoryDataMethodMul and ObrivexGetHistoryDayBytesMul each decode a batch and show
 * it through ObrivexDataGridShowDispatcher and YingKuiDispatcherHandle. Each then caches the batch
 * in a field dictionary keyed by the date of its first entry and sends chart rows to
 * QuanYiChartShowDispatcher, which draws them on the window's dispatcher. The obrivexHistoryDict
 * and obrivexReportDict caches let the series be redrawn from every stored batch once it holds
 * more than countOfChartShowMax points. A context menu on the chart rebuilds the series with date
 * keys as X values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using SolbeTix;
using ClientMethodClass;

using ObrivexQiHuoClass;
using LorvaRia;

using Visifire.Charts;
using System.Windows.Threading;
using System.Windows.Media.Effects;
using System.Collections.Concurrent;
using Microsoft.Win32;

namespace DorbeVel
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Routes one batch by leiXing: 3 decodes ObrivexHistory rows, 4 and 5 both go to
        /// ObrivexCandleSetXianMethodMul, 6 decodes report rows, and any other value does nothing.
        /// Cases 3 and 6 run the same sequence on their own types: grid, per-label handlers,
        /// per-date cache, then chart. Any exception from decoding or display is caught, and its
        /// full text goes to ReturnErrForClients.
        /// </summary>
        private void ObrivexRecivedHistoryDataMethodMul(byte[] bytesGet, int label, bool reDrawBool, int leiXing, int labelForZhuLi)
        {
            try
            {
                // Title serves as a progress line; each later step overwrites it, so after a
                // normal run it shows the last label handled.
                this.Title = "数据接收主界面 收到对应 leiXing" + leiXing.ToString() + " bytesGet.Length " + bytesGet.Length.ToString();

                List<ObrivexHistory> temHistoryList = new List<ObrivexHistory>();
                // This stays false on every path, so every chart call from this method passes
                // false as showFirstBool.
                bool labelIsCurrentBool = false;

                switch (leiXing)
                {
                    case 3: //净值
                        temHistoryList = ObrivexHistoryToBytesHelp.ObrivexBytesToHistoryList(bytesGet);
                        if (temHistoryList.Count() > 0)
                        {
                            this.Title = "数据接收主界面 收到对应 净值 " + label.ToString() + " " + " " + temHistoryList.Count().ToString() + " " + temHistoryList[0].mtime.ToString();

                            ObrivexDataGridShowDispatcher(temHistoryList);
                            YingKuiDispatcherHandle(label, "obrivexJingZhiChart", null, temHistoryList);
                            this.Title = "数据接收主界面 " + label.ToString();
                            // The handler runs a second time for labelForZhuLi only when it
                            // differs. For label 2 and labelForZhuLi 1 it runs for 2, then for 1,
                            // and the title ends with 1. Equal labels give a single call.
                            if (label != labelForZhuLi)
                            {
                                YingKuiDispatcherHandle(labelForZhuLi, "obrivexJingZhiChart", null, temHistoryList);
                                this.Title = "数据接收主界面 " + labelForZhuLi.ToString();
                            }

                            // The cache key is the date of the first row's mtime. A later batch
                            // whose first row falls on the same date replaces the whole stored
                            // batch for that date; the rows are not merged.
                            uint obrivexTime = ObrivexTimeHelpClass.ObrivexTimeToTimeToDate(temHistoryList.First().mtime);
                            if (!obrivexHistoryDict.ContainsKey(obrivexTime))
                            {
                                // The inner dictionary is keyed by each row's mtime, so the chart
                                // redraw below can take cached rows from every date.
                                obrivexHistoryDict.Add(obrivexTime, temHistoryList.ConvertToDictionary<ObrivexHistory, uint, ObrivexHistory>(obrivexReport => obrivexReport.mtime, obrivexReport => obrivexReport));
                            }
                            else
                            {
                                obrivexHistoryDict[obrivexTime] = temHistoryList.ConvertToDictionary<ObrivexHistory, uint, ObrivexHistory>(obrivexReport => obrivexReport.mtime, obrivexReport => obrivexReport);
                            }

                            uint jianGedays = 60;
                            // The cache, sorted by key in descending order, and the interval 60
                            // give obrivexTimeInt, which is passed with the rows to
                            // ObrivexHistoryListForQuanYi.
                            uint obrivexTimeInt = ObrivexTimeHelpClass.ObrivexTimeToTimeToDateKeyLong(JqbDictHelp.JqbDictSortByKeyDes(obrivexHistoryDict), jianGedays);

                            // Once the series holds more than countOfChartShowMax points, it is
                            // cleared and redrawn from all cached batches in key order. Otherwise
                            // only the new batch is passed on, so the series grows batch by batch
                            // until it passes the limit.
                            if (dataSerForQuanYi.DataPoints.Count() > countOfChartShowMax)
                            {
                                dataSerForQuanYi.DataPoints.Clear();
                                QuanYiChartShowDispatcher(ObrivexMethodHelp.ObrivexHistoryListForQuanYi(label, obrivexTimeInt, JqbDictHelp.JqbDictDictToDictWithSorted(obrivexHistoryDict).Values.ToList()), labelIsCurrentBool);
                            }
                            else
                            {
                                QuanYiChartShowDispatcher(ObrivexMethodHelp.ObrivexHistoryListForQuanYi(label, obrivexTimeInt, temHistoryList), labelIsCurrentBool);
                            }
                        }
                        break;
                    case 4:   //K线
                        ObrivexCandleSetXianMethodMul(this, bytesGet, label, labelIsCurrentBool);
                        break;
                    case 5:
                        ObrivexCandleSetXianMethodMul(this, bytesGet, label, labelIsCurrentBool);
                        break;
                    case 6:    //报表
                        // Report batches follow the same path as case 3, using
                        // ObrivexReportForClientDict rows and the obrivexReportDict cache.
                        List<ObrivexReportForClientDict> reportList = ObrivexReportToBytesHelp.ObrivexBytesToReportForClientDictList(bytesGet);

                        if (reportList.Count() > 0)
                        {
                            // A first row whose mfAmount is accepted by
                            // ObrivexReportIsReportDateTimeBool is removed before display, caching
                            // and charting, so it reaches none of them.
                            if (ObrivexMethodStatic.ObrivexReportIsReportDateTimeBool(reportList[0].mfAmount))
                            {
                                reportList.RemoveAt(0);
                            }

                            this.Title = "数据接收主界面 收到对应 报表  " + label.ToString() + " " + reportList.Count().ToString() + " " + reportList[0].mtime.ToString();

                            ObrivexDataGridShowDispatcher(reportList);
                            YingKuiDispatcherHandle(label, "obrivexReportListBindingTime", reportList, null, null);
                            this.Title = "数据接收主界面 " + label.ToString();

                            if (label != labelForZhuLi)
                            {
                                YingKuiDispatcherHandle(labelForZhuLi, "obrivexReportListBindingTime", reportList, null, null);
                                this.Title = "数据接收主界面 " + labelForZhuLi.ToString();
                            }

                            // Per-date caching works as in case 3: a second batch on the same date
                            // replaces the first.
                            uint obrivexReportTime = ObrivexTimeHelpClass.ObrivexTimeToTimeToDate(reportList.First().mtime);

                            if (!obrivexReportDict.ContainsKey(obrivexReportTime))
                            {
                                obrivexReportDict.Add(obrivexReportTime, reportList.ConvertToDictionary<ObrivexReportForClientDict, uint, ObrivexReportForClientDict>(obrivexReport => obrivexReport.mtime, obrivexReport => obrivexReport));
                            }
                            else
                            {
                                obrivexReportDict[obrivexReportTime] = reportList.ConvertToDictionary<ObrivexReportForClientDict, uint, ObrivexReportForClientDict>(obrivexReport => obrivexReport.mtime, obrivexReport => obrivexReport);
                            }

                            // Reports use interval 1 where case 3 uses 60. The rest of the chart
                            // step matches case 3 but calls ObrivexReportListForQuanYi.
                            uint jianGedays = 1;
                            uint obrivexTimeInt = ObrivexTimeHelpClass.ObrivexTimeToTimeToDateKeyLong(JqbDictHelp.JqbDictSortByKeyDes(obrivexReportDict), jianGedays);

                            if (dataSerForQuanYi.DataPoints.Count() > countOfChartShowMax)
                            {
                                dataSerForQuanYi.DataPoints.Clear();
                                QuanYiChartShowDispatcher(ObrivexMethodHelp.ObrivexReportListForQuanYi(label, obrivexTimeInt, JqbDictHelp.JqbDictDictToDictWithSorted(obrivexReportDict).Values.ToList()), labelIsCurrentBool);
                            }
                            else
                            {
                                QuanYiChartShowDispatcher(ObrivexMethodHelp.ObrivexReportListForQuanYi(label, obrivexTimeInt, reportList), labelIsCurrentBool);
                            }
                        }
                        break;

                }
            }
            catch (Exception err)
            {
                SolbeTixShowMessage.ReturnErrForClients(err.ToString());
            }
        }

        /// <summary>
        /// Acts only when label is 1; any other label returns without effect. The decoded
        /// dictionary is shown, passed to the handler under obrivexHistoryDay and stored under the
        /// date of its first entry. It is then converted to ObrivexHistory rows for the chart, and
        /// loadBool is passed through as showFirstBool.
        /// </summary>
        private void ObrivexGetHistoryDayBytesMul(byte[] bytesGet, int label, bool loadBool)
        {
            try
            {
                if (1 == label)
                {
                    Dictionary<uint, ObrivexQiHuoDayClass> temHistoryDict = ObrivexQihuoDayToBytesHelp.ObrivexByesToHistoryDict(bytesGet);
                    if (temHistoryDict.Count() > 0)
                    {
                        this.Title = "数据接收主界面 收到对应 净值 " + label.ToString() + " " + " " + temHistoryDict.Count().ToString() + " " + temHistoryDict.First().Value.mtime.ToString();
                        ObrivexDataGridShowDispatcher(temHistoryDict.Values.ToList());

                        YingKuiDispatcherHandle(label, "obrivexHistoryDay", null, null, null, temHistoryDict.Values.ToList());

                        uint obrivexTime = ObrivexTimeHelpClass.ObrivexTimeToTimeToDate(temHistoryDict.First().Value.mtime);
                        // Unlike the other two caches, the decoded dictionary is stored as it is,
                        // and it replaces any earlier one for that date.
                        if (!obrivexHistoryDayOneDictQiHuo.ContainsKey(obrivexTime))
                        {
                            obrivexHistoryDayOneDictQiHuo.Add(obrivexTime, temHistoryDict);
                        }
                        else
                        {
                            obrivexHistoryDayOneDictQiHuo[obrivexTime] = temHistoryDict;
                        }

                        // No countOfChartShowMax check is made here, so the series is not cleared
                        // before this call.
                        QuanYiChartShowDispatcher(QiHuoCopier.ObrivexQihuoDayListToHistoryList(temHistoryDict.Values.ToList()), loadBool);

                    }
                }


            }
            catch (Exception err)
            {
                SolbeTixShowMessage.ReturnErrForClients(err.ToString());
            }
        }


        #region 初始化chart右键

        /// <summary>
        /// Replaces any context menu chartForQuanYi already had with one that holds a single item,
        /// which runs miForChartUpdate_Click.
        /// </summary>
        private void ChartContextMenuInit()
        {
            ContextMenu contextMenuForChart = new ContextMenu();
            chartForQuanYi.ContextMenu = contextMenuForChart;

            MenuItem miForChartUpdate = new MenuItem();
            miForChartUpdate.Header = "刷新X轴时间格式";
            miForChartUpdate.Click += new RoutedEventHandler(miForChartUpdate_Click);
            chartForQuanYi.ContextMenu.Items.Add(miForChartUpdate);
        }

        /// <summary>
        /// Rebuilds the series so each X becomes the key from
        /// ObrivexTimeToTimeToDateKeyLongReverse. Points that map to the same key collapse into
        /// one, and the later point in the series wins. For example, three points where two share a
        /// key leave two points.
        /// </summary>
        void miForChartUpdate_Click(object sender, RoutedEventArgs e)
        {
            List<DataPoint> dpList = dataSerForQuanYi.DataPoints.ToList();
            Dictionary<uint, DataPoint> dpDict = new Dictionary<uint, DataPoint>();

            foreach (var dp in dpList)
            {
                // XValue is the time text the chart methods write; a text that is no time throws,
                // and this handler does not catch it.
                uint ss = ObrivexTimeHelpClass.ObrivexTimeToTimeToDateKeyLongReverse(ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(Convert.ToDateTime(dp.XValue)));
                if (!dpDict.ContainsKey(ss))
                {
                    dpDict.Add(ss, dp);
                }
                else
                {
                    dpDict[ss] = dp;
                }

            }

            // Sorting by key puts the rebuilt series in ascending key order. Later duplicates have
            // already won above, so each key keeps one Y value.
            dpDict = JqbDictHelp.JqbDictSortByKey<uint, DataPoint>(dpDict);

            // The old points are cleared only after every key has been computed, so an exception
            // in the loop above leaves the series unchanged.
            dataSerForQuanYi.DataPoints.Clear();
            foreach (var dp in dpDict)
            {
                // Each rebuilt point carries only the key as its X text and the old Y value; no
                // other setting of the original point is carried over.
                dataSerForQuanYi.DataPoints.Add(new DataPoint());
                dataSerForQuanYi.DataPoints.Last().XValue = dp.Key.ToString();
                dataSerForQuanYi.DataPoints.Last().YValue = dp.Value.YValue;
            }
        }
        #endregion

        /// <summary>
        /// Runs QuanYiChartShow through the window's Dispatcher with Invoke, which returns only
        /// after the drawing has run. SystemIdle priority makes it wait until higher-priority work
        /// on the UI thread is done.
        /// </summary>
        internal void QuanYiChartShowDispatcher(List<ObrivexHistory> obrivexQuanYiList, bool showFirstBool)
        {
            this.Dispatcher.Invoke(DispatcherPriority.SystemIdle, new System.Action(() =>
            {
                QuanYiChartShow(obrivexQuanYiList, showFirstBool);

            }));
        }

    }
}
