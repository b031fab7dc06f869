/*
 * Turns one bar series and the live account state for a single instrument into order requests and
 * a text report. CalculateOrderSignals unpacks a positional object list, builds a moving-average
 * middle line with a band around it, and has JqbAvlXinHaoCreateForIbEurForNiShiG append signal
 * strings, whose last entry picks the action. On a buy or sell signal, the client report times in
 * the latest period decide between three outcomes: act now, cancel this instrument's open orders,
 * or do nothing. Acting closes opposite positions at a shifted quote, then opens up to a target
 * size capped by book depth and funds. Every request goes into listOrderClass, which is returned
 * with the report pieces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using ObrivexOrder;
using SolbeTix;
using EldeLio;

namespace fenmemex
{
    public partial class BrineDorClass1
    {

        /// <summary>
        /// The input is positional, and each of indexes 0 to 13 must hold exactly the type cast
        /// below, or the cast throws InvalidCastException.
        /// </summary>
        public List<object> CalculateOrderSignals(List<object> listObjectIn)
        {
            int instrumentCode = (int)listObjectIn[0];
            List<float> closeList = (List<float>)listObjectIn[1];
            List<float> listOpen = (List<float>)listObjectIn[2];
            List<float> listHigh = (List<float>)listObjectIn[3];
            List<float> listLow = (List<float>)listObjectIn[4];
            List<float> listTopFloor = (List<float>)listObjectIn[5];
            List<float> listButtomFloor = (List<float>)listObjectIn[6];
            List<uint> timeList = (List<uint>)listObjectIn[7];

            Dictionary<int, List<ObrivexHistory>> dictCloseForZhuLiChengBen2 = (Dictionary<int, List<ObrivexHistory>>)listObjectIn[8];
            Dictionary<int, List<ObrivexReportForClientDict>> dictReportForClient = (Dictionary<int, List<ObrivexReportForClientDict>>)listObjectIn[9];
            // zhouqi divides client report times below to group them into periods.
            uint zhouqi = (uint)listObjectIn[10];
            Dictionary<int, ObrivexBuySellClass> dictBuySell = (Dictionary<int, ObrivexBuySellClass>)listObjectIn[11];
            Dictionary<int, BrineDorPanKou> dictPanKou = (Dictionary<int, BrineDorPanKou>)listObjectIn[12];

            ObrivexCtpZhangHaoClass ctpZhangHaoClass = (ObrivexCtpZhangHaoClass)listObjectIn[13];
            // Account funds, positions and orders all come from the one object at index 13. The
            // position list is read in both signal branches, and the order list only when
            // cancelling.
            CtpAccount ctpAccount =ctpZhangHaoClass.CtpAccount;
            List<CtpCangDan> ctpCangdanList = ctpZhangHaoClass.CtpCangdanList;
            List<CtpOrder> ctpOrderList = ctpZhangHaoClass.CtpOrderList;
            List<CtpTrade> ctpTradeList = ctpZhangHaoClass.CtpTradeList;

            // closeList2 is another reference to the same List<float>, not a copy, so a change
            // through either name is seen through both.
            List<float> closeList2 = closeList;

            List<float> listBollMiddle = IndicatorCalculator.JqbAvlNew(closeList);     //计算均线值
            List<object> avlListInreport = new List<object>();

            // listInReport collects, in order, the closes, the middle line, and then the upper and
            // lower band lines added further down.
            List<List<float>> listInReport = new List<List<float>>();
            List<float> listZiDingYiDong = new List<float>();
            List<string> listReportForBfms = new List<string>();

            string reportStr = "";
            List<ObrivexOrderClass> listOrderClass = new List<ObrivexOrderClass>();

            listInReport.Add(closeList2);
            listInReport.Add(listBollMiddle);

            int indexOrderNumber = 0;
            // The trading code comes from the numeric instrument code, and the product code comes
            // from that. pricChangeMin then holds the product's minimum price step, the unit for
            // every price offset below.
            string instrumenID = ObrivexGetLabelAndName.GetTradingCode(instrumentCode);
            string producCode = ObrivexConvert.ObrivexGetQihuoPinZhongFromInstrume(instrumenID);
            double pricChangeMin = 1;
            pricChangeMin = ObrivexGetLabelAndName.ObrivexGetPricChangeDanWeiMin(producCode);

            int k_dunshu = FuturesContractUnits.GetQihuoDunShuK(producCode);
            float huaDian = 0.002f;
            float changShu = 1f;
            int hour = 36;
            float yongJinLv = 0.50024f;
            // Only product code IF gets changShu 20 and yongJinLv 0.004; every other product keeps
            // 1 and 0.50024.
            if (producCode == "IF")
            {
                changShu = 20f;
                yongJinLv = 0.004f;
            }

            // closeList must not be empty here, since Last() throws on an empty list. With
            // yongJinLv 0.004, a last close of 4000 and k_dunshu 300, zhiSunApi is 4800.
            float zhiSunApi = yongJinLv * closeList2.Last() * k_dunshu;

            if (closeList2.Count > 0)
            {
                // The routine receives the empty listZiDingYiDong and listReportForBfms. The code
                // after it reads listReportForBfms.Last(), so it depends on this call leaving at
                // least one entry there.
                JqbAvlXinHaoCreateForIbEurForNiShiG((List<float>)closeList2, (List<float>)listHigh, (List<uint>)timeList, (List<float>)listBollMiddle, (List<float>)listZiDingYiDong, (List<string>)listReportForBfms, (float)huaDian, (float)changShu, (int)hour, (float)zhiSunApi, (int)k_dunshu);
            }

            // Both band lines shift every middle value by the same amount, the last close times
            // huaDian. A last close of 4000 puts each band 8 above and 8 below every point.
            List<float> list_bollBkTop = new List<float>();
            foreach (float valueForList in listBollMiddle)
            {
                float value = (float)valueForList;
                list_bollBkTop.Add(value + closeList2.Last() * huaDian);
            }
            listInReport.Add(list_bollBkTop);

            List<float> list_bollBkButtom = new List<float>();
            foreach (float valueForList in listBollMiddle)
            {
                float value = (float)valueForList;
                list_bollBkButtom.Add(value - closeList2.Last() * huaDian);
            }
            listInReport.Add(list_bollBkButtom);

            //在reportstr中添加必要的信息便于检查
            bool ifSendForZuiJinReport = true;
            bool ifSendThisTime = false;
            bool ifCancelOrder = false;
            int orderDunshuCount = 4;
            int ibVolCount = 2;
            // Only a last signal string of 买入 or 卖出 enters the timing check. Any other value
            // leaves ifSendThisTime and ifCancelOrder false, so nothing is cancelled or placed.
            if (listReportForBfms.Last().ToString() == "买入" || listReportForBfms.Last().ToString() == "卖出")
            {
                reportStr = reportStr + " " + "IF" + " ";
                List<uint> timeListLastZhou = new List<uint>();
                reportStr = reportStr + " " + "zhouQi=" + zhouqi;
                if (dictReportForClient.ContainsKey(instrumentCode))
                {
                    List<ObrivexReportForClientDict> listReportForClientDict = dictReportForClient[instrumentCode];
                    // Walks the client reports from newest to oldest, keeping times whose period
                    // index floor(mtime / zhouqi) matches the newest one, and stops at the first
                    // mismatch. With zhouqi 60 and times 119, 121 and 125, the newest is in period
                    // 2, so 125 and 121 are kept and 119 ends the loop. The newest entry matches
                    // itself, so a non-empty list keeps at least one time.
                    for (int i = 0; i < listReportForClientDict.Count; i++)
                    {
                        if (Math.Floor((double)listReportForClientDict[listReportForClientDict.Count - 1 - i].mtime / zhouqi) == Math.Floor((double)((List<ObrivexReportForClientDict>)listReportForClientDict).Last().mtime / zhouqi))
                        {
                            timeListLastZhou.Add((uint)listReportForClientDict[listReportForClientDict.Count - 1 - i].mtime);
                        }
                        else
                        {
                            break;
                        }
                    }

                    reportStr = reportStr + " " + "timeListLastZhou count=" + timeListLastZhou.Count;
                    
                    // With ifSendForZuiJinReport set to true above, the else branch is the one
                    // that decides.
                    if ((ifSendForZuiJinReport == false))
                    {
                        if (timeListLastZhou.Count == 1)
                        {
                            ifSendThisTime = true;
                        }
                        reportStr = reportStr + " " + "单次发送时：";
                    }
                    else
                    {
                        // A single kept time in the latest period sends at once.
                        if (timeListLastZhou.Count == 1)
                        {
                            ifSendThisTime = true;
                            reportStr = reportStr + " " + "多次发送时（count=1）：";
                        }
                        else
                        {
                            // countTemp counts how many kept times equal the maximum. The next
                            // test requires that maximum to be unique and larger than the minimum.
                            int countTemp = 0;
                            foreach (uint timeT in timeListLastZhou)
                            {
                                if (timeT == timeListLastZhou.Max())
                                    countTemp++;
                            }

                            if (timeListLastZhou.Count > 0 && (timeListLastZhou.Max() > timeListLastZhou.Min()) && countTemp == 1)
                            {
                                // The spread between the newest and oldest kept time picks the
                                // action. A multiple of orderDunshuCount (4) sends; otherwise a
                                // multiple of ibVolCount (2) cancels; anything else does nothing.
                                // Times 100 and 104 send, 100 and 102 cancel, and 100 and 103 do
                                // neither.
                                if ((((int)timeListLastZhou.Max() - (int)timeListLastZhou.Min()) % orderDunshuCount) == 0)
                                {
                                    ifSendThisTime = true;
                                    reportStr = reportStr + " " + "多次发送时（count>1）：";
                                }
                                else
                                {
                                    if (((int)timeListLastZhou.Max() - (int)timeListLastZhou.Min()) % ibVolCount == 0)
                                    {
                                        ifCancelOrder = true;
                                        reportStr = reportStr + " " + "多次发送时（count>1）本次会撤销订单：";
                                    }
                                }
                            }
                        }
                    }
                }
                // The date of the newest kept time is appended only when a time was kept. With no
                // client reports for the instrument, the list stays empty and an empty string is
                // added instead.
                reportStr = reportStr + "有信号 本次发送否：" + (bool)ifSendThisTime + " " + (timeListLastZhou.Count > 0 ? ObrivexConvert.ConvertTimeToDateTime(timeListLastZhou.Max()).ToString() : "");
            }

            if (ifCancelOrder == true)
            {
                //撤单逻辑
                bool ifSleeped = false;
                // Scans orders from newest back, covering at most 301 of them, because the loop
                // breaks once i exceeds 300.
                for (int i = 0; i < ctpOrderList.Count; i++)
                {
                    if (i > 300)
                    {
                        break;
                    }
                    var orderTemp = ctpOrderList[ctpOrderList.Count - 1 - i];

                    // Cancels only orders for this instrument whose VolumeTotal is above 0 and
                    // whose status text is not Canceled. Each request takes the next
                    // indexOrderNumber, so requests built in one call are numbered 0, 1, 2 and
                    // onward in creation order.
                    if ((orderTemp.InstrumentID == instrumenID) && (orderTemp.VolumeTotal > 0) && orderTemp.OrderStatus.ToString() != "Canceled")
                    {                        //将其撤销
                        ObrivexOrderDel(listOrderClass, orderTemp.InstrumentID, orderTemp.ExchangeID, orderTemp.FrontID, orderTemp.SessionID, orderTemp.OrderRef, indexOrderNumber++);
                        reportStr = reportStr + " " + "撤销订单已经从Dll发送！ ";
                        ifSleeped = true;
                    }
                }

                if (ifSleeped == true)
                {
                    // After any cancel request, the calling thread blocks for one second before
                    // the order logic continues. With no cancel, there is no pause.
                    Thread.Sleep(1 * 1000);
                    reportStr = reportStr + " " + "Sleeped! ";
                }
            }

            // Price offsets below are counted in minimum price steps. targetVolume is the position
            // size to reach, and dongYiBei caps volumes at 40% of the best quote's volume.
            int panKouRangeShouShu = 2;
            int openToClosRange = 5;
            int targetVolume = 1;

            float dongYiBei = 0.40f;

            if (ifSendThisTime)
            {
                reportStr = reportStr + "  Dll textBlock=" + listReportForBfms.Last() + " count=" + closeList.Count + " " + DateTime.Now.ToString();
            }

            if (ifSendThisTime && listReportForBfms.Last().ToString() == "买入")
            {
                double priceOpenTime = 0;
                if (dictBuySell.ContainsKey(instrumentCode))
                {
                    // closeList2[Count - 2] is the second-to-last close, so at least two closes
                    // are needed. The closing price is set only if the best ask is below that
                    // close plus two steps, and it then sits five steps above the ask. With step
                    // 0.2, previous close 4000 and ask 4000.2, the test passes (4000.2 < 4000.4)
                    // and the price is 4001.2.
                    if (dictBuySell[instrumentCode].SellPrice1 < closeList2[closeList2.Count - 2] + panKouRangeShouShu * pricChangeMin)
                    {
                        priceOpenTime = dictBuySell[instrumentCode].SellPrice1 + openToClosRange * pricChangeMin;
                    }
                }

                if (priceOpenTime > 0)
                {
                    int volJin = 0;
                    int volZuo = 0;
                    //查询，减去冻结
                    foreach (var cangdan in ctpCangdanList)
                    {
                        // A buy closes the short side. Today's closable lots are OpenVolume minus
                        // DongJieVol, and a negative result comes out of YdPosition instead:
                        // OpenVolume 1, DongJieVol 3 and YdPosition 5 give volJin 0 and volZuo 3.
                        // If several entries match, the last one's values are used, not a sum.
                        if (cangdan.InstrumentID == instrumenID && cangdan.Direction == "卖")
                        {
                            volJin = (int)(cangdan.OpenVolume - cangdan.DongJieVol);
                            if (volJin < 0)
                            {
                                volZuo = (int)(cangdan.YdPosition + volJin);
                                volJin = 0;

                            }
                            else
                            {
                                volZuo = (int)cangdan.YdPosition;
                            }
                        }
                    }

                    if (ifSendForZuiJinReport == true)
                    {
                        // When both parts together exceed 40% of the best ask volume, yesterday's
                        // lots take the cap first and today's lots get what is left. Ask volume 10
                        // gives a cap of 4, so volJin 3 and volZuo 5 become volZuo 4 and volJin 0.
                        if (volJin + volZuo > dictBuySell[instrumentCode].SellVolume1 * dongYiBei)
                        {
                            volZuo = (int)Math.Min(volZuo, dictBuySell[instrumentCode].SellVolume1 * dongYiBei);
                            volJin = (int)Math.Min(volJin, dictBuySell[instrumentCode].SellVolume1 * dongYiBei - volZuo);
                        }
                    }

                    // Today's lots close with CloseToday and yesterday's with Close, both as buys
                    // at the shifted price, each as its own request.
                    if (volJin > 0)//平今
                    {
                        reportStr = reportStr + " " + "本次将发送平仓订单  买入平今仓! 平量：" + (int)volJin;
                        ObrivexOrderInsert(listOrderClass, instrumenID, priceOpenTime, CTPDirectionType.Buy, volJin, OffsetFlagType.CloseToday, indexOrderNumber++);
                    }

                    if (volZuo > 0)//平昨
                    {
                        reportStr = reportStr + " " + "本次将发送平仓订单  买入平昨仓 ! 平量：" + (int)volZuo;
                        ObrivexOrderInsert(listOrderClass, instrumenID, priceOpenTime, CTPDirectionType.Buy, volZuo, OffsetFlagType.Close, indexOrderNumber++);
                    }
                }

                double price = 0;
                int vol = 0;
                if (dictBuySell.ContainsKey(instrumentCode))
                {
                    // The opening price is the best ask itself, under the same two-step test as
                    // the closing price.
                    if (dictBuySell[instrumentCode].SellPrice1 < closeList2[closeList2.Count - 2] + panKouRangeShouShu * pricChangeMin)
                    {
                        price = dictBuySell[instrumentCode].SellPrice1;
                    }
                }

                // Affordable lots are Available divided by price × 1.001 × k_dunshu × 0.13,
                // rounded down. With Available 100000, price 4000 and k_dunshu 10, the divisor is
                // about 5205.2, so 19 lots are affordable. Without a valid price the count is 0
                // and no opening is tried.
                int valICanOpen = price > 0 ? (int)Math.Floor(ctpAccount.Available / (price * 1.001 * k_dunshu * 0.13f)) : 0;
                if (valICanOpen > 0)        //等于0时，不执行下面代码
                {
                    int longcount = 0;
                    foreach (var cangdan in ctpCangdanList)
                    {
                        if (cangdan.InstrumentID == instrumenID && cangdan.Direction == "买")
                        {
                            // longcount takes the Position of the last matching long entry.
                            longcount = (int)cangdan.Position;
                        }
                    }

                    reportStr = reportStr + " " + "持仓：" + longcount;
                    // targetVolume is the target position size, so the open volume is the target minus the
                    // lots already held on this side. Holding 1 gives 0, and nothing is opened.
                    int maxVolCanOpenTemp = targetVolume - (int)Math.Floor((double)longcount);
                    reportStr = reportStr + " " + "volCanToOpen=" + maxVolCanOpenTemp + " ";

                    if (ifSendForZuiJinReport == true)
                    {
                        // The cap is fractional and the result is truncated to int. A best ask
                        // volume of 2 gives min(1, 0.8) and vol 0, so opening one lot needs an ask
                        // volume of at least 3.
                        vol = (int)Math.Min(maxVolCanOpenTemp, dictBuySell[instrumentCode].SellVolume1 * dongYiBei);
                    }
                    else
                    {
                        vol = maxVolCanOpenTemp;
                    }
                    // vol also never exceeds the lots the account can afford.
                    vol = Math.Min(vol, valICanOpen);
                }

                reportStr = reportStr + "  price=" + price + " vol=" + vol;
                // Queues an order only for a positive price and volume. A negative vol, from
                // holding more than targetVolume, also stops here.
                if (price > 0.001 && vol > 0)
                {
                    reportStr = reportStr + " 本次将发送订单 ";
                    ObrivexOrderInsert(listOrderClass, instrumenID, price, CTPDirectionType.Buy, vol, OffsetFlagType.Open, indexOrderNumber++);
                }
                else
                {
                    reportStr = reportStr + " 由于价格或者数量为0 ，本次不发送订单！ ";
                }
            }

            // Mirrors the buy branch with the sides swapped: it closes the long side below the
            // best bid and opens short at the best bid.
            if (ifSendThisTime && listReportForBfms.Last().ToString() == "卖出")
            {
                double priceOpenTime = 0;
                if (dictBuySell.ContainsKey(instrumentCode))
                {
                    // Here the closing-price test and shift both use a fixed 5 steps. With step
                    // 0.2, previous close 4000 and bid 3999.2, the test passes (3999.2 > 3999) and
                    // the price is 3998.2.
                    if (dictBuySell[instrumentCode].BuyPrice1 > closeList2[closeList2.Count - 2] - 5 * pricChangeMin)
                    {
                        priceOpenTime = dictBuySell[instrumentCode].BuyPrice1 - 5 * pricChangeMin;
                    }
                }

                if (priceOpenTime > 0)
                {
                    int volJin = 0;
                    int volZuo = 0;
                    //查询，减去冻结
                    foreach (var cangdan in ctpCangdanList)
                    {
                        // A sell closes the long side, splitting today's and yesterday's lots the
                        // same way as the buy branch.
                        if (cangdan.InstrumentID == instrumenID && cangdan.Direction == "买")
                        {
                            volJin = (int)(cangdan.OpenVolume - cangdan.DongJieVol);
                            if (volJin < 0)
                            {
                                volZuo = (int)(cangdan.YdPosition + volJin);
                                volJin = 0;

                            }
                            else
                            {
                                volZuo = (int)cangdan.YdPosition;
                            }
                        }
                    }

                    if (ifSendForZuiJinReport == true)
                    {
                        if (volJin + volZuo > dictBuySell[instrumentCode].BuyVolume1 * dongYiBei)
                        {
                            volZuo = (int)Math.Min(volZuo, dictBuySell[instrumentCode].BuyVolume1 * dongYiBei);
                            volJin = (int)Math.Min(volJin, dictBuySell[instrumentCode].BuyVolume1 * dongYiBei - volZuo);
                        }
                    }

                    if (volJin > 0)//平今
                    {
                        reportStr = reportStr + " " + "本次将发送平仓订单  卖出平今仓! 平量：" + (int)volJin;
                        ObrivexOrderInsert(listOrderClass, instrumenID, priceOpenTime, CTPDirectionType.Sell, volJin, OffsetFlagType.CloseToday, indexOrderNumber++);
                    }

                    if (volZuo > 0)//平昨
                    {
                        reportStr = reportStr + " " + "本次将发送平仓订单  卖出平昨仓 ! 平量：" + (int)volZuo;
                        ObrivexOrderInsert(listOrderClass, instrumenID, priceOpenTime, CTPDirectionType.Sell, volZuo, OffsetFlagType.Close, indexOrderNumber++);
                    }
                }

                double price = 0;
                int vol = 0;

                if (dictBuySell.ContainsKey(instrumentCode))
                {
                    // The opening test uses panKouRangeShouShu, so the bid must be above the
                    // previous close minus two steps.
                    if (dictBuySell[instrumentCode].BuyPrice1 > closeList2[closeList2.Count - 2] - panKouRangeShouShu * pricChangeMin)
                    {
                        price = dictBuySell[instrumentCode].BuyPrice1;
                    }
                }

                int valICanOpen = price > 0 ? (int)Math.Floor(ctpAccount.Available / (price * 1.001 * k_dunshu * 0.13f)) : 0;
                if (valICanOpen > 0)
                {
                    int shortCount = 0;
                    foreach (var cangdan in ctpCangdanList)
                    {
                        if (cangdan.InstrumentID == instrumenID && cangdan.Direction == "卖")
                        {
                            shortCount = (int)cangdan.Position;
                        }
                    }

                    reportStr = reportStr + " " + "持仓：" + shortCount;
                    int maxVolCanOpenTemp = targetVolume - (int)Math.Floor((double)shortCount);
                    reportStr = reportStr + " " + "volCanToOpen=" + maxVolCanOpenTemp + " ";

                    if (ifSendForZuiJinReport == true)
                    {
                        // As on the buy side, the bid-volume cap is truncated to int, so a best
                        // bid volume under 3 leaves vol at 0.
                        vol = (int)Math.Min(maxVolCanOpenTemp, dictBuySell[instrumentCode].BuyVolume1 * dongYiBei);
                    }
                    else
                    {
                        vol = maxVolCanOpenTemp;
                    }

                    vol = Math.Min(vol, valICanOpen);        //受当前账户可用信息控制
                }

                reportStr = reportStr + "  price=" + price + " vol=" + vol;
                if (price > 0.001 && vol > 0)
                {
                    reportStr = reportStr + " 本次将发送订单 ";
                    ObrivexOrderInsert(listOrderClass, instrumenID, price, CTPDirectionType.Sell, vol, OffsetFlagType.Open, indexOrderNumber++);
                }
                else
                {
                    reportStr = reportStr + " 由于价格或者数量为0 ，本次不发送订单！ ";
                }
            }
            // The result has a fixed order: band series, listZiDingYiDong, signal strings, report
            // text, then order requests.
            avlListInreport.Add(listInReport);
            avlListInreport.Add(listZiDingYiDong);
            avlListInreport.Add(listReportForBfms);
            avlListInreport.Add(reportStr);
            avlListInreport.Add(listOrderClass);
            return avlListInreport;
        }
    }
}
