/*
 * Turns one instrument's bar series into an AVL chart and, when the latest signal text is 买入, 卖出
 * or 清仓, into futures order insert or cancel requests for that contract. ObrivexAvlYouHua unpacks
 * positional inputs, computes the AVL line and its two bands, and has JqbAvlXinHaoCreate append
 * signal text. It then uses the timestamps of the reports in the current period to decide whether
 * this call sends, cancels or does nothing. Sending opens at most one lot in the signal's
 * direction, after ObrivexBuyClose or ObrivexSellClose has queued closes for the opposite side; 清仓
 * runs both closers. All requests share one obrivexOrderList and one running indexOfOrder, so each
 * request gets the next index in the order it was queued.
 */
using SolbeTix;
using EldeLio;
using ObrivexOrder;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace fenmemex
{
    public partial class BrineDorClass1
    {
        /// <summary>
        /// Inputs are read by position, so callers must put them at indexes 0 to 13 with exactly
        /// these runtime types, or a cast throws InvalidCastException. The result is a five-element
        /// list: chart series, floatListOut, signal text list, debug string and queued order
        /// requests, in that order.
        /// </summary>
        public List<Object> ObrivexAvlYouHua(List<Object> listObjectIn)
        {
            int label = (int)listObjectIn[0];
            List<float> closeList = (List<float>)listObjectIn[1];
            List<float> openList = (List<float>)listObjectIn[2];
            List<float> lowList = (List<float>)listObjectIn[3];
            List<float> highList = (List<float>)listObjectIn[4];
            List<float> volList = (List<float>)listObjectIn[5];
            List<float> amountList = (List<float>)listObjectIn[6];
            List<uint> timeList = (List<uint>)listObjectIn[7];
            Dictionary<int, List<ObrivexHistory>> obrivexHistoryDict = (Dictionary<int, List<ObrivexHistory>>)listObjectIn[8];
            Dictionary<int, List<ObrivexReportForClientDict>> obrivexReportForClientDict = (Dictionary<int, List<ObrivexReportForClientDict>>)listObjectIn[9];
            uint period = (uint)listObjectIn[10];
            Dictionary<int, ObrivexBuySellClass> obrivexBuySellDict = (Dictionary<int, ObrivexBuySellClass>)listObjectIn[11];
            Dictionary<int, BrineDorPanKou> brineDorPanKouDict = (Dictionary<int, BrineDorPanKou>)listObjectIn[12];
            ObrivexCtpZhangHaoClass obrivexCtpZhangHaoClass = (ObrivexCtpZhangHaoClass)listObjectIn[13];
            var ctpAccount = obrivexCtpZhangHaoClass.CtpAccount;
            List<CtpCangDan> ctpCangdanList = obrivexCtpZhangHaoClass.CtpCangdanList; var ctpOrderList = obrivexCtpZhangHaoClass.CtpOrderList; var ctpTradeList = obrivexCtpZhangHaoClass.CtpTradeList;
            List<float> closeFloatListTwo = closeList;
            // The AVL line is built from amount, volume and close. It is the second chart series
            // after the close series itself, and both bands below are offsets from it.
            List<float> avlFloatList = IndicatorCalculator.JqbAvl(amountList, volList, closeList, label);
            List<object> listObjectOut = new List<Object>();
            List<List<float>> ListFloatListOut = new List<List<float>>();
            List<float> floatListOut = new List<float>();
            List<string> zhutuTextBlockFormat = new List<string>();
            string debugStringOut = "";
            List<ObrivexOrderClass> obrivexOrderList = new List<ObrivexOrderClass>();
            ListFloatListOut.Add(closeFloatListTwo);
            ListFloatListOut.Add(avlFloatList);
            int indexOfOrder = 0;
            // The label maps to a trading code, which maps to a product code. The product code
            // picks the price tick, the contract multiplier dunShu and the IF overrides.
            string jiaoYiCode = ObrivexGetLabelAndName.GetTradingCode(label);
            string pinZhong = EldeLio.ObrivexConvert.ObrivexGetQihuoPinZhongFromInstrume(jiaoYiCode);
            double bianDongDanWei = 1.0;
            bianDongDanWei = ObrivexGetLabelAndName.ObrivexGetPricChangeDanWeiMin(pinZhong);
            int dunShu = FuturesContractUnits.GetQihuoDunShuK(pinZhong);
            // shouXuFei sets the band width and is passed to signal generation. shouXuFei2 only
            // feeds zhangSongBiaoZhun.
            float shouXuFei = 0.00048f;
            float baoZhengJin = 10f;
            int jiaDuKaiCang = 6;
            float shouXuFei2 = 0.0024f;
            float baoZhengJin2 = 14.8f;
            float baoZhengJin3 = 11f;
            // Only the IF product overrides these: baoZhengJin becomes 20 and shouXuFei2 becomes
            // 0.004. Every other product keeps the defaults.
            if (pinZhong == "IF")
            {
                baoZhengJin = 20f;
                shouXuFei2 = 0.004f;
            }
            // Example: shouXuFei2 0.0024, last close 4000 and dunShu 300 give 2880. The zero
            // fallback avoids calling Last() on an empty list.
            float zhangSongBiaoZhun = closeList.Count > 0 ? shouXuFei2 * closeList.Last() * dunShu : 0f;
            // Signal generation runs only when there are closes. The order logic below keys solely
            // off the last entry JqbAvlXinHaoCreate leaves in zhutuTextBlockFormat.
            if (closeList.Count > 0)
            {
                JqbAvlXinHaoCreate(closeFloatListTwo, openList, timeList, avlFloatList, floatListOut, zhutuTextBlockFormat, shouXuFei, baoZhengJin, jiaDuKaiCang, zhangSongBiaoZhun, dunShu, baoZhengJin2, baoZhengJin3);
            }
            // Both bands are the AVL value shifted by the last close times shouXuFei. Example: AVL
            // 4000 and last close 4010 give an offset of 1.9248, so the upper band is 4001.9248
            // and the lower is 3998.0752.
            List<float> upFloatList = new List<float>();
            foreach (float temp in avlFloatList)
            {
                upFloatList.Add(temp + closeList.Last() * shouXuFei);
            }
            ListFloatListOut.Add(upFloatList);
            List<float> downFloatList = new List<float>();
            foreach (float temp in avlFloatList)
            {
                downFloatList.Add(temp - closeList.Last() * shouXuFei);
            }
            ListFloatListOut.Add(downFloatList);
            // orderSendMulTime is fixed true here. The two repeat counts serve as moduli on the
            // time span of reports in the current period.
            bool orderSendMulTime = true;
            bool sendThisTime = false;
            bool cancelOrder = false;
            int zhouQiZhongFuCiShu1 = 4;
            int zhouQiZhongFuCiShu2 = 2;
            // Sending and cancelling are only considered when the newest signal text is one of
            // these three. Otherwise both flags stay false and no requests are queued.
            if (zhutuTextBlockFormat.Count > 0 && (zhutuTextBlockFormat.Last().ToString() == "买入" || zhutuTextBlockFormat.Last().ToString() == "卖出" || zhutuTextBlockFormat.Last() == "清仓"))
            {
                debugStringOut += " IF ";
                List<uint> timeListLastZhou = new List<uint>();
                debugStringOut += " zhouQi=" + period.ToString();
                // With no report list for this label, timeListLastZhou stays empty and neither
                // sendThisTime nor cancelOrder is set.
                if (obrivexReportForClientDict.ContainsKey(label))
                {
                    List<ObrivexReportForClientDict> dictList = obrivexReportForClientDict[label];
                    // Walks the reports from newest back, collecting mtime while it falls in the
                    // same period bucket as the newest report, and stops at the first older
                    // bucket. Example: period 60 and mtimes 119, 120, 125, 130: 130, 125 and 120
                    // share bucket 2, but 119 is in bucket 1, so the count is 3.
                    for (int i = 0; i < dictList.Count; i++)
                    {
                        if (Math.Floor(dictList[dictList.Count - 1 - i].mtime / (double)period) == Math.Floor(dictList.Last().mtime / (double)period))
                        {
                            timeListLastZhou.Add(dictList[dictList.Count - 1 - i].mtime);
                        }
                        else
                        {
                            break;
                        }
                    }
                    debugStringOut += " timeListLastZhou count=" + timeListLastZhou.Count.ToString();
                    if (orderSendMulTime == false)
                    {
                        if (timeListLastZhou.Count == 1)
                        {
                            sendThisTime = true;
                        }
                        debugStringOut += " 单次发送时：";
                    }
                    else
                    {
                        // A count of 1 means the newest report is the first one in its period, so
                        // the order is sent at once.
                        if (timeListLastZhou.Count == 1)
                        {
                            sendThisTime = true;
                            debugStringOut += " 多次发送时（count=1）：";
                        }
                        else
                        {
                            // maxCount is the number of collected times equal to the newest. Send
                            // or cancel is decided only when that newest time is unique and later
                            // than the oldest in the period.
                            int maxCount = 0;
                            foreach (uint temp in timeListLastZhou)
                            { if (temp == timeListLastZhou.Max()) maxCount++; }
                            if (timeListLastZhou.Count > 0 && timeListLastZhou.Max() > timeListLastZhou.Min() && maxCount == 1)
                            {
                                // Example: a span of 8 between newest and oldest is divisible by
                                // 4, so orders are sent. A span of 6 fails 4 but passes 2, so open
                                // orders are cancelled. A span of 5 does neither. Cancel is only
                                // reachable when send is not, so one call never does both.
                                if ((timeListLastZhou.Max() - timeListLastZhou.Min()) % zhouQiZhongFuCiShu1 == 0)
                                {
                                    sendThisTime = true;
                                    debugStringOut += " 多次发送时（count>1）：";
                                }
                                else
                                {
                                    if ((timeListLastZhou.Max() - timeListLastZhou.Min()) % zhouQiZhongFuCiShu2 == 0)
                                    {
                                        cancelOrder = true;
                                        debugStringOut += " 多次发送时（count>1）本次会撤销订单：";
                                    }
                                }
                            }
                        }
                    }
                }
                // Appends the send decision and, if any times were collected, the newest one
                // converted to a DateTime.
                debugStringOut = debugStringOut + "有信号 本次发送否：" + sendThisTime.ToString() + " " + (timeListLastZhou.Count > 0 ? EldeLio.ObrivexConvert.ConvertTimeToDateTime(timeListLastZhou.Max()).ToString() : "");
            }
            if (cancelOrder)
            {
                bool haveSendOrder = false;
                // Scans newest orders first and stops after 301 entries. Each order for this
                // contract with VolumeTotal above zero and a status other than "Canceled" gets a
                // delete request with the next indexOfOrder.
                for (int i = 0; i < ctpOrderList.Count; i++)
                {
                    if (i > 300) { break; }
                    CtpOrder order1 = ctpOrderList[ctpOrderList.Count - 1 - i];
                    if (order1.InstrumentID == jiaoYiCode && order1.VolumeTotal > 0 && order1.OrderStatus.ToString() != "Canceled")
                    {
                        ObrivexOrderDel(obrivexOrderList, order1.InstrumentID, order1.ExchangeID, order1.FrontID, order1.SessionID, order1.OrderRef, indexOfOrder++);
                        debugStringOut += " 撤销订单已经从Dll发送！ ";
                        haveSendOrder = true;
                    }
                }
                // After any cancel is queued, the calling thread is blocked for one second before
                // the result is returned.
                if (haveSendOrder)
                {
                    Thread.Sleep(1000);
                    debugStringOut += " Sleeped! ";
                }
            }
            if (sendThisTime)
            {
                // bianDongBiLi caps order size at that fraction of the top-of-book volume. The two
                // price gaps are counted in price ticks. cangWeiLiangCP is the target position in
                // lots.
                float bianDongBiLi = 0.40f;
                int priceForOpenJiaCha = 10;
                int priceForCloseJiaCha = 10;
                int cangWeiLiangCP = 1;
                debugStringOut = debugStringOut + " " + " Dll textBlock=" + zhutuTextBlockFormat.Last() + " count=" + closeList.Count.ToString() + " " + DateTime.Now.ToString();
                // Queues closes of any short position first, then an opening buy, so the close
                // requests get the lower indexes.
                if (zhutuTextBlockFormat.Last() == "买入")
                {
                    ObrivexBuyClose(label, closeList, obrivexBuySellDict, ctpCangdanList, ref debugStringOut, obrivexOrderList, ref indexOfOrder, jiaoYiCode, bianDongDanWei, orderSendMulTime, bianDongBiLi, priceForOpenJiaCha, priceForCloseJiaCha);
                    double jiaGeOpen = 0.0;
                    int mulOpen = 0;
                    if (obrivexBuySellDict.ContainsKey(label))
                    {
                        // The open price is the best ask, taken only if it is below the previous
                        // close plus ten ticks. This needs at least two closes. Example: tick 0.2
                        // and previous close 4000 give a limit of 4002; an ask of 4001.6 is used,
                        // while an ask of 4002.4 leaves the price at 0 and no order is sent.
                        if (obrivexBuySellDict[label].SellPrice1 < closeList[closeList.Count - 2] + priceForOpenJiaCha * bianDongDanWei)
                        {
                            jiaGeOpen = obrivexBuySellDict[label].SellPrice1;
                        }
                    }
                    int volMulOfCangWei = cangWeiLiangCP;
                    int longCurrent = 0;
                    // If several long rows match the contract, the last one's Position wins.
                    foreach (object obj in ctpCangdanList)
                    {
                        var cangDan = (CtpCangDan)obj;
                        if (cangDan.InstrumentID == jiaoYiCode && cangDan.Direction == "买")
                        {
                            longCurrent = (int)cangDan.Position;
                        }
                    }
                    debugStringOut = debugStringOut + " 持仓：" + longCurrent.ToString();
                    // Example: with no long held, volCanToOpen is 1. Holding 1 gives 0, and
                    // holding more gives a negative value, which blocks the order below.
                    int volCanToOpen = cangWeiLiangCP - longCurrent;
                    debugStringOut = debugStringOut + " volCanToOpen=" + volCanToOpen.ToString() + " ";
                    if (orderSendMulTime)
                    {
                        // Example: an ask volume of 5 times 0.4 is 2.0, so the minimum with 1 is
                        // 1. An ask volume of 2 gives 0.8, which truncates to 0, so nothing is
                        // sent.
                        mulOpen = obrivexBuySellDict.ContainsKey(label) ? (int)Math.Min(volCanToOpen, obrivexBuySellDict[label].SellVolume1 * bianDongBiLi) : 0;
                    }
                    else
                    {
                        mulOpen = volCanToOpen;
                    }
                    mulOpen = Math.Min(mulOpen, volMulOfCangWei);
                    debugStringOut = debugStringOut + "  price=" + jiaGeOpen.ToString() + " vol=" + mulOpen.ToString();
                    if (jiaGeOpen > 0.001 && mulOpen > 0)
                    {
                        debugStringOut = debugStringOut + " 本次将发送订单 ";
                        ObrivexOrderInsert(obrivexOrderList, jiaoYiCode, jiaGeOpen, CTPDirectionType.Buy, mulOpen, OffsetFlagType.Open, indexOfOrder++);
                    }
                    else
                    {
                        debugStringOut = debugStringOut + " 由于价格或者数量为0 ，本次不发送订单！ ";
                    }
                }
                // Mirrors the buy branch on the bid side. It closes any long position first, then
                // opens one short lot, and longCurrent here holds the short position.
                if (zhutuTextBlockFormat.Last() == "卖出")
                {
                    ObrivexSellClose(label, closeList, obrivexBuySellDict, ctpCangdanList, ref debugStringOut, obrivexOrderList, ref indexOfOrder, jiaoYiCode, bianDongDanWei, orderSendMulTime, bianDongBiLi, priceForCloseJiaCha);
                    double priceOpen = 0.0;
                    int mulOpen = 0;
                    if (obrivexBuySellDict.ContainsKey(label))
                    {
                        // The best bid is used only if it is above the previous close minus ten
                        // ticks. Example: previous close 4000 and tick 0.2 give a floor of 3998,
                        // so a bid of 3997.8 sends nothing.
                        if (obrivexBuySellDict[label].BuyPrice1 > closeList[closeList.Count - 2] - priceForOpenJiaCha * bianDongDanWei)
                        {
                            priceOpen = obrivexBuySellDict[label].BuyPrice1;
                        }
                    }
                    int volMulOfCangWei = cangWeiLiangCP;
                    int longCurrent = 0;
                    foreach (object obj in ctpCangdanList)
                    {
                        var cangDan = (CtpCangDan)obj;
                        if (cangDan.InstrumentID == jiaoYiCode && cangDan.Direction == "卖")
                        {
                            longCurrent = (int)cangDan.Position;
                        }
                    }
                    debugStringOut = debugStringOut + " 持仓：" + longCurrent.ToString();
                    int volCanToOpen = cangWeiLiangCP - longCurrent;
                    debugStringOut = debugStringOut + " volCanToOpen=" + volCanToOpen.ToString() + " ";
                    if (orderSendMulTime)
                    {
                        mulOpen = obrivexBuySellDict.ContainsKey(label) ? (int)Math.Min(volCanToOpen, obrivexBuySellDict[label].BuyVolume1 * bianDongBiLi) : 0;
                    }
                    else
                    {
                        mulOpen = volCanToOpen;
                    }
                    mulOpen = Math.Min(mulOpen, volMulOfCangWei);
                    debugStringOut = debugStringOut + "  price=" + priceOpen.ToString() + " vol=" + mulOpen.ToString();
                    if (priceOpen > 0.001 && mulOpen > 0)
                    {
                        debugStringOut = debugStringOut + " 本次将发送订单 ";
                        ObrivexOrderInsert(obrivexOrderList, jiaoYiCode, priceOpen, CTPDirectionType.Sell, mulOpen, OffsetFlagType.Open, indexOfOrder++);
                    }
                    else
                    {
                        debugStringOut = debugStringOut + " 由于价格或者数量为0 ，本次不发送订单！ ";
                    }
                }
                // Closing both sides queues the long-side sell closes before the short-side buy
                // closes. No opening order follows.
                if (zhutuTextBlockFormat.Last() == "清仓")
                {
                    //卖：卖出平仓
                    ObrivexSellClose(label, closeList, obrivexBuySellDict, ctpCangdanList, ref debugStringOut, obrivexOrderList, ref indexOfOrder, jiaoYiCode, bianDongDanWei, orderSendMulTime, bianDongBiLi, priceForCloseJiaCha);
                    //买：买入平仓
                    ObrivexBuyClose(label, closeList, obrivexBuySellDict, ctpCangdanList, ref debugStringOut, obrivexOrderList, ref indexOfOrder, jiaoYiCode, bianDongDanWei, orderSendMulTime, bianDongBiLi, priceForOpenJiaCha, priceForCloseJiaCha);
                }
            }
            // The output order must match what callers read by index.
            listObjectOut.Add(ListFloatListOut);
            listObjectOut.Add(floatListOut);
            listObjectOut.Add(zhutuTextBlockFormat);
            listObjectOut.Add(debugStringOut);
            listObjectOut.Add(obrivexOrderList);
            return listObjectOut;
        }

        /// <summary>
        /// Queues buy orders that close a short position at an aggressive price. A today-close
        /// request comes first and a previous-day close second, each only for a positive volume.
        /// </summary>
        private static void ObrivexBuyClose(
            int label, List<float> closeList, Dictionary<int, ObrivexBuySellClass> obrivexBuySellDict,
            List<CtpCangDan> ctpCangdanList, ref string debugStringOut, List<ObrivexOrderClass> obrivexOrderList,
            ref int indexOfOrder, string jiaoYiCode, double bianDongDanWei, bool orderSendMulTime,
            float zhiXinDu, int priceForOpenJiaCha, int priceForCloseJiaCha)
        {
            double sellclosePrice = 0.0; //卖平
            if (obrivexBuySellDict.ContainsKey(label))
            {
                // The price gate uses priceForOpenJiaCha, but the order price adds
                // priceForCloseJiaCha ticks above the ask. Example: ask 4001.6, tick 0.2 and 10
                // ticks give 4003.6. Without the dictionary entry, or if the gate fails, nothing
                // is queued.
                if (obrivexBuySellDict[label].SellPrice1 < closeList[closeList.Count - 2] + priceForOpenJiaCha * bianDongDanWei)
                {
                    sellclosePrice = obrivexBuySellDict[label].SellPrice1 + priceForCloseJiaCha * bianDongDanWei;//卖一价 + 价差
                }
            }
            if (sellclosePrice > 0.0)
            {
                int mulCloseJinTian = 0;
                int mulCloseHistory = 0;
                // Only rows for this contract with direction 卖 count, and the last matching row
                // overwrites earlier ones.
                foreach (object obj in ctpCangdanList) //卖平
                {
                    var cangDan = (CtpCangDan)obj;
                    if (cangDan.InstrumentID == jiaoYiCode && cangDan.Direction == "卖")
                    {
                        // Today's closable volume is OpenVolume minus DongJieVol. If that is
                        // negative, the shortfall is taken from YdPosition and today's volume
                        // becomes 0. Example: OpenVolume 2, DongJieVol 3 and YdPosition 4 give
                        // today 0 and history 3.
                        mulCloseJinTian = (int)(cangDan.OpenVolume - cangDan.DongJieVol);
                        if (mulCloseJinTian < 0)
                        {
                            mulCloseHistory = (int)(cangDan.YdPosition + mulCloseJinTian);
                            mulCloseJinTian = 0;
                        }
                        else
                        {
                            mulCloseHistory = (int)cangDan.YdPosition;
                        }
                    }
                }
                // Caps the total at the ask volume times zhiXinDu, filling the previous-day volume
                // first and giving today the remainder. Example: ask volume 5 and 0.4 give 2.0;
                // today 3 and history 1 become history 1 and today 1.
                if (orderSendMulTime)
                {
                    if (mulCloseJinTian + mulCloseHistory > obrivexBuySellDict[label].SellVolume1 * zhiXinDu)
                    {
                        mulCloseHistory = (int)Math.Min(mulCloseHistory, obrivexBuySellDict[label].SellVolume1 * zhiXinDu);
                        mulCloseJinTian = (int)Math.Min(mulCloseJinTian, obrivexBuySellDict[label].SellVolume1 * zhiXinDu - mulCloseHistory);
                    }
                }
                // Today's volume is sent with CloseToday and the previous-day volume with Close,
                // both at the same price.
                if (mulCloseJinTian > 0)
                {
                    debugStringOut = debugStringOut + " 本次将发送平仓订单  买入平今仓! 平量：" + mulCloseJinTian.ToString();
                    ObrivexOrderInsert(obrivexOrderList, jiaoYiCode, sellclosePrice, CTPDirectionType.Buy, mulCloseJinTian, OffsetFlagType.CloseToday, indexOfOrder++);
                }
                if (mulCloseHistory > 0)
                {
                    debugStringOut = debugStringOut + " 本次将发送平仓订单  买入平昨仓 ! 平量：" + mulCloseHistory.ToString();
                    ObrivexOrderInsert(obrivexOrderList, jiaoYiCode, sellclosePrice, CTPDirectionType.Buy, mulCloseHistory, OffsetFlagType.Close, indexOfOrder++);
                }
            }
        }

        /// <summary>
        /// The mirror of ObrivexBuyClose: it queues sell orders that close a long position below
        /// the bid. Here priceForCloseJiaCha serves as both the price gate and the price offset.
        /// </summary>
        private static void ObrivexSellClose(
            int label, List<float> closeList, Dictionary<int, ObrivexBuySellClass> obrivexBuySellDict,
            List<CtpCangDan> ctpCangdanList, ref string debugStringOut, List<ObrivexOrderClass> obrivexOrderList,
            ref int indexOfOrder, string jiaoYiCode, double bianDongDanWei, bool orderSendMulTime,
            float zhiXinDu, int priceForCloseJiaCha)
        {
            double buycloseprice = 0.0;
            if (obrivexBuySellDict.ContainsKey(label))
            {
                // Example: previous close 4000, tick 0.2 and 10 ticks: a bid of 3999 passes the
                // 3998 floor, and the order price is 3997.
                if (obrivexBuySellDict[label].BuyPrice1 > closeList[closeList.Count - 2] - priceForCloseJiaCha * bianDongDanWei)
                {
                    buycloseprice = obrivexBuySellDict[label].BuyPrice1 - priceForCloseJiaCha * bianDongDanWei;
                }
            }
            if (buycloseprice > 0.0)
            {
                int mulCloseJinTian = 0;
                int mulCloseHistory = 0;
                // Only rows for this contract with direction 买 count, with the same last-row-wins
                // overwrite and DongJieVol split as the buy-side closer.
                foreach (object obj in ctpCangdanList) //买平
                {
                    var cangDan = (CtpCangDan)obj;
                    if (cangDan.InstrumentID == jiaoYiCode && cangDan.Direction == "买")
                    {
                        mulCloseJinTian = (int)(cangDan.OpenVolume - cangDan.DongJieVol);
                        if (mulCloseJinTian < 0)
                        {
                            mulCloseHistory = (int)(cangDan.YdPosition + mulCloseJinTian);
                            mulCloseJinTian = 0;
                        }
                        else
                        {
                            mulCloseHistory = (int)cangDan.YdPosition;
                        }
                    }
                }
                // The cap uses the best bid volume times zhiXinDu, again filling the previous-day
                // volume first.
                if (orderSendMulTime)
                {
                    if (mulCloseJinTian + mulCloseHistory > obrivexBuySellDict[label].BuyVolume1 * zhiXinDu)
                    {
                        mulCloseHistory = (int)Math.Min(mulCloseHistory, obrivexBuySellDict[label].BuyVolume1 * zhiXinDu);
                        mulCloseJinTian = (int)Math.Min(mulCloseJinTian, obrivexBuySellDict[label].BuyVolume1 * zhiXinDu - mulCloseHistory);
                    }
                }
                // The today-close request is queued before the previous-day close, and each takes
                // the next indexOfOrder.
                if (mulCloseJinTian > 0)
                {
                    debugStringOut = debugStringOut + " 本次将发送平仓订单  卖出平今仓! 平量：" + mulCloseJinTian.ToString();
                    ObrivexOrderInsert(obrivexOrderList, jiaoYiCode, buycloseprice, CTPDirectionType.Sell, mulCloseJinTian, OffsetFlagType.CloseToday, indexOfOrder++);
                }
                if (mulCloseHistory > 0)
                {
                    debugStringOut = debugStringOut + " 本次将发送平仓订单  卖出平昨仓 ! 平量：" + mulCloseHistory.ToString();
                    ObrivexOrderInsert(obrivexOrderList, jiaoYiCode, buycloseprice, CTPDirectionType.Sell, mulCloseHistory, OffsetFlagType.Close, indexOfOrder++);
                }
            }
        }

    }
}
