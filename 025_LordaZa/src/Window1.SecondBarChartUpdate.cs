/*
 * Keeps the short-period candle charts in step with incoming futures ticks. For each chart code,
 * the matching tick either extends the last candle, opens the next one, or triggers a full
 * rebuild, which calls Holders.CreateContextMenuForTuXinOnCanvas.Update and then
 * Holders.InitZhouQiTu.Draw. The incremental paths change the candle list, the displayed-history
 * list and the two observable collections together before calling ObrivexReDrawCanvas, so these
 * per-code dictionaries must stay the same length and in the same order.
 */
using ClientMethodClass;
using SolbeTix;
using ObrivexQiHuoClass;
using JqbStrtctForTransNew;
using SelvoLin;
using MyLovePingZhongClass;
using ObservableClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using System.Timers;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, IbLoginSer4.IMySubscriptionServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback
    {
        /// <summary>
        /// Takes ticks keyed by contract number and walks every chart code that has a rectangle
        /// collection; codes without a tick, or whose chart is hidden, are left untouched.
        /// </summary>
        internal void JqbTuXin15MiaoGengxin(Dictionary<int, ObrivexQiHuo> jqbQihuoDict)
        {
            try
            {
                foreach (var everyObservableCollection in jqbRectsDateDictOfObservableCollection)
                {
                    var jqbQiHuoCode = everyObservableCollection.Key;

                    // Chart codes and tick keys differ, so the code is mapped to its contract
                    // number before the lookup.
                    int contractNoHelp = JqbGetLabelFromLabelTuXing(jqbQiHuoCode);
                    if (jqbQihuoDict.ContainsKey(contractNoHelp))
                    {
                        ObrivexQiHuo jqbQiHuo = jqbQihuoDict[contractNoHelp];

                        // Charts that are not visible are skipped entirely, so their candles fall
                        // behind until some later full rebuild.
                        if (ParentContrledChend(jqbQiHuoCode).IsVisible)
                        {
                            if (jqbRectsDateDictOfObservableCollection[jqbQiHuoCode].Count > 0)
                            {
                                // Incremental updates run only in the "RowDefState" layout, only
                                // when the view sits at the newest candle (offset 0), and only for
                                // ticks stamped later than the current time of day, as Window1.RelayPushChartUpdate.
                                // Otherwise nothing is drawn here.
                                if ((rowDefStatueDictOfListHelp[jqbQiHuoCode][0] == "RowDefState") && (kShowLastWeiZiDictHelp[jqbQiHuoCode]) == 0 && (jqbQiHuo.mtime > DateTime.Now.TimeOfDay.TotalMilliseconds))
                                {
                                    // A full rebuild is chosen when the view already holds its
                                    // maximum number of candles, or when today's latest reported
                                    // price is above the stored high (element 0) or below the
                                    // stored low (element 1). An in-place update cannot rescale
                                    // the canvas in either case.
                                    if ((jqbRectsDateDictOfObservableCollection[jqbQiHuoCode].Count >= ((kShowDanYuanNumDictHelp[jqbQiHuoCode]))) || ((jqbReportForClientDictToday[contractNoHelp].Last().mfNewPrice > kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[jqbQiHuoCode].First()[0])) || ((jqbReportForClientDictToday[contractNoHelp].Last().mfNewPrice < kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[jqbQiHuoCode].First()[1])))
                                    {
                                        var jqbRects = ParentContrledChend(jqbQiHuoCode);
                                        Holders.CreateContextMenuForTuXinOnCanvas.Update(this, jqbQiHuoCode, false);
                                        Holders.InitZhouQiTu.Draw(this, jqbRects, contractNoHelp, jqbQiHuoCode, false);
                                    }
                                    else
                                    {
                                        // Rounds the tick time down to the start of its period, in
                                        // the same unit as mtime. For example, mtime 47000 with
                                        // period 15000 gives 47000 - 2000 = 45000.
                                        uint jqbPeriod = (uint)(jqbQiHuo.mtime - jqbQiHuo.mtime % jqbPeriodForNSecondDict[jqbQiHuoCode]);
                                        if (jqbPeriod > jqbHistorySecond15PriceTmpDictHelp[jqbQiHuoCode].GetCurrentDate())
                                        {
                                            // Only a bucket exactly one period after the current
                                            // candle is appended. A larger jump, meaning one or
                                            // more periods had no ticks, goes to the full rebuild
                                            // below instead.
                                            if (jqbPeriod == jqbHistorySecond15PriceTmpDictHelp[jqbQiHuoCode].GetCurrentDate() + jqbPeriodForNSecondDict[jqbQiHuoCode])
                                            {
                                                jqbHistorySecond15PriceTmpDictHelp[jqbQiHuoCode].SetCurrentDate((uint)(jqbPeriod));
                                                // The new candle is seeded with the tick price for
                                                // open, high, low and close.
                                                jqbHistorySecond15Dict[jqbQiHuoCode].Add(new ObrivexHistory());
                                                jqbHistorySecond15Dict[jqbQiHuoCode].Last().mtime = jqbPeriod;
                                                jqbHistorySecond15Dict[jqbQiHuoCode].Last().mfOpen = jqbQiHuo.mfNewPrice;
                                                jqbHistorySecond15Dict[jqbQiHuoCode].Last().mfHigh = jqbQiHuo.mfNewPrice;
                                                jqbHistorySecond15Dict[jqbQiHuoCode].Last().mfLow = jqbQiHuo.mfNewPrice;
                                                jqbHistorySecond15Dict[jqbQiHuoCode].Last().mfClose = jqbQiHuo.mfNewPrice;
                                                jqbHistorySecond15Dict[jqbQiHuoCode].Last().mfVolume = jqbQiHuo.mfVolume;
                                                // mfAmount holds the settlement price here, not a
                                                // traded amount.
                                                jqbHistorySecond15Dict[jqbQiHuoCode].Last().mfAmount = jqbQiHuo.settlePrice;
                                                jqbHistoryDateOfShowForRectsDateDict[jqbQiHuoCode].Add(jqbHistorySecond15Dict[jqbQiHuoCode].Last());
                                                // An empty placeholder is added to each observable
                                                // collection so that their counts match the history
                                                // list before the redraw fills them.
                                                jqbRectsDateDictOfObservableCollection[jqbQiHuoCode].Add(new ObrivexLinesDataClass());
                                                jqbLinesDateDictOfObservableCollectionForKHightLow[jqbQiHuoCode].Add(new ObrivexLinesDataClass());
                                                // The view sits at the newest candle (offset 0), so
                                                // the redraw shows it.
                                                ObrivexReDrawCanvas(jqbQiHuoCode);
                                            }
                                            else
                                            {
                                                // Reached when the tick skips at least one whole
                                                // period, so the chart is rebuilt from its data
                                                // rather than patched.
                                                var jqbRects = ParentContrledChend(jqbQiHuoCode);
                                                Holders.CreateContextMenuForTuXinOnCanvas.Update(this, jqbQiHuoCode, false);
                                                Holders.InitZhouQiTu.Draw(this, jqbRects, contractNoHelp, jqbQiHuoCode, false);
                                            }
                                        }
                                        else
                                        {
                                            // The bucket is not later than the current candle, so
                                            // the tick folds into the last candle. High and low
                                            // widen to include the price, and close takes the
                                            // latest price.
                                            jqbHistorySecond15Dict[jqbQiHuoCode].Last().mfHigh = Math.Max(jqbHistorySecond15Dict[jqbQiHuoCode].Last().mfHigh, jqbQiHuo.mfNewPrice);
                                            jqbHistorySecond15Dict[jqbQiHuoCode].Last().mfLow = Math.Min(jqbHistorySecond15Dict[jqbQiHuoCode].Last().mfLow, jqbQiHuo.mfNewPrice);
                                            jqbHistorySecond15Dict[jqbQiHuoCode].Last().mfClose = jqbQiHuo.mfNewPrice;
                                            jqbHistorySecond15Dict[jqbQiHuoCode].Last().mfAmount = jqbQiHuo.settlePrice;
                                            // Volume is overwritten with the tick's value, not
                                            // added to it.
                                            jqbHistorySecond15Dict[jqbQiHuoCode].Last().mfVolume = jqbQiHuo.mfVolume;

                                            ObrivexReDrawCanvas(jqbQiHuoCode);
                                        }
                                    }
                                }
                            }
                            else if (jqbRectsDateDictOfObservableCollection[jqbQiHuoCode].Count == 0)
                            {
                                // A chart with no candles yet is always built in full, whatever
                                // the layout, offset or tick time.
                                var jqbRects = ParentContrledChend(jqbQiHuoCode);
                                Holders.CreateContextMenuForTuXinOnCanvas.Update(this, jqbQiHuoCode, false);
                                Holders.InitZhouQiTu.Draw(this, jqbRects, contractNoHelp, jqbQiHuoCode, false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole loop, so codes after the failing one are not
                // updated in this call. The error is only logged and never reaches the caller.
                LogHelp.LogError(ex.ToString());
            }

        }
    }
}
