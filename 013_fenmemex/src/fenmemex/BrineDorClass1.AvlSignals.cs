/*
 * Turns a close-price series into moving-average band signals and, for the newest bar, into
 * futures orders. JqbAvlYouHuaForIbNiShiGDown unpacks a positional argument list and builds the
 * chart series: close, average, and an upper and lower band. It has a signal routine fill per-bar
 * marker and label lists, and when the newest label is 买入 or 卖出 it uses report timestamps to
 * decide whether to place orders, cancel them or do nothing. Placing first closes the opposite
 * position at a price five ticks through the book, then opens up to one lot at the best opposite
 * price, with sizes capped by 40% of level-1 volume and by a margin estimate. The static JqbAvl…
 * routines are variants of the signal builder: each appends one marker and one label per bar, then
 * replays the labels as trades and blanks everything after a trade-count or cumulative-loss limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EldeLio;
using System.Windows;
using System.Windows.Controls;
using SolbeTix;
using ObrivexOrder;

namespace fenmemex
{
    public partial class BrineDorClass1
    {

        #region 均线指标程序

        /// <summary>
        /// Takes its inputs by position in listObjectIn: 0 the instrument index, 1–7 the close,
        /// open, high, low, previous-close, volume and time series, 8–9 history and report
        /// dictionaries keyed by index, 10 the period length zhouQi, 11–12 order-book dictionaries,
        /// 13 the account wrapper. Each cast throws InvalidCastException if a slot holds another
        /// type. Returns five items in order: chart series, markers, labels, the log text strOut
        /// and the generated orders.
        /// </summary>
        public List<Object> JqbAvlYouHuaForIbNiShiGDown(List<Object> listObjectIn)
        {
 
            int caoZuoIndex = (int)listObjectIn[0];
            List<float> closeList = (List<float>)listObjectIn[1];
            List<float> openList = (List<float>)listObjectIn[2];
            List<float> highList = (List<float>)listObjectIn[3];
            List<float> lowList = (List<float>)listObjectIn[4];
            List<float> preCloseList = (List<float>)listObjectIn[5];
            List<float> volList = (List<float>)listObjectIn[6];
            List<uint> timeList = (List<uint>)listObjectIn[7];
            Dictionary<int, List<ObrivexHistory>> jqbHistoryDict = (Dictionary<int, List<ObrivexHistory>>)listObjectIn[8];
            Dictionary<int, List <ObrivexReportForClientDict>> jqbReportForClientDictList = (Dictionary<int, List<ObrivexReportForClientDict>>)listObjectIn[9];
            uint zhouQi = (uint)listObjectIn[10];
            Dictionary<int, SolbeTix.ObrivexBuySellClass> jqbPanKouDictList = (Dictionary<int, SolbeTix.ObrivexBuySellClass>)listObjectIn[11];
            Dictionary<int, BrineDorPanKou> dllPanKouDict = (Dictionary<int, BrineDorPanKou>)listObjectIn[12];

            ObrivexCtpZhangHaoClass jqbCtpZhangHao = (ObrivexCtpZhangHaoClass)listObjectIn[13];
            CtpAccount ctpZhangHao = jqbCtpZhangHao.CtpAccount;
            List<CtpCangDan> ctpCangdanList = jqbCtpZhangHao.CtpCangdanList;
            List<CtpOrder> ctpOrderList = jqbCtpZhangHao.CtpOrderList;
            List<CtpTrade> ctpTradeList = jqbCtpZhangHao.CtpTradeList;

            int volNumToPinCang = 10;
            int volNumToOpen = 20;
            // shuChuPrice is the same list object as closeList, not a copy, so the chart output
            // shares it with the caller.
            List<float> shuChuPrice = closeList;
            // The band lists below are built element for element from AvlList, so they have its
            // length.
            List<float> AvlList = IndicatorCalculator.JqbAvlNew(closeList);
            List<Object> listObjectOut = new List<Object>();

            List<List<float>> ZhiBiaoListList = new List<List<float>>();

            List<float> ChuiZhiList = new List<float>();
            List<string> textBlockList = new List<string>();

            string strOut = "";
            List<ObrivexOrderClass> jqbOrderList = new List<ObrivexOrderClass>();
            // Chart series order: 0 close, 1 average, 2 upper band, 3 lower band.
            ZhiBiaoListList.Add(shuChuPrice);
            ZhiBiaoListList.Add(AvlList);

            // j numbers each generated order or cancel; every ObrivexOrderInsert and
            // ObrivexOrderDel call passes j++, so the numbers start at 0 and rise by one per
            // request.
            int j = 0;
            // The trading code found for the index is used to match positions and orders. The
            // product code taken from it picks the tick size, the contract unit and the IF
            // parameters.
            string instrumentName = ObrivexGetLabelAndName.GetTradingCode(caoZuoIndex);
            string pinZhongInitial = ObrivexConvert.ObrivexGetQihuoPinZhongFromInstrume(instrumentName);
            double jiaGePaoDong = 1;
            // jiaGePaoDong is the minimum price step for the product. All price offsets below are
            // counts of this step, so 5 ticks on a step of 0.2 is 1.0.
            jiaGePaoDong = ObrivexGetLabelAndName.ObrivexGetPricChangeDanWeiMin(pinZhongInitial);
            int dunShu = FuturesContractUnits.GetQihuoDunShuK(pinZhongInitial);
            // The band half-width is huaDianBili times the newest close: with a close of 3500 it
            // is 3500 × 0.002 = 7, so the bands sit 7 above and below each average value.
            float huaDianBili = 0.002f;//0.002
            float panZhengQuBiLi = 1;
            int shouXuFei = 36;//36
            float shouxufeibili = 0.50024f;

            float kuiShunMaxBiLi = 14.8f;

            // Any product other than IF keeps the defaults set above.
            if (pinZhongInitial == "IF")
            {
                panZhengQuBiLi = 20;
                shouxufeibili = 0.004f;
            }

            // The fee estimate uses the last close; an empty close list gives 0.
            float shouXuFeiNew = closeList.Count > 0 ? shouxufeibili * closeList.Last() * dunShu : 0f;

            if (closeList.Count > 0)
            {
                // The signal routine receives the still-empty ChuiZhiList and textBlockList.
                // Everything after this reads the last entry of textBlockList, so the order logic
                // depends on what this call puts there.
                JqbAvlXinHaoCreateForIbEurForNiShiGForDown(closeList, openList, timeList, AvlList, ChuiZhiList, textBlockList, huaDianBili, panZhengQuBiLi, shouXuFei, shouXuFeiNew, dunShu);
            }


            // Upper band: each average value plus closeList.Last() × huaDianBili. The offset uses
            // the newest close for every bar, so the band width is the same across the whole
            // chart.
            List<float> shouPanPriceUp = new List<float>();
            foreach (float valueTemp in AvlList)
            {
                float classtemp = (float)valueTemp;
                shouPanPriceUp.Add(classtemp + closeList.Last() * huaDianBili);
            }

            ZhiBiaoListList.Add(shouPanPriceUp);

            // Lower band, the mirror of the upper one with the same fixed offset.
            List<float> shouPanPriceDown = new List<float>();
            foreach (float valueTemp in AvlList)
            {
                float classtemp = (float)valueTemp;
                shouPanPriceDown.Add(classtemp - closeList.Last() * huaDianBili);
            }
            ZhiBiaoListList.Add(shouPanPriceDown);



            // isChangeBiao is set true and never changed, so the multi-send branch of the timing
            // gate and the 40% level-1 volume caps below are always the ones taken.
            bool isChangeBiao = true;


            // isWaiGuan allows placing orders and isCheXiao allows cancelling; the timing gate
            // sets at most one of them.
            bool isWaiGuan = false;
            bool isCheXiao = false;
            // Moduli for the timing gate: a spread from the oldest to the newest report time that
            // divides by 4 means place, and one that divides by 2 but not by 4 means cancel.
            int shenJingBuDuan = 4;
            int shenJingBuDuan2 = 2;

            // Only a "买入" or "卖出" label on the newest bar leads to any order. An empty close
            // series leaves the label list empty, so nothing is ordered.
            if (textBlockList.Count > 0 && (textBlockList.Last().ToString() == "买入" || textBlockList.Last().ToString() == "卖出"))
            {

                strOut += " IF ";

                // Collects the report times that share the newest report's period, where the
                // period is floor(mtime / zhouQi).
                List<uint> timeLsitLastZhou = new List<uint>();



                strOut = strOut + " zhouQi=" + zhouQi.ToString()
                    ;
                // Without a report list for the instrument no times are collected and neither flag
                // is set, so no order or cancel follows.
                if (jqbReportForClientDictList.ContainsKey(caoZuoIndex))
                {
                    List<ObrivexReportForClientDict> jqbReportForClientDictListInDict = jqbReportForClientDictList[caoZuoIndex];
                    // Walks the reports newest first and stops at the first one from an earlier
                    // period. With zhouQi 60 and times 125, 122, 119 (newest first), floor gives
                    // 2, 2, 1, so only 125 and 122 are kept. Since it stops at the first mismatch,
                    // it relies on the list being ordered by time.
                    for (int k = 0; k < jqbReportForClientDictListInDict.Count; k++)
                    {
                        if (Math.Floor((double)jqbReportForClientDictListInDict[jqbReportForClientDictListInDict.Count - 1 - k].mtime / zhouQi) == Math.Floor((double)jqbReportForClientDictListInDict.Last().mtime / zhouQi))
                        {
                            timeLsitLastZhou.Add(jqbReportForClientDictListInDict[jqbReportForClientDictListInDict.Count - 1 - k].mtime);
                        }
                        else
                        {
                            break;
                        }
                    }

                    strOut = strOut + " timeListLastZhou count=" + timeLsitLastZhou.Count.ToString();

                    if (!isChangeBiao)
                    {
                        if (timeLsitLastZhou.Count == 1)
                        {
                            isWaiGuan = true;
                        }
                        strOut = strOut + " 单次发送时：";


                    }
                    else
                    {
                        // When the newest report is the only one in its period, orders are placed.
                        if (timeLsitLastZhou.Count == 1)
                        {
                            isWaiGuan = true;
                            strOut = strOut + " 多次发送时（count=1）：";
                        }
                        else
                        {
                            // maxCount counts how many collected times equal the maximum. A
                            // repeated newest time blocks both placing and cancelling.
                            int maxCount = 0;
                            foreach (uint time in timeLsitLastZhou)
                            {
                                if (time == timeLsitLastZhou.Max()) maxCount += 1;
                            }

                            // Needs a spread above zero and a unique newest time. Example: times
                            // 108, 104, 100 give a spread of 8, which divides by 4, so orders are
                            // placed; 106 and 100 give 6, which divides by 2 only, so open orders
                            // are cancelled; a spread of 5 does neither.
                            if (timeLsitLastZhou.Count > 0 && timeLsitLastZhou.Max() > timeLsitLastZhou.Min() && maxCount == 1)
                            {
                                if ((timeLsitLastZhou.Max() - timeLsitLastZhou.Min()) % shenJingBuDuan == 0)
                                {
                                    isWaiGuan = true;
                                    strOut = strOut + " 多次发送时（count>1）：";
                                }
                                else if ((timeLsitLastZhou.Max() - timeLsitLastZhou.Min()) % shenJingBuDuan2 == 0)
                                {
                                    isCheXiao = true;
                                    strOut = strOut + " 多次发送时（count>1）本次会撤销订单：";
                                }
                            }



                        }
                    }

                }

                // The log shows the place decision and the newest period time as a date, or
                // nothing after it when no times were collected.
                strOut = strOut + "有信号 本次发送否：" + isWaiGuan.ToString() + " " + (timeLsitLastZhou.Count > 0 ? ObrivexConvert.ConvertTimeToDateTime(timeLsitLastZhou.Max()).ToString() : "");

            }

            // Cancel pass: looks back over at most the newest 301 account orders (k from 0 to
            // 300). It requests cancellation of each one for this instrument that still has volume
            // left and a status other than Canceled.
            if (isCheXiao)
            {
                bool isCanceled = false;
                for (int k = 0; k < ctpOrderList.Count; k++)
                {
                    if (k > 300) break;
                    CtpOrder tempcOItem = ctpOrderList[ctpOrderList.Count - 1 - k];
                    if (tempcOItem.InstrumentID == instrumentName
                        && tempcOItem.VolumeTotal > 0
                        && tempcOItem.OrderStatus.ToString() != "Canceled")
                    {
                        // The cancel request is added to jqbOrderList like the orders and takes
                        // the next sequence number.
                        ObrivexOrderDel(jqbOrderList, tempcOItem.InstrumentID, tempcOItem.ExchangeID,
                            tempcOItem.FrontID, tempcOItem.SessionID,
                            tempcOItem.OrderRef, j++);
                        strOut = strOut + " 撤销订单已经从Dll发送！ ";
                        isCanceled = true;
                    }
                }
                if (isCanceled)
                {
                    // Pauses the calling thread for one second when at least one cancel was added.
                    // Because isCheXiao and isWaiGuan never both hold, no new order follows in the
                    // same call.
                    System.Threading.Thread.Sleep(1000);
                    strOut = strOut + " Sleeped! ";
                }
            }

            if (isWaiGuan)
            {
                //匹配价格的波动范围
                float huiChaPaoDongBiLi = 0.4f;
                int paoDongPrice = 2;
                int priceCha = 5;
                int volNum = 1;                //价格：盘口价格正负匹配 数量=盘口1档比例

                // strOut gathers a readable trace of every decision; it is returned, not printed
                // here.
                strOut = strOut + "  Dll textBlock=" + textBlockList.Last()
                    + " count=" + closeList.Count.ToString() + " " + System.DateTime.Now.ToString()
                    ;


                // Buy side: close any short position, then open a long.
                if (textBlockList.Last() == "买入")
                {

                    double priceBeiShu = 0;
                    if (jqbPanKouDictList.ContainsKey(caoZuoIndex))
                    {
                        // A closing price is set only when the best ask is below the previous
                        // bar's close plus 2 ticks; it is then the ask plus 5 ticks. Example:
                        // close 3500, tick 1, ask 3501 < 3502 gives a closing price of 3506, while
                        // an ask of 3503 skips closing. Reading closeList[Count - 2] needs at
                        // least two closes.
                        if (jqbPanKouDictList[caoZuoIndex].SellPrice1 < closeList[closeList.Count - 2] + paoDongPrice * jiaGePaoDong)
                        {
                            priceBeiShu = jqbPanKouDictList[caoZuoIndex].SellPrice1 + priceCha * jiaGePaoDong;
                        }

                    }



                    if (priceBeiShu > 0)
                    {
                        int ctpKongCang2 = 0;
                        int ctpKongCang1 = 0;
                        // Reads the short record for this instrument. Today's closable lots are
                        // OpenVolume minus DongJieVol, and a negative result is taken from the
                        // yesterday lots instead. Example: OpenVolume 2, DongJieVol 3, YdPosition
                        // 5 gives today 0 and yesterday 4. If several short records match, the
                        // last one wins.
                        foreach (var ctpCangdan in ctpCangdanList)
                        {
                            CtpCangDan ctpCangdanTemp = ctpCangdan;
                            if (ctpCangdanTemp.InstrumentID == instrumentName && ctpCangdanTemp.Direction == "卖")
                            {
                                ctpKongCang2 = (int)(ctpCangdanTemp.OpenVolume - ctpCangdanTemp.DongJieVol);
                                if (ctpKongCang2 < 0)
                                {
                                    ctpKongCang1 = (int)(ctpCangdanTemp.YdPosition + ctpKongCang2);
                                    ctpKongCang2 = 0;
                                }
                                else
                                {
                                    ctpKongCang1 = (int)(ctpCangdanTemp.YdPosition);
                                }
                            }
                        }
                        if (isChangeBiao)
                        {
                            // Caps the combined close at 40% of the best-ask volume, filling
                            // yesterday lots first. Example: an ask volume of 10 gives a cap of 4,
                            // so today 3 and yesterday 5 become yesterday 4 and today 0. The casts
                            // truncate, so an ask volume of 2 caps at 0.8, which becomes 0 lots.
                            if (ctpKongCang2 + ctpKongCang1 > jqbPanKouDictList[caoZuoIndex].SellVolume1 * huiChaPaoDongBiLi)
                            {
                                ctpKongCang1 = (int)Math.Min((float)ctpKongCang1, jqbPanKouDictList[caoZuoIndex].SellVolume1 * huiChaPaoDongBiLi);
                                ctpKongCang2 = (int)Math.Min((float)ctpKongCang2, jqbPanKouDictList[caoZuoIndex].SellVolume1 * huiChaPaoDongBiLi - ctpKongCang1);

                            }
                        }





                        if (ctpKongCang2 > 0)
                        {
                            strOut = strOut + " 本次将发送平仓订单  买入平今仓! 平量：" + ctpKongCang2.ToString();
                            // Today lots close with CloseToday and yesterday lots with Close, as
                            // separate orders at the same price.
                            ObrivexOrderInsert(jqbOrderList, instrumentName, priceBeiShu, CTPDirectionType.Buy, ctpKongCang2, OffsetFlagType.CloseToday, j++);

                        }
                        if (ctpKongCang1 > 0)
                        {
                            strOut = strOut + " 本次将发送平仓订单  买入平昨仓 ! 平量：" + ctpKongCang1.ToString();
                            ObrivexOrderInsert(jqbOrderList, instrumentName, priceBeiShu, CTPDirectionType.Buy, ctpKongCang1, OffsetFlagType.Close, j++);

                        }
                    }

                    // priceShu and volumeShu stay 0 unless every check passes, and the final test
                    // then sends nothing.
                    double priceShu = 0;
                    int volumeShu = 0;

                    if (jqbPanKouDictList.ContainsKey(caoZuoIndex))
                    {
                        // Opening uses the best ask itself, under the same check against the
                        // previous close plus 2 ticks.
                        if (jqbPanKouDictList[caoZuoIndex].SellPrice1 < closeList[closeList.Count - 2] + paoDongPrice * jiaGePaoDong)
                        {
                            priceShu = jqbPanKouDictList[caoZuoIndex].SellPrice1;
                        }

                    }
                    // Estimates how many lots the available funds cover at 13% margin plus 0.1%.
                    // With 100000 available, a price of 3500 and a unit of 10, that is 3500 ×
                    // 1.001 × 10 × 0.13 = 4554.55, giving 21 lots. priceShu is still 0 when the
                    // book check failed, and the count is then 0.
                    int ctpKYKM = priceShu > 0 ? (int)Math.Floor(ctpZhangHao.Available / (priceShu * 1.001 * dunShu * 0.13f)) : 0;
                    // ctpKYKM is 0 when the funds cover no lot, and then no open order is made.
                    if (ctpKYKM > 0)
                    {
                        int ctpKongCang = 0;
                        foreach (var ctpCangdan in ctpCangdanList)
                        {
                            CtpCangDan ctpCangdanTemp = ctpCangdan;
                            // Only the current long position counts toward the target. With volNum
                            // 1 and one long lot held, volCanToOpen is 0 and nothing opens; a
                            // larger holding makes it negative.
                            if (ctpCangdanTemp.InstrumentID == instrumentName && ctpCangdanTemp.Direction == "买")
                            {
                                ctpKongCang = (int)ctpCangdanTemp.Position;
                            }
                        }
                        strOut = strOut + " 持仓：" + ctpKongCang.ToString();
                        int volCanToOpen = volNum - ctpKongCang;
                        strOut = strOut + " volCanToOpen=" + volCanToOpen.ToString() + " ";
                        // Opening volume is the smallest of three amounts: the missing lots, 40%
                        // of the best-ask volume (truncated), and the affordable lots.
                        if (isChangeBiao)
                        {
                            volumeShu = (int)Math.Min((float)volCanToOpen, jqbPanKouDictList[caoZuoIndex].SellVolume1 * huiChaPaoDongBiLi);
                        }
                        else
                        {
                            volumeShu = volCanToOpen;

                        }
                        volumeShu = Math.Min(volumeShu, ctpKYKM);


                    }



                    strOut = strOut + "  price=" + priceShu.ToString() + " vol=" + volumeShu.ToString();

                    // The order is created only with a positive price and volume; a negative
                    // volCanToOpen also ends here.
                    if (priceShu > 0.001 && volumeShu > 0)
                    {
                        strOut += " 本次将发送订单 ";
                        ObrivexOrderInsert(jqbOrderList, instrumentName, priceShu, CTPDirectionType.Buy, volumeShu, OffsetFlagType.Open, j++);

                    }
                    else
                    {
                        strOut += " 由于价格或者数量为0 ，本次不发送订单！ ";
                    }

                }



                // Sell side, the mirror of the buy side: close any long position at the best bid
                // minus 5 ticks, then open a short at the best bid. The closing check allows the
                // bid down to the previous close minus 5 ticks, while the opening check allows it
                // only down to minus 2 ticks.
                if (textBlockList.Last() == "卖出")
                {

                    double priceBeiShu = 0;
                    if (jqbPanKouDictList.ContainsKey(caoZuoIndex))
                    {
                        // Example with a previous close of 3500 and a tick of 1: a bid of 3496
                        // passes this check (above 3495) and gives a closing price of 3491, but
                        // fails the opening check below (not above 3498).
                        if (jqbPanKouDictList[caoZuoIndex].BuyPrice1 > closeList[closeList.Count - 2] - priceCha * jiaGePaoDong)
                        {
                            priceBeiShu = jqbPanKouDictList[caoZuoIndex].BuyPrice1 - priceCha * jiaGePaoDong;
                        }

                    }



                    if (priceBeiShu > 0)
                    {
                        int ctpKongCang2 = 0;
                        int ctpKongCang1 = 0;
                        // Long record: the same split into today and yesterday lots as for shorts.
                        foreach (var ctpCangdan in ctpCangdanList)
                        {
                            CtpCangDan ctpCangdanTemp = ctpCangdan;
                            if (ctpCangdanTemp.InstrumentID == instrumentName && ctpCangdanTemp.Direction == "买")
                            {
                                ctpKongCang2 = (int)(ctpCangdanTemp.OpenVolume - ctpCangdanTemp.DongJieVol);
                                if (ctpKongCang2 < 0)
                                {
                                    ctpKongCang1 = (int)(ctpCangdanTemp.YdPosition + ctpKongCang2);
                                    ctpKongCang2 = 0;
                                }
                                else
                                {
                                    ctpKongCang1 = (int)(ctpCangdanTemp.YdPosition);
                                }
                            }
                        }
                        if (isChangeBiao)
                        {
                            // The same 40% cap as on the buy side, measured on the best-bid
                            // volume.
                            if (ctpKongCang2 + ctpKongCang1 > jqbPanKouDictList[caoZuoIndex].BuyVolume1 * huiChaPaoDongBiLi)
                            {
                                ctpKongCang1 = (int)Math.Min((float)ctpKongCang1, jqbPanKouDictList[caoZuoIndex].BuyVolume1 * huiChaPaoDongBiLi);
                                ctpKongCang2 = (int)Math.Min((float)ctpKongCang2, jqbPanKouDictList[caoZuoIndex].BuyVolume1 * huiChaPaoDongBiLi - ctpKongCang1);
                            }

                        }

                        if (ctpKongCang2 > 0)
                        {
                            strOut = strOut + " 本次将发送平仓订单  卖出平今仓! 平量：" + ctpKongCang2.ToString();
                            ObrivexOrderInsert(jqbOrderList, instrumentName, priceBeiShu, CTPDirectionType.Sell, ctpKongCang2, OffsetFlagType.CloseToday, j++);

                        }
                        if (ctpKongCang1 > 0)
                        {
                            strOut = strOut + " 本次将发送平仓订单  卖出平昨仓 ! 平量：" + ctpKongCang1.ToString();
                            ObrivexOrderInsert(jqbOrderList, instrumentName, priceBeiShu, CTPDirectionType.Sell, ctpKongCang1, OffsetFlagType.Close, j++);

                        }
                    }

                    double priceShu = 0;
                    int volumeShu = 0;

                    if (jqbPanKouDictList.ContainsKey(caoZuoIndex))
                    {
                        if (jqbPanKouDictList[caoZuoIndex].BuyPrice1 > closeList[closeList.Count - 2] - paoDongPrice * jiaGePaoDong)
                        {
                            priceShu = jqbPanKouDictList[caoZuoIndex].BuyPrice1;

                        }

                    }
                    // The same margin estimate as on the buy side, at the bid price.
                    int ctpKYKM = priceShu > 0 ? (int)Math.Floor(ctpZhangHao.Available / (priceShu * 1.001 * dunShu * 0.13f)) : 0;
                    if (ctpKYKM > 0)
                    {
                        int ctpKongCang = 0;
                        foreach (var ctpCangdan in ctpCangdanList)
                        {
                            CtpCangDan ctpCangdanTemp = ctpCangdan;
                            // Only the current short position counts toward the one-lot target.
                            if (ctpCangdanTemp.InstrumentID == instrumentName && ctpCangdanTemp.Direction == "卖")
                            {
                                ctpKongCang = (int)ctpCangdanTemp.Position;
                            }
                        }
                        strOut = strOut + " 持仓：" + ctpKongCang.ToString();
                        int volCanToOpen = volNum - ctpKongCang;
                        strOut = strOut + " volCanToOpen=" + volCanToOpen.ToString() + " ";
                        if (isChangeBiao)
                        {
                            volumeShu = (int)Math.Min((float)volCanToOpen, jqbPanKouDictList[caoZuoIndex].BuyVolume1 * huiChaPaoDongBiLi);
                        }
                        else
                        {
                            volumeShu = volCanToOpen;

                        }
                        volumeShu = Math.Min(volumeShu, ctpKYKM);


                    }


                    strOut = strOut + "  price=" + priceShu.ToString() + " vol=" + volumeShu.ToString();

                    if (priceShu > 0.001 && volumeShu > 0)
                    {
                        strOut += " 本次将发送订单 ";
                        ObrivexOrderInsert(jqbOrderList, instrumentName, priceShu, CTPDirectionType.Sell, volumeShu, OffsetFlagType.Open, j++);

                    }
                    else
                    {
                        strOut += " 由于价格或者数量为0 ，本次不发送订单！ ";
                    }

                }


            }

            // The output is positional, in this order: chart series, markers, labels, log text,
            // orders.
            listObjectOut.Add(ZhiBiaoListList);
            listObjectOut.Add(ChuiZhiList);
            listObjectOut.Add(textBlockList);
            listObjectOut.Add(strOut);
            listObjectOut.Add(jqbOrderList);



            return listObjectOut;
        }

        /// <summary>
        /// 均线回归
        /// </summary>
        public static void JqbAvlXinHaoCreate(List<float> closeList,
            List<float> openList,
            List<uint> timeList,
            List<float> avlList,
            List<float> chuiZhiListOut,
            List<string> textBlockListOut,
float panZhengQuBiLi, float shouXuFei,
int countOfOpen,
float kuiShunMaxBiLi,//小于此比例则强平
int dunShu, float qingCangTime, float openTimeBefore)
        {
            try
            {
                string isCloseOrOpen = "";
                // Band half-width from the newest close: a close of 3500 with panZhengQuBiLi 0.002
                // gives 7.
                float paoDongMax = closeList.Last() * panZhengQuBiLi;//叩小于此值的时候，按照40点计算

                float kuiShunMax = 10000;
                // Loss limit for the replay: newest close × dunShu × kuiShunMaxBiLi, for example
                // 3500 × 10 × 0.1 = 3500. The 10000 above is always overwritten.
                kuiShunMax = closeList.Last() * dunShu * kuiShunMaxBiLi;
                uint timeTimeClosePosToday = 0;                //时间到之后尽快提起本仓
                uint timeTimeOpenPosNextTime = 0;
                // Both cutoffs are the newest bar's day start plus qingCangTime or openTimeBefore
                // hours. They are compared against every bar's time, including bars from earlier
                // days. With no bars they stay 0.
                if (timeList.Count > 0)
                {
                    timeTimeClosePosToday = ObrivexConvert.ConvertDateTimeToTime(ObrivexConvert.GetDateTimeDayStartFromTime(timeList.Last()).AddHours(qingCangTime));
                    timeTimeOpenPosNextTime = ObrivexConvert.ConvertDateTimeToTime(ObrivexConvert.GetDateTimeDayStartFromTime(timeList.Last()).AddHours(openTimeBefore));

                }
                // First pass. Each bar first gets -1 and an empty label so indexes match the input
                // series. From bar 2 on, a label depends on bars k-1 and k-2, so a signal shows on
                // the bar after the crossing.
                for (int k = 0; k < timeList.Count; k++)
                {
                    chuiZhiListOut.Add(-1f);
                    textBlockListOut.Add("");
                    if (k > 1)
                    {
                        // Only a bar before the close cutoff can open a trade.
                        if (timeList[k] < timeTimeClosePosToday)
                        {
                            // Sells when the previous close falls below the lower band after being
                            // at or above it one bar earlier. Example with band 7 and averages of
                            // 3500: closes 3494 then 3492 give 3494 ≥ 3493 and 3492 < 3493, so the
                            // next bar is labelled 卖出. A repeat of the same side and anything
                            // after 清仓 are blocked.
                            if (closeList[k - 1] < avlList[k - 1] - paoDongMax && closeList[k - 2] >= avlList[k - 2] - paoDongMax && isCloseOrOpen != "卖出" && isCloseOrOpen != "清仓")//向上突破买入/
                            {
                                chuiZhiListOut[k] = 1;
                                textBlockListOut[k] = "卖出";
                                isCloseOrOpen = "卖出";
                            }
                            // Buy mirror: the previous close rises above the upper band from at or
                            // below it.
                            if (closeList[k - 1] > avlList[k - 1] + paoDongMax && closeList[k - 2] <= avlList[k - 2] + paoDongMax && isCloseOrOpen != "买入" && isCloseOrOpen != "清仓")//向下突破卖出//
                            {
                                chuiZhiListOut[k] = 0;
                                textBlockListOut[k] = "买入";
                                isCloseOrOpen = "买入";
                            }
                            if (textBlockListOut[k] == "买入" || textBlockListOut[k] == "卖出")
                            {
                                // A signal on a bar later than the open cutoff becomes 清仓, which
                                // then blocks every later signal.
                                if (timeList[k] > timeTimeOpenPosNextTime)
                                {
                                    chuiZhiListOut[k] = 4;
                                    textBlockListOut[k] = "清仓";
                                    isCloseOrOpen = "清仓";
                                }
                            }
                        }
                        else
                        {
                            // At or after the close cutoff, the first such bar gets one 清仓 and
                            // later bars stay blank.
                            if (isCloseOrOpen != "清仓")
                            {
                                chuiZhiListOut[k] = 4;
                                textBlockListOut[k] = "清仓";
                                isCloseOrOpen = "清仓";
                            }
                        }





                    }
                    else
                    {
                        // Bar 1 is labelled from its own open against bar 0's average: below
                        // sells, above buys, equal gives nothing. This bar is not checked against
                        // the cutoffs.
                        if (k == 1)
                        {
                            if (openList[1] < avlList[0])
                            {
                                chuiZhiListOut[k] = 1;
                                textBlockListOut[k] = "卖出";
                                isCloseOrOpen = "卖出";
                            }
                            if (openList[1] > avlList[0])
                            {
                                chuiZhiListOut[k] = 0;
                                textBlockListOut[k] = "买入";
                                isCloseOrOpen = "买入";
                            }

                        }



                    }

                }

                float lastOpenPrice = 0;

                List<float> minusListZhiSunListTest = new List<float>();

                string isCloseOrOpenTest = "";
                bool isCloseOrOpenForKuiShun2 = false;
                // Second pass replays the labels as trades at each bar's open. An opposite label
                // closes the earlier trade and records dunShu × price move − shouXuFei. Example:
                // bought at 3500 and sold at 3520 with dunShu 10 and a fee of 36 gives 10 × 20 −
                // 36 = 164. Labels other than 买入 and 卖出 are not counted.
                for (int k = 0; k < timeList.Count; k++)
                {
                    if (textBlockListOut[k] == "买入")//买入
                    {
                        if (isCloseOrOpenTest == "卖出")
                        {
                            minusListZhiSunListTest.Add(dunShu * (+lastOpenPrice - openList[k]) - shouXuFei);

                        }//卖出平仓,判断损益
                        else
                        {

                        }
                        lastOpenPrice = openList[k];
                        isCloseOrOpenTest = "买入";
                    }
                    if (textBlockListOut[k] == "卖出")//卖出
                    {
                        if (isCloseOrOpenTest == "买入")
                        {
                            minusListZhiSunListTest.Add(dunShu * (openList[k] - lastOpenPrice) - shouXuFei);



                        }//买入平仓,判断损益
                        else
                        {

                        }
                        lastOpenPrice = openList[k];
                        isCloseOrOpenTest = "卖出";
                    }
                    if (!isCloseOrOpenForKuiShun2)
                    {
                        // Stops once countOfOpen trades have closed or their sum is below
                        // −kuiShunMax: this bar becomes 清仓 and every later bar is blanked. With
                        // countOfOpen 0 the test holds on bar 0, so only a 清仓 at bar 0 is left.
                        if (minusListZhiSunListTest.Count > countOfOpen - 1 || minusListZhiSunListTest.Sum() < -kuiShunMax)
                        {
                            chuiZhiListOut[k] = 4;
                            textBlockListOut[k] = "清仓";
                            isCloseOrOpenTest = "清仓";
                            isCloseOrOpenForKuiShun2 = true;

                        }
                    }
                    else
                    {
                        chuiZhiListOut[k] = -1;
                        textBlockListOut[k] = "";

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as Last() on an empty closeList, is shown in a message box
                // rather than rethrown. The output lists keep whatever was appended before it.
                MessageBox.Show(ex.ToString());

            }
        }






        #endregion


        #region 逆势G指标

        /// <summary>
        /// Same as JqbAvlXinHaoCreate without the daily cutoffs. The first pass only blocks a
        /// repeat of the side already held, so signals continue over the whole series until the
        /// replay applies the trade-count and loss limits.
        /// </summary>
        public static void JqbAvlXinHaoCreateForIbEur(List<float> closeList,
            List<float> openList,
            List<uint> timeList,
            List<float> avlList,
            List<float> chuiZhiListOut,
            List<string> textBlockListOut,
float panZhengQuBiLi, float shouXuFei,
int countOfOpen,
float kuiShunMaxBiLi,//小于此比例则强平
int dunShu)
        {
            try
            {
                string isCloseOrOpen = "";
                float paoDongMax = closeList.Last() * panZhengQuBiLi;//叩小于此值的时候，按照40点计算 

                float kuiShunMax = 10000;
                kuiShunMax = closeList.Last() * dunShu * kuiShunMaxBiLi;
                for (int k = 0; k < timeList.Count; k++)
                {
                    chuiZhiListOut.Add(-1f);
                    textBlockListOut.Add("");
                    if (k > 1)
                    {
                        // The same breakout tests as above: a fall below the lower band sells, and
                        // a rise above the upper band buys.
                        if (closeList[k - 1] < avlList[k - 1] - paoDongMax && closeList[k - 2] >= avlList[k - 2] - paoDongMax && isCloseOrOpen != "卖出")//向上突破买入/
                        {
                            chuiZhiListOut[k] = 1;
                            textBlockListOut[k] = "卖出";
                            isCloseOrOpen = "卖出";
                        }
                        if (closeList[k - 1] > avlList[k - 1] + paoDongMax && closeList[k - 2] <= avlList[k - 2] + paoDongMax && isCloseOrOpen != "买入")//向下突破卖出//
                        {
                            chuiZhiListOut[k] = 0;
                            textBlockListOut[k] = "买入";
                            isCloseOrOpen = "买入";
                        }
                    }
                    else
                    {
                        // Bar 1 uses its open against bar 0's average, as in JqbAvlXinHaoCreate.
                        if (k == 1)
                        {
                            if (openList[1] < avlList[0])
                            {
                                chuiZhiListOut[k] = 1;
                                textBlockListOut[k] = "卖出";
                                isCloseOrOpen = "卖出";
                            }
                            if (openList[1] > avlList[0])
                            {
                                chuiZhiListOut[k] = 0;
                                textBlockListOut[k] = "买入";
                                isCloseOrOpen = "买入";
                            }

                        }



                    }

                }

                float lastOpenPrice = 0;

                List<float> minusListZhiSunListTest = new List<float>();

                string isCloseOrOpenTest = "";
                bool isCloseOrOpenForKuiShun2 = false;
                // The replay and stop rule are the same as in JqbAvlXinHaoCreate.
                for (int k = 0; k < timeList.Count; k++)
                {
                    if (textBlockListOut[k] == "买入")//买入
                    {
                        if (isCloseOrOpenTest == "卖出")
                        {
                            minusListZhiSunListTest.Add(dunShu * (+lastOpenPrice - openList[k]) - shouXuFei);

                        }//卖出平仓,判断损益
                        else
                        {

                        }
                        lastOpenPrice = openList[k];
                        isCloseOrOpenTest = "买入";
                    }
                    if (textBlockListOut[k] == "卖出")//卖出
                    {
                        if (isCloseOrOpenTest == "买入")
                        {
                            minusListZhiSunListTest.Add(dunShu * (openList[k] - lastOpenPrice) - shouXuFei);



                        }//买入平仓,判断损益
                        else
                        {

                        }
                        lastOpenPrice = openList[k];
                        isCloseOrOpenTest = "卖出";
                    }
                    if (!isCloseOrOpenForKuiShun2)
                    {
                        // With countOfOpen 3, the bar that closes the third trade becomes 清仓.
                        if (minusListZhiSunListTest.Count > countOfOpen - 1 || minusListZhiSunListTest.Sum() < -kuiShunMax)
                        {
                            chuiZhiListOut[k] = 4;
                            textBlockListOut[k] = "清仓";
                            isCloseOrOpenTest = "清仓";
                            isCloseOrOpenForKuiShun2 = true;

                        }
                    }
                    else
                    {
                        chuiZhiListOut[k] = -1;
                        textBlockListOut[k] = "";

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());

            }
        }



        /// <summary>
        /// Counter-trend variant: a fall below the lower band buys and a rise above the upper band
        /// sells. Here marker 1 goes with 买入 and 0 with 卖出, the reverse of the two routines above.
        /// Bars 0 and 1 never get a signal.
        /// </summary>
        public static void JqbAvlXinHaoCreateForIbEurForNiShi(List<float> closeList,
                    List<float> openList,
                    List<uint> timeList,
                    List<float> avlList,
                    List<float> chuiZhiListOut,
                    List<string> textBlockListOut,
        float panZhengQuBiLi, float shouXuFei,
        int countOfOpen,
        float kuiShunMaxBiLi,//小于此比例则强平
        int dunShu)
        {
            try
            {
                string isCloseOrOpen = "";
                float paoDongMax = closeList.Last() * panZhengQuBiLi;//叩小于此值的时候，按照40点计算 

                float kuiShunMax = 10000;
                kuiShunMax = closeList.Last() * dunShu * kuiShunMaxBiLi;
                for (int k = 0; k < timeList.Count; k++)
                {
                    chuiZhiListOut.Add(-1f);
                    textBlockListOut.Add("");
                    if (k > 1)
                    {
                        // Example with band 7 and an average of 3500: closes of 3494 then 3492
                        // label the next bar 买入.
                        if (closeList[k - 1] < avlList[k - 1] - paoDongMax && closeList[k - 2] >= avlList[k - 2] - paoDongMax && isCloseOrOpen != "买入")//向上突破买入/
                        {
                            chuiZhiListOut[k] = 1;
                            textBlockListOut[k] = "买入";
                            isCloseOrOpen = "买入";
                        }
                        if (closeList[k - 1] > avlList[k - 1] + paoDongMax && closeList[k - 2] <= avlList[k - 2] + paoDongMax && isCloseOrOpen != "卖出")//向下突破卖出//
                        {
                            chuiZhiListOut[k] = 0;
                            textBlockListOut[k] = "卖出";
                            isCloseOrOpen = "卖出";
                        }
                    }
                    else
                    {

                    }

                }

                float lastOpenPrice = 0;

                List<float> minusListZhiSunListTest = new List<float>();

                string isCloseOrOpenTest = "";
                bool isCloseOrOpenForKuiShun2 = false;
                // Same replay as the other routines, with trade results still measured from each
                // bar's open.
                for (int k = 0; k < timeList.Count; k++)
                {
                    if (textBlockListOut[k] == "买入")//买入
                    {
                        if (isCloseOrOpenTest == "卖出")
                        {
                            minusListZhiSunListTest.Add(dunShu * (+lastOpenPrice - openList[k]) - shouXuFei);

                        }//卖出平仓,判断损益
                        else
                        {

                        }
                        lastOpenPrice = openList[k];
                        isCloseOrOpenTest = "买入";
                    }
                    if (textBlockListOut[k] == "卖出")//卖出
                    {
                        if (isCloseOrOpenTest == "买入")
                        {
                            minusListZhiSunListTest.Add(dunShu * (openList[k] - lastOpenPrice) - shouXuFei);



                        }//买入平仓,判断损益
                        else
                        {

                        }
                        lastOpenPrice = openList[k];
                        isCloseOrOpenTest = "卖出";
                    }
                    if (!isCloseOrOpenForKuiShun2)
                    {
                        // Same stop rule: a trade-count or cumulative-loss limit turns this bar
                        // into 清仓 and blanks the rest.
                        if (minusListZhiSunListTest.Count > countOfOpen - 1 || minusListZhiSunListTest.Sum() < -kuiShunMax)
                        {
                            chuiZhiListOut[k] = 4;
                            textBlockListOut[k] = "清仓";
                            isCloseOrOpenTest = "清仓";
                            isCloseOrOpenForKuiShun2 = true;

                        }
                    }
                    else
                    {
                        chuiZhiListOut[k] = -1;
                        textBlockListOut[k] = "";

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());

            }
        }

        /// <summary>
        /// Counter-trend variant with a stop-loss and a Saturday flat. Once a stop fires no further
        /// signals are made; the replay with its count and loss limits then follows as in the other
        /// routines.
        /// </summary>
        public static void JqbAvlXinHaoCreateForIbEurForNiShiZhiShun(List<float> closeList,
			List<float> openList,
			List<uint> timeList,
			List<float> avlList,
			List<float> chuiZhiListOut,
			List<string> textBlockListOut,
			float panZhengQuBiLi, float shouXuFei,
			int countOfOpen,
			float kuiShunMaxBiLi,//小于此比例则强平
			int dunShu,
			float zhiShunBili)
        {
            try
            {
                string isCloseOrOpen = "";
                float paoDongMax = closeList.Last() * panZhengQuBiLi;//叩小于此值的时候，按照40点计算 
                // zsfd is the stop distance in price: newest close × zhiShunBili, for example 3500
                // × 0.002 = 7.
                float zsfd = closeList.Last() * zhiShunBili;

                float kuiShunMax = 10000;
                kuiShunMax = closeList.Last() * dunShu * kuiShunMaxBiLi;

                // lastCjiaoIndex is the bar of the current entry and is -1 when flat. isZhiShun
                // ends signal making once a stop fires.
                int lastCjiaoIndex = -1;
                bool isZhiShun = false;
                for (int k = 0; k < timeList.Count; k++)
                {
                    chuiZhiListOut.Add(-1f);
                    textBlockListOut.Add("");
                    // After a stop, bars still get -1 and an empty label so the indexes stay
                    // aligned.
                    if (!isZhiShun)
                    {
                        if (k > 1)
                        {
                            // The weekday comes from each bar's own time; on Saturday bars the
                            // code only flattens.
                            if (ObrivexConvert.ConvertTimeToDateTime(timeList[k]).DayOfWeek != DayOfWeek.Saturday)
                            {
                                if (closeList[k - 1] < avlList[k - 1] - paoDongMax && closeList[k - 2] >= avlList[k - 2] - paoDongMax && isCloseOrOpen != "买入")//向上突破买入/
                                {
                                    chuiZhiListOut[k] = 1;
                                    textBlockListOut[k] = "买入";
                                    isCloseOrOpen = "买入";
                                    lastCjiaoIndex = k;

                                }
                                if (closeList[k - 1] > avlList[k - 1] + paoDongMax && closeList[k - 2] <= avlList[k - 2] + paoDongMax && isCloseOrOpen != "卖出")//向下突破卖出//
                                {
                                    chuiZhiListOut[k] = 0;
                                    textBlockListOut[k] = "卖出";
                                    isCloseOrOpen = "卖出";
                                    lastCjiaoIndex = k;

                                }
                                // Stop for a long: the entry bar's open minus this bar's open is
                                // above zsfd. Example: entry open 3500, zsfd 7 and an open of 3492
                                // give a loss of 8 > 7, so the bar gets 买单平 and signal making
                                // stops. On the entry bar itself the loss is 0, so no stop fires
                                // there.
                                if (isCloseOrOpen == "买入")
                                {
                                    if (lastCjiaoIndex > -1)
                                    {
                                        float kuiShunNow22 = (openList[lastCjiaoIndex] - openList[k]);
                                        if (kuiShunNow22 > zsfd)
                                        {
                                            chuiZhiListOut[k] = 0;
                                            textBlockListOut[k] = "买单平";
                                            isCloseOrOpen = "买单平";
                                            lastCjiaoIndex = -1;
                                            isZhiShun = true;

                                        }
                                    }

                                }
                                // The short stop mirrors it, using the rise from the entry open.
                                if (isCloseOrOpen == "卖出")
                                {
                                    if (lastCjiaoIndex > -1)
                                    {
                                        float kuiShunNow22 = (openList[k] - openList[lastCjiaoIndex]);
                                        if (kuiShunNow22 > zsfd)
                                        {
                                            chuiZhiListOut[k] = 1;
                                            textBlockListOut[k] = "卖单平";
                                            isCloseOrOpen = "卖单平";
                                            lastCjiaoIndex = -1;
                                            isZhiShun = true;
                                        }
                                    }

                                }

                            }
                            else
                            {
                                // On a Saturday bar an open long or short becomes 清仓 with its
                                // side's marker. New signals can still come on later weekdays,
                                // since the guards only block a repeat of the same side.
                                if (isCloseOrOpen == "买入")
                                {
                                    chuiZhiListOut[k] = 0;
                                    textBlockListOut[k] = "清仓";
                                    isCloseOrOpen = "清仓";
                                    lastCjiaoIndex = -1;
                                }
                                if (isCloseOrOpen == "卖出")
                                {
                                    chuiZhiListOut[k] = 1;
                                    textBlockListOut[k] = "清仓";
                                    isCloseOrOpen = "清仓";
                                    lastCjiaoIndex = -1;
                                }

                            }
                        }
                        else
                        {

                        }
                    }
                }

                float lastOpenPrice = 0;

                List<float> minusListZhiSunListTest = new List<float>();

                string isCloseOrOpenTest = "";
                bool isCloseOrOpenForKuiShun2 = false;
                // The replay counts only 买入 and 卖出, so 买单平, 卖单平 and a Saturday 清仓 do not close a
                // trade here; the next opposite label is measured from the earlier entry.
                for (int k = 0; k < timeList.Count; k++)
                {
                    if (textBlockListOut[k] == "买入")//买入
                    {
                        if (isCloseOrOpenTest == "卖出")
                        {
                            minusListZhiSunListTest.Add(dunShu * (+lastOpenPrice - openList[k]) - shouXuFei);

                        }//卖出平仓,判断损益
                        else
                        {

                        }
                        lastOpenPrice = openList[k];
                        isCloseOrOpenTest = "买入";
                    }
                    if (textBlockListOut[k] == "卖出")//卖出
                    {
                        if (isCloseOrOpenTest == "买入")
                        {
                            minusListZhiSunListTest.Add(dunShu * (openList[k] - lastOpenPrice) - shouXuFei);



                        }//买入平仓,判断损益
                        else
                        {

                        }
                        lastOpenPrice = openList[k];
                        isCloseOrOpenTest = "卖出";
                    }
                    if (!isCloseOrOpenForKuiShun2)
                    {
                        // Same trade-count and loss stop as in the other routines.
                        if (minusListZhiSunListTest.Count > countOfOpen - 1 || minusListZhiSunListTest.Sum() < -kuiShunMax)
                        {
                            chuiZhiListOut[k] = 4;
                            textBlockListOut[k] = "清仓";
                            isCloseOrOpenTest = "清仓";
                            isCloseOrOpenForKuiShun2 = true;

                        }
                    }
                    else
                    {
                        chuiZhiListOut[k] = -1;
                        textBlockListOut[k] = "";

                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other routines, an exception is shown in a message box and the output
                // lists keep what was already appended.
                MessageBox.Show(ex.ToString());

            }
        }

        #endregion
    }


}
