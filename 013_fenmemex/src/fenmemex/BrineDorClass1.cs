/*
 * Computes moving-average style indicators from price lists and, in ObrivexMaSr, turns a crossover
 * signal on the newest bar into CTP cancel and order requests. Each public method takes a
 * positional List<object>, casts each slot to its expected type, and returns a positional
 * List<object> that callers read by index. ObrivexAvl and ObrivexMaSr give one flag per bar (-1
 * none, 1 buy, 4 sell) plus a matching text label. ObrivexMaSr then checks the timing of report
 * ticks in the current period, builds requests through ObrivexOrderDel and ObrivexOrderInsert into
 * a local list, and returns that list with a log string. The methods share no state; all values
 * are local to each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolbeTix;
using EldeLio;
using ObrivexOrder;

namespace fenmemex
{
    public partial class BrineDorClass1
    {
        //1.ma 多均线指标
        public List<object> ObrivexMaMul(List<object> listObjectIn)
        {
            // Slot 0 must hold a List<float> of closes, or the cast throws InvalidCastException.
            List<float> listClosePan = (List<float>)listObjectIn[0];
            List<object> listObject = new List<object>();

            List<List<float>> ListList指标 = new List<List<float>>();
            List<float> listZhiBiao1 = IndicatorCalculator.JqbMa(listClosePan, 10);
            List<float> listZhiBiao2 = IndicatorCalculator.JqbMa(listClosePan, 20);
            List<float> listZhiBiao3 = IndicatorCalculator.JqbMa(listClosePan, 30);
            List<float> listZhiBiao4 = IndicatorCalculator.JqbMa(listClosePan, 40);
            ListList指标.Add(listZhiBiao1);
            ListList指标.Add(listZhiBiao2);
            ListList指标.Add(listZhiBiao3);
            ListList指标.Add(listZhiBiao4);
            // The result has one element: a list of four average series with periods 10, 20, 30
            // and 40, in that order, which callers read by position.
            listObject.Add(ListList指标);

            return listObject;
        }

        //多条移动平均线指标的一个别名
        public List<object> ObrivexMaMul多条移动平均线指标(List<object> listObjectIn)
        {
            //输入参数
            List<float> listClosePan = (List<float>)listObjectIn[0];
            //输出参数
            List<object> listObject = new List<object>();

            // The output shape matches ObrivexMaMul: one element holding the four series in the
            // same order.
            List<List<float>> ListList指标 = new List<List<float>>();
            // This builds the same output as ObrivexMaMul, and the two are kept as identical
            // copies.
            List<float> listZhiBiao1 = IndicatorCalculator.JqbMa(listClosePan, 10);
            List<float> listZhiBiao2 = IndicatorCalculator.JqbMa(listClosePan, 20);
            List<float> listZhiBiao3 = IndicatorCalculator.JqbMa(listClosePan, 30);
            List<float> listZhiBiao4 = IndicatorCalculator.JqbMa(listClosePan, 40);
            ListList指标.Add(listZhiBiao1);
            ListList指标.Add(listZhiBiao2);
            ListList指标.Add(listZhiBiao3);
            ListList指标.Add(listZhiBiao4);
            listObject.Add(ListList指标);

            return listObject;
        }

        //test1
        public List<object> test1(List<object> listObjectIn)
        {
            List<float> listClosePan = (List<float>)listObjectIn[0];
            // Slot 1 must be the per-instrument history dictionary; only key 990001 is read from
            // it below.
            Dictionary<int, List<ObrivexHistory>> dictlist763Day = (Dictionary<int, List<ObrivexHistory>>)listObjectIn[1];

            // The Dictionary indexer throws KeyNotFoundException when key 990001 is absent.
            List<ObrivexHistory> listHistory990004 = dictlist763Day[990001];
            List<float> listClose990004 = new List<float>();
            // Starting at 1 leaves out the first record's mfOpen, so the list is one shorter than
            // the history.
            for (int i = 1; i < listHistory990004.Count; i++)
            {
                listClose990004.Add(listHistory990004[i].mfOpen);
            }
            List<float> listZhiBiao1 = IndicatorCalculator.JqbMa(listClose990004, 50);

            //输出参数
            List<object> listObject = new List<object>();

            List<List<float>> ListList指标 = new List<List<float>>();
            // The caller gets a one-element list whose only item is an empty list of series.
            listObject.Add(ListList指标);
            return listObject;
        }

        //3.avl 均线指标
        public List<object> ObrivexAvl(List<object> listObjectIn)
        {
            //输入参数
            int mNPeriod = (int)listObjectIn[0];
            // Slots 0 to 4 are period, close, open, high and low. All lists are indexed by the
            // same bar number, and the high list's length sets the loop, so the others must be at
            // least that long.
            List<float> listClosePan = (List<float>)listObjectIn[1];
            List<float> mListOpenPan = (List<float>)listObjectIn[2];
            List<float> listHighPan = (List<float>)listObjectIn[3];
            List<float> listLowPan = (List<float>)listObjectIn[4];

            //输出参数
            List<object> listObject = new List<object>();

            List<List<float>> listMain = new List<List<float>>();
            List<float> mList买卖标识 = new List<float>();
            List<string> mList买卖标识Label = new List<string>();
            // JqbAvl takes low, high and close in that order, and then the period.
            List<float> listAvl = IndicatorCalculator.JqbAvl(listLowPan, listHighPan, listClosePan, mNPeriod);
            listMain.Add(listAvl);

            for (int i = 0; i < listHighPan.Count; i++)
            {
                // Each bar starts as -1 with an empty label and is overwritten only when a cross
                // is found, so both output lists always match the high list's length.
                mList买卖标识.Add(-1);
                mList买卖标识Label.Add("");
                if (i > 1)
                {
                    if (listClosePan[i - 1] < listAvl[i - 1] && listClosePan[i - 2] > listAvl[i - 2])
                    {
                        mList买卖标识[i] = 4;
                        mList买卖标识Label[i] = "卖出";
                    }
                    if (listClosePan[i - 1] > listAvl[i - 1] && listClosePan[i - 2] < listAvl[i - 2])
                    {
                        mList买卖标识[i] = 1;
                        mList买卖标识Label[i] = "买入";
                    }
                }
                else
                {
                    // Bar 0 is never flagged. Bar 1 compares its own open with bar 0's line value,
                    // since no earlier pair of closes exists.
                    if (i == 1)
                    {
                        if (mListOpenPan[1] < listAvl[0])
                        {
                            mList买卖标识[i] = 4;
                            mList买卖标识Label[i] = "卖出";
                        }
                        if (mListOpenPan[1] > listAvl[0])
                        {
                            mList买卖标识[i] = 1;
                            mList买卖标识Label[i] = "买入";
                        }
                    }
                }
            }

            // Output slots are: the list holding the single line series, then the flags, then the
            // labels.
            listObject.Add(listMain);
            listObject.Add(mList买卖标识);
            listObject.Add(mList买卖标识Label);
            return listObject;
        }

        //4.smas双均线 
        public List<object> ObrivexMaSr(List<object> listObjectIn)
        {
            // Slot 0 is the instrument id, slots 1 to 7 are per-bar lists, and slots 8 to 13 are
            // market, report, period, order-book and account data.
            int tmpInsID = (int)listObjectIn[0];
            // listMa20 below is built with maFirst (10) and listMa60 with maSecond (20); the names
            // do not match these periods.
            int maFirst = 10;
            int maSecond = 20;
            List<float> listClosePan = (List<float>)listObjectIn[1];
            List<float> mListOpenPan = (List<float>)listObjectIn[2];
            List<float> listHighPan = (List<float>)listObjectIn[3];
            List<float> listLowPan = (List<float>)listObjectIn[4];
            List<float> AskPrice1List = (List<float>)listObjectIn[5];
            List<float> BidPrice1List = (List<float>)listObjectIn[6];
            List<uint> timeNowList = (List<uint>)listObjectIn[7];
            Dictionary<int, List<SolbeTix.ObrivexHistory>> dictlist763Day = (Dictionary<int, List<SolbeTix.ObrivexHistory>>)listObjectIn[8];
            Dictionary<int, List<SolbeTix.ObrivexReportForClientDict>> dictlist763ReportClick = (Dictionary<int, List<SolbeTix.ObrivexReportForClientDict>>)listObjectIn[9];
            uint zhouQi = (uint)listObjectIn[10];
            Dictionary<int, ObrivexBuySellClass> dictBuySell = (Dictionary<int, ObrivexBuySellClass>)listObjectIn[11];
            Dictionary<int, BrineDorPanKou> dictDollPankou = (Dictionary<int, BrineDorPanKou>)listObjectIn[12];
            ObrivexOrder.ObrivexCtpZhangHaoClass ctpZhangHaoClass = (ObrivexOrder.ObrivexCtpZhangHaoClass)listObjectIn[13];
            ObrivexOrder.CtpAccount CtpAccount = ctpZhangHaoClass.CtpAccount;
            List<ObrivexOrder.CtpCangDan> listCtpCangdan = ctpZhangHaoClass.CtpCangdanList;
            List<ObrivexOrder.CtpOrder> listCtpOrder = ctpZhangHaoClass.CtpOrderList;
            List<ObrivexOrder.CtpTrade> listCtpTrade = ctpZhangHaoClass.CtpTradeList;

            //输出参数
            List<object> listObject = new List<object>();
            List<List<float>> listMain = new List<List<float>>();
            List<float> mList买卖标识 = new List<float>();
            List<string> mList买卖标识Label = new List<string>();
            string ctpSendMessage = "";
            List<ObrivexOrderClass> obrivexOrderClassList = new List<ObrivexOrderClass>();
            //calc
            List<float> listMa20 = IndicatorCalculator.JqbMa(listClosePan, maFirst);
            List<float> listMa60 = IndicatorCalculator.JqbMa(listClosePan, maSecond);
            listMain.Add(listMa20);
            listMain.Add(listMa60);
            // isLast holds the most recent label. A new sell is flagged only after a buy, and the
            // reverse, so the same signal never repeats back to back.
            string isLast = "";//记录了上一个状态的改变             
            for (int i = 0; i < timeNowList.Count; i++)
            {
                mList买卖标识.Add(-1);
                mList买卖标识Label.Add("");
                // Flags start at bar 21, so indexes i-1 and i-2 always fall after the first 20
                // bars.
                if (i > maSecond)
                {
                    // The fast average must be below the slow one at i-1 and at or above it at
                    // i-2. The >= lets a touch at i-2 count as the starting side.
                    if (listMa20[i - 1] < listMa60[i - 1] && listMa20[i - 2] >= listMa60[i - 2] && isLast != "卖出")
                    {

                        mList买卖标识[i] = 4;
                        mList买卖标识Label[i] = "卖出";
                        isLast = "卖出";
                    }
                    if (listMa20[i - 1] > listMa60[i - 1] && listMa20[i - 2] <= listMa60[i - 2] && isLast != "买入")
                    {

                        mList买卖标识[i] = 1;
                        mList买卖标识Label[i] = "买入";
                        isLast = "买入";
                    }
                }
            }

            // isCheckZhou is fixed at true, so the single-send branch below is not taken and the
            // volume caps at 40% of book volume always apply.
            bool isCheckZhou = true;
            //默认为true
            bool isSend = false;//默认值
            bool isCancel = false;//默认值
            // Within one period, orders are sent when the tick time span is a multiple of 4, and
            // cancels are sent when it is a multiple of 2 but not of 4.
            int cycle_ok_sendOrder = 4;
            int cycle_ok_cancelOrder = 2;
            // Only the newest bar's label drives trading. Last throws InvalidOperationException on
            // an empty list, so timeNowList must not be empty.
            if (mList买卖标识Label.Last<string>() == "买入" || mList买卖标识Label.Last<string>() == "卖出")
            {

                ctpSendMessage = ctpSendMessage + " IF ";
                List<uint> timeListLastZhou = new List<uint>();
                //动态列表
                {

                    ctpSendMessage = ctpSendMessage + " zhouQi=" + zhouQi.ToString();

                    if (dictlist763ReportClick.ContainsKey(tmpInsID))
                    {
                        List<SolbeTix.ObrivexReportForClientDict> listRptClickForInstru = dictlist763ReportClick[tmpInsID];
                        // Walks from the newest report backward while each timestamp falls in the
                        // same zhouQi bucket as the newest one. For example, with zhouQi 60 and
                        // times 118, 120, 125, the bucket is floor(125/60)=2: 125 and 120 are
                        // kept, and 118 (bucket 1) stops the walk.
                        for (int i = 0; i < listRptClickForInstru.Count; i++)
                        {
                            if (Math.Floor(listRptClickForInstru[listRptClickForInstru.Count - 1 - i].mtime / (double)zhouQi) == Math.Floor(listRptClickForInstru.Last<SolbeTix.ObrivexReportForClientDict>().mtime / (double)zhouQi))
                            {
                                timeListLastZhou.Add(listRptClickForInstru[listRptClickForInstru.Count - 1 - i].mtime);//清零后也会补充过来
                            }
                            else
                            {
                                break;
                            }
                        }
                        ctpSendMessage = ctpSendMessage + " timeListLastZhou count=" + timeListLastZhou.Count.ToString();

                        if (!isCheckZhou)//单次发送
                        {
                            if (timeListLastZhou.Count == 1)
                            {
                                isSend = true;
                            }
                            ctpSendMessage = ctpSendMessage + " 单次发送时：";
                        }
                        else//多次发送 s
                        {
                            // A single tick in the current bucket means this is the period's first
                            // tick, so an order is sent at once.
                            if (timeListLastZhou.Count == 1)//多次发送 count==1
                            {
                                isSend = true;
                                ctpSendMessage = ctpSendMessage + " 多次发送时（count=1）：";
                            }
                            else//多次发送 count>1
                            {
                                // countMax counts how many timestamps equal the maximum. The next
                                // test needs exactly one, so a duplicate newest time sends and
                                // cancels nothing.
                                int countMax = 0;
                                foreach (uint item in timeListLastZhou)
                                {
                                    if (item == timeListLastZhou.Max())
                                        countMax = countMax + 1;
                                }
                                // The Count>0 test short-circuits before Max() and Min(), which
                                // would throw on an empty list. An empty list happens when the
                                // instrument has no reports.
                                if (timeListLastZhou.Count > 0 && timeListLastZhou.Max() > timeListLastZhou.Min() && countMax == 1)//如果a>b
                                {
                                    // Example: a span of 8 sends, a span of 6 cancels only, and a
                                    // span of 5 does neither.
                                    if ((timeListLastZhou.Max() - timeListLastZhou.Min()) % cycle_ok_sendOrder == 0)
                                    {
                                        isSend = true;
                                        ctpSendMessage = ctpSendMessage + " 多次发送时（count>1）：";
                                    }
                                    else
                                    {
                                        //不发送但是撤销
                                        if ((timeListLastZhou.Max() - timeListLastZhou.Min()) % cycle_ok_cancelOrder == 0)
                                        {
                                            isCancel = true;
                                            ctpSendMessage = ctpSendMessage + " 多次发送时（count>1）本次会撤销订单：";
                                        }
                                    }
                                }//if (timeListLastZhou.Max() > timeListLastZhou.Min() && countMax == 1)
                            }
                        }
                    }//if (dictlist763ReportClick.ContainsKey(tmpInsID))
                }//动态列表
                // The ternary skips Max() when no timestamps were collected, leaving the time part
                // empty.
                ctpSendMessage = ctpSendMessage + "有信号 本次发送否：" + isSend.ToString() + " " + (timeListLastZhou.Count > 0 ? ObrivexConvert.ConvertTimeToDateTime(timeListLastZhou.Max()).ToString() : "");
            }


            // reqOrderCount is shared by cancels and inserts, so each request built in this call
            // gets the next sequential number.
            int reqOrderCount = 0;
            //撤销订单
            string instrumentId = ObrivexGetLabelAndName.GetTradingCode(tmpInsID);
            if (isCancel)
            {
                bool isSign = false;
                for (int i = 0; i < listCtpOrder.Count; i++)
                {
                    //从最后搜索。不断的变小
                    if (i > 300)
                    {
                        break;
                    }
                    ObrivexOrder.CtpOrder obrivexOrder = listCtpOrder[listCtpOrder.Count - 1 - i];
                    // An order is cancelled when it is for this contract, still has volume, and
                    // its status name is not "Canceled". The status is compared by its ToString
                    // text.
                    if (obrivexOrder.InstrumentID == instrumentId && obrivexOrder.VolumeTotal > 0 && obrivexOrder.OrderStatus.ToString() != "Canceled")
                    {
                        ObrivexOrderDel(obrivexOrderClassList, obrivexOrder.InstrumentID, obrivexOrder.ExchangeID, obrivexOrder.FrontID, obrivexOrder.SessionID, obrivexOrder.OrderRef, reqOrderCount++);
                        ctpSendMessage = ctpSendMessage + " 撤销订单已经从Dll发送！ ";
                        isSign = true;
                    }


                }//for (int i = 0; i < listCtpOrder.Count; i++)
                if (isSign)
                {
                    // Blocks the calling thread for one second, but only when at least one cancel
                    // request was built.
                    System.Threading.Thread.Sleep(1000);
                    ctpSendMessage = ctpSendMessage + " Sleeped! ";
                }
            }

            if (isSend)
            {
                // zhanbi caps order size at 40% of top-of-book volume. slideCount and
                // priceCountChanDi are tick counts used as price tolerance and price offset.
                float zhanbi = 0.4f;
                int slideCount = 2;
                int priceCountChanDi = 5;
                string mainIns = ObrivexConvert.ObrivexGetQihuoPinZhongFromInstrume(instrumentId);
                double priceChangeOnType = ObrivexGetLabelAndName.ObrivexGetPricChangeDanWeiMin(mainIns);
                int dunShuK = FuturesContractUnits.GetQihuoDunShuK(mainIns);
                //持仓的上限，先做一个图
                int maxVolume = 100;//持仓最大值
                // The position ceiling is 100 lots by default and is overridden for four products.
                if (mainIns == "cu") maxVolume = 50;
                if (mainIns == "a") maxVolume = 80;
                if (mainIns == "c") maxVolume = 200;
                if (mainIns == "ru") maxVolume = 60;
                ctpSendMessage = ctpSendMessage + "  Dll textBlock=" + mList买卖标识Label.Last<string>() + " count=" + listClosePan.Count.ToString() + " " + DateTime.Now.ToString();

                if (mList买卖标识Label.Last<string>() == "买入")
                {

                    //买平
                    double buyClosePrice = 0;
                    if (dictBuySell.ContainsKey(tmpInsID))
                    {
                        // Closing shorts needs the ask below the second-to-last close plus 2
                        // ticks, and the order goes at ask plus 5 ticks. Example with tick 1 and
                        // close 5000: an ask of 5001 passes (below 5002) and gives price 5006.
                        if (dictBuySell[tmpInsID].SellPrice1 < listClosePan[listClosePan.Count - 2] + slideCount * priceChangeOnType)
                        {
                            buyClosePrice = dictBuySell[tmpInsID].SellPrice1 + priceCountChanDi * priceChangeOnType;
                        }
                    }
                    if (buyClosePrice > 0)
                    {
                        //需要平仓的量
                        int jintoday = 0, zuoDuota = 0;
                        // If several entries match the contract and the short side, the last one
                        // sets both volumes.
                        foreach (ObrivexOrder.CtpCangDan item in listCtpCangdan)
                        {
                            ObrivexOrder.CtpCangDan obrivexCangdan = item;
                            if (obrivexCangdan.InstrumentID == instrumentId && obrivexCangdan.Direction == "卖")
                            {
                                jintoday = (int)(obrivexCangdan.OpenVolume - obrivexCangdan.DongJieVol);
                                // When frozen volume exceeds today's opened volume, the shortfall
                                // is taken from yesterday's position. Example: OpenVolume 3,
                                // DongJieVol 5 and YdPosition 10 give today 0 and yesterday 8.
                                if (jintoday < 0)//属于平今仓都平不完，落后于YdPosition的平仓
                                {
                                    zuoDuota = (int)(obrivexCangdan.YdPosition + jintoday);
                                    jintoday = 0;//复位
                                }
                                else
                                {
                                    zuoDuota = (int)obrivexCangdan.YdPosition;
                                }
                            }
                        }
                        if (isCheckZhou)
                        {
                            // The total is capped with yesterday's volume filled first and today's
                            // taking the rest. Example: SellVolume1 20 gives a cap of 8; yesterday
                            // 10 and today 5 become 8 and 0. The dictionary key exists here
                            // because buyClosePrice is above 0 only when it was found.
                            if (jintoday + zuoDuota > dictBuySell[tmpInsID].SellVolume1 * zhanbi)
                            {
                                zuoDuota = (int)Math.Min(zuoDuota, dictBuySell[tmpInsID].SellVolume1 * zhanbi);//优先量不被突破
                                jintoday = (int)Math.Min(jintoday, dictBuySell[tmpInsID].SellVolume1 * zhanbi - zuoDuota);//劣后量不被突破
                            }
                        }

                        if (jintoday > 0)
                        {

                            ctpSendMessage = ctpSendMessage + " 本次将发送平仓订单  买入平今仓! 平量：" + jintoday.ToString();
                            // Both close orders use the same price. Today's volume uses CloseToday
                            // and yesterday's uses Close.
                            ObrivexOrderInsert(obrivexOrderClassList, instrumentId, buyClosePrice, CTPDirectionType.Buy, jintoday, OffsetFlagType.CloseToday, reqOrderCount++);
                        }
                        if (zuoDuota > 0)
                        {
                            ctpSendMessage = ctpSendMessage + " 本次将发送平仓订单  买入平昨仓 ! 平量：" + zuoDuota.ToString();
                            ObrivexOrderInsert(obrivexOrderClassList, instrumentId, buyClosePrice, CTPDirectionType.Buy, zuoDuota, OffsetFlagType.Close, reqOrderCount++);
                        }
                    }

                    //买开
                    double buyOpenPrice = 0; int buyOpenVol = 0;
                    int volCanToOpen = 0;

                    if (dictBuySell.ContainsKey(tmpInsID))
                    {
                        // Opening uses a tighter tolerance than closing: 2 ticks, and the order
                        // goes at the ask itself.
                        if (dictBuySell[tmpInsID].SellPrice1 < listClosePan[listClosePan.Count - 2] + slideCount * priceChangeOnType)
                        {
                            buyOpenPrice = dictBuySell[tmpInsID].SellPrice1;
                        }
                        else
                        {
                            buyOpenPrice = 0;
                        }
                    }
                    // Lots affordable from available funds, taking margin as price × 1.001 ×
                    // contract units × 0.13. For example, with Available 100000, price 5000 and
                    // units 10, 100000 / 6506.5 gives 15. If the price is 0, the lot count is 0.
                    int duishu = buyOpenPrice > 0 ? (int)Math.Floor(CtpAccount.Available / (buyOpenPrice * 1.001 * dunShuK * 0.13f)) : 0;
                    if (duishu > 0)
                    {
                        int tmpVolume = 0;
                        foreach (ObrivexOrder.CtpCangDan item in listCtpCangdan)
                        {
                            ObrivexOrder.CtpCangDan obrivexCangdan = item;
                            if (obrivexCangdan.InstrumentID == instrumentId && obrivexCangdan.Direction == "买")
                            {
                                // The long position size comes from the last matching entry; with
                                // no match it stays 0.
                                tmpVolume = (int)obrivexCangdan.Position;

                            }
                        }
                        ctpSendMessage = ctpSendMessage + " 持仓：" + tmpVolume.ToString();

                        //获取 可开手数
                        volCanToOpen = maxVolume - tmpVolume;
                        ctpSendMessage = ctpSendMessage + " volCanToOpen=" + volCanToOpen.ToString() + " ";
                        if (isCheckZhou)
                        {
                            // Example: maxVolume 100 and position 30 give 70. SellVolume1 50 caps
                            // this at 20, and an affordable count of 15 then gives 15 lots.
                            buyOpenVol = (int)Math.Min(volCanToOpen, dictBuySell[tmpInsID].SellVolume1 * zhanbi);
                        }
                        else
                        {
                            buyOpenVol = volCanToOpen;
                        }
                        buyOpenVol = Math.Min(buyOpenVol, duishu);

                    }

                    ctpSendMessage = ctpSendMessage + "  price=" + buyOpenPrice.ToString() + " vol=" + buyOpenVol.ToString();
                    // An order is sent only with a positive price and volume. When the instrument
                    // is missing from dictBuySell, the price stays 0 and nothing is sent.
                    if (buyOpenPrice > 0.001 && buyOpenVol > 0)
                    {
                        ctpSendMessage = ctpSendMessage + " 本次将发送订单 ";
                        ObrivexOrderInsert(obrivexOrderClassList, instrumentId, buyOpenPrice, CTPDirectionType.Buy, buyOpenVol, OffsetFlagType.Open, reqOrderCount++);
                    }
                    else
                    {
                        ctpSendMessage = ctpSendMessage + " 由于价格或者数量为0 ，本次不发送订单！ ";
                    }

                }//买入 结束

                // This branch mirrors the buy side against the bid. Here buyClosePrice and
                // buyOpenPrice hold sell prices, and long positions ("买") are the ones closed.
                if (mList买卖标识Label.Last<string>() == "卖出")
                {

                    //卖平
                    double buyClosePrice = 0;
                    if (dictBuySell.ContainsKey(tmpInsID))
                    {
                        // The close gate here uses 5 ticks below the second-to-last close, while
                        // the sell-open gate uses 2 ticks.
                        if (dictBuySell[tmpInsID].BuyPrice1 > listClosePan[listClosePan.Count - 2] - priceCountChanDi * priceChangeOnType)
                        {
                            // The close price is bid minus 5 ticks. Example with tick 1 and bid
                            // 4999: the order goes at 4994.
                            buyClosePrice = dictBuySell[tmpInsID].BuyPrice1 - priceCountChanDi * priceChangeOnType;
                        }
                    }
                    if (buyClosePrice > 0)
                    {
                        //需要平仓的量
                        int jintoday = 0, zuoDuota = 0;
                        foreach (ObrivexOrder.CtpCangDan item in listCtpCangdan)
                        {
                            ObrivexOrder.CtpCangDan obrivexCangdan = item;
                            if (obrivexCangdan.InstrumentID == instrumentId && obrivexCangdan.Direction == "买")
                            {
                                jintoday = (int)(obrivexCangdan.OpenVolume - obrivexCangdan.DongJieVol);
                                if (jintoday < 0)//属于平今仓都平不完，落后于YdPosition的平仓
                                {
                                    zuoDuota = (int)(obrivexCangdan.YdPosition + jintoday);
                                    jintoday = 0;//复位
                                }
                                else
                                {
                                    zuoDuota = (int)obrivexCangdan.YdPosition;
                                }
                            }
                        }
                        if (isCheckZhou)
                        {
                            // The close volume is capped at 40% of BuyVolume1, with yesterday's
                            // volume filled first, as on the buy side.
                            if (jintoday + zuoDuota > dictBuySell[tmpInsID].BuyVolume1 * zhanbi)
                            {
                                zuoDuota = (int)Math.Min(zuoDuota, dictBuySell[tmpInsID].BuyVolume1 * zhanbi);//优先量不被突破
                                jintoday = (int)Math.Min(jintoday, dictBuySell[tmpInsID].BuyVolume1 * zhanbi - zuoDuota);//劣后量不被突破
                            }
                        }

                        if (jintoday > 0)
                        {
                            ctpSendMessage = ctpSendMessage + " 本次将发送平仓订单  卖出平今仓! 平量：" + jintoday.ToString();
                            ObrivexOrderInsert(obrivexOrderClassList, instrumentId, buyClosePrice, CTPDirectionType.Sell, jintoday, OffsetFlagType.CloseToday, reqOrderCount++);
                        }
                        if (zuoDuota > 0)
                        {
                            ctpSendMessage = ctpSendMessage + " 本次将发送平仓订单  卖出平昨仓 ! 平量：" + zuoDuota.ToString();
                            ObrivexOrderInsert(obrivexOrderClassList, instrumentId, buyClosePrice, CTPDirectionType.Sell, zuoDuota, OffsetFlagType.Close, reqOrderCount++);
                        }
                    }

                    //卖开
                    double buyOpenPrice = 0; int buyOpenVol = 0;
                    int volCanToOpen = 0;

                    if (dictBuySell.ContainsKey(tmpInsID))
                    {
                        // Selling to open needs the bid above the second-to-last close minus 2
                        // ticks, and the order goes at the bid itself.
                        if (dictBuySell[tmpInsID].BuyPrice1 > listClosePan[listClosePan.Count - 2] - slideCount * priceChangeOnType)
                        {
                            buyOpenPrice = dictBuySell[tmpInsID].BuyPrice1;
                        }
                        else
                        {
                            buyOpenPrice = 0;
                        }
                    }

                    // The affordable lot count uses the same margin formula as the buy side, with
                    // the bid as the price.
                    int duishu = buyOpenPrice > 0 ? (int)Math.Floor(CtpAccount.Available / (buyOpenPrice * 1.001 * dunShuK * 0.13f)) : 0;
                    if (duishu > 0)
                    {
                        int tmpVolume = 0;
                        foreach (ObrivexOrder.CtpCangDan item in listCtpCangdan)
                        {
                            ObrivexOrder.CtpCangDan obrivexCangdan = item;
                            // Short positions ("卖") are counted against maxVolume for new sell
                            // opens.
                            if (obrivexCangdan.InstrumentID == instrumentId && obrivexCangdan.Direction == "卖")
                            {
                                tmpVolume = (int)obrivexCangdan.Position;

                            }
                        }
                        ctpSendMessage = ctpSendMessage + " 持仓：" + tmpVolume.ToString();

                        //获取 可开手数
                        volCanToOpen = maxVolume - tmpVolume;
                        ctpSendMessage = ctpSendMessage + " volCanToOpen=" + volCanToOpen.ToString() + " ";
                        if (isCheckZhou)
                        {
                            buyOpenVol = (int)Math.Min(volCanToOpen, dictBuySell[tmpInsID].BuyVolume1 * zhanbi);
                        }
                        else
                        {
                            buyOpenVol = volCanToOpen;
                        }
                        // The lot count is limited by the position ceiling, by 40% of bid volume,
                        // and by the affordable count.
                        buyOpenVol = Math.Min(buyOpenVol, duishu);

                    }

                    ctpSendMessage = ctpSendMessage + "  price=" + buyOpenPrice.ToString() + " vol=" + buyOpenVol.ToString();
                    if (buyOpenPrice > 0.001 && buyOpenVol > 0)
                    {
                        ctpSendMessage = ctpSendMessage + " 本次将发送订单 ";
                        ObrivexOrderInsert(obrivexOrderClassList, instrumentId, buyOpenPrice, CTPDirectionType.Sell, buyOpenVol, OffsetFlagType.Open, reqOrderCount++);
                    }
                    else
                    {
                        ctpSendMessage = ctpSendMessage + " 由于价格或者数量为0 ，本次不发送订单！ ";
                    }
                }
            }
            // Output slots are: the two average series, the flags, the labels, the log text, and
            // the list of cancel and order requests.
            listObject.Add(listMain);
            listObject.Add(mList买卖标识);
            listObject.Add(mList买卖标识Label);
            listObject.Add(ctpSendMessage);

            listObject.Add(obrivexOrderClassList);

            return listObject;
        }

    }//end class
}//end namespace
