/*
 * Turns one instrument's price history, order book and CTP account snapshot into chart series and
 * a list of order actions. Inputs arrive by position in listObjectIn.
 * JqbAvlXinHaoCreateForIbEurForNiShi fills xInfo and textBlock, and the last textBlock entry, '买入'
 * or '卖出', is the signal. The report timestamps that share the newest zhouQi bucket then decide
 * whether that signal sends orders, cancels working orders or does nothing. Cancels are appended
 * first, then close and open inserts, all into resultForNiShi with one running orderId, and
 * everything is returned in a fixed slot order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using EldeLio;

namespace fenmemex
{
    public partial class BrineDorClass1
    {
        /// <summary>
        /// Each slot is unboxed or cast to a fixed type and slot 13 is read, so a list with fewer
        /// than 14 entries, or a wrong type in any slot, throws here before any signal work is
        /// done.
        /// </summary>
        public List<object> BuildOrderSignals(List<object> listObjectIn)
        {
            int InstrumentCode   =  (int)listObjectIn[0];
            List<float> HistoryC =  (List<float>) listObjectIn[1];
            List<float> HistoryVol =  (List<float>) listObjectIn[2];
            List<float> HistoryO = (List<float>)listObjectIn[3];
            List<float> HistoryL = (List<float>)listObjectIn[4];
            List<float> HistoryH = (List<float>)listObjectIn[5];
            List<float> HistoryOi = (List<float>) listObjectIn[6];
            List<uint> HistoryDatetime = (List<uint>) listObjectIn[7];
            Dictionary<int, List<SolbeTix.ObrivexHistory>> historyForDll_HasHistory = (Dictionary<int, List<SolbeTix.ObrivexHistory>>) listObjectIn[8];
            Dictionary<int, List<SolbeTix.ObrivexReportForClientDict>> reportForClientDict = (Dictionary<int, List<SolbeTix.ObrivexReportForClientDict>>)listObjectIn[9];
            uint  zhouQi = (uint)listObjectIn[10];
            Dictionary<int, SolbeTix.ObrivexBuySellClass> qiHuoPanKou = (Dictionary<int, SolbeTix.ObrivexBuySellClass>)listObjectIn[11];
            Dictionary<int, SolbeTix.BrineDorPanKou> brineDorPanKou = (Dictionary<int, SolbeTix.BrineDorPanKou>)listObjectIn[12];
            ObrivexOrder.ObrivexCtpZhangHaoClass  ctpZhangHao = (ObrivexOrder.ObrivexCtpZhangHaoClass) listObjectIn[13];
            // The account's available funds, the position records and the working orders all come
            // from the holder in slot 13; the position and order lists are matched against
            // dingDanCode below.
            ObrivexOrder.CtpAccount   ctpAccount = ctpZhangHao.CtpAccount;
            List<ObrivexOrder.CtpCangDan> ctpCangdanList = ctpZhangHao.CtpCangdanList;
            List<ObrivexOrder.CtpOrder> ctpOrderList = ctpZhangHao.CtpOrderList;
            List<ObrivexOrder.CtpTrade> ctpTradeList = ctpZhangHao.CtpTradeList;
            List<float> line0 = HistoryC;
            List<float> avlMyy = IndicatorCalculator.JqbAvlNew(HistoryC);//标准Avl均线

           

            List<object> jqbViewBackgroud = new List<object>();  //总的画图背景
            List<List<float>> c1 = new List<List<float>>();   //这是需要画图的价格序列，这里每个列表代表一条需要画的线。
            List<float> xInfo = new List<float>();
            List<string> textBlock = new List<string>();
            string debugInfo = "";
            List<SolbeTix.ObrivexOrderClass> resultForNiShi = new List<SolbeTix.ObrivexOrderClass>();
            // c1 ends up holding four series in this order: close, average, upper band and lower
            // band.
            c1.Add(line0);
            c1.Add(avlMyy);
            // dingDanCode is the value compared with InstrumentID on orders and positions and sent
            // in inserts; pinZhongCode drives the tick-size lookup, the contract-unit lookup and
            // the IF check.
            string dingDanCode = ObrivexGetLabelAndName.GetTradingCode(InstrumentCode);
            string pinZhongCode = ObrivexConvert.ObrivexGetQihuoPinZhongFromInstrume(dingDanCode);

            // The default of 1 is overwritten at once; every price offset below is a count of
            // ticks times this value.
            double priceChangeMin = 1;
            priceChangeMin = ObrivexGetLabelAndName.ObrivexGetPricChangeDanWeiMin(pinZhongCode);
            int exchangeNumber = FuturesContractUnits.GetQihuoDunShuK(pinZhongCode);
            //设置默认手续费为2S
            float shouXuFeiBilv = 0.002f;
            float mKuaiDanWeiJinEForIF = 1.0f;
            int capitalUseHour = 36;
            float capitalKeepCost = 0.50024f;

            // Only IF changes the defaults: the unit amount goes from 1 to 20 and the holding rate
            // from 0.50024 to 0.004; every other code keeps both defaults.
            if (pinZhongCode == "IF")
            {
                //沪深300
                mKuaiDanWeiJinEForIF = 20;
                capitalKeepCost = 0.004f;
            }

            // Fixed cost of holding one lot: rate times last close times contract units. For IF at
            // 0.004, last close 4000 and 300 units, that is 4800. An empty HistoryC gives 0
            // here, and the Count check on the next line then skips its use.
            float capitalKeepCostForThisQihuo = capitalKeepCost * Enumerable.LastOrDefault<float>(HistoryC)* exchangeNumber;
            if (HistoryC.Count > 0)
            {
                // Fills xInfo and textBlock in place. Nothing else in this method writes
                // textBlock, so when HistoryC is empty this call is skipped and every later signal
                // check sees an empty list.
                JqbAvlXinHaoCreateForIbEurForNiShi(HistoryC, HistoryVol, HistoryDatetime, avlMyy,
                     xInfo, textBlock, shouXuFeiBilv,//交易费
                     mKuaiDanWeiJinEForIF, capitalUseHour, capitalKeepCostForThisQihuo, exchangeNumber);
            }

            // The band offset is the same for every point: last close times the 0.002 fee rate.
            // With a last close of 4000 it is 8, so each upper point is the average plus 8 and
            // each lower point is the average minus 8.
            List<float> avlUpper = new List<float>();
            foreach (float s in avlMyy)
            {
                avlUpper.Add(s + Enumerable.Last<float>(HistoryC) * shouXuFeiBilv);
            }
            c1.Add(avlUpper);
            List<float> avlLower = new List<float>();
            foreach (float s in avlMyy)
            {
                avlLower.Add(s - Enumerable.Last<float>(HistoryC) * shouXuFeiBilv);
            }
            c1.Add(avlLower);
            // isToBeTotal is fixed to true here, so the multi-timestamp rules in the else branch
            // decide sending, and the 40% book-volume caps further down apply.
            bool isToBeTotal = true;
            bool isToSendOrder = false;
            bool isToCancelOrder = false;
            // Both divisors are applied to the spread between the newest and oldest mtime in the
            // current period, so they work in mtime units, not in signal counts.
            int countMin = 4;
            int countMinCancel = 2;
            // textBlock is filled by JqbAvlXinHaoCreateForIbEurForNiShi, and only its last entry
            // counts as the current signal. An empty list, as an empty HistoryC leaves it, gives
            // no signal.
            if (textBlock.Count > 0 && (Enumerable.Last<string>(textBlock).ToString() == "买入" || Enumerable.Last<string>(textBlock).ToString() == "卖出"))
            {
                debugInfo += " IF ";
                // timelist gathers the report timestamps that fall in the same zhouQi bucket as
                // the newest report. If the instrument has no entry in reportForClientDict,
                // nothing is sent or cancelled.
                List<uint> timelist = new List<uint>();
                debugInfo += " zhouQi="+ zhouQi.ToString();
                if (reportForClientDict.ContainsKey(InstrumentCode))
                {
                    List<SolbeTix.ObrivexReportForClientDict> d1 = reportForClientDict[InstrumentCode];
                    // The loop walks backward from the newest record and stops at the first one in
                    // an older bucket. With zhouQi 60 and mtimes 50, 65, 70, 110, the newest
                    // bucket is floor(110/60)=1, so it collects 110, 70 and 65 and stops at 50. On
                    // a non-empty list the newest record always matches itself, so timelist gets
                    // at least one entry.
                    for (int i = 0; i < d1.Count; i++)
                    {
                        if (Math.Floor((double)d1[d1.Count - 1 - i].mtime / zhouQi) == Math.Floor((double)Enumerable.Last<SolbeTix.ObrivexReportForClientDict>(d1).mtime / zhouQi))
                        {
                            timelist.Add(d1[d1.Count - 1 - i].mtime);
                        }
                        else
                        { break; }
                    }
                    debugInfo += " timeListLastZhou count=" + timelist.Count;
                    if (!isToBeTotal)
                    {
                        if (timelist.Count == 1)
                        {
                            isToSendOrder = true;
                        }
                        debugInfo += " 单次发送时：";
                    }
                    else
                    {
                        // A single timestamp in the period means this is the first report there,
                        // and it triggers a send.
                        if (timelist.Count == 1)
                        {
                            isToSendOrder = true;
                            debugInfo += " 多次发送时（count=1）：";
                        }
                        else
                        {
                            // temp counts how many timestamps equal the maximum; the rule below
                            // acts only when the newest time occurs exactly once.
                            int   temp = 0;
                            foreach (uint s in timelist)
                            {
                                if (s == timelist.Max()) temp++;
                            }
                            // Send takes precedence over cancel. Spreads 100→104 (4) send, 100→102
                            // (2) cancel, and 100→103 (3) or the 45 from the example above do
                            // neither.
                            if (timelist.Count > 0 && timelist.Max() > timelist.Min() && temp == 1)
                            {
                                if ((timelist.Max() - timelist.Min()) % countMin == 0)
                                {
                                    isToSendOrder = true;
                                    debugInfo += " 多次发送时（count>1）：";
                                }
                                else if ((timelist.Max() - timelist.Min()) % countMinCancel == 0)
                                {
                                    isToCancelOrder = true; //2次信号以上就取消一下信号
                                    debugInfo += " 多次发送时（count>1）本次会撤销订单：";
                                }
                            }
                        }
                    }
                }
                // The time of the newest report is shown only when timelist has entries; otherwise
                // an empty string is appended.
                debugInfo = debugInfo + "有信号 本次发送否：" + isToSendOrder.ToString() + " " +
                    (timelist.Count > 0 ? ObrivexConvert.ConvertTimeToDateTime(timelist.Max()).ToString() : "");
            }
            // orderId numbers every cancel and insert built in this call, in order from 0, so a
            // cancel takes the lowest ids.
            int orderId = 0;
            if (isToCancelOrder)
            {
                bool cancleTemp = false;
                // Orders are scanned newest first, and the break caps the scan at the 301 most
                // recent entries.
                for (int i = 0; i < ctpOrderList.Count; i++)
                {
                    if (i > 300)
                    {
                        break;
                    }
                    ObrivexOrder.CtpOrder ctpOrder = ctpOrderList[ctpOrderList.Count - 1 - i];
                    // An order qualifies when it is for this instrument, still has VolumeTotal
                    // left and its status text is not "Canceled"; each qualifying order gets its
                    // own delete entry.
                    if (ctpOrder.InstrumentID == dingDanCode && ctpOrder.VolumeTotal > 0 && ctpOrder.OrderStatus.ToString() != "Canceled")
                    {
                        ObrivexOrderDel(resultForNiShi, ctpOrder.InstrumentID, ctpOrder.ExchangeID, ctpOrder.FrontID, ctpOrder.SessionID, ctpOrder.OrderRef, orderId++);
                        debugInfo += " 撤销订单已经从Dll发送！ ";
                        cancleTemp = true;
                    }
                }
                if (cancleTemp)
                {
                    // When at least one cancel was built, the calling thread blocks for one second
                    // before any insert below is built.
                    System.Threading.Thread.Sleep(1000);
                    debugInfo += " Sleeped! ";
                }
            }
            if (isToSendOrder)
            {
                // The constants are: at most 40% of level-1 book volume per order, a 2-tick guard
                // against the previous close, 5 ticks of price offset for closing orders, and at
                // most 1 lot held per direction.
                float panKouPercentToSend = 0.4f;
                int pzhang = 2;
                int switchWindow = 5;
                int singleOrderVolMax = 1;
                debugInfo = debugInfo + "  Dll textBlock=" + Enumerable.Last<string>(textBlock) + " count=" + HistoryC.Count.ToString() + 
                    " "+ DateTime.Now.ToString();
                if (Enumerable.Last<string>(textBlock) == "买入")
                {
                    double price = 0;
                    if (qiHuoPanKou.ContainsKey(InstrumentCode) )
                    {
                        // HistoryC[Count-2] is the previous close, so at least two closes are
                        // needed here. With a tick of 0.2, a previous close of 4000 and an ask of
                        // 4000.2, the ask is below 4000.4, so the close price becomes 4000.2 + 1.0
                        // = 4001.2. If the instrument has no book entry, or the ask is too high,
                        // price stays 0 and no close is sent.
                        if(qiHuoPanKou[InstrumentCode].SellPrice1 < HistoryC[HistoryC.Count - 2] + pzhang * priceChangeMin)
                        {
                            price = qiHuoPanKou[InstrumentCode].SellPrice1 + switchWindow * priceChangeMin;
                        }
                    }
                    if (price > 0)
                    {
                        int volToPingJin = 0; //轧正方向下单平仓有昨有今
                        int volToPingZuo = 0; //轧正方向下单平仓有昨有今
                        // Only a short ("卖") record for this instrument is closed by a buy. Each
                        // matching record overwrites both volumes, so the last match in the list
                        // wins.
                        foreach (ObrivexOrder.CtpCangDan s in ctpCangdanList)
                        {
                            ObrivexOrder.CtpCangDan ctpCangDan = s;
                            if (ctpCangDan.InstrumentID == dingDanCode && ctpCangDan.Direction == "卖")  //轧反
                            {
                                // Today's closable volume is OpenVolume minus DongJieVol; a
                                // shortfall is taken out of yesterday's. For example, OpenVolume
                                // 3, DongJieVol 5 and YdPosition 4 give today 0 and yesterday 4 −
                                // 2 = 2.
                                volToPingJin = (int)(ctpCangDan.OpenVolume - ctpCangDan.DongJieVol);
                                if (volToPingJin < 0)
                                {
                                    volToPingZuo = (int)(ctpCangDan.YdPosition + volToPingJin);
                                    volToPingJin = 0;
                                }
                                else
                                {
                                    volToPingZuo = (int)ctpCangDan.YdPosition;
                                }
                            }
                        }

                        if (isToBeTotal)
                        {
                            // The cap fills yesterday's volume first and gives today's volume what
                            // is left, and each is cut to an int. With SellVolume1 10 the cap is
                            // 4, so today 3 and yesterday 2 become yesterday 2 and today min(3, 2)
                            // = 2.
                            if (volToPingJin + volToPingZuo > qiHuoPanKou[InstrumentCode].SellVolume1 * panKouPercentToSend)
                            {
                                volToPingZuo = (int)Math.Min(volToPingZuo, qiHuoPanKou[InstrumentCode].SellVolume1 * panKouPercentToSend);
                                volToPingJin = (int)Math.Min(volToPingJin, qiHuoPanKou[InstrumentCode].SellVolume1 * panKouPercentToSend - volToPingZuo);
                            }
                        }
                        if (volToPingJin > 0)   //本次应该平掉今仓
                        {
                            debugInfo = debugInfo + " 本次将发送平仓订单  买入平今仓! 平量：" + volToPingJin.ToString();
                            // Today's and yesterday's volumes go out as separate inserts at the
                            // same price, with CloseToday and Close flags respectively.
                            ObrivexOrderInsert(resultForNiShi, dingDanCode, price, SolbeTix.CTPDirectionType.Buy, volToPingJin,
                                SolbeTix.OffsetFlagType.CloseToday, orderId++);
                        }
                        if (volToPingZuo > 0)  //本次可以平昨仓
                        {
                            debugInfo = debugInfo + " 本次将发送平仓订单  买入平昨仓 ! 平量：" + volToPingZuo.ToString();
                            ObrivexOrderInsert(resultForNiShi, dingDanCode, price, SolbeTix.CTPDirectionType.Buy, volToPingZuo,
                               SolbeTix.OffsetFlagType.Close, orderId++);
                        }
                    }

                    // The opening price is the plain best ask with no tick offset. It uses the
                    // same 2-tick guard as the close, so when that guard fails nothing is opened
                    // either.
                    double priceToOpen = 0;
                    int orderVol = 0;
                    if (qiHuoPanKou.ContainsKey(InstrumentCode))
                    {
                        if (qiHuoPanKou[InstrumentCode].SellPrice1 < HistoryC[HistoryC.Count - 2] + pzhang * priceChangeMin)
                        {
                            priceToOpen = qiHuoPanKou[InstrumentCode].SellPrice1;
                        }
                    }
                    // The number of lots the money allows is the available funds divided by the
                    // margin per lot. That margin is price times 1.001 times units times a 13%
                    // rate. For example, 100000 divided by (4000 × 1.001 × 300 × 0.13), which is
                    // about 156156, floors to 0 lots. When priceToOpen is 0 the count is 0.
                    int volToOpenForMoney = priceToOpen > 0 ? (int)Math.Floor(ctpAccount.Available / (priceToOpen* 1.001*
                        exchangeNumber* 0.13f)) : 0;
                    if (volToOpenForMoney > 0)
                    {
                        // volChiCang is the Position of the last long record for this instrument,
                        // or 0 if there is none.
                        int volChiCang = 0;
                        foreach (ObrivexOrder.CtpCangDan s in ctpCangdanList)
                        {
                            ObrivexOrder.CtpCangDan ctpCangDan = s;
                            if (ctpCangDan.InstrumentID == dingDanCode && ctpCangDan.Direction == "买")
                            {
                                volChiCang = (int)ctpCangDan.Position; 
                            }
                        }
                        debugInfo = debugInfo + " 持仓：" + volChiCang.ToString();
                        // With singleOrderVolMax 1, any existing long of 1 or more makes this 0 or
                        // negative, and the price-and-volume check below then skips the open.
                        int volCanToOpen = singleOrderVolMax - volChiCang;
                        debugInfo = debugInfo + " volCanToOpen=" + volCanToOpen.ToString() + " ";
                        if (isToBeTotal)
                        {
                            // Math.Min returns a float here, and the int cast truncates it. With
                            // no holding and SellVolume1 2, min(1, 0.8) = 0.8 becomes 0 lots, so
                            // nothing opens on a thin book.
                            orderVol = (int)Math.Min(volCanToOpen, qiHuoPanKou[InstrumentCode].SellVolume1 * panKouPercentToSend);
                        }
                        else
                        {
                            orderVol = volCanToOpen;
                        }
                        // The final size is the smallest of the position room, the book cap and
                        // the lots the funds allow.
                        orderVol = Math.Min(orderVol, volToOpenForMoney);
                    }
                    debugInfo = debugInfo + "  price=" + priceToOpen.ToString() + " vol=" + orderVol.ToString();
                    // Both a positive price and a positive volume are needed; otherwise only a
                    // debug note is added.
                    if (priceToOpen >0.001 && orderVol >0)
                    {
                        debugInfo = debugInfo + " 本次将发送订单 ";
                        ObrivexOrderInsert(resultForNiShi, dingDanCode, priceToOpen, SolbeTix.CTPDirectionType.Buy, orderVol,
                                SolbeTix.OffsetFlagType.Open, orderId++);
                    }
                    else
                    {
                        debugInfo = debugInfo + " 由于价格或者数量为0 ，本次不发送订单！ ";
                    }
                }

                // The sell side mirrors the buy side, using the best bid, BuyVolume1 and long
                // positions in place of the ask, SellVolume1 and short positions.
                if (Enumerable.Last<string>(textBlock) == "卖出")
                {

                    double price = 0;
                    if (qiHuoPanKou.ContainsKey(InstrumentCode) )
                    {
                        // This close guard uses switchWindow, 5 ticks below the previous close,
                        // while the open guard further down uses pzhang, 2 ticks. With a tick of
                        // 0.2 and a previous close of 4000, a bid of 3999.2 passes this check and
                        // gets a close price of 3998.2.
                        if (qiHuoPanKou[InstrumentCode].BuyPrice1 > HistoryC[HistoryC.Count - 2] - switchWindow * priceChangeMin)
                        {
                            price = qiHuoPanKou[InstrumentCode].BuyPrice1 - switchWindow * priceChangeMin;
                        }
                    }
                    if (price > 0)
                    {
                        int volToPingJin = 0; //轧正方向下单平仓有昨有今
                        int volToPingZuo = 0; //轧正方向下单平仓有昨有今
                        foreach (ObrivexOrder.CtpCangDan s in ctpCangdanList)
                        {
                            ObrivexOrder.CtpCangDan ctpCangDan = s;
                            // Only a long ("买") record is closed by a sell; the last matching
                            // record sets both volumes, in the same way as on the buy side.
                            if (ctpCangDan.InstrumentID == dingDanCode && ctpCangDan.Direction == "买")  //轧反
                            {
                                volToPingJin = (int)(ctpCangDan.OpenVolume - ctpCangDan.DongJieVol);
                                if (volToPingJin < 0)
                                {
                                    volToPingZuo = (int)(ctpCangDan.YdPosition + volToPingJin);
                                    volToPingJin = 0;
                                }
                                else
                                {
                                    volToPingZuo = (int)ctpCangDan.YdPosition;
                                }
                            }
                        }
                        if (isToBeTotal)
                        {
                            // The same yesterday-first cap applies, measured against 40% of the
                            // best bid volume.
                            if (volToPingJin + volToPingZuo > qiHuoPanKou[InstrumentCode].BuyVolume1 * panKouPercentToSend)
                            {
                                volToPingZuo = (int)Math.Min(volToPingZuo, qiHuoPanKou[InstrumentCode].BuyVolume1 * panKouPercentToSend);
                                volToPingJin = (int)Math.Min(volToPingJin, qiHuoPanKou[InstrumentCode].BuyVolume1 * panKouPercentToSend - volToPingZuo);
                            }
                        }
                        if (volToPingJin > 0)   //本次应该平掉今仓
                        {
                            debugInfo = debugInfo + " 本次将发送平仓订单  卖出平今仓! 平量：" + volToPingJin.ToString();
                            ObrivexOrderInsert(resultForNiShi, dingDanCode, price, SolbeTix.CTPDirectionType.Sell, volToPingJin,
                                SolbeTix.OffsetFlagType.CloseToday, orderId++);
                        }
                        if (volToPingZuo > 0)  //本次可以平昨仓
                        {
                            debugInfo = debugInfo + " 本次将发送平仓订单  卖出平昨仓 ! 平量：" + volToPingZuo.ToString();
                            ObrivexOrderInsert(resultForNiShi, dingDanCode, price, SolbeTix.CTPDirectionType.Sell, volToPingZuo,
                               SolbeTix.OffsetFlagType.Close, orderId++);
                        }
                    }

                    double priceToOpen = 0;
                    int orderVol = 0;
                    if (qiHuoPanKou.ContainsKey(InstrumentCode))
                    {
                        // The opening price is the plain best bid, and it is allowed only when
                        // that bid is above the previous close minus 2 ticks.
                        if (qiHuoPanKou[InstrumentCode].BuyPrice1 > HistoryC[HistoryC.Count - 2] - pzhang * priceChangeMin)
                        {
                            priceToOpen = qiHuoPanKou[InstrumentCode].BuyPrice1;
                        }
                    }
                    int volToOpenForMoney = priceToOpen > 0 ? (int)Math.Floor(ctpAccount.Available / (priceToOpen * 1.001 *
                        exchangeNumber * 0.13f)) : 0; //需要乘以1.001而非0.001
                    if (volToOpenForMoney > 0)
                    {
                        int volChiCang = 0;
                        foreach (ObrivexOrder.CtpCangDan s in ctpCangdanList)
                        {
                            ObrivexOrder.CtpCangDan ctpCangDan = s;
                            // Room to open short is measured against the last short record's
                            // Position, with the same 1-lot limit.
                            if (ctpCangDan.InstrumentID == dingDanCode && ctpCangDan.Direction == "卖")
                            {
                                volChiCang = (int)ctpCangDan.Position;
                            }
                        }
                        debugInfo = debugInfo + " 持仓：" + volChiCang.ToString();
                        int volCanToOpen = singleOrderVolMax - volChiCang;
                        debugInfo = debugInfo + " volCanToOpen=" + volCanToOpen.ToString() + " ";
                        if (isToBeTotal)
                        {
                            orderVol = (int)Math.Min(volCanToOpen, qiHuoPanKou[InstrumentCode].BuyVolume1 * panKouPercentToSend);
                        }
                        else
                        {
                            orderVol = volCanToOpen;
                        }
                        orderVol = Math.Min(orderVol, volToOpenForMoney);
                    }
                    debugInfo = debugInfo + "  price=" + priceToOpen.ToString() + " vol=" + orderVol.ToString();
                    if (priceToOpen > 0.001 && orderVol > 0)
                    {
                        debugInfo = debugInfo + " 本次将发送订单 ";
                        ObrivexOrderInsert(resultForNiShi, dingDanCode, priceToOpen, SolbeTix.CTPDirectionType.Sell, orderVol,
                                SolbeTix.OffsetFlagType.Open, orderId++);
                    }
                    else
                    {
                        debugInfo = debugInfo + " 由于价格或者数量为0 ，本次不发送订单！ ";
                    }
                }
            }

            // Slot order of the result: the series list c1, xInfo, textBlock, the debug text, and
            // the order actions.
            jqbViewBackgroud.Add(c1);

            jqbViewBackgroud.Add(xInfo);
            jqbViewBackgroud.Add(textBlock);
            jqbViewBackgroud.Add(debugInfo);
            jqbViewBackgroud.Add(resultForNiShi);
            return jqbViewBackgroud;
        }
    }
}
