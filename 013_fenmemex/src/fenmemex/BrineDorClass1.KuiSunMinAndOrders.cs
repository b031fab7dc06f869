/*
 * Turns bar series and a CTP account snapshot into chart lines, per-bar trade signals, a
 * diagnostic string and a batch of CTP order requests, for a host that passes and reads positional
 * object lists. ObrivexAvlYouHuaForKuiSunMin is the main path: it builds an AVL line with a band
 * sized from the last close, and has ObrivexAvlXinHaoCreateForKuisunMin mark each bar 买入, 卖出 or
 * 清仓. When the newest bar carries 买入 or 卖出, it looks at the latest report times to decide whether
 * to queue cancels, closes and opens. ObrivexOrderInsert and ObrivexOrderDel each append one
 * request and fill it by index, so callers keep a running counter that must equal the list length.
 * The other public methods build fixed test orders, or a price-difference series with account
 * counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using EldeLio;
using ObrivexOrder;
using SolbeTix;

namespace fenmemex
{
    public partial class BrineDorClass1
    {
        /// <summary>
        /// Expects fourteen inputs in fixed positions, from label and price series through quote,
        /// order-book and account objects; a wrong type at any slot fails the cast. Returns five
        /// slots: chart lines, signal codes, signal texts, the diagnostic string and the order
        /// requests built on this call.
        /// </summary>
        public List<object> ObrivexAvlYouHuaForKuiSunMin(List<object> listObjectIn)
        {
            //输入参数提取
            int labelInput = (int)listObjectIn[0];
            List<float> closeList = (List<float>)listObjectIn[1];
            List<float> openList = (List<float>)listObjectIn[2];
            List<float> high = (List<float>)listObjectIn[3];
            List<float> ma5 = (List<float>)listObjectIn[4];
            List<float> ma3 = (List<float>)listObjectIn[5];
            List<float> ma20 = (List<float>)listObjectIn[6];
            List<uint> timeList = (List<uint>)listObjectIn[7];
            Dictionary<int, List<ObrivexHistory>> dataLastMinuteDictionary = (Dictionary<int, List<ObrivexHistory>>)listObjectIn[8];
            Dictionary<int, List<ObrivexReportForClientDict>> dictLabelReport = (Dictionary<int, List<ObrivexReportForClientDict>>)listObjectIn[9];
            uint periodRader = (uint)listObjectIn[10];
            Dictionary<int, ObrivexBuySellClass> dictDollarStockMessage = (Dictionary<int, ObrivexBuySellClass>)listObjectIn[11];
            Dictionary<int, BrineDorPanKou> dllPanKouDict = (Dictionary<int, BrineDorPanKou>)listObjectIn[12];
            
            ObrivexCtpZhangHaoClass ctpZhangHaoClass = (ObrivexCtpZhangHaoClass)listObjectIn[13];
            // Positions, orders and the available balance are read from this snapshot only.
            // Nothing here queries the account again, so every decision below uses the state as
            // passed in.
            CtpAccount ctpAccount = ctpZhangHaoClass.CtpAccount;//CTP账户
            List<CtpCangDan> cangDanList = ctpZhangHaoClass.CtpCangdanList;//仓单
            List<CtpOrder> ctpOrderList = ctpZhangHaoClass.CtpOrderList;//报单
            List<CtpTrade> ctpTradeList = ctpZhangHaoClass.CtpTradeList;//成交单

            int ma11Input = 10;
            int ma22Input = 20;
            List<float> chuiZhiLineList = closeList;
            // The AVL line is the centre of the trading band. The signal pass reads it by bar
            // index up to timeList.Count - 2, so it needs at least that many entries.
            List<float> avlList = IndicatorCalculator.JqbAvl(ma20, ma3, closeList, labelInput);
            List<object> returnListobj = new List<object>();
            List<List<float>> outListListFloat = new List<List<float>>(); ;
            List<float> chuiZhiListOut = new List<float>();
            List<string> textBlockListOut = new List<string>();
            string textBlockForDll = "";
            List<ObrivexOrderClass> obrivexOrderList = new List<ObrivexOrderClass>();

            //逻辑数值
            outListListFloat.Add(chuiZhiLineList);
            outListListFloat.Add(avlList);
            float panZhengQu = 12f;//在期货上
            // Scales the fixed width of 12 to the current price level. With a last close of 5000:
            // 5000 * (12 / 25000) = 2.4, so the band is AVL ± 2.4, about 0.048% of the price.
            panZhengQu = closeList.Last() * (panZhengQu / 25000);//panzhengqu是把国内期货上的盘整区拿到IB上去，需要转换为靠近股价的百分比。
            float shouXuFei = 10;
            int countOfOpen = 18;
            float kuiShunMax = 1600;//在期货小时级别上，目前定为1600；经测试，这是比较合适的。
            // Fills chuiZhiListOut with a numeric code and textBlockListOut with a text for each
            // bar. Both lists start empty here, which the generator relies on because it writes by
            // bar index.
            ObrivexAvlXinHaoCreateForKuisunMin(chuiZhiLineList, openList, timeList, avlList, chuiZhiListOut, textBlockListOut, panZhengQu, shouXuFei, countOfOpen, kuiShunMax);
            // Upper and lower band lines use the same half-width that the signal generator tested
            // against, so the chart shows the exact crossing levels.
            List<float> upperLine = new List<float>();
            foreach (float avl in avlList)
            {
                upperLine.Add(avl + panZhengQu);
            }
            outListListFloat.Add(upperLine);
            List<float> lowerLine = new List<float>();
            foreach (float avl in avlList)
            {
                lowerLine.Add(avl - panZhengQu);
            }
            outListListFloat.Add(lowerLine);

            // isTouDanSend is fixed to true, which makes the multi-send rules below apply and caps
            // order volumes by the top-of-book size. The other two flags start false and are only
            // set by the report-time checks.
            bool isTouDanSend = true;
            bool isCreateOrder = false;
            bool isOrderDel = false;
            //临时参数
            int numOfSectionTest = 4;
            int numOfSectionDel = 2;

            //输出逻辑及报单信号制作
            //临时构建的报单数字信号传输工具，把报单需要的数字参数装入后，将其转换为字符串，传输到dll之外，在dll之外用于驱动真正的报单工具
            
                //   每次底层K线变化时制作报单信号
            if (textBlockListOut.Last().ToString() == "买入" || textBlockListOut.Last().ToString() == "卖出")
                {
                // Only reached when the newest bar's text is 买入 or 卖出. A 清仓 or empty text leaves
                // both flags false, so no cancels or orders are built, and the diagnostic string
                // stays empty.
                textBlockForDll += " IF ";
                List<uint> timeZhouList = new List<uint>();
                textBlockForDll += " zhouQi=" + periodRader.ToString();
                if (dictLabelReport.ContainsKey(labelInput))
                {
                    List<ObrivexReportForClientDict> reportDict = dictLabelReport[labelInput];
                    for (int num = 0; num < reportDict.Count; num++)
                    {
                        // Walks reports from the newest back and keeps those whose mtime falls in
                        // the same period bucket as the newest one, stopping at the first older
                        // bucket. For example, with periodRader 3600 and mtimes 7300, 7250, 7100:
                        // the bucket numbers are 2, 2, 1, so two times are kept. The newest report
                        // always matches itself.
                        if (Math.Floor((double)(reportDict[reportDict.Count - 1 - num].mtime / periodRader)) == Math.Floor((double)(reportDict.Last().mtime / periodRader)))
                        {
                            timeZhouList.Add(reportDict[reportDict.Count - 1 - num].mtime);
                        }
                        else break;
                    }
                    
                    textBlockForDll += " timeListLastZhou count=" + timeZhouList.Count.ToString();
                    // Single-send rule: orders are made only when the newest report is the first
                    // one in its bucket.
                    if (isTouDanSend == false)
                    {
                        if (timeZhouList.Count == 1)
                        {
                            isCreateOrder = true;
                        }//买入或卖出报单，相应的数据报单------单次发送  在具体周期上，较晚K先出来是才能为真。
                        textBlockForDll += " 单次发送时：";
                    }
                    else
                    {
                        // Multi-send rule. The first report of a bucket always creates orders, and
                        // later reports can create orders or cancels depending on how far they are
                        // from the first.
                        if (timeZhouList.Count == 1)
                        {
                            isCreateOrder = true;
                            textBlockForDll += " 多次发送时（count=1）：";//这是非常重要的，因为它能够保证在一次交易开始时，就能我们能够开始制作交易smS标志。
                        }
                        else
                        {
                            // Counts how many kept reports share the newest time. The check below
                            // needs exactly one, and a span above zero.
                            int number = 0;
                            foreach (uint time in timeZhouList)
                            {
                                if (time == timeZhouList.Max()) number++;
                            }
                            if (timeZhouList.Count > 0 && timeZhouList.Max() > timeZhouList.Min() && number == 1)//较小的K最后消失
                            {
                                // Span examples, in mtime units: 8 gives a new order, 6 gives a
                                // cancel (6 % 4 = 2 but 6 % 2 = 0), and 5 or 7 gives neither. A
                                // cancel and a new order never come from the same call.
                                if ((timeZhouList.Max() - timeZhouList.Min()) % (numOfSectionTest) == 0)
                                {
                                    isCreateOrder = true;
                                    textBlockForDll += " 多次发送时（count>1）：";
                                }
                                else
                                {
                                    if ((timeZhouList.Max() - timeZhouList.Min()) % (numOfSectionDel) == 0)
                                    {
                                        isOrderDel = true;
                                        textBlockForDll += " 多次发送时（count>1）本次会撤销订单：";
                                    }
                                }
                            }
                        }
                    }
                }
                // If labelInput has no report entry, timeZhouList is empty and no time is
                // appended here.
                textBlockForDll += "有信号 本次发送否：" + isCreateOrder.ToString() + (timeZhouList.Count > 0 ? " " + ObrivexConvert.ConvertTimeToDateTime(timeZhouList.Max()).ToString() : "");
            }

            //制作撤销单
            int obrivexOrderForDllFlag = 0;
            // This trading code is what is matched against order and position InstrumentID values,
            // and it is also what new orders are sent for. Positions or orders stored under any
            // other spelling are not seen.
            string symbolCodeF = ObrivexGetLabelAndName.GetTradingCode(labelInput);
            if (isOrderDel == true)
            {
                bool flag = false;
                // Scans at most the 302 newest orders, newest first, and queues a cancel for every
                // order of this contract that still has open volume and is not cancelled. The
                // running counter doubles as the index into obrivexOrderList, so it has to match
                // the list count.
                for (int i = 0; i < ctpOrderList.Count; i++)
                {
                    if (i > 300) break;
                    CtpOrder ctpOrder = ctpOrderList[ctpOrderList.Count - 1 - i];
                    // Status is compared by the enum's name, so only orders reported as Canceled
                    // are skipped. Filled orders drop out through VolumeTotal being 0.
                    if (ctpOrder.InstrumentID == symbolCodeF && ctpOrder.VolumeTotal > 0 && ctpOrder.OrderStatus.ToString() != "Canceled")
                    {
                        // The post-increment keeps cancels at indices 0..k-1, and any inserts
                        // built afterwards continue from k.
                        ObrivexOrderDel(obrivexOrderList, ctpOrder.InstrumentID, ctpOrder.ExchangeID, ctpOrder.FrontID, ctpOrder.SessionID, ctpOrder.OrderRef, obrivexOrderForDllFlag++);
                        textBlockForDll += " 撤销订单已经从Dll发送！ ";
                        flag = true;
                    }
                }
                
                if (flag == true) 
                {
                    // Blocks the calling thread for one second, but only when at least one cancel
                    // was queued. The requests are only handed back at the end, so this delays the
                    // whole return.
                    System.Threading.Thread.Sleep(1000); textBlockForDll += " Sleeped! ";
                }
            }

            

            //制作报单-----------下单条件改为市价上下5跳之外
            if (isCreateOrder == true)
            {
                // 0.4 is the share of the best bid or ask volume an order may take. 2 and 5 are
                // tick counts used in the price checks and offsets below, and volume is the target
                // position of one lot.
                float pankouDuilifenbu = 0.4f;
                int jiOfFloat = 2;
                int jiaHengbuzhang = 5;//跳
                string pinzhong = ObrivexConvert.ObrivexGetQihuoPinZhongFromInstrume(symbolCodeF);
                double danweiPrice = 1;
                // danweiPrice is the minimum price tick for the contract's product and huanShan
                // its contract multiplier; both come from the product code derived from the
                // trading code.
                danweiPrice = ObrivexGetLabelAndName.ObrivexGetPricChangeDanWeiMin(pinzhong);
                int huanShan = FuturesContractUnits.GetQihuoDunShuK(pinzhong);
                int volume = 1;

                textBlockForDll += "  Dll textBlock=" + textBlockListOut.Last() + " count=" + chuiZhiLineList.Count.ToString() + " " + DateTime.Now.ToString();
                if (textBlockListOut.Last() == "买入")
                {
                    //首先拿出持仓量切换报单
                    double priceCloseJunjie = 0;//直接平仓报单的进攻价，以及裸开报单的价格   
                    if (dictDollarStockMessage.ContainsKey(labelInput))
                    {
                        // A buy closes shorts only if the ask is below the previous bar's close
                        // plus two ticks, and then pays five ticks above the ask. Example with a
                        // tick of 1 and a previous close of 3500: an ask of 3501 passes (< 3502)
                        // and gives a close price of 3506.
                        if (dictDollarStockMessage[labelInput].SellPrice1 < chuiZhiLineList[chuiZhiLineList.Count - 2] + jiOfFloat * danweiPrice)
                        {
                            priceCloseJunjie = dictDollarStockMessage[labelInput].SellPrice1 + jiaHengbuzhang * danweiPrice;
                        }
                    }

                    //平仓报单
                    if (priceCloseJunjie > 0)
                    {
                        int volCloseJin = 0;//平今
                        int volCloseZuo = 0;//平昨

                        // Reads the short position record; if several match, the last one wins.
                        // Today's closable volume is OpenVolume minus DongJieVol. If that is
                        // negative, the shortfall is taken from yesterday's volume: OpenVolume 2,
                        // DongJieVol 3 and YdPosition 4 give a today volume of 0 and a yesterday
                        // volume of 3.
                        foreach (CtpCangDan cangDan in cangDanList)
                        {
                            if (cangDan.InstrumentID == symbolCodeF && cangDan.Direction == "卖")
                            {							
                                volCloseJin = (int)(cangDan.OpenVolume - cangDan.DongJieVol);
                                if (volCloseJin < 0)
                                {
                                    volCloseZuo = (int)(cangDan.YdPosition + volCloseJin);
                                    volCloseJin = 0;
                                }
                                else
                                {
                                    volCloseZuo = (int)cangDan.YdPosition;
                                }
                            }
                        }

                        if (isTouDanSend == true)
                        {
                            // Caps the total at 40% of the ask volume, with yesterday's volume
                            // served first. Example: today 3, yesterday 4, ask volume 10 gives a
                            // cap of 4, so yesterday becomes 4 and today becomes min(3, 0) = 0.
                            if (volCloseJin + volCloseZuo > dictDollarStockMessage[labelInput].SellVolume1 * pankouDuilifenbu)
                            {
                                volCloseZuo = (int)Math.Min((float)(volCloseZuo), dictDollarStockMessage[labelInput].SellVolume1 * pankouDuilifenbu);
                                volCloseJin = (int)Math.Min((float)(volCloseJin), dictDollarStockMessage[labelInput].SellVolume1 * pankouDuilifenbu - volCloseZuo);
                            }
                        }

                        if (volCloseJin > 0) 
						{
							textBlockForDll = textBlockForDll + " 本次将发送平仓订单  买入平今仓! 平量：" + volCloseJin.ToString();
							// Today's and yesterday's volume go out as separate requests, because
							// they need the CloseToday and Close offset flags respectively. Both
							// use the same aggressive price.
							ObrivexOrderInsert(obrivexOrderList, symbolCodeF, priceCloseJunjie, CTPDirectionType.Buy, volCloseJin, OffsetFlagType.CloseToday, obrivexOrderForDllFlag++);
                        }
                        if (volCloseZuo > 0) 
						{
							textBlockForDll = textBlockForDll + " 本次将发送平仓订单  买入平昨仓 ! 平量：" + volCloseZuo.ToString();
							ObrivexOrderInsert(obrivexOrderList, symbolCodeF, priceCloseJunjie, CTPDirectionType.Buy, volCloseZuo, OffsetFlagType.Close, obrivexOrderForDllFlag++);
                        }
                    }
                    
                    //开仓报单
                    double priceOpenJunjie = 0;
                    int volOpen = 0;
                    //进攻价
                    if (dictDollarStockMessage.ContainsKey(labelInput))
                    {
                        // The open price is the ask itself, with no tick offset. The entry check
                        // uses the same two-tick limit as the close check above.
                        if (dictDollarStockMessage[labelInput].SellPrice1 < chuiZhiLineList[chuiZhiLineList.Count - 2] + jiOfFloat * danweiPrice)
                        {
                            priceOpenJunjie = dictDollarStockMessage[labelInput].SellPrice1;
                        }
                    }

                    // Number of lots affordable at about a 13% margin plus 0.1% cost, using the
                    // contract multiplier. With 100000 available, a price of 3500 and a multiplier
                    // of 10: 100000 / (3500 * 1.001 * 10 * 0.13) ≈ 21.98, so 21 lots. A zero price
                    // gives 0 lots.
                    int volCanToOpen = priceOpenJunjie > 0 ? (int)Math.Floor((ctpAccount.Available )/ (priceOpenJunjie * 1.001  * huanShan * 0.13f)) : 0;
                    if (volCanToOpen > 0)
                    {
                        //查询持仓
                        int volDealed = 0;
                        foreach (CtpCangDan cangDan in cangDanList)
                        {
                            // Reads the current long position (last matching record). Opening only
                            // tops it up to the one-lot target, so a held long of 1 gives 0 to
                            // send and no open order.
                            if (cangDan.InstrumentID == symbolCodeF && cangDan.Direction == "买")
                            {
                                volDealed = (int)cangDan.Position;
                            }
                        }
                        textBlockForDll += " 持仓：" + volDealed.ToString();
                        int volNeedToSend = volume - volDealed;
                        textBlockForDll += " volCanToOpen=" + volNeedToSend.ToString() + " ";
                        // The cast truncates: with an ask volume of 2, min(1, 0.8) = 0.8 becomes
                        // 0, so no open is sent unless at least 3 lots are offered.
                        if (isTouDanSend == true)
                        {
                            // dictDollarStockMessage[labelInput] is read without the ContainsKey
                            // check used above; a missing key leaves the price 0 and no lots, so
                            // this is not reached then.
                            volOpen = (int)Math.Min((float)volNeedToSend, dictDollarStockMessage[labelInput].SellVolume1 * pankouDuilifenbu);
                        }
                        else volOpen = volNeedToSend;

                        // The result is also bounded by the affordable lot count. A negative need
                        // from an oversized position stays at or below 0 and is rejected by the
                        // check below.
                        volOpen = Math.Min(volOpen, volCanToOpen);
                    }
                    textBlockForDll = textBlockForDll + "  price=" + priceOpenJunjie.ToString() + " vol=" + volOpen.ToString();
                    // Both the price and the volume must be positive for the open request to be
                    // queued. Otherwise only the reason is appended to the diagnostic text.
                    if (priceOpenJunjie > 0.001 && volOpen > 0) 
					{
						textBlockForDll += " 本次将发送订单 ";
						ObrivexOrderInsert(obrivexOrderList, symbolCodeF, priceOpenJunjie, CTPDirectionType.Buy, volOpen, OffsetFlagType.Open, obrivexOrderForDllFlag++);
                    }
                    else { textBlockForDll += " 由于价格或者数量为0 ，本次不发送订单！ "; } 
                }
                if (textBlockListOut.Last() == "卖出")
                {
                    //首先拿出持仓量切换报单
                    double priceCloseJunjie = 0;//直接平仓报单的进攻价，以及裸开报单的价格   
                    if (dictDollarStockMessage.ContainsKey(labelInput))
                    {
                        // A sell closes longs only if the bid is above the previous close minus
                        // five ticks, and then sells five ticks below the bid. With a tick of 1
                        // and a previous close of 3500, a bid of 3497 passes (> 3495) and gives
                        // 3492.
                        if (dictDollarStockMessage[labelInput].BuyPrice1 > chuiZhiLineList[chuiZhiLineList.Count - 2] - jiaHengbuzhang * danweiPrice)
                        {
                            priceCloseJunjie = dictDollarStockMessage[labelInput].BuyPrice1 - jiaHengbuzhang * danweiPrice;
                        }
                    }

                    //平仓报单
                    if (priceCloseJunjie > 0)
                    {
                        int volCloseJin = 0;//平今
                        int volCloseZuo = 0;//平昨

                        // Same today/yesterday split as on the buy side, but read from the long
                        // position record.
                        foreach (CtpCangDan cangDan in cangDanList)
                        {
                            if (cangDan.InstrumentID == symbolCodeF && cangDan.Direction == "买")
                            {
                                volCloseJin = (int)(cangDan.OpenVolume - cangDan.DongJieVol);
                                if (volCloseJin < 0)
                                {
                                    volCloseZuo = (int)(cangDan.YdPosition + volCloseJin);
                                    volCloseJin = 0;
                                }
                                else
                                {
                                    volCloseZuo = (int)cangDan.YdPosition;
                                }
                            }
                        }

                        // Caps the closing volume by the bid size instead of the ask size, again
                        // serving yesterday's volume first.
                        if (isTouDanSend == true)
                        {
                            if (volCloseJin + volCloseZuo > dictDollarStockMessage[labelInput].BuyVolume1 * pankouDuilifenbu)
                            {
                                volCloseZuo = (int)Math.Min((float)(volCloseZuo), dictDollarStockMessage[labelInput].BuyVolume1 * pankouDuilifenbu);
                                volCloseJin = (int)Math.Min((float)(volCloseJin), dictDollarStockMessage[labelInput].BuyVolume1 * pankouDuilifenbu - volCloseZuo);
                            }
                        }

						if (volCloseJin > 0) 
						{
							textBlockForDll = textBlockForDll + " 本次将发送平仓订单  卖出平今仓! 平量：" + volCloseJin.ToString();
							ObrivexOrderInsert(obrivexOrderList, symbolCodeF, priceCloseJunjie, CTPDirectionType.Sell, volCloseJin, OffsetFlagType.CloseToday, obrivexOrderForDllFlag++);
                        }
                        if (volCloseZuo > 0) 
						{
							textBlockForDll = textBlockForDll + " 本次将发送平仓订单  卖出平昨仓 ! 平量：" + volCloseZuo.ToString();
							ObrivexOrderInsert(obrivexOrderList, symbolCodeF, priceCloseJunjie, CTPDirectionType.Sell, volCloseZuo, OffsetFlagType.Close, obrivexOrderForDllFlag++);
                        }
                    }
                    
                    //开仓报单
                    double priceOpenJunjie = 0;
                    int volOpen = 0;
                    //进攻价
                    if (dictDollarStockMessage.ContainsKey(labelInput))
                    {
                        // The short entry requires the bid to be above the previous close minus
                        // two ticks, and uses the bid as the price without any offset.
                        if (dictDollarStockMessage[labelInput].BuyPrice1 > chuiZhiLineList[chuiZhiLineList.Count - 2] - jiOfFloat * danweiPrice)
                        {
                            priceOpenJunjie = dictDollarStockMessage[labelInput].BuyPrice1;
                        }
                    }

                    // Same affordability formula as the buy side, at about 13% margin plus 0.1%
                    // cost, evaluated at the bid price.
                    int volCanToOpen = priceOpenJunjie > 0 ? (int)Math.Floor( (ctpAccount.Available ) / (priceOpenJunjie * 1.001  * huanShan * 0.13f) ) : 0;
                    if (volCanToOpen > 0)
                    {
                        //查询持仓
                        int volDealed = 0;
                        foreach (CtpCangDan cangDan in cangDanList)
                        {
                            // Reads the current short position, so a held short of one lot leaves
                            // nothing to open.
                            if (cangDan.InstrumentID == symbolCodeF && cangDan.Direction == "卖")
                            {
                                volDealed = (int)cangDan.Position;
                            }
                        }
                        textBlockForDll += " 持仓：" + volDealed.ToString();
                        int volNeedToSend = volume - volDealed;
                        textBlockForDll += " volCanToOpen=" + volNeedToSend.ToString() + " ";
                        if (isTouDanSend == true)
                        {
                            // Bounded by 40% of the bid volume and then by the affordable lots. A
                            // result that truncates to 0 is not sent.
                            volOpen = (int)Math.Min((float)volNeedToSend, dictDollarStockMessage[labelInput].BuyVolume1 * pankouDuilifenbu);
                        }
                        else volOpen = volNeedToSend;

                        volOpen = Math.Min(volOpen, volCanToOpen);
                    }
                    textBlockForDll = textBlockForDll + "  price=" + priceOpenJunjie.ToString() + " vol=" + volOpen.ToString();
                    if (priceOpenJunjie > 0.001 && volOpen > 0) { textBlockForDll += " 本次将发送订单 "; ObrivexOrderInsert(obrivexOrderList, symbolCodeF, priceOpenJunjie, CTPDirectionType.Sell, volOpen, OffsetFlagType.Open, obrivexOrderForDllFlag++); }
                    else { textBlockForDll += " 由于价格或者数量为0 ，本次不发送订单！ "; } 
                }
            }


            //输出参数
            returnListobj.Add(outListListFloat);
            // The host reads results by position: slot 0 is the close, AVL, upper and lower lines;
            // slot 1 the codes; slot 2 the texts; slot 3 the diagnostic string; slot 4 the order
            // requests.
            returnListobj.Add(chuiZhiListOut);
            returnListobj.Add(textBlockListOut);
            returnListobj.Add(textBlockForDll);
            returnListobj.Add(obrivexOrderList);
            return returnListobj;
        }

        /// <summary>
        /// 快损买入卖出信号生成函数
        /// </summary>
        /// <param name="closeList">K线收盘序列</param>
        /// <param name="openList">K线开盘序列</param>
        /// <param name="timeList">时间序列</param>
        /// <param name="avlList">AVL序列</param>
        /// <param name="chuiZhiListOut">输出的图形信号序列</param>
        /// <param name="textBlockListOut">输出的文字信号序列（买入、卖出、清仓）</param>
        /// <param name="panZhengQu">盘整区</param>
        /// <param name="shouXuFei">手续费</param>
        /// <param name="countOfOpen">交易次数上限</param>
        /// <param name="kuiShunMax">亏损上限</param>
        public static void ObrivexAvlXinHaoCreateForKuisunMin(List<float> closeList, List<float> openList, List<uint> timeList,
            List<float> avlList, List<float> chuiZhiListOut, List<string> textBlockListOut,
            float panZhengQu, float shouXuFei, int countOfOpen, float kuiShunMax)
        {
            // Any exception is shown in a message box and swallowed. The output lists then keep
            // only the entries added so far, and the caller carries on with them.
            try
            {
                string lastKaiPing = "";
                // The cutoff is 14.8 hours, that is 14:48, after the start of the day of the last
                // bar. Any bar with a smaller time, including every bar of earlier days when times
                // ascend, goes through the crossing rules.
                uint timeCloseAll = 0;
                if(timeList.Count > 0)
                    timeCloseAll = ObrivexConvert.ConvertDateTimeToTime(ObrivexConvert.GetDateTimeDayStartFromTime(timeList.Last()).AddHours(14.8));
                //制作AVLXinhao，图形信号。
                for (int num = 0; num < timeList.Count; num++)
                {
                    //制作计算需要的数据。
                    chuiZhiListOut.Add(-1);
                    // Every bar gets a placeholder of -1 and an empty text, so each output grows
                    // by exactly timeList.Count entries. The writes by index below assume both
                    // lists were empty on entry.
                    textBlockListOut.Add("");
                    if (num > 1)
                    {
                        // Crossings are tested on the two bars before num, so a signal on bar num
                        // reflects a crossing already completed when that bar opens. The profit
                        // pass then prices it at openList[num].
                        if (timeList[num] < timeCloseAll)
                        {
                            // Short entry when the close crosses below the lower band. With AVL
                            // 100 and a width of 2: a close of 98.5 two bars back (≥ 98) followed
                            // by 97.5 (< 98) marks bar num as 卖出 with code 2.
                            if (closeList[num - 1] < avlList[num - 1] - panZhengQu && closeList[num - 2] >= avlList[num - 2] - panZhengQu
                                && lastKaiPing != "卖出")
                            {
                                chuiZhiListOut[num] = 2;
                                textBlockListOut[num] = "卖出";
                                lastKaiPing = "卖出";
                            }
                            // Short cover (code 3) when the close crosses back above the lower
                            // band, but only while the last state is 卖出. The checks run in order
                            // and update lastKaiPing between them, so a later check sees an
                            // earlier check's result.
                            if (closeList[num - 1] > avlList[num - 1] - panZhengQu && closeList[num - 2] <= avlList[num - 2] - panZhengQu
                                && lastKaiPing == "卖出")
                            {
                                chuiZhiListOut[num] = 3;
                                textBlockListOut[num] = "清仓";
                                lastKaiPing = "清仓";
                            }
                            // Long entry with code 0 on a cross above the upper band. With a
                            // non-negative width it cannot fire on the same bar as a short entry,
                            // since that needs the close below the lower band.
                            if (closeList[num - 1] > avlList[num - 1] + panZhengQu && closeList[num - 2] <= avlList[num - 2] + panZhengQu
                                && lastKaiPing != "买入")
                            {
                                chuiZhiListOut[num] = 0;
                                textBlockListOut[num] = "买入";
                                lastKaiPing = "买入";
                            }
                            // Long exit (code 1) on a cross back below the upper band, but only
                            // while the last state is 买入.
                            if (closeList[num - 1] < avlList[num - 1] + panZhengQu && closeList[num - 2] >= avlList[num - 2] + panZhengQu
                                && lastKaiPing == "买入")
                            {
                                chuiZhiListOut[num] = 1;
                                textBlockListOut[num] = "清仓";
                                lastKaiPing = "清仓";
                            }
                        }
                        else
                        {
                            // From the cutoff on, a single 清仓 with code 4 is written. After that,
                            // lastKaiPing stays 清仓, so later bars of that session remain blank.
                            if (lastKaiPing != "清仓")
                            {
                                chuiZhiListOut[num] = 4;
                                textBlockListOut[num] = "清仓";
                                lastKaiPing = "清仓";
                            }
                        }
                    }
                    else
                    {
                        if (num == 1)
                        {
                            // Bar 1 seeds the direction from its open against bar 0's AVL. An open
                            // equal to the AVL gives no signal, and bar 0 never gets one.
                            if (openList[1] < avlList[0])
                            {
                                chuiZhiListOut[num] = 1;
                                textBlockListOut[num] = "卖出";
                                lastKaiPing = "卖出";
                            }
                            if (openList[1] > avlList[0])
                            {
                                chuiZhiListOut[num] = 0;
                                textBlockListOut[num] = "买入";
                                lastKaiPing = "买入";
                            }
                        }
                    }
                }

                /// 我们在进行k线优化的时候，发现开仓数量会直接影响亏损，过小的开仓数量会导致亏损高，所以我们决定把开仓次数加进去。虽然指标参看了，但过大的盈亏比同样不利于实盘，所以我们决定把实际的盈亏比加进去，用以模拟真正的实盘。
                float openedValue = 0; string lastFangXiang = "";
                // A second pass turns the signals into simulated trades. A trade is closed only by
                // the next opposite entry, since 清仓 texts are not read here, and its result is
                // fold times the open-to-open move minus the fee.
                List<float> kuisunList = new List<float>();
                int fold = 5;
                bool is4KuiBi1Exit = false;
                for (int num = 0; num < timeList.Count; num++)
                {
                    if (textBlockListOut[num] == "买入")
                    {
                        // Closing a short by a buy: a short opened at 3500 and bought at 3480
                        // records 5 * (3500 - 3480) - 10 = 90.
                        if (lastFangXiang == "卖出") kuisunList.Add(fold*(openedValue - openList[num]) - shouXuFei);
                        openedValue = openList[num];
                        lastFangXiang = "买入";
                    }
                    if (textBlockListOut[num] == "卖出")
                    {
                        if (lastFangXiang == "买入") kuisunList.Add(fold*(openList[num] - openedValue) - shouXuFei);
                        openedValue = openList[num];
                        lastFangXiang = "卖出";
                    }
                    if (is4KuiBi1Exit == false)
                    {
                        // Stops trading once countOfOpen trades are recorded (18 from the caller)
                        // or the running total falls below -kuiShunMax (-1600). The current bar's
                        // signal is replaced by 清仓 with code 4.
                        if (kuisunList.Count > countOfOpen - 1 || kuisunList.Sum() < -kuiShunMax)
                        {
                            chuiZhiListOut[num] = 4; textBlockListOut[num] = "清仓"; lastFangXiang = "清仓";
                            is4KuiBi1Exit = true;
                        }
                    }
                    else
                    {
                        // Every bar after the stop is blanked. The caller then sees no 买入 or 卖出 on
                        // the newest bar and builds no orders.
                        chuiZhiListOut[num] = -1; textBlockListOut[num] = "";
                    }
                }
                
            }
            catch (System.Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
            
        }

        /// <summary>
        /// Builds two fixed 100-share limit buy requests of the IbPlaceOrder kind. It returns a
        /// 10-bar moving average of close as its only chart line, plus the requests.
        /// </summary>
        public List<object> ObrivexOrderSend1(List<object> listObjectIn)
        {
            List<float> close = (List<float>)listObjectIn[0];
            List<object> returnObjectOut = new List<object>();
            List<List<float>> outListListFloat = new List<List<float>>(); ;
            //临时用于衔接的第一个工具,用于一侧的报单，另一侧驱动态前后数据结合的model
            List<ObrivexOrderClass> obrivexOrderList = new List<ObrivexOrderClass>();
            obrivexOrderList.Add(new ObrivexOrderClass());            

            obrivexOrderList[0].OrderLeiBie = "IbPlaceOrder";
            // The order id is the current time converted to the host's time number and cast to
            // int. The second order adds 1, so the two ids differ within one call.
            obrivexOrderList[0].OrderId = (int)ObrivexConvert.ConvertDateTimeToTime(DateTime.Now);
            obrivexOrderList[0].OrderForIb = new OrderForIb();
            obrivexOrderList[0].OrderForIb.Action = "buy";
            obrivexOrderList[0].OrderForIb.TotalQuantity = 100;
            obrivexOrderList[0].OrderForIb.OrderType = "LMT";
            // The limit is 0.5% above the last close, rounded to two decimals: 20.00 gives 20.10.
            // With no closes, the limit price is left unset.
            if(close.Count > 0) obrivexOrderList[0].OrderForIb.LmtPrice = Math.Round((double)(close.Last() * 1.005f), 2);
            obrivexOrderList.Add(new ObrivexOrderClass());
            obrivexOrderList[1].OrderLeiBie = "IbPlaceOrder";
            obrivexOrderList[1].Label = 840000;
            obrivexOrderList[1].OrderId = (int)ObrivexConvert.ConvertDateTimeToTime(DateTime.Now) + 1;
            obrivexOrderList[1].OrderForIb = new OrderForIb();
            obrivexOrderList[1].OrderForIb.Action = "buy";
            obrivexOrderList[1].OrderForIb.TotalQuantity = 100;
            obrivexOrderList[1].OrderForIb.OrderType = "LMT";
            if (close.Count > 0) obrivexOrderList[1].OrderForIb.LmtPrice = Math.Round((double)(close.Last() * 1.005f), 2);
            outListListFloat.Add(IndicatorCalculator.JqbMa(close, 10));
            returnObjectOut.Add(outListListFloat);
            returnObjectOut.Add(obrivexOrderList);
            return returnObjectOut;
        }

        /// <summary>
        /// Returns the close line and four fixed one-lot opening limit orders. The counter runs
        /// from 0 to 3, keeping each index equal to the list length at each insert.
        /// </summary>
        public List<object> ObrivexCtpMulOrderTest1(List<object> listObjectIn)
        {
            List<float> close = (List<float>)listObjectIn[0];
            List<object> returnObjectOut = new List<object>();
            List<List<float>> outListListFloat = new List<List<float>>(); ;
            outListListFloat.Add(close);
            //临时用于衔接的第一个工具,用于一侧的报单，另一侧驱动态前后数据结合的model
            List<ObrivexOrderClass> obrivexOrderList = new List<ObrivexOrderClass>();
            string symbolCode = "c1005";
            double priceMakeCostforOut = 1853.1259;
            CTPDirectionType direct = CTPDirectionType.Buy;
            int volu = 1;
            OffsetFlagType flagForOut = OffsetFlagType.Open;
            int indexOfOrder = 0;

            ObrivexOrderInsert(obrivexOrderList, symbolCode, priceMakeCostforOut, direct, volu, flagForOut, indexOfOrder++);
            ObrivexOrderInsert(obrivexOrderList, "cu1004", 61000, CTPDirectionType.Buy, 1, OffsetFlagType.Open, indexOfOrder++);
            ObrivexOrderInsert(obrivexOrderList, "zn1004", 21677, CTPDirectionType.Sell, 1, OffsetFlagType.Open, indexOfOrder++);
            ObrivexOrderInsert(obrivexOrderList, "SR".ToString() + "009", 6000, CTPDirectionType.Buy, 1, OffsetFlagType.Open, indexOfOrder++);

            returnObjectOut.Add(outListListFloat);
            returnObjectOut.Add(obrivexOrderList);
            return returnObjectOut;
        }
        /// <summary>
        /// Appends one CTP limit order request and fills the element at indexOfOrder. That index
        /// must equal the list count before the call, or another element is overwritten or the
        /// indexing throws. Orders are good for the day, accept any volume with a minimum of 1, and
        /// trigger immediately.
        /// </summary>
        private static void ObrivexOrderInsert(List<ObrivexOrderClass> obrivexOrderList,
            string symbolCode, double price, CTPDirectionType direct,int volume, OffsetFlagType flag,int indexOfOrder)
        {
            obrivexOrderList.Add(new ObrivexOrderClass());
            obrivexOrderList[indexOfOrder].OrderForCtpInput = new CThostFtdcInputOrderField();
            obrivexOrderList[indexOfOrder].OrderLeiBie = "CtpOrderInsert";
            obrivexOrderList[indexOfOrder].OrderForCtpInput.InstrumentID = symbolCode;
            obrivexOrderList[indexOfOrder].OrderForCtpInput.OrderPriceType = OrderPriceType.LimitPrice;
            obrivexOrderList[indexOfOrder].OrderForCtpInput.Direction = direct;
            // Only the first byte of the offset and hedge arrays carries a value; the offset byte
            // is the OffsetFlagType cast to byte, and the hedge byte is fixed at 49 for every
            // order.
            obrivexOrderList[indexOfOrder].OrderForCtpInput.CombOffsetFlag = new byte[5] { (byte)flag, 0, 0, 0, 0 };
            obrivexOrderList[indexOfOrder].OrderForCtpInput.CombHedgeFlag = new byte[5] { 49, 0, 0, 0, 0 };
            obrivexOrderList[indexOfOrder].OrderForCtpInput.LimitPrice = price;
            obrivexOrderList[indexOfOrder].OrderForCtpInput.VolumeTotalOriginal = (int)volume;
            obrivexOrderList[indexOfOrder].OrderForCtpInput.TimeCondition = TimeConditionType.GFD;
            obrivexOrderList[indexOfOrder].OrderForCtpInput.VolumeCondition = VolumeConditionType.AV;
            obrivexOrderList[indexOfOrder].OrderForCtpInput.MinVolume = 1;
            obrivexOrderList[indexOfOrder].OrderForCtpInput.ContingentCondition = ContingentConditionType.Immediately;
            obrivexOrderList[indexOfOrder].OrderForCtpInput.ForceCloseReason = ForceCloseReasonType.NotForceClose;
            obrivexOrderList[indexOfOrder].OrderForCtpInput.IsAutoSuspend = true;
            obrivexOrderList[indexOfOrder].OrderForCtpInput.UserForceClose = false;
        }
        /// <summary>
        /// Called with fields copied from an account-snapshot order that still has open volume for
        /// the contract.
        /// </summary>
        private static void ObrivexOrderDel(List<ObrivexOrderClass> obrivexOrderList,
            string symbolCode, string exChangeId,int frontId, int sessionId, string orderRef,int indexOfOrder)
        {
            // Same index rule as ObrivexOrderInsert. The cancel is identified by front id, session
            // id and order ref, not by the exchange order id.
            obrivexOrderList.Add(new ObrivexOrderClass());
            obrivexOrderList[indexOfOrder].OrderForCtpAction = new CThostFtdcInputOrderActionField();
            obrivexOrderList[indexOfOrder].OrderLeiBie = "CtpOrderAction";
            obrivexOrderList[indexOfOrder].OrderForCtpAction.InstrumentID = symbolCode;
            obrivexOrderList[indexOfOrder].OrderForCtpAction.ExchangeID = exChangeId;
            obrivexOrderList[indexOfOrder].OrderForCtpAction.FrontID = frontId;
            obrivexOrderList[indexOfOrder].OrderForCtpAction.SessionID = sessionId;
            obrivexOrderList[indexOfOrder].OrderForCtpAction.OrderRef = orderRef;
        }

        /// <summary>
        /// Returns the close line plus a one-lot buy at 0.5% above and a one-lot sell at 0.5% below
        /// the last close, both with an empty instrument id. With a last close of 3000 these are
        /// 3015 and 2985.
        /// </summary>
        public List<object> ObrivexCtpOrderTest2(List<object> listObjectIn)
        {
            List<float> close = (List<float>)listObjectIn[0];
            List<object> returnObjectOut = new List<object>();
            List<List<float>> outListListFloat = new List<List<float>>(); ;
            outListListFloat.Add(close);
            //临时用于衔接的第一个工具,用于一侧的报单，另一侧驱动态前后数据结合的model
            List<ObrivexOrderClass> obrivexOrderList = new List<ObrivexOrderClass>();
            //调用一个测试买单。
            EldeLio.ObrivexOrderBase.ObrivexOrderInsert(obrivexOrderList, "", (float)(close.Last() * 1.005f), CTPDirectionType.Buy, 1, OffsetFlagType.Open);
            EldeLio.ObrivexOrderBase.ObrivexOrderInsert(obrivexOrderList, "", (float)(close.Last() * 0.995f), CTPDirectionType.Sell, 1, OffsetFlagType.Open);
            returnObjectOut.Add(outListListFloat);
            returnObjectOut.Add(obrivexOrderList);
            return returnObjectOut;
        }

        /// <summary>
        /// Expects eight positional inputs. It returns one slot holding two series: the price
        /// difference built from two fixed labels, and a per-bar series carrying account counts.
        /// </summary>
        public List<object> BuildPriceDiffResult(List<object> listObjectIn)
        {
            int labelInput = (int)listObjectIn[0];
            List<float> closeList = (List<float>)listObjectIn[1];
            List<uint> timeList = (List<uint>)listObjectIn[2];
            Dictionary<int, List<ObrivexHistory>> dataLastMinuteDictionary = (Dictionary<int, List<ObrivexHistory>>)listObjectIn[3];
            uint periodRader = (uint)listObjectIn[4];
            Dictionary<int, ObrivexBuySellClass> dictDollarStockMessage = (Dictionary<int, ObrivexBuySellClass>)listObjectIn[5];
            Dictionary<int, BrineDorPanKou> dllPanKouDict = (Dictionary<int, BrineDorPanKou>)listObjectIn[6];
            
            ObrivexCtpZhangHaoClass ctpZhangHaoClass = (ObrivexCtpZhangHaoClass)listObjectIn[7];
            CtpAccount ctpAccount = ctpZhangHaoClass.CtpAccount;//CTP账户
            List<CtpCangDan> cangDanList = ctpZhangHaoClass.CtpCangdanList;//仓单
            List<CtpOrder> ctpOrderList = ctpZhangHaoClass.CtpOrderList;//报单
            List<CtpTrade> ctpTradeList = ctpZhangHaoClass.CtpTradeList;//成交单


            //价差的画图数据
            List<Single> jiacha = new List<Single>();
            // The two labels are the legs whose minute data BuildPriceDiffResult reads from
            // dataLastMinuteDictionary.
            int labelLabel = 800205; int labelLabel1 = 800204;
            // jiacha starts empty and is returned as the first series, so its content comes from
            // this call.
            BuildPriceDiffResult(closeList, timeList, dataLastMinuteDictionary, jiacha, labelLabel, labelLabel1);

            //制作出menu和ctp相关信息数据
            List<Single> yingkui0LabelMenuCtp = new List<Single>();
            // One value per bar, each set to the period length, with a few fixed positions
            // overwritten so the host can read counts from the same series.
            for (int i = 0; i < timeList.Count; i++)
                yingkui0LabelMenuCtp.Add((float)periodRader);
            // Index 2 holds the number of position records, index 3 the number of orders, and
            // index 4 the newest order's limit price. timeList needs at least four entries, or
            // five when orders exist, or these writes throw.
            yingkui0LabelMenuCtp[2] = cangDanList.Count;
            yingkui0LabelMenuCtp[3] = ctpOrderList.Count;
            if (ctpOrderList.Count > 0)
            {
                yingkui0LabelMenuCtp[4] = (float)ctpOrderList.Last().LimitPrice;
            }

            //把结果返回
            List<object> returnObj = new List<object>();
            List<List<Single>> yingkuizhiliu = new List<List<float>>();
            yingkuizhiliu.Add(jiacha);
            yingkuizhiliu.Add(yingkui0LabelMenuCtp);
            returnObj.Add(yingkuizhiliu);
            return returnObj;
        }

    }
}
