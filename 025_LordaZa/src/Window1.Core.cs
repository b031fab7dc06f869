/*
 * Folds a batch of live quotes, keyed by report id, into each open chart's periodic price bars and
 * refreshes its canvas. For every chart id in jqbRectsDateDictOfObservableCollection, the matching
 * report either extends the last bar or opens a new bar one period later. When an incremental
 * update does not apply (empty chart, full view, price outside the stored range, or a time gap),
 * the chart goes back through the context-menu update and InitZhouQiTu.Draw instead. Bars live in
 * jqbHistorySecond15Dict, and the current bar start lives in jqbHistorySecond15PriceTmpDictHelp,
 * so both must change together.
 */
namespace LordaZa
{
    using ClientMethodClass;
    using SolbeTix;
    using GalleRix;
    using LorvaRia;
    using RenveNix;
    using JqbStrtctForTransNew;
    using LordaZa.IbLoginSer4;
    using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
    using LordaZa.Service3ForQiHuo;
    using LordaZa.Service3ForZhuanFaSbujectClient;
    using SelvoLin;
    using ObservableClass;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.ServiceModel;
    using System.Windows;
    using System.Windows.Controls;

    public partial class Window1 : CustomWindow, IMySubscriptionServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, IPublisherServiceCallback
    {
        private void JqbTuXin15MinuteGengxin(Dictionary<int, ObrivexReport> jqbReportDict)
        {
            // One try wraps the whole loop, so the first exception logs its stack trace and skips
            // every remaining chart in this batch. A missing key in any per-chart dictionary, or
            // First/Last on an empty list, would raise such an exception.
            try
            {
                foreach (KeyValuePair<string, ObrivexLinesDataObservableCollection> pair in this.jqbRectsDateDictOfObservableCollection)
                {
                    string jqbId = pair.Key;
                    // The chart id is mapped to a report id, and charts with no report in this
                    // batch are left untouched.
                    int jqbClienntReportId = JqbGetLabelFromLabelTuXing(jqbId);
                    if (!jqbReportDict.ContainsKey(jqbClienntReportId))
                    {
                        continue;
                    }
                    ObrivexReport report = jqbReportDict[jqbClienntReportId];
                    // Charts whose host control is not loaded are skipped instead of drawn.
                    if (!this.ParentContrledChend(jqbId).IsLoaded)
                    {
                        continue;
                    }
                    // With no bars on screen there is nothing to extend, so the chart takes the
                    // full drawing path.
                    if (this.jqbRectsDateDictOfObservableCollection[jqbId].Count == 0)
                    {
                        ContentControl control = this.ParentContrledChend(jqbId);
                        Holders.CreateContextMenuForTuXinOnCanvas.Update(this, jqbId, false);
                        Holders.InitZhouQiTu.Draw(this, control, jqbClienntReportId, jqbId, false);
                        continue;
                    }
                    // Incremental updates go ahead only when three things hold: the chart's first
                    // row status equals the fixed status text, the view offset is 0, and mtime as
                    // a double is greater than the current OLE Automation date. Otherwise the
                    // report is ignored.
                    if (!((rowDefStatueDictOfListHelp[jqbId][0] == "单元格数量在16-79515范围内") && (this.kShowLastWeiZiDictHelp[jqbId] == 0) && (((double) report.mtime) > DateTime.Now.ToOADate())))
                    {
                        continue;
                    }
                    // The full drawing path is taken in three cases: the bar count has reached
                    // kShowDanYuanNumDictHelp, today's latest price is above element 0 of the
                    // first stored high/low pair, or it is below element 1 of that pair.
                    if ((this.jqbRectsDateDictOfObservableCollection[jqbId].Count >= kShowDanYuanNumDictHelp[jqbId]) || (jqbReportForClientDictToday[jqbClienntReportId].Last<ObrivexReportForClientDict>().mfNewPrice > this.kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[jqbId].First<List<float>>()[0]) || (jqbReportForClientDictToday[jqbClienntReportId].Last<ObrivexReportForClientDict>().mfNewPrice < this.kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[jqbId].First<List<float>>()[1]))
                    {
                        ContentControl control4 = this.ParentContrledChend(jqbId);
                        Holders.CreateContextMenuForTuXinOnCanvas.Update(this, jqbId, false);
                        Holders.InitZhouQiTu.Draw(this, control4, jqbClienntReportId, jqbId, false);
                        continue;
                    }
                    // Rounds mtime down to the start of its period. With a period of 900 and an
                    // mtime of 1000, num = 1000 - 100 = 900.
                    uint num = (uint)(report.mtime - report.mtime % this.obrivexPeriodforMinuteMulDict[jqbId]);
                    if (num > jqbHistorySecond15PriceTmpDictHelp[jqbId].GetCurrentDate())
                    {
                        // Only a bar exactly one period after the current one is appended. With a
                        // current start of 900 and a period of 900 that means 1800, while 2700
                        // leaves a gap and takes the full drawing path.
                        if (num == (jqbHistorySecond15PriceTmpDictHelp[jqbId].GetCurrentDate() + this.obrivexPeriodforMinuteMulDict[jqbId]))
                        {
                            // The current start moves first. The new bar then opens with open,
                            // high, low and close all at the latest price, and each display
                            // collection gains one entry for it.
                            jqbHistorySecond15PriceTmpDictHelp[jqbId].SetCurrentDate((uint)(num));
                            jqbHistorySecond15Dict[jqbId].Add(new ObrivexHistory());
                            jqbHistorySecond15Dict[jqbId].Last<ObrivexHistory>().mtime = num;
                            jqbHistorySecond15Dict[jqbId].Last<ObrivexHistory>().mfOpen = report.mfNewPrice;
                            jqbHistorySecond15Dict[jqbId].Last<ObrivexHistory>().mfHigh = report.mfNewPrice;
                            jqbHistorySecond15Dict[jqbId].Last<ObrivexHistory>().mfLow = report.mfNewPrice;
                            jqbHistorySecond15Dict[jqbId].Last<ObrivexHistory>().mfClose = report.mfNewPrice;
                            jqbHistorySecond15Dict[jqbId].Last<ObrivexHistory>().mfVolume = report.mfVolume;
                            jqbHistorySecond15Dict[jqbId].Last<ObrivexHistory>().mfAmount = report.mfAmount;
                            jqbHistoryDateOfShowForRectsDateDict[jqbId].Add(jqbHistorySecond15Dict[jqbId].Last<ObrivexHistory>());
                            jqbRectsDateDictOfObservableCollection[jqbId].Add(new ObrivexLinesDataClass());
                            jqbLinesDateDictOfObservableCollectionForKHightLow[jqbId].Add(new ObrivexLinesDataClass());
                            // The view sits at the newest bar (offset 0), so the redraw shows it.
                            this.ObrivexReDrawCanvas(jqbId);
                            continue;
                        }
                        ContentControl control6 = this.ParentContrledChend(jqbId);
                        Holders.CreateContextMenuForTuXinOnCanvas.Update(this, jqbId, false);
                        Holders.InitZhouQiTu.Draw(this, control6, jqbClienntReportId, jqbId, false);
                        continue;
                    }
                    // When num is not later than the current start, the report falls inside the
                    // last bar. High and low widen, close moves to the latest price, and volume
                    // and amount are replaced rather than added.
                    jqbHistorySecond15Dict[jqbId].Last<ObrivexHistory>().mfHigh = Math.Max(jqbHistorySecond15Dict[jqbId].Last<ObrivexHistory>().mfHigh, report.mfNewPrice);
                    jqbHistorySecond15Dict[jqbId].Last<ObrivexHistory>().mfLow = Math.Min(jqbHistorySecond15Dict[jqbId].Last<ObrivexHistory>().mfLow, report.mfNewPrice);
                    jqbHistorySecond15Dict[jqbId].Last<ObrivexHistory>().mfClose = report.mfNewPrice;
                    jqbHistorySecond15Dict[jqbId].Last<ObrivexHistory>().mfAmount = report.mfAmount;
                    jqbHistorySecond15Dict[jqbId].Last<ObrivexHistory>().mfVolume = report.mfVolume;
                    this.ObrivexReDrawCanvas(jqbId);
                }
            }
            catch (Exception exception)
            {
                Trace.WriteLine(exception.StackTrace);
            }
        }
    }
}
