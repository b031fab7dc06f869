/*
 * Keeps the window's quote stores, quote grids and price panel in step with incoming prices.
 * JqbRecIbTickPriceMethod handles an IB TWS tickPrice event in two stages. First it writes the
 * price into the newest stock or futures quote for the event's id, and on an open tick it seeds
 * that day's history entry. Then it copies the same price into the active grid's row and, for
 * high, low, last close and open, into a price panel cell. Rows in both methods are found by the
 * id's position in jqbLabelListForShowTmp, so that list and the grid collections are shared state
 * that must agree. RefreshPingZhongList rewrites whole futures rows from jqbQihuoAllNewestDict,
 * while the tick handler patches single columns; tick failures are shown to the user, refresh
 * failures are logged.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using LordaZa.IbLoginSer4;
using ObservableClass;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, IMySubscriptionServiceCallback 
    {

          
        /// <summary>
        /// Handles one tick price event. e.tickType picks the field: 1, 2, 6, 7, 9 and 14 go to the
        /// first-level buy price, first-level sell price, high, low, last close and open. Any other
        /// tick type passes the price check but changes no store, grid or panel.
        /// </summary>
        void JqbRecIbTickPriceMethod(AxTWSLib._DTwsEvents_tickPriceEvent e) 
        {
            try 
            {
                // The price panel is the first chart's panel of this id: its key is the id * 1000
                // plus the chart's number (JqbGetLabelForTuXing).
                string keyofstring = jqbPanKouLabelDateDictOfObsColl.Keys.FirstOrDefault(key => JqbGetLabelFromLabelTuXing(key) == e.id) ?? "";
                // orderId only holds the event id; it is the key into every quote store, history
                // store and label list below, and the panel key was found from the same id.
                int orderId = e.id;         
                // A zero or negative price returns here before any store or grid is touched, so it
                // never overwrites a stored value. For example, a price of 0 stops here, while 0.5
                // goes on.
                if (e.price < 0.0001f)
                {
                    return;
                }
                // Ids found in jqbReportStuctsAllNewestDictionary are stock quotes and update
                // jqbReportStuctsAllNewestDictionary. Every other id is treated as a futures
                // contract. Each write below is guarded by ContainsKey, so an id missing from the
                // chosen store is ignored in this stage without error.
                if (jqbReportStuctsAllNewestDictionary.ContainsKey(orderId))
                {
                 
                    // Stock stage: each case overwrites one field of the newest quote with the
                    // price cast to float. Fields for tick types that are not listed keep their
                    // old values.
                    switch (e.tickType)
                    {
                        case 1:
                            {
                                if (jqbReportStuctsAllNewestDictionary.ContainsKey(orderId))
                                {
                                    jqbReportStuctsAllNewestDictionary[orderId].mfBuyPrice1 = (float)e.price;
                                }
                            }
                            break;
                        case 2:
                            {
                                if (jqbReportStuctsAllNewestDictionary.ContainsKey(orderId))
                                {
                                    jqbReportStuctsAllNewestDictionary[orderId].mfSellPrice1 = (float)e.price;
                                }
                            }
                            break;
                        case 6:
                            {
                                if (jqbReportStuctsAllNewestDictionary.ContainsKey(orderId))
                                {
                                    jqbReportStuctsAllNewestDictionary[orderId].mfHigh = (float)e.price;
                                }
                            }
                            break;
                        case 7:
                            {
                                if (jqbReportStuctsAllNewestDictionary.ContainsKey(orderId))
                                {
                                    jqbReportStuctsAllNewestDictionary[orderId].mfLow = (float)e.price;
                                }
                            }
                            break;
                        case 9:
                            {
                                if (jqbReportStuctsAllNewestDictionary.ContainsKey(orderId))
                                {
                                    jqbReportStuctsAllNewestDictionary[orderId].mfLastClose = (float)e.price;
                                }
                            }
                            break;
                        case 14:
                            {
                                if (jqbReportStuctsAllNewestDictionary.ContainsKey(orderId))
                                {
                                    jqbReportStuctsAllNewestDictionary[orderId].mfOpen = (float)e.price;
                                }
                                // An open tick also seeds the stock day history, but only when a
                                // history dictionary already exists for this id. Its entries are
                                // keyed by the start of the day that holds the stored quote's
                                // mtime.
                                if ((jqbHistoryDayOneDictForGuPiao.ContainsKey(orderId)))
                                {
                                    // No ContainsKey is needed for this lookup, because this
                                    // branch is only reached when the id is in
                                    // jqbReportStuctsAllNewestDictionary.
                                    uint mtimeIbHistory = EldeLio.ObrivexConvert.GetTimeDayStartTime(jqbReportStuctsAllNewestDictionary[orderId].mtime);
                                    // Only the first open tick of a day creates the entry. A later
                                    // open tick whose quote mtime falls on the same day maps to
                                    // the same day start, finds the key, and leaves the stored
                                    // history open unchanged, even though the quote's mfOpen was
                                    // updated above.
                                    if (!(jqbHistoryDayOneDictForGuPiao[orderId].ContainsKey(mtimeIbHistory)))
                                    {
                                        jqbHistoryDayOneDictForGuPiao[orderId].Add(mtimeIbHistory, new SolbeTix.ObrivexHistory());
                                        // mfOpen was set to this tick's price a few lines up, so
                                        // the new history entry starts with the same open as the
                                        // quote.
                                        jqbHistoryDayOneDictForGuPiao[orderId][mtimeIbHistory].mfOpen = jqbReportStuctsAllNewestDictionary[orderId].mfOpen;
                                    }
                                }
                            }
                            break;
                    }

                }
                else //期货合约
                { 
                     // Unlike the stock branch, the outer test has not confirmed the id in
                     // jqbQihuoAllNewestDict, so each case checks it. An id in neither store gets
                     // no write here but still reaches the display stage below.
                     switch (e.tickType)
                    {
                        case 1:
                            {
                                if (jqbQihuoAllNewestDict.ContainsKey(orderId))
                                {
                                    jqbQihuoAllNewestDict[orderId].mfBuyPrice1 = (float)e.price;
                                }
                            }
                            break;
                        case 2:
                            {
                                if (jqbQihuoAllNewestDict.ContainsKey(orderId))
                                {
                                    jqbQihuoAllNewestDict[orderId].mfSellPrice1 = (float)e.price;
                                }
                            }
                            break;
                        case 6:
                            {
                                if (jqbQihuoAllNewestDict.ContainsKey(orderId))
                                {
                                    jqbQihuoAllNewestDict[orderId].mfHigh = (float)e.price;
                                }
                            }
                            break;
                        case 7:
                            {
                                if (jqbQihuoAllNewestDict.ContainsKey(orderId))
                                {
                                    jqbQihuoAllNewestDict[orderId].mfLow = (float)e.price;
                                }
                            }
                            break;
                        case 9:
                            {
                                if (jqbQihuoAllNewestDict.ContainsKey(orderId))
                                {
                                    jqbQihuoAllNewestDict[orderId].mfLastClose = (float)e.price;
                                }
                            }
                            break;
                        case 14:
                            {
                                if (jqbQihuoAllNewestDict.ContainsKey(orderId))
                                {
                                    jqbQihuoAllNewestDict[orderId].mfOpen = (float)e.price;
                                }
                                // Futures day history follows the stock open tick's rule: one
                                // entry per converted time, taking its open price from the futures
                                // quote.
                                if ((jqbHistoryDayOneDictForQihuo.ContainsKey(orderId)))
                                {
                                    // An id with a futures day history must also have a newest
                                    // futures quote. Otherwise this lookup throws
                                    // KeyNotFoundException, the catch shows it, and the display
                                    // stage is skipped for this tick.
                                    uint mtime = EldeLio.ObrivexConvert.GetTimeDayStartTime(jqbQihuoAllNewestDict[orderId].mtime);
                                    if (!(jqbHistoryDayOneDictForQihuo[orderId].ContainsKey(mtime)))
                                    {
                                        // The day entry is created as ObrivexQiHuoDayClass, and
                                        // only its open is set here. Its other fields keep
                                        // whatever that type's constructor gives them.
                                        jqbHistoryDayOneDictForQihuo[orderId].Add(mtime, new ObrivexQiHuoClass.ObrivexQiHuoDayClass());
                                        jqbHistoryDayOneDictForQihuo[orderId][mtime].mfOpen = (jqbQihuoAllNewestDict[orderId].mfOpen);
                                    }
                                }
                            }
                            break;
                     }
                }

                 // This display stage runs for every accepted tick, whichever store took it in the
                 // first stage. The value of jqbHangqingbiaoStatus picks the grid. The futures view
                 // writes to jqbGridViewObserCollForQihuo, while the stock view or an empty status
                 // writes to jqbGridViewObservableCollection. Any other status updates no grid.
                 switch (e.tickType)
                 {
                     // Tick type 1 goes only to BuyPrice1 of the active grid's row; tick types 1
                     // and 2 update no panel cell.
                     case 1:
                         {
                             // Equals is called on jqbHangqingbiaoStatus itself, so the status
                             // must not be null. A null status throws here and ends the tick in
                             // the catch.
                             if (jqbHangqingbiaoStatus.Equals(SolbeTix.jqbConstClass.JqbAppNameQiHuo)
                                 && jqbLabelListForShowTmp.Contains(orderId))
                             {
                                 // The position of the id in jqbLabelListForShowTmp is the row
                                 // index. It must stay in step with the rows of whichever
                                 // collection is active, otherwise the write throws and the rest
                                 // of this tick is skipped.
                                 int indexOfLabelInGridView = jqbLabelListForShowTmp.IndexOf(orderId);
                                 jqbGridViewObserCollForQihuo[indexOfLabelInGridView].BuyPrice1 = (float)e.price;
                             }
                             // An empty jqbHangqingbiaoStatus is handled the same way as
                             // JqbAppNameMiaoJing. This test is a separate if, not an else of the
                             // futures test.
                             if (jqbHangqingbiaoStatus.Equals(SolbeTix.jqbConstClass.JqbAppNameMiaoJing)
                                || jqbHangqingbiaoStatus.Equals(""))
                                 if (jqbLabelListForShowTmp.Contains(orderId))
                                 {
                                     int indexOfLabelInGridView = jqbLabelListForShowTmp.IndexOf(orderId);
                                     jqbGridViewObservableCollection[indexOfLabelInGridView].BuyPrice1 = (float)e.price;
                                 }

                         }
                         break;
                     case 2:
                         {
                             // The sell side mirrors case 1 and writes SellPrice1 in whichever
                             // grid the status selects.
                             if (jqbHangqingbiaoStatus.Equals(SolbeTix.jqbConstClass.JqbAppNameQiHuo)
                                 && jqbLabelListForShowTmp.Contains(orderId))
                             {
                                 int indexOfLabelInGridView = jqbLabelListForShowTmp.IndexOf(orderId);
                                 jqbGridViewObserCollForQihuo[indexOfLabelInGridView].SellPrice1 = (float)e.price;
                             }

                             if (jqbHangqingbiaoStatus.Equals(SolbeTix.jqbConstClass.JqbAppNameMiaoJing)
                                || jqbHangqingbiaoStatus.Equals(""))
                                 if (jqbLabelListForShowTmp.Contains(orderId))
                                 {
                                     int indexOfLabelInGridView = jqbLabelListForShowTmp.IndexOf(orderId);
                                     jqbGridViewObservableCollection[indexOfLabelInGridView].SellPrice1 = (float)e.price;
                                 }
                         }
                         break;
                     // For the high, the grid gets FHighGridView and the panel gets column 5 of
                     // the row found by keyofstring.
                     case 6:
                         {
                             if (jqbHangqingbiaoStatus.Equals(SolbeTix.jqbConstClass.JqbAppNameQiHuo)
                                 && jqbLabelListForShowTmp.Contains(orderId))
                             {
                                 int indexOfLabelInGridView = jqbLabelListForShowTmp.IndexOf(orderId);
                                 jqbGridViewObserCollForQihuo[indexOfLabelInGridView].FHighGridView = (float)e.price;
                             }
                             if (jqbHangqingbiaoStatus.Equals(SolbeTix.jqbConstClass.JqbAppNameMiaoJing)
                                 || jqbHangqingbiaoStatus.Equals(""))
                                 if (jqbLabelListForShowTmp.Contains(orderId))
                                 {
                                     int indexOfLabelInGridView = jqbLabelListForShowTmp.IndexOf(orderId);
                                     jqbGridViewObservableCollection[indexOfLabelInGridView].FHighGridView = (float)e.price;
                                 }
                             // keyofstring is a real panel key only when a chart panel was found
                             // for this id; otherwise the lookup fails and no panel cell changes.
                             if (jqbPanKouLabelDateDictOfObsColl.ContainsKey(keyofstring))
                             {
                                 // Column indexes into the panel row as used in this method: 5 for
                                 // the high here, then 7 for low, 1 for last close and 3 for open
                                 // in the cases below.
                                 int columnOfPrice = 5;
                                 if (jqbReportStuctsAllNewestDictionary.ContainsKey(orderId))
                                 {
                                     // The brush is chosen from the stored stock mfLastClose and
                                     // the new price. For example, with mfLastClose 10.00 and a
                                     // high tick of 10.50, GetFillBrushesForPanKouTextBlock gets
                                     // (10.00, 10.50). The stock store is checked first, so an id
                                     // present in both stores is compared against the stock last
                                     // close.
                                     jqbPanKouLabelDateDictOfObsColl[keyofstring][columnOfPrice].ValueChange((float)e.price
                                        , ConvertBrushes.GetFillBrushesForPanKouTextBlock(jqbReportStuctsAllNewestDictionary[orderId].mfLastClose, (float)e.price));
                                 }
                                 else if (jqbQihuoAllNewestDict.ContainsKey(orderId))
                                 {
                                     // A futures id uses the futures quote's mfLastClose. An id in
                                     // neither store leaves the panel cell unchanged.
                                     jqbPanKouLabelDateDictOfObsColl[keyofstring][columnOfPrice].ValueChange((float)e.price
                                        , ConvertBrushes.GetFillBrushesForPanKouTextBlock(jqbQihuoAllNewestDict[orderId].mfLastClose, (float)e.price));
                                 }
                             }
                         }
                         break;
                     case 7:
                         {
                             if (jqbHangqingbiaoStatus.Equals(SolbeTix.jqbConstClass.JqbAppNameQiHuo)
                                 && jqbLabelListForShowTmp.Contains(orderId))
                             {
                                 int indexOfLabelInGridView = jqbLabelListForShowTmp.IndexOf(orderId);
                                 jqbGridViewObserCollForQihuo[indexOfLabelInGridView].FLowGridView = (float)e.price;
                             }
                             if (jqbHangqingbiaoStatus.Equals(SolbeTix.jqbConstClass.JqbAppNameMiaoJing)
                             || jqbHangqingbiaoStatus.Equals(""))
                                 if (jqbLabelListForShowTmp.Contains(orderId))
                                 {
                                     int indexOfLabelInGridView = jqbLabelListForShowTmp.IndexOf(orderId);
                                     jqbGridViewObservableCollection[indexOfLabelInGridView].FLowGridView = (float)e.price;
                                 }
                             if (jqbPanKouLabelDateDictOfObsColl.ContainsKey(keyofstring))
                             {
                                 // The low follows the same rule as the high, into column 7, with
                                 // the brush taken from the matching store's last close.
                                 int columnOfPrice = 7;
    
                                 if (jqbReportStuctsAllNewestDictionary.ContainsKey(orderId))
                                 {
                                     jqbPanKouLabelDateDictOfObsColl[keyofstring][columnOfPrice].ValueChange((float)e.price
                                        , ConvertBrushes.GetFillBrushesForPanKouTextBlock(jqbReportStuctsAllNewestDictionary[orderId].mfLastClose, (float)e.price));
                                 }
                                 else if (jqbQihuoAllNewestDict.ContainsKey(orderId))
                                 {
                                     jqbPanKouLabelDateDictOfObsColl[keyofstring][columnOfPrice].ValueChange((float)e.price
                                        , ConvertBrushes.GetFillBrushesForPanKouTextBlock(jqbQihuoAllNewestDict[orderId].mfLastClose, (float)e.price));
                                 }
                             }
                         }
                         break;
                     case 9:
                         {
                             if (jqbHangqingbiaoStatus.Equals(SolbeTix.jqbConstClass.JqbAppNameQiHuo)
                                 && jqbLabelListForShowTmp.Contains(orderId))
                             {
                                 int indexOfLabelInGridView = jqbLabelListForShowTmp.IndexOf(orderId);
                                 jqbGridViewObserCollForQihuo[indexOfLabelInGridView].FQianShouGridView = (float)e.price;
                             }
                             if (jqbHangqingbiaoStatus.Equals(SolbeTix.jqbConstClass.JqbAppNameMiaoJing)
                             || jqbHangqingbiaoStatus.Equals(""))
                                 if (jqbLabelListForShowTmp.Contains(orderId))
                                 {
                                     int indexOfLabelInGridView = jqbLabelListForShowTmp.IndexOf(orderId);
                                     jqbGridViewObservableCollection[indexOfLabelInGridView].FQianShouGridView = (float)e.price;
                                 }
                             // Last close goes to column 1 without a brush, and only for stock
                             // ids. A futures last close updates the grid but not the panel.
                             if (jqbPanKouLabelDateDictOfObsColl.ContainsKey(keyofstring))
                             {
                                 int columnOfPrice = 1;
                                 if (jqbReportStuctsAllNewestDictionary.ContainsKey(orderId))
                                 {
                                     // Only the value changes here. Any brush set earlier on this
                                     // cell is not passed again in this call.
                                     jqbPanKouLabelDateDictOfObsColl[keyofstring][columnOfPrice].ValueChange((float)e.price);
                                 }
                             }
                         }
                         break;
                     case 14:
                         {
                             if (jqbHangqingbiaoStatus.Equals(SolbeTix.jqbConstClass.JqbAppNameQiHuo)
                                 && jqbLabelListForShowTmp.Contains(orderId))
                             {
                                 int indexOfLabelInGridView = jqbLabelListForShowTmp.IndexOf(orderId);
                                 jqbGridViewObserCollForQihuo[indexOfLabelInGridView].FOpenGridView = (float)e.price;
                             }
                             if (jqbHangqingbiaoStatus.Equals(SolbeTix.jqbConstClass.JqbAppNameMiaoJing)
                             || jqbHangqingbiaoStatus.Equals(""))
                                 if (jqbLabelListForShowTmp.Contains(orderId))
                                 {
                                     int indexOfLabelInGridView = jqbLabelListForShowTmp.IndexOf(orderId);
                                     jqbGridViewObservableCollection[indexOfLabelInGridView].FOpenGridView = (float)e.price;
                                 }
                             if (jqbPanKouLabelDateDictOfObsColl.ContainsKey(keyofstring))
                             {
                                 // The open goes to column 3. Its brush compares it with the last
                                 // close stored in the first stage.
                                 int columnOfPrice = 3;

                                 if (jqbReportStuctsAllNewestDictionary.ContainsKey(orderId))
                                 {
                                     jqbPanKouLabelDateDictOfObsColl[keyofstring][columnOfPrice].ValueChange((float)e.price
                                        , ConvertBrushes.GetFillBrushesForPanKouTextBlock(jqbReportStuctsAllNewestDictionary[orderId].mfLastClose, (float)e.price));
                                 }
                                 else if (jqbQihuoAllNewestDict.ContainsKey(orderId))
                                 {
                                     jqbPanKouLabelDateDictOfObsColl[keyofstring][columnOfPrice].ValueChange((float)e.price
                                        , ConvertBrushes.GetFillBrushesForPanKouTextBlock(jqbQihuoAllNewestDict[orderId].mfLastClose, (float)e.price));
                                 }
                             }
                         }
                         break;
                 }

            }
            catch (Exception ex)
            {
                // Any exception in the handler, such as a row index past a grid's count, ends
                // processing of this tick and is shown in a message box. The next event is handled
                // by a fresh call.
                ObrivexMessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The futures quote batch's rows (Window1.QuoteBatchAndButtonHandlers): each of the batch's labels that the table
        /// shows takes, in its row as the IB ticks above find it, the columns its newest quote
        /// carries (Window1.RelayPushChartUpdate stores it in jqbQihuoAllNewestDict).
        /// </summary>
        internal void RefreshPingZhongList(System.Collections.Generic.List<int> labels)
        {
            try
            {
                // Only the futures view's collection is refreshed. In any other view the call
                // returns without touching a row.
                if (!jqbHangqingbiaoStatus.Equals(SolbeTix.jqbConstClass.JqbAppNameQiHuo))
                {
                    return;
                }
                // Labels may come in any order and may repeat. A repeated label rewrites the same
                // row with the same values.
                foreach (int label in labels)
                {
                    // IndexOf returns -1 for a label that is not in jqbLabelListForShowTmp.
                    // Together with the quote check, this skips labels the table does not show or
                    // that have no stored quote.
                    int rowIndex = jqbLabelListForShowTmp.IndexOf(label);
                    if (rowIndex >= 0 && jqbQihuoAllNewestDict.ContainsKey(label))
                    {
                        // rowIndex must be below jqbGridViewObserCollForQihuo.Count. A larger
                        // index throws; the catch logs it, and the labels after it in the list are
                        // not refreshed.
                        JqbQiHuoObservableClass row = jqbGridViewObserCollForQihuo[rowIndex];
                        ObrivexQiHuoClass.ObrivexQiHuo quote = jqbQihuoAllNewestDict[label];
                        row.FLabelGridView = quote.mlabel;
                        // The name comes from JqbGetNameFromLabelForAllPinZhong for the label, not
                        // from the stored quote.
                        row.SzNameGridView = JqbGetNameFromLabelForAllPinZhong(label);
                        row.FNewPriceGridView = quote.mfNewPrice;
                        row.FOpenGridView = quote.mfOpen;
                        row.FHighGridView = quote.mfHigh;
                        row.FLowGridView = quote.mfLow;
                        row.FQianShouGridView = quote.mfLastClose;
                        // The change is rounded to two decimals. For example, a new price of
                        // 3521.37 and a last close of 3498.50 give 22.87; a new price below the
                        // last close gives a negative value.
                        row.JslZhangDie = (float)Math.Round(quote.mfNewPrice - quote.mfLastClose, 2);
                        // Volume, limit prices, open interest and settle price are copied as
                        // stored, with no rounding.
                        row.JslChengJiaoLiang = quote.mfVolume;
                        row.UpperLimitPrice = quote.upperLimitPrice;
                        row.LowerLimitPrice = quote.lowerLimitPrice;
                        row.OpenInterest = quote.openInterest;
                        row.PreOpenInterest = quote.preOpenInterest;
                        row.SettlePrice = quote.settlePrice;
                        // These first-level prices and volumes replace whatever the tick handler
                        // wrote into the row's BuyPrice1 and SellPrice1 since the last refresh,
                        // with the values held in the stored quote.
                        row.BuyPrice1 = quote.mfBuyPrice1;
                        row.BuyVol1 = quote.mfBuyVolume1;
                        row.SellPrice1 = quote.mfSellPrice1;
                        row.SellVol1 = quote.mfSellVolume1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the tick handler, a failure here is only logged through LogHelp and shows
                // no message box.
                LogHelp.LogError(ex.ToString());
            }
        }
    }


}
