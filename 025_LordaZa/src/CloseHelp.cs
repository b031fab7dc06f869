/*
 * Sends closing orders for a CTP position detail. The first entry point looks up an order already
 * tied to the position in the pending-order and insert-action dictionaries. If one is found, the
 * close goes through NJqbCtpTradeFunction with that order; otherwise a new close order is built
 * from the position itself. That path derives direction, offset flag, volume and an adjusted
 * price. The private overload then sends the order under the Window1.jqbLockForRecData lock, where
 * checking, sending, recording and marking the close status happen together.
 */
using SolbeTix;
using System;
using System.Threading;
using CTPInterop;

namespace LordaZa
{
    /// <summary>
    /// 自动平仓用到的方法
    /// </summary>
    public partial class CloseHelp
    {
        #region 平仓按钮数据构造

        /// <summary>
        /// 从委托列表中获取或构建用于平仓的委托，然后平仓
        /// </summary>
        /// <param name="ctpTradeHelp"></param>
        /// <param name="positionDetailExtend"></param>
        /// <param name="priceForClose">平仓价格，发送过来的平仓指令中的价格字段</param>
        public static void JqbCtpOrderActionAndClose(ObrivexCtpTradeHelp ctpTradeHelp, CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend, float priceForClose)
        {
            CThostFtdcOrderFieldExtend orderFieldExtend;

            // A null result leads the overload below to insert a new close order at priceForClose
            // instead.
            orderFieldExtend = JqbCtpOrderHelp.OrderCloseForPositionDetailExtend(ctpTradeHelp.orderDictGuaDan, // 委托挂单类（委托列表）
                ctpTradeHelp.orderInsertActionDict, positionDetailExtend);

            JqbCtpOrderActionAndClose(ctpTradeHelp, orderFieldExtend, positionDetailExtend, priceForClose);
        }

