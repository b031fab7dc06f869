/*
 * Base class for indicator and model plugins called through InterfaceForDll. Each ZhiBiao指标 or
 * MoXing模型 call runs DataGet, which loads the client's bars, order book, account, positions,
 * orders and trades into fields, clears the per-call working lists and rebuilds the OHLCV series.
 * DataReturn then hands back the drawing lists, the debug string and the queued orders. Between
 * those two steps, subclass code fills the condition lists and calls the order helpers, most of
 * which queue only when the client flags a new bar. Most fields are rebuilt on every call; barTime
 * and, when no bars arrive, timeLast carry over from earlier calls.
 */
using SolbeTix;
using ObrivexOrder;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldeLio
{
    public class ObrivexZhiBiaoMoXingBase指标模型基类 : ObrivexHanShu函数, InterfaceForDll
    {
        /// <summary>
        /// Time of the last bar, set on every DataGet. OrderDel撤单 measures order age against it
        /// rather than against the wall clock.
        /// </summary>
        public DateTime dateTimeLast;
        /// <summary>
        /// Per instance, so IsNewBar新的一格否 in one model does not change what the others see.
        /// </summary>
        private uint barTime;

        #region 接口实现
        /// <summary>
        /// The default body runs DataGet and then DataReturn with nothing in between, so it returns
        /// the just-emptied output lists. Overrides put their own logic between the two calls.
        /// </summary>
        public virtual OutputClassForDll ZhiBiao指标(InputClassForDll inputClassForDll)
        {
            DataGet(inputClassForDll);
            return DataReturn();
        }

        /// <summary>
        /// Same body as ZhiBiao指标. A subclass may override either entry point or both.
        /// </summary>
        public virtual OutputClassForDll MoXing模型(InputClassForDll inputClassForDll)
        {
            DataGet(inputClassForDll);
            return DataReturn();
        }

        public virtual void OnTimer(DateTime dateTime)
        {
        }
        #endregion

        /*没有继承的，都需要定义一下*/
        public virtual void Exit()
        {
        }

        public virtual void Init()
        {
        }

        public virtual void OnCancelOrderFailed(Order order, string msg)
        {
        }

        public virtual void OnOrder(Order order)
        {
        }

        public virtual void OnOrderCanceled(Order order)
        {
        }

        public virtual void OnOrderRejected(Order order)
        {
        }


        public virtual void OnTrade(Trade trade)
        {
        }

        /// <summary>
        /// Each call adds one curve to quXianListOut. DataGet empties that list, so the curves
        /// drawn during one call are all that DataReturn reports.
        /// </summary>
        public void Draw(List<float> v)
        {
            quXianListOut.Add(v);
        }
        /// <summary>
        /// Fields are taken straight from the input object. The three steps at the end must keep
        /// their order: the working series are cleared before the OHLCV series are refilled,
        /// otherwise bars would pile up across calls, and the outputs are cleared last.
        /// </summary>
        public void DataGet(InputClassForDll listObjectIn)
        {
            LABEL = listObjectIn.Label;
            obrivexHistoryList = listObjectIn.HistoryList; //由客户端传入的K线数据
            obrivexHistoryMinuteOneTodayList = listObjectIn.HistoryListToday;
            obrivexHistoryMinuteOneBeforeTodayList = listObjectIn.HistoryListBeforeToday;
            zhouQi = listObjectIn.ZhouQi;

            obrivexBuySellInfo = listObjectIn.BuySell; //买卖单
            brineDorPanKouInfo = listObjectIn.PanKou; //盘口信息

            // obrivexCtpZhangHaoClass must be non-null here, because Account, PositionList,
            // OrderList and TradeList are read from it right away.
            obrivexCtpZhangHaoClass = listObjectIn.CtpZhangHaoClass;

            account = obrivexCtpZhangHaoClass.Account;

            positionList = obrivexCtpZhangHaoClass.PositionList;

            orderList = obrivexCtpZhangHaoClass.OrderList;
            tradeList = obrivexCtpZhangHaoClass.TradeList;

            // Set by the client. It gates OrderSendNewBar and OrderDelNewBar, so orders from
            // helpers built on them are queued only on a call the client marks as a new bar.
            newBarBool = listObjectIn.NewBarBool;

            ObrivexTmpClear变量清理重置();
            ObrivexDataGetFromClientExtend从客户端获取数据扩展();
            ObrivexObjectOutClear输出量清理重置();
        }

        /// <summary>
        /// Empties the temporaries, every condition list and both price-series families. Strategy
        /// code must refill conditionBK and the other condition lists to at least TIME.Count
        /// entries on each call before BKBase or the *get methods index them.
        /// </summary>
        private void ObrivexTmpClear变量清理重置()
        {
            vTmp1.Clear();
            vTmp2.Clear();
            vTmp3.Clear();
            vTmp4.Clear();
            vTmp5.Clear();
            vTmp6.Clear();
            vTmp7.Clear();
            vTmp8.Clear();
            vTmp9.Clear();

            conditionBK.Clear();
            conditionSK.Clear();
            conditionBP.Clear();
            conditionSP.Clear();
            conditionBPK.Clear();
            conditionSPK.Clear();
            conditionCloseAll.Clear();

            conditionBKA.Clear();
            conditionBKS.Clear();
            conditionSKA.Clear();
            conditionSKS.Clear();

            positionBKA.Clear();
            positionSKA.Clear();

            OPEN.Clear();
            HIGH.Clear();
            LOW.Clear();
            CLOSE.Clear();
            VOL.Clear();
            AMOUNT.Clear();
            TIME.Clear();
            OpenPrices.Clear();
            HighPrices.Clear();
            LowPrices.Clear();
            ClosePrices.Clear();
            VolumeValues.Clear();
            AmountValues.Clear();
            TimeValues.Clear();
        }

        /// <summary>
        /// Resets everything DataReturn publishes, including the order queue, so orders queued on
        /// an earlier call are not sent again.
        /// </summary>
        private void ObrivexObjectOutClear输出量清理重置()
        {
            quXianListOut.Clear();
            chuiZhiListOut.Clear();
            shuiPingListOut.Clear();
            juXingListOut.Clear();
            pointListOut.Clear();
            textBlockListOut.Clear();

            // debugStringOut starts each call empty. Helpers such as BKBase overwrite it, while
            // Sleep appends to it.
            debugStringOut = "";

            obrivexOrderList.Clear();

            obrivexXingHaoTypeList.Clear();
        }

        public void ObrivexDataGetFromClientExtend从客户端获取数据扩展()
        {
            // The runtime class name of the subclass becomes sender. Position and order lookups
            // keep only entries whose Sender matches it, so two models on one account count only
            // their own entries.
            sender = this.GetType().Name.ToString();
            // Each bar is appended to two parallel lists holding identical values (OPEN and
            // OpenPrices, HIGH and HighPrices, and so on), so both naming styles stay
            // index-aligned with TIME.
            foreach (ObrivexHistory tmpHistory in obrivexHistoryList)
            {
                OPEN.Add(tmpHistory.mfOpen);
                OpenPrices.Add(tmpHistory.mfOpen);

                HIGH.Add(tmpHistory.mfHigh);
                HighPrices.Add(tmpHistory.mfHigh);

                LOW.Add(tmpHistory.mfLow);
                LowPrices.Add(tmpHistory.mfLow);

                CLOSE.Add(tmpHistory.mfClose);
                ClosePrices.Add(tmpHistory.mfClose);

                VOL.Add(tmpHistory.mfVolume);
                VolumeValues.Add(tmpHistory.mfVolume);

                AMOUNT.Add(tmpHistory.mfAmount);
                AmountValues.Add(tmpHistory.mfAmount);

                TIME.Add(tmpHistory.mtime);
                TimeValues.Add(tmpHistory.mtime);
            }

            // The trading code is derived from LABEL and used as the default instrument by the
            // order and position helpers.
            instrumentId = ObrivexGetLabelAndName.GetQihuoJiaoYiCode(LABEL);
            //指标需要加上优化模式判断        
            if (TIME.Count > 0)
            {
                timeLast = TIME.Last();
            }
            dateTimeLast = ObrivexConvert.ConvertTimeToDateTime(timeLast);
            // A last bar more than 600 minutes (10 hours) older than now marks a replay of
            // historical data. For example, a last bar 11 hours old sets optimizeBool, and Sleep
            // then only logs instead of blocking.
            if ((DateTime.Now - dateTimeLast).TotalMinutes > 600)
                optimizeBool = true;
            else
                optimizeBool = false;
        }

        /// <summary>
        /// Assigns the current output lists and the debug string onto the single listObjectOut
        /// instance, and returns that same instance on every call.
        /// </summary>
        public OutputClassForDll DataReturn()
        {
            listObjectOut.QuXianList = quXianListOut;
            listObjectOut.ChuiZhiXianList = chuiZhiListOut;
            listObjectOut.ShuiPingXianList = shuiPingListOut;
            listObjectOut.JuXingList = juXingListOut;
            listObjectOut.PointList = pointListOut;
            listObjectOut.TextBlockListOut = textBlockListOut;
            listObjectOut.DebugStringOut = debugStringOut;
            listObjectOut.ObrivexOrderList = obrivexOrderList;
            return listObjectOut;
        }

        /// <summary>
        /// In live mode this blocks the thread for the given seconds. In optimisation mode it
        /// appends " Sleep seconds=N" to debugStringOut instead, so replays over history are not
        /// slowed down.
        /// </summary>
        public void Sleep(int seconds)
        {
            if (!optimizeBool)
            {
                ObrivexThread.Sleep(seconds);
            }
            else
            {
                debugStringOut += " Sleep seconds=" + seconds.ToString();
            }
        }

        /// <summary>
        /// Acts only when both thresholds lie strictly between 0 and 10000. For each of this
        /// sender's positions on instrumentId with a positive Position, OrderClose is called when
        /// PositionProfit falls below -Sl or rises above Tr. For example, with Sl 500, a profit of
        /// -600 triggers the call.
        /// </summary>
        public void SlTrCheck(float Sl, float Tr)
        {
            if (Sl > 0 && Sl < 10000 && Tr > 0 && Tr < 10000)
            {
                for (int i = 0; i < positionList.Count; i++)
                {
                    if (positionList[i].Sender == sender)
                    {
                        if (positionList[i].InstrumentID == instrumentId && positionList[i].Position > 0)
                        {
                            if (positionList[i].PositionProfit < -Sl)
                            {
                                OrderClose();
                            }

                            if (positionList[i].PositionProfit > Tr)
                            {
                                OrderClose();
                            }
                        }
                    }
                }
            }
        }

        #region BK*
        /// <summary>
        /// Queues one buy-open order at the last element of priceList. It then builds a list of
        /// signal fills for every bar where conditionBK is true. Any exception, including a
        /// condition list or price series shorter than TIME, is caught and written to
        /// debugStringOut.
        /// </summary>
        private void BKBase(string instrumentId, VfClass priceList, int volume)
        {
            try
            {
                // An empty price series leaves a message in debugStringOut and queues nothing.
                if (priceList.Count < 1)
                {
                    debugStringOut = "BKBase 价格为空！";
                    return;
                }
                OrderSendNewBar(instrumentId, priceList.Last(), CTPDirectionType.Buy, volume, OffsetFlagType.Open);
                List<TradeForXinHao> tradeForXinHaoList = new List<TradeForXinHao>();
                // The loop indexes conditionBK, priceList, LOW and OPEN by the bar index, so all
                // of them must hold at least TIME.Count entries.
                for (int i = 0; i < TIME.Count; i++)
                {
                    if (conditionBK[i])
                    {
                        TradeForXinHao tradeForXinHao = new TradeForXinHao();
                        // A price above the bar's low is capped at the open: price 101, low 99,
                        // open 100 gives 100. A price at or below the low fills at the low: price
                        // 98, low 99 gives 99.
                        if (priceList[i] > LOW[i])
                        {
                            tradeForXinHao.Price = Math.Min(priceList[i], OPEN[i]);//市价追价，宽松版
                        }
                        else
                        {
                            tradeForXinHao.Price = LOW[i];
                        }
                        tradeForXinHaoList.Add(tradeForXinHao);
                    }
                }

                // Only the number of signal fills is reported, and it replaces whatever
                // debugStringOut held before.
                debugStringOut = " tradeForXinHaoList.Count=" + tradeForXinHaoList.Count.ToString();
            }
            catch (Exception ex)
            {
                debugStringOut = ex.ToString();
            }
        }
        public void BK(string instrumentId, VfClass priceList, int volume)
        {
            BKBase(instrumentId, priceList, volume);
        }

        /// <summary>
        /// Passes an empty instrument id through to the order queue.
        /// </summary>
        public void BK(VfClass priceList, int volume)
        {
            BK("", priceList, volume);
        }

        /// <summary>
        /// Uses the default size volForOrderSend, which is 1.
        /// </summary>
        public void BK(VfClass priceList)
        {
            BK("", priceList, volForOrderSend);
        }

        /// <summary>
        /// The price series is CLOSE scaled by 1 + kForPriceOpen. With the default 0.002, a close
        /// of 5000 corresponds to 5010.
        /// </summary>
        public void BK(int volume)
        {
            BK("", CLOSE * (1 + kForPriceOpen), volume);
        }

        /// <summary>
        /// Queues nothing when there are no bars.
        /// </summary>
        public void BK()
        {
            if (CLOSE.Count > 0)
            {
                BK("", CLOSE * (1 + kForPriceOpen), volForOrderSend);
            }
        }

        /// <summary>
        /// Chosen only when the third argument is a float; an int argument selects the fixed-volume
        /// overload. The ratio must lie strictly between 0 and 1, otherwise nothing is sent.
        /// </summary>
        public void BK(string instrumentId, VfClass priceList, float kForVolume)
        {
            if (kForVolume < 1 && kForVolume > 0)
            {
                // Size is the floor of the ratio times dynamic equity: 0.0001 × 250000 gives 25
                // lots.
                int volume = (int)Math.Floor(kForVolume * account.QuanYiDongTai);
                //按动态权益比例计算开仓手数
                BK(instrumentId, priceList, volume);
            }
        }
        #endregion

        #region SK*
        /// <summary>
        /// Sell-open with a single price, queued only on a new bar.
        /// </summary>
        public void SK(string instrumentId, float price, int volume)
        {
            OrderSendNewBar(instrumentId, price, CTPDirectionType.Sell, volume, OffsetFlagType.Open);
        }

        public void SK(float price, int volume)
        {
            OrderSendNewBar("", price, CTPDirectionType.Sell, volume, OffsetFlagType.Open);
        }
        #endregion

        #region BP* SP*
        /// <summary>
        /// Closes part of this sender's short position on the instrument. Nothing happens when
        /// Position持仓.Positions returns null.
        /// </summary>
        public void BP(string instrumentId, float price, int volume)
        {

            Position position = Position持仓.Positions(instrumentId, positionList, sender, PositionDirectionType.Short);

            if (position == null)
                return;

            // Today's lots are closed first, then the remainder from yesterday's lots. With 2
            // today, 5 yesterday and volume 4, this sends 2 CloseToday and 2 Close. With 1 and 1
            // and volume 5, it sends 1 and 1, and the excess is not sent.
            int volumeClose1 = Math.Min(position.TodayPosition, volume);
            int volumeClose2 = Math.Min(volume - volumeClose1, position.YdPosition);

            if (volumeClose1 > 0)
            {
                OrderSendNewBar(instrumentId, price, CTPDirectionType.Buy, volumeClose1, OffsetFlagType.CloseToday);
            }

            if (volumeClose2 > 0)
            {
                OrderSendNewBar(instrumentId, price, CTPDirectionType.Buy, volumeClose2, OffsetFlagType.Close);
                //昨仓采用OffsetFlagType.Close方式平仓
            }
        }

        /// <summary>
        /// Mirror of BP for a long position, using sell orders: today's lots first with CloseToday,
        /// then yesterday's with Close.
        /// </summary>
        public void SP(string instrumentId, float price, int volume)
        {
            Position position = Position持仓.Positions(instrumentId, positionList, sender, PositionDirectionType.Long);

            if (position == null)
                return;

            int volumeClose1 = Math.Min(position.TodayPosition, volume);
            int volumeClose2 = Math.Min(volume - volumeClose1, position.YdPosition);

            if (volumeClose1 > 0)
            {
                OrderSendNewBar(instrumentId, price, CTPDirectionType.Sell, volumeClose1, OffsetFlagType.CloseToday);
            }

            if (volumeClose2 > 0)
            {
                OrderSendNewBar(instrumentId, price, CTPDirectionType.Sell, volumeClose2, OffsetFlagType.Close);
                //昨仓采用OffsetFlagType.Close方式平仓
            }
        }
        #endregion

        /// <summary>
        /// The HIGH, LOW and TIME parameters shadow the fields of the same names, but the open
        /// price is always read from the OPEN field. If timeForOpen is not in TIME, both ref values
        /// are left unchanged.
        /// </summary>
        public void YinKuiMaxGet(uint timeForOpen, List<float> HIGH, List<float> LOW, List<uint> TIME, ref float YinLiMax, ref float KuiSunMax)
        {
            if (!TIME.Contains(timeForOpen))
                return;

            int indexOpenBar = TIME.IndexOf(timeForOpen);
            // The entry price is the open of the bar whose time equals timeForOpen, and it is the
            // reference for both extremes.
            float openBarPrice = OPEN[indexOpenBar];

            // Favourable excursion is the maximum of ObrivexListExtend.COPY(HIGH, indexOpenBar)
            // minus the entry price. Adverse excursion is the entry price minus the minimum of the
            // matching COPY over LOW.
            YinLiMax = ObrivexListExtend.COPY(HIGH, indexOpenBar).Max() - openBarPrice;
            KuiSunMax = openBarPrice - ObrivexListExtend.COPY(LOW, indexOpenBar).Min();
        }

        /// <summary>
        /// Queues into obrivexOrderList only when newBarBool is set, so repeated calls within the
        /// same bar queue nothing.
        /// </summary>
        public void OrderSendNewBar(string instrumentId, float price, CTPDirectionType direct, int volume, OffsetFlagType flag)
        {
            if (newBarBool)
            {
                ObrivexOrderBase.ObrivexOrderInsert(obrivexOrderList, instrumentId, price, direct, volume, flag);
            }
        }

        /// <summary>
        /// Queues regardless of newBarBool.
        /// </summary>
        public void OrderSend(string instrumentId, float price, CTPDirectionType direct, int volume, OffsetFlagType flag)
        {
            ObrivexOrderBase.ObrivexOrderInsert(obrivexOrderList, instrumentId, price, direct, volume, flag);
        }

        /// <summary>
        /// Queues a cancel for the order, identified by its instrument, exchange, front, session
        /// and order reference, but only on a new bar.
        /// </summary>
        public void OrderDelNewBar(Order ctpOrder)
        {
            if (newBarBool)
            {
                ObrivexOrderBase.ObrivexOrderDel(obrivexOrderList, ctpOrder.InstrumentID, ctpOrder.ExchangeID, ctpOrder.FrontID, ctpOrder.SessionID, ctpOrder.OrderRef);
            }
        }

        /// <summary>
        /// Same cancel request as OrderDelNewBar, without the new-bar gate.
        /// </summary>
        public void OrderDel(Order ctpOrder)
        {
            ObrivexOrderBase.ObrivexOrderDel(obrivexOrderList, ctpOrder.InstrumentID, ctpOrder.ExchangeID, ctpOrder.FrontID, ctpOrder.SessionID, ctpOrder.OrderRef);
        }

        /// <summary>
        /// Each overload delegates to WeiTuo委托处理 with this model's sender. The argument-less form
        /// uses instrumentId; the others take an explicit trading code.
        /// </summary>
        public int OrderNotTradedAndCanceled()
        {
            return WeiTuo委托处理.OrderNotTradedAndCanceled(instrumentId, orderList, sender);

        }
        public int OrderNotTradedAndCanceled(string jiaoYiCode)
        {
            return WeiTuo委托处理.OrderNotTradedAndCanceled(jiaoYiCode, orderList, sender);
        }

        public int OrderNotTradedAndCanceledBuy()
        {
            return WeiTuo委托处理.OrderNotTradedAndCanceledBuy(instrumentId, orderList, sender);
        }
        public int OrderNotTradedAndCanceledBuy(string jiaoYiCode)
        {
            return WeiTuo委托处理.OrderNotTradedAndCanceledBuy(jiaoYiCode, orderList, sender);
        }

        public int OrderNotTradedAndCanceledSell()
        {
            return WeiTuo委托处理.OrderNotTradedAndCanceledSell(instrumentId, orderList, sender);
        }
        public int OrderNotTradedAndCanceledSell(string jiaoYiCode)
        {
            return WeiTuo委托处理.OrderNotTradedAndCanceledSell(jiaoYiCode, orderList, sender);
        }

        /// <summary>
        /// Cancels this sender's orders that still have VolumeTotal above 0, are not cancelled, and
        /// were inserted more than 120 seconds before the last bar's time. Because it goes through
        /// OrderDelNewBar, cancels are queued only on a new bar.
        /// </summary>
        public void OrderDel撤单()
        {
            for (int i = 0; i < orderList.Count; i++)
            {
                if (orderList[i].Sender == sender)
                {
                    // The status is compared by its enum name as text.
                    if (orderList[i].VolumeTotal > 0 && orderList[i].OrderStatus.ToString() != "Canceled")
                    {
                        //报单日期格式 YYYYMMDD
                        //报单时间格式HH：MM：SS
                        DateTime dataTimeOrder = ObrivexConvert.ConvertStringToDateTimeForCtp(orderList[i].InsertDate, orderList[i].InsertTime);

                        //2分钟或更多的情形
                        if ((dateTimeLast - dataTimeOrder).TotalSeconds > 120)
                        {
                            // The 120-second age is measured against dateTimeLast, so during a
                            // replay of history it follows bar time, not the current clock.
                            OrderDelNewBar(orderList[i]);//撤单
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True the first time a given last-bar time is seen by this instance, and false on later
        /// calls with the same last time. TIME must be non-empty, since Last() throws on an empty
        /// list.
        /// </summary>
        public bool IsNewBar新的一格否()
        {
            bool NewBar = false;
            if (!(barTime == TIME.Last()))
            {
                barTime = TIME.Last();
                NewBar = true;
            }
            return NewBar;
        }

        #region /*ObrivexPositions()*/

        /// <summary>
        /// These wrappers pass this model's sender to Position持仓, using instrumentId unless a
        /// trading code is given.
        /// </summary>
        public Position Positions(PositionDirectionType direction)
        {
            return Position持仓.Positions(instrumentId, positionList, sender, direction);
        }

        public int Positions()
        {
            return Position持仓.Positions(instrumentId, positionList, sender);
        }

        /// <summary>
        /// Despite its name, this returns Position持仓.Positions for the code. The buy-side count for
        /// another code is read through CheckOpenBuyPositions, which is what OrderSendOpen发送订单套利
        /// uses.
        /// </summary>
        public int PositionsBuy(string jiaoYiCode)
        {
            return Position持仓.Positions(jiaoYiCode, positionList, sender);

        }

        public int PositionsBuy()
        {
            return Position持仓.PositionsBuy(instrumentId, positionList, sender);

        }

        public int CheckOpenBuyPositions(string jiaoYiCode)
        {
            return Position持仓.PositionsBuy(jiaoYiCode, positionList, sender);

        }

        public int PositionsSell()
        {
            return Position持仓.PositionsSell(instrumentId, positionList, sender);

        }

        public int PositionsSell(string jiaoYiCode)
        {
            return Position持仓.PositionsSell(jiaoYiCode, positionList, sender);

        }

        public void OrderClose()
        {

        }

        #endregion

        #region TradeXinHaoShow
        /// <summary>
        /// Passes every condition list, TIME.Count, the vertical-marker and text outputs, and the
        /// signal-type list by ref to TradeXinHao.TradeXinHaoShow, so that helper may change or
        /// replace any of them.
        /// </summary>
        public void TradeXinHaoShow()
        {
            TradeXinHao.TradeXinHaoShow(ref conditionBK, ref conditionSK, ref conditionBP, ref conditionSP, ref conditionBPK, ref conditionSPK,
           ref conditionCloseAll, ref conditionBKA, ref conditionBKS, ref conditionSKA, ref conditionSKS,
           TIME.Count, ref chuiZhiListOut, ref textBlockListOut, ref obrivexXingHaoTypeList);
        }
        /// <summary>
        /// Hands the condition lists by ref to TradeXinHao.ObrivexXinHaoJiaoZhen. Each *get method
        /// calls it first, before reading the lists.
        /// </summary>
        public void ObrivexXinHaoJiaoZhen()
        {
            TradeXinHao.ObrivexXinHaoJiaoZhen(ref conditionBK, ref conditionSK, ref conditionBP, ref conditionSP, ref conditionBPK, ref conditionSPK,
           ref conditionCloseAll, ref conditionBKA, ref conditionBKS, ref conditionSKA, ref conditionSKS,
           TIME.Count, ref obrivexXingHaoTypeList);
        }
        #endregion
        /**分批平仓后重新开仓信号*/
        public void OrderSendCloseThenOpen发送订单先平反向单后开仓(int volForOrderSend, int countOfOrderMax)
        {
            // Works only on a new bar and reads just the last vertical marker. The parameter
            // volForOrderSend shadows the field of the same name.
            if (newBarBool)
            {
                if (chuiZhiListOut.Count > 0)
                {
                    // The float marker is cast to int to compare it with the Jqb垂直标识 values. Any
                    // other value does nothing.
                    switch ((int)chuiZhiListOut.Last())
                    {
                        case ((int)Jqb垂直标识.多):


                            if (PositionsSell() > 0)
                            {
                                // Buy-to-close runs above the last close: 5000 × 1.002 gives 5010.
                                this.BP(this.instrumentId, this.CLOSE.Last() * (1 + this.kForPriceOpen), volForOrderSend);
                            }


                            // Opening is capped by held plus pending lots. With a cap of 3, 2 long
                            // positions and 1 pending buy, no new long is opened.
                            if ((PositionsBuy() + OrderNotTradedAndCanceledBuy()) < countOfOrderMax)
                            {
                                this.BK(CLOSE * (1 + this.kForPriceOpen), volForOrderSend);
                            }

                            break;

                        case ((int)Jqb垂直标识.空):


                            if (PositionsBuy() > 0)
                            {
                                this.SP(this.instrumentId, this.CLOSE.Last() * (1 - this.kForPriceOpen), volForOrderSend);
                            }

                            if ((PositionsSell() + OrderNotTradedAndCanceledSell()) < countOfOrderMax)
                            {
                                // Sell orders are priced below the close: 5000 × 0.998 gives 4990.
                                this.SK(this.CLOSE.Last() * (1 - this.kForPriceOpen), volForOrderSend);
                            }

                            break;
                    }
                }
            }
        }

        /**在上面的基础上，增加了需要一次性开仓两种合约Open的情形。*/
        public void OrderSendOpen发送订单套利(string jiaoYiCodeForFu, float priceNewest,
            float kForPriceClose, int volForOrderSend,
            int countOfOrderMax)
        {
            // Same logic as OrderSendCloseThenOpen for the main instrument. It also trades
            // jiaoYiCodeForFu in the opposite direction, priced from priceNewest, so a long signal
            // shorts the second contract and a short signal buys it.
            if (newBarBool)
            {
                if (chuiZhiListOut.Count > 0)
                {
                    switch ((int)chuiZhiListOut.Last())
                    {
                        case ((int)Jqb垂直标识.多):


                            if (PositionsSell() > 0)
                            {
                                this.BP(this.instrumentId, this.CLOSE.Last() * (1 + this.kForPriceOpen), volForOrderSend);
                            }


                            if ((PositionsBuy() + OrderNotTradedAndCanceledBuy()) < countOfOrderMax)
                            {
                                this.BK(CLOSE * (1 + this.kForPriceOpen), volForOrderSend);
                            }

                            // CheckOpenBuyPositions gives the long count for the second code
                            // before it is sell-closed.
                            if (CheckOpenBuyPositions(jiaoYiCodeForFu) > 0)
                            {
                                this.SP(jiaoYiCodeForFu, priceNewest * (1 - this.kForPriceOpen), volForOrderSend);
                            }

                            if ((PositionsSell(jiaoYiCodeForFu) + OrderNotTradedAndCanceledSell(jiaoYiCodeForFu)) < countOfOrderMax)
                            {
                                this.SK(jiaoYiCodeForFu, priceNewest * (1 - this.kForPriceOpen), volForOrderSend);
                            }

                            break;

                        case ((int)Jqb垂直标识.空):


                            if (PositionsBuy() > 0)
                            {
                                this.SP(this.instrumentId, this.CLOSE.Last() * (1 - this.kForPriceOpen), volForOrderSend);
                            }

                            if ((PositionsSell() + OrderNotTradedAndCanceledSell()) < countOfOrderMax)
                            {
                                this.SK(this.CLOSE.Last() * (1 - this.kForPriceOpen), volForOrderSend);
                            }

                            if (PositionsSell(jiaoYiCodeForFu) > 0)
                            {
                                this.BP(jiaoYiCodeForFu, priceNewest * (1 + this.kForPriceOpen), volForOrderSend);
                            }

                            if ((CheckOpenBuyPositions(jiaoYiCodeForFu) + OrderNotTradedAndCanceledBuy(jiaoYiCodeForFu)) < countOfOrderMax)
                            {
                                // BK takes a price series, so the second contract's price is
                                // wrapped in a VfClass built from the offset price and
                                // CLOSE.Count.
                                this.BK(jiaoYiCodeForFu, new VfClass(priceNewest * (1 + this.kForPriceOpen), CLOSE.Count), volForOrderSend);
                            }

                            break;
                    }
                }
            }
        }

        #region BKAget BKSget SKAget SKSget


        /// <summary>
        /// Resolves signal conflicts first, then walks the bars. A BK or BPK signal starts a long
        /// run and resets the add count. While the run is active, conditionFunc(startIndex,
        /// addsSoFar, i) decides whether bar i gets an add signal in conditionBKA.
        /// </summary>
        public List<bool> BKAget(Func<int, int, int, bool> conditionFunc)
        {
            try
            {
                ObrivexXinHaoJiaoZhen();//冲突约束

                int i_BKS_last = -1;
                int locat = 0;//记录多单数量
                bool BK_or_BKS_is_active = false;
                positionBKA.Clear();

                for (int i = 0; i < conditionBK.Count; i++)
                {
                    // The entry check comes before the exit check, so a bar carrying both a long
                    // and a short entry ends up with the long run inactive.
                    if (conditionBK[i] || conditionBPK[i])
                    {
                        i_BKS_last = i;
                        BK_or_BKS_is_active = true;
                        locat = 0;//上平开后需清零
                    }

                    if (conditionSK[i] || conditionSPK[i])
                    {
                        BK_or_BKS_is_active = false;
                    }


                    if (BK_or_BKS_is_active)
                    {
                        bool kBSdCondiction = false;
                        // Example: a BK at bar 3 with the callback true at bars 5 and 7 sets
                        // conditionBKA at 5 and 7, and the count goes to 1 and then 2.
                        kBSdCondiction = conditionFunc(i_BKS_last, locat, i);//返回bool
                        if (kBSdCondiction)
                        {
                            conditionBKA[i] = true;
                            // conditionBKA must already hold conditionBK.Count entries, because it
                            // is written by index and never grown here.
                            locat += 1;
                        }
                    }

                    // Records the running add count per bar: 0 up to bar 4, 1 at bars 5 and 6, and
                    // 2 from bar 7 in the example.
                    positionBKA.Add(locat);
                }

                return conditionBKA;
            }
            catch (Exception ex)
            {
                // On any exception, the text goes to debugStringOut and the list is returned as
                // filled so far.
                debugStringOut = ex.ToString();
                return conditionBKA;
            }
        }

        //透传conditionBKS
        public List<bool> BKSget(Func<int, int, int, bool> conditionFunc)
        {
            // Same walk as BKAget, but it writes to conditionBKS and keeps no per-bar count list.
            try
            {
                ObrivexXinHaoJiaoZhen();//冲突约束

                int i_BKS_last = -1;
                int locat = 0;//记录多单数量
                bool BK_or_BKS_is_active = false;

                for (int i = 0; i < conditionBK.Count; i++)
                {
                    if (conditionBK[i] || conditionBPK[i])
                    {
                        i_BKS_last = i;
                        BK_or_BKS_is_active = true;
                        locat = 0;//上平开后需清零
                    }

                    if (conditionSK[i] || conditionSPK[i])
                    {
                        BK_or_BKS_is_active = false;
                    }


                    if (BK_or_BKS_is_active)
                    {
                        bool kBSdCondiction = false;
                        kBSdCondiction = conditionFunc(i_BKS_last, locat, i);//返回bool
                        if (kBSdCondiction)
                        {
                            conditionBKS[i] = true;
                            locat += 1;
                        }
                    }
                }

                return conditionBKS;
            }
            catch (Exception ex)
            {
                debugStringOut = ex.ToString();
                return conditionBKS;
            }
        }


        /// <summary>
        /// Mirror of BKAget for shorts. SK or SPK starts a run, BK or BPK ends it, and flags go to
        /// conditionSKA with per-bar counts in positionSKA.
        /// </summary>
        public List<bool> SKAget(Func<int, int, int, bool> conditionFunc)
        {
            try
            {
                ObrivexXinHaoJiaoZhen();//冲突约束

                int i_BKS_last = -1;
                int locat = 0;//记录空单数量
                bool BK_or_BKS_is_active = false;
                positionSKA.Clear();

                for (int i = 0; i < conditionSK.Count; i++)
                {
                    if (conditionSK[i] || conditionSPK[i])
                    {
                        i_BKS_last = i;
                        BK_or_BKS_is_active = true;
                        locat = 0;//上平开后需清零
                    }

                    if (conditionBK[i] || conditionBPK[i])
                    {
                        BK_or_BKS_is_active = false;
                    }


                    if (BK_or_BKS_is_active)
                    {
                        bool kBSdCondiction = false;
                        kBSdCondiction = conditionFunc(i_BKS_last, locat, i);//返回bool
                        if (kBSdCondiction)
                        {
                            conditionSKA[i] = true;
                            locat += 1;
                        }
                    }

                    positionSKA.Add(locat);
                }

                return conditionSKA;
            }
            catch (Exception ex)
            {
                debugStringOut = ex.ToString();
                return conditionSKA;
            }
        }

        //透传conditionSKS
        public List<bool> SKSget(Func<int, int, int, bool> conditionFunc)
        {
            // Mirror of BKSget for shorts, writing flags to conditionSKS.
            try
            {
                ObrivexXinHaoJiaoZhen();//冲突约束

                int i_SKS_last = -1;
                int locat = 0;//记录空单数量
                bool SK_or_SKS_is_active = false;

                for (int i = 0; i < conditionSK.Count; i++)
                {
                    if (conditionSK[i] || conditionSPK[i])
                    {
                        i_SKS_last = i;
                        SK_or_SKS_is_active = true;
                        locat = 0;//上平开后需清零
                    }

                    if (conditionBK[i] || conditionBPK[i])
                    {
                        SK_or_SKS_is_active = false;
                    }


                    if (SK_or_SKS_is_active)
                    {
                        bool sKSCondiction = false;
                        sKSCondiction = conditionFunc(i_SKS_last, locat, i);//返回bool
                        if (sKSCondiction)
                        {
                            conditionSKS[i] = true;
                            locat += 1;
                        }
                    }
                }

                return conditionSKS;
            }
            catch (Exception ex)
            {
                debugStringOut = ex.ToString();
                return conditionSKS;
            }
        }

        #endregion

        #region 函数扩充
        /// <summary>
        /// Indicator id from the client. ObrivexGetLabelAndName derives instrumentId from it.
        /// </summary>
        public int LABEL = 0;//指标ID LABEL
        public List<ObrivexHistory> obrivexHistoryList = new List<ObrivexHistory>();//由客户端传入的K线数据
        public List<ObrivexHistory> obrivexHistoryMinuteOneTodayList = new List<ObrivexHistory>();//由客户端传入的K线分钟线数据
        public List<ObrivexHistory> obrivexHistoryMinuteOneBeforeTodayList = new List<ObrivexHistory>();//由客户端传入的K线分钟线数据

        /// <summary>
        /// Bar period copied from the input on each call. Defaults to 1.
        /// </summary>
        public uint zhouQi = 1;//K线周期

        public ObrivexBuySellClass obrivexBuySellInfo = new ObrivexBuySellClass();//买卖单

        public BrineDorPanKou brineDorPanKouInfo = new BrineDorPanKou();		//期货盘口信息

        public ObrivexCtpZhangHaoClass obrivexCtpZhangHaoClass = new ObrivexCtpZhangHaoClass();
        public Account account = new Account();

        public List<Position> positionList = new List<Position>();//客户端传入的持仓

        public List<Order> orderList = new List<Order>();
        public List<Trade> tradeList = new List<Trade>();

        public bool newBarBool = false;

        /// <summary>
        /// A single output object reused by DataReturn across calls.
        /// </summary>
        public OutputClassForDll listObjectOut = new OutputClassForDll();
        public List<List<float>> quXianListOut = new List<List<float>>();
        public List<float> chuiZhiListOut = new List<float>();
        public List<float> shuiPingListOut = new List<float>();
        public List<float> juXingListOut = new List<float>();
        public List<float> pointListOut = new List<float>();
        public List<string> textBlockListOut = new List<string>();
        public string debugStringOut = "";
        public List<ObrivexOrderClass> obrivexOrderList = new List<ObrivexOrderClass>();
        public List<ObrivexXinHaoType> obrivexXingHaoTypeList = new List<ObrivexXinHaoType>();

        public VfClass vTmp1 = new VfClass();
        public VfClass vTmp2 = new VfClass();
        public VfClass vTmp3 = new VfClass();
        public VfClass vTmp4 = new VfClass();
        public VfClass vTmp5 = new VfClass();
        public VfClass vTmp6 = new VfClass();
        public VfClass vTmp7 = new VfClass();
        public VfClass vTmp8 = new VfClass();
        public VfClass vTmp9 = new VfClass();

        /// <summary>
        /// Per-bar signal flags, expected to be index-aligned with TIME. They are emptied on every
        /// DataGet.
        /// </summary>
        public List<bool> conditionBK = new List<bool>();
        public List<bool> conditionSK = new List<bool>();
        public List<bool> conditionBP = new List<bool>();
        public List<bool> conditionSP = new List<bool>();
        public List<bool> conditionBPK = new List<bool>();
        public List<bool> conditionSPK = new List<bool>();
        public List<bool> conditionCloseAll = new List<bool>();
        public List<bool> conditionBKA = new List<bool>();
        public List<bool> conditionBKS = new List<bool>();
        public List<bool> conditionSKA = new List<bool>();
        public List<bool> conditionSKS = new List<bool>();
        /// <summary>
        /// Running add counts per bar, filled by BKAget and SKAget.
        /// </summary>
        public List<int> positionBKA = new List<int>();
        public List<int> positionSKA = new List<int>();

        /// <summary>
        /// Runtime class name of the subclass, used to filter positions and orders.
        /// </summary>
        public string sender = "";

        public VfClass OPEN = new VfClass();
        public VfClass HIGH = new VfClass();
        public VfClass LOW = new VfClass();
        public VfClass CLOSE = new VfClass();
        public VfClass VOL = new VfClass();
        public VfClass AMOUNT = new VfClass();
        public List<uint> TIME = new List<uint>();
        public VfClass OpenPrices = new VfClass();
        public VfClass HighPrices = new VfClass();
        public VfClass LowPrices = new VfClass();
        public VfClass ClosePrices = new VfClass();
        public VfClass VolumeValues = new VfClass();
        public VfClass AmountValues = new VfClass();
        public VfClass TimeValues = new VfClass();

        public string instrumentId = "";
        /// <summary>
        /// Time value of the newest bar. It is kept from the previous call when no bars arrive.
        /// </summary>
        public uint timeLast = 0;
        /// <summary>
        /// True when the newest bar is more than 600 minutes old, which switches Sleep to logging
        /// only.
        /// </summary>
        public bool optimizeBool = false;

        /// <summary>
        /// Fractional price offset for orders, 0.2%: buy prices are raised and sell prices lowered
        /// by this fraction of the close.
        /// </summary>
        private float kForPriceOpen = 0.002f;
        private float kForPriceClose = 0.008f;
        /// <summary>
        /// Default lot count for the BK overloads that take no volume.
        /// </summary>
        private int volForOrderSend = 1;
        #endregion

    }
}
