/*
 * Turns one instrument's bar series into moving-average crossover signals and, for the newest bar,
 * into order requests. RunStrategy unpacks a positional input list and walks every bar, keeping a
 * single long, short or flat state and tagging each bar. It then combines the last bar's tag with
 * report timestamps to decide whether to send new orders, cancel working ones, or do nothing.
 * Closing orders come from ObrivexOrderSellToPing and ObrivexOrderBuyToPing, which share
 * RunStrategy's order list, debug string and order counter through parameters and ref arguments.
 * Results go back as a five-element list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SolbeTix;
using ObrivexOrder;
using EldeLio;

namespace fenmemex
{
    public partial class BrineDorClass1
    {
        /// <summary>
        /// Expects the positional layout read below. Index 0 is the instrument key, 1 to 7 are
        /// parallel bar series, 8 to 12 are report, period and quote data, and 13 is the account. A
        /// wrong element type throws InvalidCastException at its cast. Returns indicator lines,
        /// per-bar label codes, per-bar tags, debug text and order requests, in that order.
        /// </summary>
        public List<object> RunStrategy(List<object> listObjectIn)
        {
            int close_index = (int) listObjectIn[0];

            var closeList = (List<float>) listObjectIn[1];
            var openList = (List<float>) listObjectIn[2];
            var highList = (List<float>) listObjectIn[3];
            var lowList = (List<float>) listObjectIn[4];
            var volumeList = (List<float>) listObjectIn[5];
            var openintList = (List<float>) listObjectIn[6];
            var timeList = (List<uint>) listObjectIn[7];
            var dictHistory = (Dictionary<int, List<ObrivexHistory>>)listObjectIn[8];
            var dictReport = (Dictionary<int, List<ObrivexReportForClientDict>>)listObjectIn[9];
            // zhouQi sizes the time buckets used to group report timestamps when deciding whether
            // to send.
            var zhouQi = (uint) listObjectIn[10];
            var dictBS = (Dictionary<int, ObrivexBuySellClass>) listObjectIn[11];
            var dictPankou = (Dictionary<int, BrineDorPanKou>) listObjectIn[12];
            var ctpClassZhangHao = (ObrivexCtpZhangHaoClass) listObjectIn[13];

            // Holdings feed the last-bar ratio stop and position sizes, ctpOrderList is only
            // scanned for cancellation, and ctpAccount.Available limits opening size.
            var ctpAccount = ctpClassZhangHao.CtpAccount;
            var ctpCangdanList = ctpClassZhangHao.CtpCangdanList;
            var ctpOrderList = ctpClassZhangHao.CtpOrderList;
            var ctpTradeList = ctpClassZhangHao.CtpTradeList;

            var maShortPeriod = 2;
            int maLongPeriod = 10;
            int maMidPeriod = 40;
            // A value of -0.03 means a 3% adverse move from the reference price lastDianWei; see
            // the two ratio stop tests.
            float stopLossRatio = -0.03f;

            // The MA periods are 2 (short), 10 (long) and 40 (mid).
            List<float> maShortList = IndicatorCalculator.JqbMa(closeList, maShortPeriod);
            List<float> maLongList = IndicatorCalculator.JqbMa(closeList, maLongPeriod);
            List<float> maMidList = IndicatorCalculator.JqbMa(closeList, maMidPeriod);
            // One threshold for the whole series, computed once before the loop. Both breakout
            // exits compare their move against it, so it does not adapt bar by bar.
            float feiZhendangMin = StatisticsHelper.StandardDeviation(StatisticsHelper.ObrivexRefList(closeList, maMidPeriod));

            int label = 0;
            // Used to match holdings and working orders, and as the instrument of every order
            // built below.
            string instrumentID = ObrivexGetLabelAndName.GetTradingCode(close_index);
            //开始计算信号
            List<object> listObjectOut = new List<object>();
            List<List<float>> listListReturn = new List<List<float>>();
            List<float> mulLabelReturnValueList = new List<float>();
            List<string> buySellTag = new List<string>();
            string debugString = "";
            List<ObrivexOrderClass> obrivexOrderList = new List<ObrivexOrderClass>();

            // The three indicator lines become the first output element, in short, long, mid
            // order.
            listListReturn.Add(maShortList);
            listListReturn.Add(maLongList);
            listListReturn.Add(maMidList);

            // stateFlag holds the current tag, which is empty before any signal. lastDianWei is
            // the reference price for the ratio stop and lastIndex the entry bar for the breakout
            // window; both reset to 0 and -1 on an exit.
            string stateFlag = "";
            float lastDianWei = 0;
            int lastIndex = -1;
            // Every bar gets a label and a tag, so both output lists match timeList in length.
            // Within a bar the checks run long entry, long exit, short entry, short exit, and a
            // later check overwrites an earlier label. Codes are 1 long entry, 5 long exit, 4
            // short entry, 6 short exit, -1 nothing.
            for (int indexBar = 0; indexBar < timeList.Count; indexBar++)
            {
                mulLabelReturnValueList.Add(-1);
                buySellTag.Add("");
                // Signals start at bar 41, so the 40-bar average and every indexBar - 1 reference
                // exist. Conditions read the previous bar, while the entry price is the current
                // bar's open.
                if (indexBar > maMidPeriod)
                {
                    //计算开多仓
                    if (maShortList[indexBar - 1] > maLongList[indexBar - 1] && closeList[indexBar - 1] >= maMidList[indexBar - 1] && stateFlag!= "买入")
                    {
                        // Long entry: on the previous bar the 2-bar average is above the 10-bar
                        // one and the close is at or above the 40-bar average. From a short state
                        // this switches straight to long with no 平空 tag; the order code closes
                        // shorts before opening.
                        mulLabelReturnValueList[indexBar] = 1;
                        buySellTag[indexBar] = "买入";
                        stateFlag = "买入";
                        lastDianWei = openList[indexBar];
                        lastIndex = indexBar;

                    }
                    //计算平多仓，突破止损
                    bool breakoutStopHit = false;
                    bool maStopHit = false;
                    bool ratioStopHit = false;
                    // Runs only while an entry is recorded. On the entry bar itself the window
                    // holds one close.
                    if (lastIndex != -1)
                    {

                        // The window runs from the entry bar to indexBar. It takes the highest
                        // close, and the drop from that high to the previous close is compared
                        // with the deviation.
                        var highSinceEntry = StatisticsHelper.ObrivexRefList(closeList.GetRange(0, indexBar + 1), indexBar + 1 - lastIndex).Max();
                        var dropFromHigh = highSinceEntry - closeList[indexBar - 1];
                        if (maShortList[indexBar - 1] < maLongList[indexBar - 1] && (dropFromHigh) > feiZhendangMin)
                        {
                            breakoutStopHit = true;
                        }
                    }
                    //计算平多仓，均线止损
                    if (closeList[indexBar - 1] < maMidList[indexBar - 1])
                    {
                        // Checked whether or not a position is open; it only takes effect through
                        // the exit test below, which also needs stateFlag == "买入".
                        maStopHit = true;
                    }
                    
                    //计算平多仓，比例止损
                    float priceChangeRatio = 0;
                    // On the newest bar the reference price switches to the average price of a
                    // matching long holding, the last match in the list winning. The ratio stop
                    // then follows the held position rather than the bar's open. With no matching
                    // holding, lastDianWei keeps its value.
                    if (indexBar == timeList.Count - 1)
                    {
                        if (ctpCangdanList.Count > 0)
                        {
                            foreach (var element in ctpCangdanList)
                            {
                                if (element.InstrumentID == instrumentID && element.Direction == "买")
                                {
                                    lastDianWei = element.ChiChangJunJia;
                                }
                            }
                        }
                    }
                    if (lastDianWei > 0)
                    {
                        // Example: reference 4000 and close 3880 give 3880 / 4000 - 1 = -0.03,
                        // which meets the <= test and triggers the stop.
                        priceChangeRatio = closeList[indexBar] / lastDianWei - 1;
                    }
                    // When lastDianWei is 0, priceChangeRatio stays 0 and this test cannot pass.
                    if (priceChangeRatio <= stopLossRatio)
                    {
                        ratioStopHit = true;
                    }
                    // An exit counts only from a long state. The state becomes 平多, so the short
                    // entry check below can still fire in this same bar.
                    if ((breakoutStopHit || maStopHit || ratioStopHit )&& stateFlag == "买入")
                    {
                        mulLabelReturnValueList[indexBar] = 5;
                        buySellTag[indexBar] = "平多";
                        stateFlag = "平多";
                        lastDianWei = 0;
                        lastIndex = -1;
                    }

                    //计算开空仓
                    if (maShortList[indexBar - 1] < maLongList[indexBar - 1]  && closeList[indexBar - 1] <= maMidList[indexBar - 1] && stateFlag!= "卖出")
                    {
                        // Short entry mirrors long entry: previous bar's 2-bar average below the
                        // 10-bar one and close at or below the 40-bar average. It can overwrite a
                        // long-exit label set earlier in this bar.
                        mulLabelReturnValueList[indexBar] = 4;
                        buySellTag[indexBar] = "卖出";
                        stateFlag = "卖出";
                        lastDianWei = openList[indexBar];
                        lastIndex = indexBar;
                    }


                    //计算平空仓，突破止损
                    breakoutStopHit = false;
                    maStopHit = false;
                    ratioStopHit = false;
                    if (lastIndex != -1)
                    {

                        // Mirror of the long breakout: lowest close from the entry bar to
                        // indexBar, compared with the previous close.
                        var lowSinceEntry = StatisticsHelper.ObrivexRefList(closeList.GetRange(0, indexBar + 1), indexBar + 1 - lastIndex).Min();
                        var riseFromLow = closeList[indexBar - 1] - lowSinceEntry;
                        if (maShortList[indexBar - 1] > maLongList[indexBar - 1] && (riseFromLow) > feiZhendangMin)
                        {
                            breakoutStopHit = true;
                        }
                    }
                    //计算平空仓，均线止损
                    if (closeList[indexBar - 1] > maMidList[indexBar - 1])
                    {
                        // Closing above the 40-bar average.
                        maStopHit = true;
                    }
                    
                    //计算平空仓，比例止损
                    priceChangeRatio = 0;
                    // Same last-bar override as for longs, using short holdings. With no short
                    // match, lastDianWei keeps its current value, which on the last bar may come
                    // from the long-holding lookup above.
                    if (indexBar == timeList.Count - 1)
                    {
                        if (ctpCangdanList.Count > 0)
                        {
                            foreach (var element in ctpCangdanList)
                            {
                                if (element.InstrumentID == instrumentID && element.Direction == "卖")
                                {
                                    lastDianWei = element.ChiChangJunJia;
                                }
                            }
                        }
                    }
                    if (lastDianWei > 0)
                    {
                        // The sign is reversed so a rising price gives a negative ratio. Example:
                        // reference 4000 and close 4140 give 1 - 1.035 = -0.035, below -0.03, so
                        // the stop fires. The test here is strict, so exactly -0.03 does not
                        // trigger.
                        priceChangeRatio = 1 - closeList[indexBar] / lastDianWei;
                    }
                    if (priceChangeRatio < stopLossRatio)
                    {
                        ratioStopHit = true;
                    }
                    if ((breakoutStopHit || maStopHit || ratioStopHit) && stateFlag == "卖出")
                    {
                        mulLabelReturnValueList[indexBar] = 6;
                        buySellTag[indexBar] = "平空";
                        stateFlag = "平空";
                        lastDianWei = 0;
                        lastIndex = -1;
                    }


                }
                
            }

            // orderSendMulTime is set true here, so the repeated-send rules below apply and
            // volumes are capped at a share of top-of-book volume. The two divisors choose between
            // send and cancel from the time span within the current period.
            var orderSendMulTime = true;
            var canSend = false;
            var canCancel = false;
            int sendSpanDivisor = 4;
            int cancelSpanDivisor = 2;
            // Only the newest bar's tag drives orders. A blank last tag leaves both canSend and
            // canCancel false.
            if (buySellTag.Last().ToString() != "")
            {
                debugString += " IF ";
                //replayvolista,发送订单规则（
                List<uint> timeListDict = new List<uint>();
                debugString = debugString + " zhouQi=" + zhouQi;
                // Without a report list for this instrument, timeListDict stays empty and no
                // action is chosen.
                if (dictReport.ContainsKey(close_index))
                {
                    var tmpListForReport = dictReport[close_index];
                    // Walks reports from newest to oldest and collects mtime values while they
                    // fall in the same zhouQi-sized bucket as the newest. It stops at the first
                    // older bucket. Example: zhouQi 60 and newest mtime 125 give bucket 2, so
                    // times 120 to 179 are collected. The newest report matches itself, so a
                    // non-empty list yields at least one entry.
                    for (int i = 0; i < tmpListForReport.Count; i++)
                    {
                        //声明，周期是一个确定的数字，
                        if (Math.Floor((double)tmpListForReport[tmpListForReport.Count - 1 - i].mtime / (double)zhouQi)
                                    .Equals(Math.Floor((double)tmpListForReport.Last().mtime / (double)zhouQi)))
                        {
                            timeListDict.Add(tmpListForReport[tmpListForReport.Count - 1 - i].mtime);
                        }
                        else
                        {
                            break;
                        }
                    }

                    debugString = debugString + " timeListLastZhou count=" + timeListDict.Count;
                    if (!orderSendMulTime)
                    {
                        // In single-send mode only the first report of the period sends.
                        if (timeListDict.Count == 1 )
                        {
                            canSend = true;
                        }
                        debugString = debugString + " 单次发送时：";
                    }
                    else
                    {
                        //[时间只有一次，总为首次]
                        if (timeListDict.Count == 1)
                        {
                            canSend = true;
                            debugString = debugString + " 多次发送时（count=1）：";
                        }
                        else
                        {
                            // maxcount is how many collected times equal the maximum. The rule
                            // below needs that maximum to occur once and to differ from the
                            // earliest time.
                            var maxcount = 0;
                            foreach (var elementTmp in timeListDict)
                            {
                                if (elementTmp == timeListDict.Max())
                                    maxcount++;
                            }

                            if (timeListDict.Count > 0 && timeListDict.Max() > timeListDict.Min() && maxcount == 1)
                            {
                                // The span from the period's earliest to latest report picks the
                                // action: a multiple of 4 sends, another even span cancels, and an
                                // odd span does nothing. Example: times 100 and 104 send, 100 and
                                // 102 cancel, 100 and 103 do neither.
                                if ((timeListDict.Max() - timeListDict.Min()) % sendSpanDivisor == 0)
                                {
                                    canSend = true;
                                    debugString = debugString + " 多次发送时（count>1）：";
                                }
                                else
                                {
                                  if ((timeListDict.Max() - timeListDict.Min()) % cancelSpanDivisor == 0)
                                  {
                                        canCancel = true;
                                        debugString = debugString + " 多次发送时（count>1）本次会撤销订单：";
                                    }  
                                }
                            }
                        }
                    }
                }

                // The newest collected time is appended only when one exists, since Max on an
                // empty list throws.
                debugString = debugString + "有信号 本次发送否：" + canSend + " " + (timeListDict.Count > 0 ? ObrivexConvert.ConvertTimeToDateTime(timeListDict.Max()).ToString() : "");

            }
            
            
            

            //是否撤销订单
            if (canCancel)
            {
                var isSentStop = false;
                // Scans working orders from the end of ctpOrderList backwards and stops after 301
                // entries, with i running from 0 to 300. Each order for this instrument with
                // remaining volume and a status other than Canceled gets a delete request. The
                // requests go into the same output list as new orders, each taking the next label
                // number. canCancel and canSend are never both true.
                for (int i = 0; i < ctpOrderList.Count; i++)
                {
                    
                    if(i>300)
                        break;
                    var element = ctpOrderList[ctpOrderList.Count - 1 - i];
                    if (element.InstrumentID == instrumentID && element.VolumeTotal > 0 && element.OrderStatus.ToString() !="Canceled")
                    {
                        ObrivexOrderDel(obrivexOrderList, instrumentID, element.ExchangeID, element.FrontID, element.SessionID, element.OrderRef, label++);
                        debugString += " 撤销订单已经从Dll发送！ ";
                        isSentStop = true;
                    }
                }
                if (isSentStop)
                {
                    // Blocks the calling thread for one second whenever this call produced at
                    // least one cancel request.
                    Thread.Sleep(1000);
                    debugString = debugString + " Sleeped! ";
                }
            }
            
            
            if (canSend)
            {
                // pricMulFor caps volumes at 40% of the top-of-book quantity. priceForOpenJiaCha2
                // and priceForCloseJiaCha2 are tick counts for the price gates and the
                // closing-price offset.
                var pricMulFor = 0.4f;
                var priceForOpenJiaCha2 = 2;
                var priceForCloseJiaCha2 = 5;

                var InstPin = ObrivexConvert.ObrivexGetQihuoPinZhongFromInstrume(instrumentID);
                double bianDongDanWei = 1;
                // bianDongDanWei replaces the default of 1 with the tick size for the instrument's
                // product. Every price offset below is a tick count times this value.
                bianDongDanWei = ObrivexGetLabelAndName.ObrivexGetPricChangeDanWeiMin(InstPin);
                int BunVolDefa = FuturesContractUnits.GetQihuoDunShuK(InstPin);
                // chiCq is the holding limit per direction, and an opening order only tops the
                // position up to it.
                var chiCq = 10;
                
                debugString = debugString + "  Dll textBlock=" + buySellTag.Last() + " count=" + closeList.Count() + " " +
                              DateTime.Now.ToString();
                // A long-entry tag first closes any short holding at the ask, then tries to open
                // long.
                if (buySellTag.Last() == "买入" )
                {
                    ObrivexOrderSellToPing(close_index, closeList, dictBS, ctpCangdanList, ref label, instrumentID, ref debugString,
                        obrivexOrderList, orderSendMulTime, pricMulFor, priceForOpenJiaCha2, priceForCloseJiaCha2, bianDongDanWei);
                    //再开多仓
                    
                    double openPrice = 0;
                    if (dictBS.ContainsKey(close_index))
                    {
                        // Uses the best ask only if it is below the previous bar's close plus 2
                        // ticks. Otherwise openPrice stays 0 and no opening order is sent. Example,
                        // close 4000 and tick 1: ask 4001 is used, ask 4002 is not.
                        if (dictBS[close_index].SellPrice1 <
                            closeList[closeList.Count - 2] + priceForOpenJiaCha2 * bianDongDanWei)
                        {
                            openPrice = dictBS[close_index].SellPrice1;
                        }
                    }
                    
                   
                    // Affordable lots are Available divided by price plus 0.1%, times contract
                    // units, times 0.13. Example: Available 100000, price 4000 and units 10 give
                    // 100000 / 5205.2 = 19.2, floored to 19. With no usable price the count is 0
                    // and no open follows.
                    var numAvaBun = openPrice > 0 ? (int) Math.Floor(ctpAccount.Available / (openPrice * 1.001 * BunVolDefa*0.13f)) : 0;
                    int openVolume = 0;
                    if (numAvaBun > 0)
                    {
                        //仓库管理
                        var cangdanFind = 0;
                        // If several long holdings match, the last one's Position is used.
                        foreach (var element in ctpCangdanList)
                        {
                            if (element.InstrumentID == instrumentID && element.Direction == "买")
                            {
                                cangdanFind = (int) element.Position;
                            }
                        }
                        debugString = debugString + " 持仓：" + cangdanFind;
                       
                        // A holding at or above chiCq makes this zero or negative, which blocks
                        // the order at the final check.
                        var volCanToOpen = chiCq - cangdanFind;
                        debugString = debugString + " volCanToOpen=" + volCanToOpen + " ";

                        if (orderSendMulTime)
                        {
                            // Example: with 3 held, 7 are allowed; ask volume 12 gives 12 * 0.4 =
                            // 4.8. The smaller value, 4.8, truncates to 4, and the minimum with 19
                            // lots keeps 4.
                            openVolume = (int) Math.Min(volCanToOpen, dictBS[close_index].SellVolume1 * pricMulFor);
                        }
                        else
                        {
                            openVolume = volCanToOpen;
                        }

                        openVolume = Math.Min(openVolume, numAvaBun);
                      
                    }
                    debugString = debugString + "  price=" + openPrice + " vol=" + openVolume;


                    // Both price and volume must be positive; otherwise only a debug note is
                    // added.
                    if (openPrice > 0.001 && openVolume > 0)
                    {
                        debugString = debugString + " 本次将发送订单 ";
                        ObrivexOrderInsert(obrivexOrderList, instrumentID,openPrice , CTPDirectionType.Buy, openVolume, OffsetFlagType.Open, label++);

                    }
                    else
                    {
                        debugString = debugString + " 由于价格或者数量为0 ，本次不发送订单！ ";
                    }
                }
                // A long exit only closes longs, at the bid minus 5 ticks, and a short exit below
                // only closes shorts; neither opens a new position.
                if (buySellTag.Last() == "平多")
                {
                    
                    ObrivexOrderBuyToPing(close_index, closeList, dictBS, ctpCangdanList, ref label, instrumentID, ref debugString,
                        obrivexOrderList, orderSendMulTime, pricMulFor, priceForCloseJiaCha2, bianDongDanWei);
                    
                }
                if (buySellTag.Last() == "平空")
                {
                    
                    ObrivexOrderSellToPing(close_index, closeList, dictBS, ctpCangdanList, ref label, instrumentID, ref debugString,
                        obrivexOrderList, orderSendMulTime, pricMulFor, priceForOpenJiaCha2, priceForCloseJiaCha2, bianDongDanWei);
     
                }
                // Short entry mirrors the long one: close longs first, then sell to open at the
                // best bid. The bid is used only while it is above the previous close minus 2
                // ticks. Volume is bounded by the same margin, chiCq and 40% of bid volume limits.
                if (buySellTag.Last() == "卖出")
                {
                    ObrivexOrderBuyToPing(close_index, closeList, dictBS, ctpCangdanList, ref label, instrumentID, ref debugString,
                        obrivexOrderList, orderSendMulTime, pricMulFor, priceForCloseJiaCha2, bianDongDanWei);
                    //开空仓
                        double openPrice = 0;
                    if (dictBS.ContainsKey(close_index))
                    {
                        if ( dictBS[close_index].BuyPrice1 >
                            closeList[closeList.Count - 2] - priceForOpenJiaCha2 * bianDongDanWei)
                        {
                            openPrice = dictBS[close_index].BuyPrice1;
                        }
                    }
                    
                    var numAvaBun = openPrice > 0 ? (int) Math.Floor(ctpAccount.Available / (openPrice * 1.001 * BunVolDefa*0.13f)) : 0;
                    
                    int openVolume = 0;
                    if (numAvaBun > 0)
                    {
                        
                        var cangdanFind = 0;
                        foreach (var element in ctpCangdanList)
                        {
                            if (element.InstrumentID == instrumentID && element.Direction == "卖")
                            {
                                cangdanFind = (int) element.Position;
                            }
                        }
                        debugString = debugString + " 持仓：" + cangdanFind;
                       
                        var volCanToOpen = chiCq - cangdanFind;
                        debugString = debugString + " volCanToOpen=" + volCanToOpen + " ";
                        if (orderSendMulTime)
                        {
                            openVolume = (int) Math.Min(volCanToOpen, dictBS[close_index].BuyVolume1 * pricMulFor);
                        }
                        else
                        {
                            openVolume = volCanToOpen;
                        }

                        openVolume = Math.Min(openVolume, numAvaBun);
                      
                    }
                    debugString = debugString + "  price=" + openPrice + " vol=" + openVolume;


                    if (openPrice > 0.001 && openVolume > 0)
                    {
                        debugString = debugString + " 本次将发送订单 ";
                        ObrivexOrderInsert(obrivexOrderList, instrumentID,openPrice , CTPDirectionType.Sell, openVolume, OffsetFlagType.Open, label++);

                    }
                    else
                    {
                        debugString = debugString + " 由于价格或者数量为0 ，本次不发送订单！ ";
                    }
                    
                }


            }

            // The caller reads these by position: indicator lines, labels, tags, debug text, order
            // requests.
            listObjectOut.Add(listListReturn);
            listObjectOut.Add(mulLabelReturnValueList);
            listObjectOut.Add(buySellTag);
            listObjectOut.Add(debugString);
            listObjectOut.Add(obrivexOrderList);
            return listObjectOut;
        }

        /// <summary>
        /// Builds buy orders that close this instrument's short holding. label is the quote
        /// dictionary key, which RunStrategy passes as close_index. indexOfOrder is RunStrategy's
        /// running order number, advanced once per order. The ask must be below the previous close
        /// plus priceForOpenJiaCha ticks, and the order price is the ask plus priceForCloseJiaCha
        /// ticks. Example: previous close 4000, tick 1 and ask 4001 &lt; 4002 give 4006. Without a
        /// quote, or if the gate fails, nothing is produced.
        /// </summary>
        private static void ObrivexOrderSellToPing(int label, List<float> closeList,
            Dictionary<int, ObrivexBuySellClass> obrivexBuySellDict,
            List<CtpCangDan> ctpCangdanList, ref int indexOfOrder, string jiaoYiCode, ref string debugStringOut,
            List<ObrivexOrderClass> obrivexOrderList, bool orderSendMulTime, float zhiXinDu, int priceForOpenJiaCha,
            int priceForCloseJiaCha, double bianDongDanWei)
        {
           
            double closePrice =0;
            if (obrivexBuySellDict.ContainsKey(label))
            {
                if (obrivexBuySellDict[label].SellPrice1 <
                    closeList[closeList.Count - 2] + priceForOpenJiaCha * bianDongDanWei)
                {
                    closePrice = obrivexBuySellDict[label].SellPrice1 + priceForCloseJiaCha * bianDongDanWei;
                }
            }
            if ( closePrice> 0)
            {
                int closeTodayVolume = 0;
                int closeYesterdayVolume = 0;
                foreach (var element in ctpCangdanList)
                {
                    if (element.InstrumentID == jiaoYiCode && element.Direction == "卖")
                    {
                        // Today's closable volume is OpenVolume less DongJieVol. When that is
                        // negative, the excess comes off the yesterday volume. Example: OpenVolume
                        // 2, DongJieVol 5 and YdPosition 10 give today 0 and yesterday 7. With
                        // several matching holdings, the last one wins.
                        closeTodayVolume = (int) (element.OpenVolume - element.DongJieVol);
                        if (closeTodayVolume < 0)
                        {
                            closeYesterdayVolume = (int) (element.YdPosition + closeTodayVolume);
                            closeTodayVolume = 0;
                        }
                        else
                        {
                            closeYesterdayVolume = (int) element.YdPosition;
                        }
                    }
                }

                if (orderSendMulTime)
                {
                    // When the total exceeds 40% of ask volume, yesterday's volume fills the cap
                    // first and today's gets the remainder. Example: today 3, yesterday 5 and ask
                    // volume 10 give a cap of 4, so yesterday 4 and today 0.
                    if (closeTodayVolume + closeYesterdayVolume > obrivexBuySellDict[label].SellVolume1 * zhiXinDu)
                    {
                        closeYesterdayVolume = (int) Math.Min(closeYesterdayVolume,
                            obrivexBuySellDict[label].SellVolume1 * zhiXinDu);
                        closeTodayVolume = (int) Math.Min(closeTodayVolume,
                            obrivexBuySellDict[label].SellVolume1 * zhiXinDu - closeYesterdayVolume);
                    }
                }


                // Today's part uses CloseToday and yesterday's uses Close, so up to two orders go
                // out at the same price.
                if (closeTodayVolume > 0)
                {
                    debugStringOut = debugStringOut + " 本次将发送平仓订单  买入平今仓! 平量："+closeTodayVolume;
                    //下单设计
                    ObrivexOrderInsert(obrivexOrderList, jiaoYiCode, closePrice, CTPDirectionType.Buy, closeTodayVolume,
                        OffsetFlagType.CloseToday, indexOfOrder++);
                }
                if (closeYesterdayVolume > 0)
                {
                    debugStringOut = debugStringOut + " 本次将发送平仓订单  买入平昨仓 ! 平量："+closeYesterdayVolume;
                    ObrivexOrderInsert(obrivexOrderList, jiaoYiCode, closePrice, CTPDirectionType.Buy, closeYesterdayVolume,
                        OffsetFlagType.Close, indexOfOrder++);
                }
            }
        }
        /// <summary>
        /// Builds sell orders that close this instrument's long holding, mirroring
        /// ObrivexOrderSellToPing. The bid must be above the previous close minus
        /// priceForCloseJiaCha ticks, and the order price is the bid minus that same number of
        /// ticks. Example: previous close 4000, tick 1 and bid 3998 &gt; 3995 give 3993.
        /// </summary>
        private static void ObrivexOrderBuyToPing(int label, List<float> closeList,
            Dictionary<int, ObrivexBuySellClass> obrivexBuySellDict,
            List<CtpCangDan> ctpCangdanList, ref int indexOfOrder, string jiaoYiCode, ref string debugStringOut,
            List<ObrivexOrderClass> obrivexOrderList, bool orderSendMulTime, float zhiXinDu, 
            int priceForCloseJiaCha, double bianDongDanWei)
        {
            // [1] 先平多
           
            double closePrice = 0;
            if (obrivexBuySellDict.ContainsKey(label))
            {
                if (obrivexBuySellDict[label].BuyPrice1 >
                    closeList[closeList.Count - 2] - priceForCloseJiaCha * bianDongDanWei)
                {
                    closePrice = obrivexBuySellDict[label].BuyPrice1 - priceForCloseJiaCha * bianDongDanWei;
                }
            }

            if ( closePrice> 0)
            {
                int closeTodayVolume = 0;
                int closeYesterdayVolume = 0;
                foreach (var element in ctpCangdanList)
                {
                    if (element.InstrumentID == jiaoYiCode && element.Direction == "买")
                    {
                        // Same today and yesterday split as for shorts, over holdings with
                        // direction 买.
                        closeTodayVolume = (int) (element.OpenVolume - element.DongJieVol);
                        if (closeTodayVolume < 0)
                        {
                            closeYesterdayVolume = (int) (element.YdPosition + closeTodayVolume);
                            closeTodayVolume = 0;
                        }
                        else
                        {
                            closeYesterdayVolume = (int) element.YdPosition;
                        }
                    }
                }

                if (orderSendMulTime)
                {
                    // The cap is 40% of the bid volume, and yesterday's volume fills it first.
                    if (closeTodayVolume + closeYesterdayVolume > obrivexBuySellDict[label].BuyVolume1 * zhiXinDu)
                    {
                        closeYesterdayVolume = (int) Math.Min(closeYesterdayVolume,
                            obrivexBuySellDict[label].BuyVolume1 * zhiXinDu);
                        closeTodayVolume = (int) Math.Min(closeTodayVolume,
                            obrivexBuySellDict[label].BuyVolume1 * zhiXinDu - closeYesterdayVolume);
                    }
                }


                // CloseToday goes first, then Close; each order takes the next order number.
                if (closeTodayVolume > 0)
                {
                    debugStringOut = debugStringOut + " 本次将发送平仓订单  卖出平今仓! 平量："+closeTodayVolume;
                    //下单设计
                    ObrivexOrderInsert(obrivexOrderList, jiaoYiCode, closePrice, CTPDirectionType.Sell, closeTodayVolume,
                        OffsetFlagType.CloseToday, indexOfOrder++);
                }
                if (closeYesterdayVolume > 0)
                {
                    debugStringOut = debugStringOut + " 本次将发送平仓订单  卖出平昨仓 ! 平量："+closeYesterdayVolume;
                    ObrivexOrderInsert(obrivexOrderList, jiaoYiCode, closePrice, CTPDirectionType.Sell, closeYesterdayVolume,
                        OffsetFlagType.Close, indexOfOrder++);
                }
            }
        }
    }
}