        /// <summary>
        /// 平仓操作 
        /// 两种下单方式
        /// 1) 传入orderExtend
        /// 仓单方向 -> 委托方向 -> 平仓标识 -> 价格 -> 数量
        /// 2) orderExtend == null
        /// 使用信号的价格平仓
        /// </summary>
        /// <param name="ctpTradeHelp"></param>
        /// <param name="positionDetailExtend"></param>
        /// <param name="priceForClose">无法找到价格的时候，使用该值进行平仓</param>
        /// <param name="orderExtend"></param>
        public static void JqbCtpOrderActionAndClose(ObrivexCtpTradeHelp ctpTradeHelp, CThostFtdcOrderFieldExtend orderExtend, CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend, float priceForClose)
        {
            try
            {
                // When not logged in, only a message box is shown and no order is sent.
                if (ctpTradeHelp.obrivexCtpTradeLinkBool == false)
                { System.Windows.MessageBox.Show("你没有登录不能平仓！", "提示"); return; }

                if (ctpTradeHelp != null)
                {
                    // An order found for this position is turned into an order field bound to
                    // ctpTrader and passed on with the close price.
                    if (orderExtend != null)
                    {
                        SolbeTix.CThostFtdcOrderField orderField = JqbCtpOrderHelp.
                            OrderForAction(orderExtend,
                                                                   ctpTradeHelp.ctpTrader);

                        // 用传入的orderExtend
                        // 方向：仓单方向
                        // 价格：平仓价格参数
                        NJqbCtpTradeFunction.JqbCtpOrderActionAndClose(ctpTradeHelp.ctpTrader,
                            orderField, positionDetailExtend, priceForClose);
                    }
                    else
                    {
                        // 使用信号的价格直接发送平仓报单
                        JqbCtpOrderInsertClose(ctpTradeHelp, positionDetailExtend, priceForClose);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from either path is shown in a notify window and not rethrown, so
                // callers receive no error.
                NotifyMessageHelp.ShowMessageWindow(ex.ToString());
            }
        }

        /// <summary>
        /// 根据仓单构建平仓参数，直接发送平仓报单
        /// </summary>
        /// <param name="ctpTradeHelp"></param>
        /// <param name="positionDetailExtend"></param>
        /// <param name="priceForClose"></param>
        public static void JqbCtpOrderInsertClose(ObrivexCtpTradeHelp ctpTradeHelp, CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend, double priceForClose)
        {
            // 平仓操作，用于直接发送平仓报单指令

            int vol = 0;

            // The closing direction is derived from the position's own direction.
            SolbeTix.CTPDirectionType directionType = CtpEnumHelp.
                CtpDirectionForClose(positionDetailExtend.Direction);

            // The offset flag depends on the exchange and on whether the position counts as opened
            // today.
            SolbeTix.OffsetFlagType offsetFlagType = CtpCloseHelp.
                OffsetFlagTypeGet(positionDetailExtend.ExchangeID,
                                                          CtpCloseHelp.TodayPosBool(positionDetailExtend));

            // The whole position volume is closed in one order.
            vol = positionDetailExtend.Volume;

            // 在程序端对输入价进行调整
            float CLOSE_PRICE_ADJUST = 0f;
            // The price is mapped per instrument by CtpCodeAttr before sending; stop loss and take
            // profit are passed as 0 below.
            priceForClose = CtpCodeAttr.GetHasMeasureCodePriceFromNotMeasureCode(positionDetailExtend.InstrumentID,
                                                     priceForClose,
                                                     out CLOSE_PRICE_ADJUST);

            // 发送执行CTP委托的平仓
            CloseHelp.JqbCtpOrderInsertClose(ctpTradeHelp,
                          positionDetailExtend.InstrumentID,
                          priceForClose,
                          directionType,
                          vol,
                          offsetFlagType,
                          positionDetailExtend.Sender,
                          0,
                          0,
                          positionDetailExtend.OpenDate,
                          positionDetailExtend.TradeID.Trim(),
                          positionDetailExtend.Direction.ToString(),
                          positionDetailExtend);
        }

        /// <summary>
        /// 1) 检查平仓参数，不满足条件则退出方法
        /// 2) 在锁内检查仓单的平仓状态，排除已有平仓委托的仓单
        /// 3) 执行发送CTP平仓委托，并记录到委托发送状态变化记录中
        /// 4) 同步更改仓单的平仓状态
        /// </summary>
        /// <param name="ctpTradeHelp"></param>
        /// <param name="jiaoYiCode"></param>
        /// <param name="priceForClose"></param>
        /// <param name="directionType"></param>
        /// <param name="vol"></param>
        /// <param name="offsetFlagType"></param>
        /// <param name="sl"></param>
        /// <param name="tp"></param>
        private static void JqbCtpOrderInsertClose(ObrivexCtpTradeHelp ctpTradeHelp, string jiaoYiCode, double priceForClose, SolbeTix.CTPDirectionType directionType, int vol, SolbeTix.OffsetFlagType offsetFlagType, string sender, double sl, double tp, string tradeDateForCloseOrder, string tradeIDForCloseOrder, string directionForCloseOrder, SolbeTix.CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend)
        {
            // 平仓参数初始化检查，不进入方法体
            bool BOOL = CloseHelp.PingCangOpationNotPrepared(jiaoYiCode, priceForClose, vol);
            // A true result means the code, price or volume failed the preparation check, so
            // nothing is sent.
            if (BOOL == true) { return; }

            // 确保ctpTradeHelp没有出现意外
            if (ctpTradeHelp != null)
            {
                // lockTaken lets the finally block release the lock only if Monitor.Enter actually
                // acquired it.
                bool lockTaken = false;
                try
                {
                    // Running check, send, record and status update inside one lock stops two
                    // concurrent callers from both passing CheckBeforeClose for the same position
                    // and sending two closes.
                    Monitor.Enter(Window1.jqbLockForRecData, ref lockTaken);

                    // True means positionDetailCloseStatusHelpDict shows no close order
                    // outstanding for this position.
                    bool input = PositionDetailCloseStatusDictHelp.CheckBeforeClose(positionDetailExtend, ctpTradeHelp.positionDetailCloseStatusHelpDict);

                    // 排除本身已有平仓委托的仓单
                    if (input == true)
                    {
                        // InsertOrder returns the input order field it sent, which is used to
                        // build the record below.
                        SolbeTix.CThostFtdcInputOrderField CThostFtdcInputOrderFieldC = ctpTradeHelp.ctpTrader.
                            InsertOrder
                            (jiaoYiCode,
                            priceForClose, directionType,
                            vol, offsetFlagType); // CTP立即委托指令
                        // The record carries sl, tp and the position's trade date, trimmed trade
                        // ID and direction. The dictionary is passed by ref, so the helper may
                        // replace it. The returned record is then linked to the position's close
                        // status together with the pending-order list.
                        OrderInsertAction orderChangeOrderCountC = OrderInsertActionHelp.
                            OrderInsertActionAddAndWrite(sender, ctpTradeHelp.ctpTrader, CThostFtdcInputOrderFieldC, 0, 1, "Close position of OffSet Okay", sl, tp,
                                                                                         ref ctpTradeHelp.orderInsertActionDict,  // OrderInsertActionDict，委托发送状态变化记录类
                                                                                         tradeDateForCloseOrder,
                                                                                         tradeIDForCloseOrder.Trim(),
                                                                                         directionForCloseOrder);
                        // 更改仓单的持仓状态（同步化处理）
                        PositionDetailCloseStatusDictHelp.
                            AddAfterCloseSend(positionDetailExtend, ctpTradeHelp.positionDetailCloseStatusHelpDict,
                                                                orderChangeOrderCountC,
                                                                ctpTradeHelp.orderDictGuaDan);
                    }
                }
                finally
                {
                    // Releasing here runs even when sending or recording throws, so a failure
                    // cannot leave the shared lock held.
                    if (lockTaken) Monitor.Exit(Window1.jqbLockForRecData);
                }
            }
        }
        #endregion
    }
}
