/*
 * Converts and normalizes CTP order records for the trading client. It trims raw order strings,
 * copies a raw order into the extended order type with an adjusted InsertTime, and builds the
 * string keys used to index order dictionaries. It also maps extended orders onto observable
 * display objects, recomputes an order's frozen margin and commission, and tests whether an order
 * is still resting. Finally, it searches resting close orders for one tied to a given position
 * detail. The close-order search rebuilds keys inline from FrontID, SessionID, OrderRef,
 * InstrumentID and Direction, the same concatenation the key helpers use, so orderInsertActionDict
 * must be keyed that way for lookups to hit. The class holds no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CTPInterop;
using AvalonDock;
using MyLovePingZhongClass;
using ObservableClass;
using SolbeTix;
using LorvaRia;
using System.Data;
using ClientMethodClass;
using DoubleUpDownPopup;
using System.Data.SQLite;
using System.Data.Common;
using System.ServiceModel;

namespace LordaZa
{
    /// <summary>
    /// 主要用来处理CTP报单赋值
    /// </summary>
    public class JqbCtpOrderHelp
    {
        public JqbCtpOrderHelp()
        {
        }

        /// <summary>
        /// Trims each listed string field in place and returns the same order. Numeric, enum and
        /// byte-array fields are left untouched. No field is checked for null first, so a null
        /// string field throws at its Trim call.
        /// </summary>
        public static CThostFtdcOrderField StringTrim(CThostFtdcOrderField order)
        {
            //去掉无用的空格
            order.ActiveTime = order.ActiveTime.Trim();
            order.ActiveTraderID = order.ActiveTraderID.Trim();
            order.ActiveUserID = order.ActiveUserID.Trim();
            order.BrokerID = order.BrokerID.Trim();
            order.BusinessUnit = order.BusinessUnit.Trim();
            order.CancelTime = order.CancelTime.Trim();
            order.ClearingPartID = order.ClearingPartID.Trim();
            order.ClientID = order.ClientID.Trim();
            order.ExchangeID = order.ExchangeID.Trim();
            order.ExchangeInstID = order.ExchangeInstID.Trim();
            order.GTDDate = order.GTDDate.Trim();
            order.InsertDate = order.InsertDate.Trim();
            order.InsertTime = order.InsertTime.Trim();
            order.InstrumentID = order.InstrumentID.Trim();
            order.InvestorID = order.InvestorID.Trim();
            order.OrderLocalID = order.OrderLocalID.Trim();
            order.OrderRef = order.OrderRef.Trim();
            order.OrderSysID = order.OrderSysID.Trim();
            order.ParticipantID = order.ParticipantID.Trim();
            order.SuspendTime = order.SuspendTime.Trim();
            order.TraderID = order.TraderID.Trim();
            order.TradingDay = order.TradingDay.Trim();
            order.UpdateTime = order.UpdateTime.Trim();
            order.UserID = order.UserID.Trim();
            order.UserProductInfo = order.UserProductInfo.Trim();

            return order;
        }

        /// <summary>
        /// 撤单至少一个报单标识对象
        /// </summary>
        /// <param name="orderFieldExtend"></param>
        /// <param name="ctpTrader"></param>
        /// <returns></returns>
        public static CThostFtdcOrderField OrderForAction(CThostFtdcOrderFieldExtend orderFieldExtend, CTPTrader ctpTrader)
        {
            // Builds a fresh order that carries only what is needed to address an existing order
            // for cancellation. Broker and investor come from the trader session. FrontID,
            // SessionID and OrderRef together identify the order, with exchange, instrument and
            // direction alongside.
            CThostFtdcOrderField order = new CThostFtdcOrderField();

            order.BrokerID = ctpTrader.BrokerID;
            order.InvestorID = ctpTrader.InvestorID;
            // UserID is filled from the trader's InvestorID, not from a separate user field.
            order.UserID = ctpTrader.InvestorID;

            order.ExchangeID = orderFieldExtend.ExchangeID;
            order.InstrumentID = orderFieldExtend.InstrumentID;
            order.FrontID = orderFieldExtend.FrontID;
            order.SessionID = orderFieldExtend.SessionID;
            order.OrderRef = orderFieldExtend.OrderRef;
            order.Direction = orderFieldExtend.Direction;

            return order;
        }

        /// <summary>
        /// SolbeTix.CThostFtdcOrderField->SolbeTix.CThostFtdcOrderFieldExtend
        /// 补全InsertTime
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static CThostFtdcOrderFieldExtend JqbOrderFiledToExtend(CThostFtdcOrderField order)
        {
            // Copies every listed field one to one. Extended-only fields such as FrozenMargin,
            // FrozenCommission, Sender, SL and TP are not set here and keep their default values
            // until other code fills them.
            CThostFtdcOrderFieldExtend orderExtend = new CThostFtdcOrderFieldExtend();

            orderExtend.ActiveTime = order.ActiveTime;
            orderExtend.ActiveTraderID = order.ActiveTraderID;
            orderExtend.ActiveUserID = order.ActiveUserID;
            orderExtend.BrokerID = order.BrokerID;
            orderExtend.BrokerOrderSeq = order.BrokerOrderSeq;
            orderExtend.BusinessUnit = order.BusinessUnit;
            orderExtend.CancelTime = order.CancelTime;
            orderExtend.ClearingPartID = order.ClearingPartID;
            orderExtend.ClientID = order.ClientID;
            orderExtend.CombHedgeFlag = order.CombHedgeFlag;
            orderExtend.CombOffsetFlag = order.CombOffsetFlag;
            orderExtend.ContingentCondition = order.ContingentCondition;
            orderExtend.Direction = order.Direction;
            orderExtend.ExchangeID = order.ExchangeID;
            orderExtend.ExchangeInstID = order.ExchangeInstID;
            orderExtend.ForceCloseReason = order.ForceCloseReason;
            orderExtend.FrontID = order.FrontID;
            orderExtend.GTDDate = order.GTDDate;
            orderExtend.InsertDate = order.InsertDate;
            // InsertTime is the only field not copied verbatim; it is replaced by the result of
            // InsertTimeJiaoZheng, computed from both InsertDate and InsertTime.
            orderExtend.InsertTime = ObrivexCtpTradeHelp.InsertTimeJiaoZheng(order.InsertDate, order.InsertTime);
            orderExtend.InstallID = order.InstallID;
            orderExtend.InstrumentID = order.InstrumentID;
            orderExtend.InvestorID = order.InvestorID;
            orderExtend.IsAutoSuspend = order.IsAutoSuspend;
            orderExtend.LimitPrice = order.LimitPrice;
            orderExtend.MinVolume = order.MinVolume;
            orderExtend.NotifySequence = order.NotifySequence;
            orderExtend.OrderLocalID = order.OrderLocalID;
            orderExtend.OrderPriceType = order.OrderPriceType;
            orderExtend.OrderRef = order.OrderRef;
            orderExtend.OrderSource = order.OrderSource;
            orderExtend.OrderStatus = order.OrderStatus;
            orderExtend.OrderSubmitStatus = order.OrderSubmitStatus;
            orderExtend.OrderSysID = order.OrderSysID;
            orderExtend.OrderType = order.OrderType;
            orderExtend.ParticipantID = order.ParticipantID;
            orderExtend.RequestID = order.RequestID;
            orderExtend.SequenceNo = order.SequenceNo;
            orderExtend.SessionID = order.SessionID;
            orderExtend.SettlementID = order.SettlementID;
            orderExtend.StatusMsg = order.StatusMsg;
            orderExtend.StopPrice = order.StopPrice;
            orderExtend.SuspendTime = order.SuspendTime;
            orderExtend.TimeCondition = order.TimeCondition;
            orderExtend.TraderID = order.TraderID;
            orderExtend.TradingDay = order.TradingDay;
            orderExtend.UpdateTime = order.UpdateTime;
            orderExtend.UserForceClose = order.UserForceClose;
            orderExtend.UserID = order.UserID;
            orderExtend.UserProductInfo = order.UserProductInfo;
            orderExtend.VolumeCondition = order.VolumeCondition;
            orderExtend.VolumeTotal = order.VolumeTotal;
            orderExtend.VolumeTotalOriginal = order.VolumeTotalOriginal;
            orderExtend.VolumeTraded = order.VolumeTraded;

            return orderExtend;
        }

        /// <summary>
        /// 获取报单字典key
        /// </summary>
        /// <param name="orderGuaDanObs"></param>
        /// <returns></returns>
        public static string JqbOrderKeyForCtp(ObrivexOrderObservableClassForCtp orderGuaDanObs)
        {
            // Concatenates the five parts with no separator. For example, FrontID "1", SessionID
            // "-5", OrderRef "12", InstrumentID "cu" and Direction char '0' give "1-512cu0". Here
            // FrontID and SessionID are already strings, and Direction is passed through
            // Convert.ToChar before ToString.
            return string.Concat(
                (orderGuaDanObs.FrontID).ToString().Trim(),
                (orderGuaDanObs.SessionID).ToString().Trim(),
                (orderGuaDanObs.OrderRef).ToString().Trim(),
                (orderGuaDanObs.InstrumentID).ToString().Trim(),
                (Convert.ToChar(orderGuaDanObs.Direction)).ToString().Trim());
        }
        public static string JqbOrderKeyForCtp(CThostFtdcOrderField order)
        {
            // Builds the key from the order's own FrontID and SessionID. If any part throws, for
            // example a null OrderRef or InstrumentID, the exception is logged and an empty string
            // is returned instead of a key.
            try
            {
                //上期所报单返回时没有交易所代码,上期OrderSysID是会超过10位
                return string.Concat(
                    ((order.FrontID)).ToString().Trim(),
                    ((order.SessionID)).ToString().Trim(),
                    (order.OrderRef).ToString().Trim(),
                    (order.InstrumentID).ToString().Trim(),
                    ((order.Direction)).ToString().Trim());
            }
            catch (Exception ex)
            {

                LogHelp.LogError(ex.ToString());
                return "";
            }
        }
        public static string JqbOrderKeyForCtp(CThostFtdcOrderFieldExtend order)
        {
            // Same key layout and failure handling as the raw-order overload: any exception is
            // logged and "" is returned, so callers see an empty key rather than an exception.
            try
            {
                //上期所报单返回时没有交易所代码,上期OrderSysID是会超过10位
                return string.Concat(
                    ((order.FrontID)).ToString().Trim(),
                    ((order.SessionID)).ToString().Trim(),
                    (order.OrderRef).ToString().Trim(),
                    (order.InstrumentID).ToString().Trim(),
                    ((order.Direction)).ToString().Trim());
            }
            catch (Exception ex)
            {

                LogHelp.LogError(ex.ToString());
                return "";
            }
        }
        //此方法用于添加新的报单到报单字典,catp报单,正常情况下不用此方法
        public static string JqbOrderKeyForCtp(CTPTrader ctpTrader, CThostFtdcInputOrderField orderInput)
        {
            try
            {
                // An input order has no FrontID or SessionID of its own, so these come from the
                // trader's current session. A key is produced only when OrderRef is non-empty.
                if (!string.IsNullOrEmpty(orderInput.OrderRef))
                {
                    return string.Concat(
                        (ctpTrader.FrontID).ToString().Trim(),
                        (ctpTrader.SessionID).ToString().Trim(),
                        (orderInput.OrderRef).ToString().Trim(),
                        (orderInput.InstrumentID).ToString().Trim(),
                        ((orderInput.Direction)).ToString().Trim());
                }

            }
            catch (Exception ex)
            {
                // Falls through to the null return below, so this overload signals failure with
                // null, unlike the order overloads, which return "".
                LogHelp.LogError(ex.ToString());
            }

            return null;


        }
        /// <summary>
        /// 报单值转报单观察者对象
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static ObrivexOrderObservableClassForCtp JqbOrderObsClassForCtpFuzhi(CThostFtdcOrderFieldExtend order)
        {
            // The observable is created before the try block. A failure partway through is logged,
            // and the partly filled object is still returned.
            ObrivexOrderObservableClassForCtp orderObsClass = new ObrivexOrderObservableClassForCtp();

            try
            {
                // FrontID and SessionID are stored as their string forms; the observable-based key
                // overload concatenates these strings directly.
                orderObsClass.FrontID = order.FrontID.ToString();
                orderObsClass.SessionID = order.SessionID.ToString();
                orderObsClass.OrderRef = order.OrderRef;
                // OrderSysID is trimmed, so an order not yet accepted by the exchange shows an
                // empty system ID rather than padding.
                orderObsClass.OrderSysID = order.OrderSysID.Trim();

                orderObsClass.InstrumentID = order.InstrumentID;
                // Direction and CombOffsetFlag are stored as the display names returned by
                // CtpEnumHelp, not as raw codes.
                orderObsClass.Direction = CtpEnumHelp.CtpDirectionToChinese(order.Direction);
                string combOffsetFlag = CtpEnumHelp.JqbGetOrderComOffsetFlagChineseName(order.CombOffsetFlag);
                orderObsClass.CombOffsetFlag = combOffsetFlag;
                // OrderStatus is kept as the ToString text of the status value.
                orderObsClass.OrderStatus = order.OrderStatus.ToString();
                // Prices and the margin, commission, SL and TP amounts are narrowed from double to
                // float for display, so very precise values lose digits.
                orderObsClass.LimitPrice = ((float)order.LimitPrice);
                orderObsClass.VolumeTotalOriginal = order.VolumeTotalOriginal;
                orderObsClass.VolumeTotal = order.VolumeTotal;
                orderObsClass.VolumeTraded = order.VolumeTraded;
                orderObsClass.StatusMsg = CtpEnumHelp.StatusMsg(order.StatusMsg);
                string combHedgeFlag = "";
                // A null or empty hedge-flag array leaves combHedgeFlag empty, and it stays empty
                // after the mapping below.
                if (order.CombHedgeFlag != null && order.CombHedgeFlag.Length > 0)
                {
                    // The hedge flag bytes are decoded with the system default encoding, and
                    // the NUL padding is trimmed before comparing with "1" or "2".
                    string CombHedgeFlag = Encoding.Default.GetString(order.CombHedgeFlag);

                    char[] spwan = { '\0' };
                    combHedgeFlag = CombHedgeFlag.Trim(spwan);
                }
                // After trimming, "1" is shown as the 投机 constant and "2" as the 套保 constant. Any
                // other non-empty value is shown as the trimmed raw text.
                if (combHedgeFlag == "1")
                {
                    combHedgeFlag = JqbCTPConst.投机 + "";
                }
                else if (combHedgeFlag == "2")
                {
                    combHedgeFlag = JqbCTPConst.套保 + "";
                }
                // InsertTime is copied as stored on the extended order; when that order came from
                // JqbOrderFiledToExtend, it already holds the adjusted time.
                orderObsClass.InsertTime = order.InsertTime;
                orderObsClass.CombHedgeFlag = combHedgeFlag;
                // ExchangeID is trimmed into JiaoYiSuo; per the comment on the key helpers, some
                // exchange replies leave it empty.
                orderObsClass.JiaoYiSuo = order.ExchangeID.Trim();

                orderObsClass.FrozenMargin = (float)order.FrozenMargin;
                orderObsClass.FrozenCommission = (float)order.FrozenCommission;
                orderObsClass.Sender = order.Sender;
                orderObsClass.SL = (float)order.SL;
                orderObsClass.TP = (float)order.TP;
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }

            return orderObsClass;
        }


        /// <summary>
        /// 收到报单后更新报单的冻结资金
        /// 计算报单内报单价下可能使用的手续费总值
        /// </summary>
        /// <param name="order"></param>
        public static void JqbCtpOrderFrozenUpdateAfterRecOrder(ref CThostFtdcOrderFieldExtend order,
            Dictionary<string, CThostFtdcInstrumentField> instrumentFieldDict,
            Dictionary<string, CThostFtdcInstrumentMarginRateField> marginRateDict,
            Dictionary<string, CThostFtdcInstrumentCommissionRateField> commisionRateDict)
        {
            //报单状态为全部成交、已经撤销都不用计算冻结资金.
            if (order.OrderStatus != CTPOrderStatusType.AllTraded &&
                order.OrderStatus != CTPOrderStatusType.Canceled)
            {
                //未报入交易所返回的状态不更新冻结
                if (order.OrderSysID.Trim().Length < 1) return;
                //开平标志转换
                string combOffsetFlag = "";
                // The offset flag arrives as raw bytes (5, the flag then NUL padding); the padding
                // is trimmed before it is compared with the 开仓/平仓/平今 constants.
                if (order.CombOffsetFlag != null && order.CombOffsetFlag.Length > 0)
                {
                    // Decodes with the system default encoding, then trims NUL characters, so a
                    // flag byte followed by zero bytes becomes a one-character string.
                    string commOffsetFlag = Encoding.Default.GetString(order.CombOffsetFlag);

                    char[] spwan = { '\0' };
                    combOffsetFlag = commOffsetFlag.Trim(spwan);
                }

                // Reaching here means the order is neither fully traded nor cancelled and has an
                // exchange OrderSysID. An order with a blank OrderSysID has already returned,
                // leaving its frozen values unchanged. The rate lookups use the instrument and,
                // for margin, also the direction.
                double marginRate = PrickTickAndVolMulAndMarginRateAndComminHelp.JqbGetMarginRate(marginRateDict, order.InstrumentID, order.Direction);
                double volumeMutiple = PrickTickAndVolMulAndMarginRateAndComminHelp.VolumeMul(order.InstrumentID);
                CThostFtdcInstrumentCommissionRateField commissionRateInfo = PrickTickAndVolMulAndMarginRateAndComminHelp.JqbGetCommisionRate(commisionRateDict, order.InstrumentID);

                // VolumeTotal is the volume still open, so frozen amounts shrink as the order
                // fills and are recomputed from the remaining lots on each order update.
                int totalVolume = order.VolumeTotal;  //此处报单成交手数为剩余未成交的手数
                // Notional value of the open remainder. For example, LimitPrice 3500 × 2 lots ×
                // multiplier 10 gives 70000.
                double totalPrice = order.LimitPrice * totalVolume * volumeMutiple;

                // Only opening orders freeze margin; close and close-today orders change only
                // FrozenCommission. An offset flag matching none of the three constants leaves
                // both values as they were.
                if (combOffsetFlag == JqbCTPConst.开仓)
                {
                    //保证金占用
                    order.FrozenMargin = totalPrice * marginRate;
                    //计算手续费=成交价*手数*合约乘数*手续费
                    if (commissionRateInfo.OpenRatioByMoney > 0)
                    {
                        // Money-based rates take priority over per-lot rates. For example, with a
                        // notional of 70000 and OpenRatioByMoney 0.0001, FrozenCommission is 7,
                        // and the 70000 × 0.1 margin rate gives FrozenMargin 7000.
                        order.FrozenCommission = totalPrice * commissionRateInfo.OpenRatioByMoney;
                    }
                    else if (commissionRateInfo.OpenRatioByVolume > 0)
                    {
                        // Per-lot rate is used when no money rate is set; for example, 2 lots × 3
                        // gives 6. If neither open rate is positive, FrozenCommission keeps its
                        // previous value.
                        order.FrozenCommission = totalVolume * commissionRateInfo.OpenRatioByVolume;
                    }
                }
                else if (combOffsetFlag == JqbCTPConst.平仓)
                {
                    // Whether the money-based or the per-lot close rate is applied is decided by
                    // which open-rate field is positive; the amount then uses the close rate.
                    if (commissionRateInfo.OpenRatioByMoney > 0)
                    {
                        order.FrozenCommission = totalPrice * commissionRateInfo.CloseRatioByMoney;
                    }
                    else if (commissionRateInfo.OpenRatioByVolume > 0)
                    {
                        order.FrozenCommission = totalVolume * commissionRateInfo.CloseRatioByVolume;
                    }
                }
                else if (combOffsetFlag == JqbCTPConst.平今)
                {
                    // The close-today branch chooses the mode the same way as the close branch,
                    // using the open-rate fields, and applies the close-today rates.
                    if (commissionRateInfo.OpenRatioByMoney > 0)
                    {
                        order.FrozenCommission = totalPrice * commissionRateInfo.CloseTodayRatioByMoney;
                    }
                    else if (commissionRateInfo.OpenRatioByVolume > 0)
                    {
                        order.FrozenCommission = totalVolume * commissionRateInfo.CloseTodayRatioByVolume;
                    }
                }
            }
            else
            {
                // A fully traded or cancelled order no longer reserves anything, so both frozen
                // amounts are cleared regardless of the offset flag.
                order.FrozenMargin = 0;
                order.FrozenCommission = 0;
            }

        }

        /// <summary>
        /// 报单判断挂单条件
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static bool GuaDanBool(CThostFtdcOrderFieldExtend order)
        {
            // Counts as resting only when all three hold: the exchange has assigned an OrderSysID,
            // some volume is still open, and the status is not Canceled. A pending order without
            // an OrderSysID is therefore not resting.
            if (order.OrderSysID.Trim().Length > 0 && (int)order.VolumeTotal > 0 && order.OrderStatus != CTPOrderStatusType.Canceled)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 根据持仓明细从报单字典找到相应的报单
        /// </summary>
        /// <param name="orderDictGuaDan"></param>
        /// <param name="orderInsertActionDict"></param>
        /// <param name="positionDetailExtend"></param>
        /// <returns></returns>
        public static CThostFtdcOrderFieldExtend OrderCloseForPositionDetailExtend(
            Dictionary<string, CThostFtdcOrderFieldExtend> orderDictGuaDan,
            Dictionary<string, OrderInsertAction> orderInsertActionDict,
            CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend)
        {
            // Adapts a position detail: its OpenDate serves as the trade date to match, and its
            // Direction is passed as its ToString text.
            return OrderCloseForPositionDetailExtend(orderDictGuaDan, orderInsertActionDict,
                positionDetailExtend.Sender,positionDetailExtend.OpenDate, positionDetailExtend.TradeID
                , positionDetailExtend.Direction.ToString());
        }

        /// <summary>
        /// 通过持仓明细信息 找到相应的报单(平仓时用)
        /// </summary>
        /// <param name="orderDictGuaDan"></param>
        /// <param name="orderInsertActionDict"></param>
        /// <param name="zhangHaoCangDan"></param>
        /// <param name="tradeDateForCloseOrder"></param>
        public static CThostFtdcOrderFieldExtend OrderCloseForPositionDetailExtend(
            Dictionary<string, CThostFtdcOrderFieldExtend> orderDictGuaDan,
            Dictionary<string, OrderInsertAction> orderInsertActionDict,
            ObrivexPostionDetailObservableClassForCtpExtend zhangHaoCangDan,
            string tradeDateForCloseOrder)
        {
            // Adapts an observable position detail. The trade date comes from the caller, and
            // Direction is converted with Convert.ToChar before becoming text, so it must convert
            // to a single character.
            return OrderCloseForPositionDetailExtend(orderDictGuaDan, orderInsertActionDict,
                zhangHaoCangDan.Sender, tradeDateForCloseOrder, zhangHaoCangDan.TradeID
                , (Convert.ToChar(zhangHaoCangDan.Direction)).ToString());
        }

        /// <summary>
        /// 遍历挂单报单,找到平仓单报单
        /// </summary>
        /// <param name="orderDictGuaDan"></param>
        /// <param name="orderInsertActionDict"></param>
        /// <param name="sender">次成交持仓明细报单</param>
        /// <param name="tradeDateForCloseOrder"></param>
        /// <param name="tradeIDForCloseOrder"></param>
        /// <param name="directionForCloseOrder"></param>
        /// <returns></returns>
        public static CThostFtdcOrderFieldExtend OrderCloseForPositionDetailExtend(
            Dictionary<string, CThostFtdcOrderFieldExtend> orderDictGuaDan,
            Dictionary<string, OrderInsertAction> orderInsertActionDict,
            string sender,
            string tradeDateForCloseOrder,
            string tradeIDForCloseOrder,string directionForCloseOrder)
        {
            // Walks a list copy of the resting-order keys and reads each order back from the
            // dictionary by key.
            List<string> guaDanOrderKeyLst = orderDictGuaDan.Keys.ToList();
            foreach (var item in guaDanOrderKeyLst)
            {
                //有对应报单
                var order = orderDictGuaDan[item];
                // Opening orders are skipped; only the first byte of CombOffsetFlag is checked, so
                // an empty flag array throws here.
                if ((OffsetFlagType)order.CombOffsetFlag[0] != OffsetFlagType.Open)
                {
                    // Rebuilds the key with the same layout as JqbOrderKeyForCtp for extended
                    // orders, but without its try/catch, so a null part throws out of this method.
                    string orderKey = string.Concat(
                        (order.FrontID).ToString().Trim(),
                        (order.SessionID).ToString().Trim(),
                        (order.OrderRef).ToString().Trim(),
                        (order.InstrumentID).ToString().Trim(),
                        ((order.Direction)).ToString().Trim());
                    //查找报单的sender
                    if (orderInsertActionDict.ContainsKey(orderKey))
                    {
                        OrderInsertAction orderAction = orderInsertActionDict[orderKey];
                        // A match needs all four recorded close-order fields to be non-empty and
                        // equal to the requested values. Only the trade IDs are compared after
                        // trimming; sender, trade date and direction must match exactly.
                        if (!string.IsNullOrEmpty(orderAction.sender)&&
                            !string.IsNullOrEmpty(orderAction.tradeIDForCloseOrder)
                            && !string.IsNullOrEmpty(orderAction.tradeDateForCloseOrder)
                            && !string.IsNullOrEmpty(orderAction.directionForCloseOrder)
                            && orderAction.tradeDateForCloseOrder == tradeDateForCloseOrder
                            && ((orderAction.tradeIDForCloseOrder).ToString().Trim() == (tradeIDForCloseOrder).ToString().Trim())
                            && orderAction.directionForCloseOrder == directionForCloseOrder
                            && orderAction.sender == sender
                            )
                        {

                            // Returns the first matching close order in dictionary enumeration
                            // order, so if several orders match, which one is returned depends on
                            // that order.
                            return order;
                        }
                    }
                }
            }

            // Null means no resting close order is linked to this position detail.
            return null;
        }

    }
}
