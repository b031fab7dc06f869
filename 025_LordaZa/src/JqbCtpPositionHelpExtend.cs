/*
 * Aggregates CTP-style position detail records into one position entry per sender, instrument and
 * direction, and keeps those entries' frozen volumes in step with outstanding orders. Every
 * dictionary here uses the same string key: sender + instrument ID + position direction name,
 * built by the JqbGetKeyForPositionDict overloads. This shared key lets detail, order and position
 * records meet on one entry. The full build sums all details and then adds frozen volume from all
 * orders. The per-instrument refresh rebuilds only one instrument and sender's long and short
 * entries and carries their old frozen values over, while a separate pass overwrites position
 * profit and the last method turns a position into a display object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolbeTix;
namespace LordaZa
{
    /// <summary>
    /// Holds only static methods; all state lives in the dictionaries callers pass in, and the ref
    /// parameters let entries be replaced inside them.
    /// </summary>
    public class JqbCtpPositionHelpExtend
    {
        /// <summary>
        /// Builds the key by plain concatenation with no separator, e.g. sender "A", instrument
        /// "X1" and Long give "AX1Long".
        /// </summary>
        public static string JqbGetKeyForPositionDict(CThostFtdcInvestorPositionFieldExtend position)
        {
            return position.Sender + position.InstrumentID + position.PosiDirection.ToString();
        }

        /// <summary>
        /// Maps the detail's trade direction to a position direction before building the key, so a
        /// Buy detail lands on the same key as a Long position and a Sell detail on a Short one;
        /// any other direction yields null.
        /// </summary>
        public static string JqbGetKeyForPositionDict(CThostFtdcInvestorPositionDetailFieldExtend positionDetail)
        {
            switch (positionDetail.Direction)
            {
                case CTPDirectionType.Buy:
                    return positionDetail.Sender + positionDetail.InstrumentID + PositionDirectionType.Long.ToString();

                case CTPDirectionType.Sell:
                    return positionDetail.Sender + positionDetail.InstrumentID + PositionDirectionType.Short.ToString();
            }
            return null;

        }
        /// <summary>
        /// Same key form as the position overload, for callers that only have the parts.
        /// </summary>
        public static string JqbGetKeyForPositionDict(string instrument, PositionDirectionType positionDirectionType, string sender)
        {
            return sender + instrument + positionDirectionType.ToString();
        }
        /// <summary>
        /// Returns a new dictionary: each detail is folded into the entry for its key, then frozen
        /// volumes are added from every order in orderDict; the input dictionaries are only read.
        /// </summary>
        public static Dictionary<string, CThostFtdcInvestorPositionFieldExtend> JqbCtpPositionDictGetFromPositionDetailDict(Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDict, Dictionary<string, CThostFtdcOrderFieldExtend> orderDict)
        {
            Dictionary<string, CThostFtdcInvestorPositionFieldExtend> position_dict = new Dictionary<string, CThostFtdcInvestorPositionFieldExtend>();
            List<string> keyListForOrder = positionDetailDict.Keys.ToList();

            foreach (var positionDetailKey in keyListForOrder)
            {
                var positionDetail = positionDetailDict[positionDetailKey];
                string keyForPosition = JqbGetKeyForPositionDict(positionDetail);
                // The first detail for a key creates the entry and copies its identity fields;
                // later details only add to the totals.
                if (!position_dict.ContainsKey(keyForPosition))
                {
                    var positon = new CThostFtdcInvestorPositionFieldExtend();
                    JqbPositionFuZhi(ref positon, positionDetail, true);
                    position_dict.Add(keyForPosition, positon);
                }
                else
                {
                    var positon = position_dict[keyForPosition];
                    JqbPositionFuZhi(ref positon, positionDetail, false);
                    // The updated value is written back so the change is stored even when the
                    // entry is a value type; the same pattern recurs throughout this class.
                    position_dict[keyForPosition] = positon;
                }

            }

            // Frozen volume is applied only after all details are summed, because it is added onto
            // finished entries and orders whose key has no entry are skipped.
            JqbPositionDictDongJieUpdateFromOrder(ref position_dict, orderDict);

            return position_dict;

        }

        /// <summary>
        /// 刷新positionDict的持仓
        /// </summary>
        /// <param name="positionDict"></param>
        /// <param name="positionDetailDict"></param>
        /// <param name="orderDict"></param>
        public static void JqbCtpPositionDictGetFromPositionDetailDict(ref Dictionary<string, CThostFtdcInvestorPositionFieldExtend> positionDict, Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDict, Dictionary<string, CThostFtdcOrderFieldExtend> orderDict, string instrumentID, string sender)
        {
            //多
            var keyForPositionBuy = JqbGetKeyForPositionDict(instrumentID, PositionDirectionType.Long, sender);
            // If a key has no entry yet, these fresh objects supply the frozen values copied back
            // at the end.
            var lBuyTem = new CThostFtdcInvestorPositionFieldExtend();
            var sBuyTem = new CThostFtdcInvestorPositionFieldExtend();
            // The old long and short entries are removed so the detail loop rebuilds them from
            // zero instead of adding onto stale totals; their frozen values survive in the saved
            // objects.
            if (positionDict.ContainsKey(keyForPositionBuy))
            {
                lBuyTem = positionDict[keyForPositionBuy];
                positionDict.Remove(keyForPositionBuy);
            }

            var keyForPositionSell = JqbGetKeyForPositionDict(instrumentID, PositionDirectionType.Short,sender);
            if (positionDict.ContainsKey(keyForPositionSell))
            {
                sBuyTem = positionDict[keyForPositionSell];
                positionDict.Remove(keyForPositionSell);
            }
            List<string> keyListForPositionDetail = positionDetailDict.Keys.ToList();

            string keyForPosition = "";
            foreach (var item in keyListForPositionDetail)
            {
                // Only details for this instrument and sender are summed; entries for other
                // instruments or senders stay untouched.
                if (positionDetailDict[item].InstrumentID == instrumentID && positionDetailDict[item].Sender == sender)
                {
                    var positionDetail = positionDetailDict[item];
                    keyForPosition = JqbGetKeyForPositionDict(positionDetail);
                    if (!positionDict.ContainsKey(keyForPosition))
                    {
                        var positon = new CThostFtdcInvestorPositionFieldExtend();
                        JqbPositionFuZhi(ref positon, positionDetail, true);
                        positionDict.Add(keyForPosition, positon);
                    }
                    else
                    {
                        var positon = positionDict[keyForPosition];
                        JqbPositionFuZhi(ref positon, positionDetail, false);
                        positionDict[keyForPosition] = positon;
                    }
                }

            }

            // Frozen volumes do not come from details, so the values saved before the rebuild are
            // copied back; if no detail produced a long entry, nothing is restored and the old
            // entry stays removed.
            if (positionDict.ContainsKey(keyForPositionBuy))
            {
                var position_tem = positionDict[keyForPositionBuy];
                position_tem.LongFrozen = lBuyTem.LongFrozen;
                position_tem.ShortFrozen = lBuyTem.ShortFrozen;
                positionDict[keyForPositionBuy] = position_tem;

            }

            // Same for the short entry, taking its frozen values from the saved short entry.
            if (positionDict.ContainsKey(keyForPositionSell))
            {
                var position_tem = positionDict[keyForPositionSell];
                position_tem.LongFrozen = sBuyTem.LongFrozen;
                position_tem.ShortFrozen = sBuyTem.ShortFrozen;
                positionDict[keyForPositionSell] = position_tem;
            }
        }


        /// <summary>
        /// 刷新positionDict中按照委托生成的冻结持仓
        /// </summary>
        /// <param name="positionDict"></param>
        /// <param name="orderDict"></param>
        public static void JqbPositionDictDongJieUpdateFromOrder(ref Dictionary<string, CThostFtdcInvestorPositionFieldExtend> positionDict, Dictionary<string, CThostFtdcOrderFieldExtend> orderDict)
        {
            // Adds each order's frozen volume onto the existing totals without clearing them, so
            // it expects entries whose frozen fields do not already include these orders.
            foreach (var item in orderDict)
            {
                var order = item.Value;
                JqbPositionDictDongJieUpdateFromOrderXuanHuanTi(ref positionDict, order);
            }
        }
        /// <summary>
        /// 刷新positiondict中按照委托生成的冻结部分
        /// 返回与委托方向相反的持仓的key
        /// </summary>
        /// <param name="positionDict"></param>
        /// <param name="orderDict"></param>
        /// <returns></returns>
        public static string JqbPositionDictDongJieUpdateFromOrder(ref Dictionary<string, CThostFtdcInvestorPositionFieldExtend> positionDict, Dictionary<string, CThostFtdcOrderFieldExtend> orderDict, string instrumentID, CTPDirectionType direction, string sender)
        {
            // Example: Sell maps to Short, whose opposite is Long, so the key is sender +
            // instrument + "Long", the entry where Sell orders add ShortFrozen.
            var instrumentDirection = JqbCtpDirectionTypeToPosiDirection(direction);
            var instrumentDirectionFanXiang = GetPosDirectionFanXiang(instrumentDirection);
            var keyFanXiang = JqbGetKeyForPositionDict(instrumentID, instrumentDirectionFanXiang, sender);
            // If the opposite entry is missing, nothing changes, but its key is still returned.
            if (positionDict.ContainsKey(keyFanXiang))
            {
                //先清零反向持仓的冻结数量，再按该方向的委托重新计算
                var posTem = positionDict[keyFanXiang];
                posTem.ShortFrozen = 0;
                posTem.LongFrozen = 0;
                positionDict[keyFanXiang] = posTem;
                foreach (var item in orderDict)
                {
                    var order = item.Value;
                    // Only orders matching this instrument, sender and direction are recounted;
                    // all of them land on keyFanXiang, so that entry ends up holding only this
                    // direction's count.
                    if (order.InstrumentID == instrumentID && order.Sender == sender && order.Direction == direction)
                    {
                        JqbPositionDictDongJieUpdateFromOrderXuanHuanTi(ref positionDict, order);
                    }
                }
            }
            return keyFanXiang;
        }
        /// <summary>
        /// Adds one order's remaining volume to the frozen field of the position opposite the
        /// order's direction and returns that key, or null when the order is skipped.
        /// </summary>
        private static string JqbPositionDictDongJieUpdateFromOrderXuanHuanTi(ref Dictionary<string, CThostFtdcInvestorPositionFieldExtend> positionDict, CThostFtdcOrderFieldExtend order)
        {

            //只有当该委托还有未成交数量时才计入冻结持仓
            if (order.OrderStatus != CTPOrderStatusType.AllTraded && order.OrderStatus != CTPOrderStatusType.Canceled)
            {
                int orderSysId;
                // Orders whose system ID does not parse as a positive integer are skipped and
                // return null.
                if (!int.TryParse(order.OrderSysID, out orderSysId) || orderSysId < 1)
                    return null;
                else
                {
                    //开平标志
                    string offsetFlag = "";
                    // The offset flag is turned into its Chinese display name and compared with
                    // the close-order name; a null or empty flag leaves the name empty, so the
                    // order counts as not closing.
                    if (order.CombOffsetFlag != null && order.CombOffsetFlag.Length > 0)
                    {
                        offsetFlag = CtpEnumHelp.JqbGetOrderComOffsetFlagChineseName(order.CombOffsetFlag);
                    }

                    //只有当该委托不是平仓委托时才计入冻结持仓
                    if (offsetFlag != ConstWordMyLove.CtpEnumHelpOrderClose)
                    {
                        PositionDirectionType positTongMaFangXiang = 0;
                        string key = "";
                        // A Buy order with 3 lots remaining adds 3 to LongFrozen of the Short
                        // entry; the display code later reads exactly that field for short
                        // positions.
                        switch (order.Direction)
                        {
                            case SolbeTix.CTPDirectionType.Buy:
                                //===========long
                                positTongMaFangXiang = PositionDirectionType.Short;
                                key = JqbGetKeyForPositionDict(order.InstrumentID, positTongMaFangXiang, order.Sender);
                                if (positionDict.ContainsKey(key))
                                {
                                    var positionTem = positionDict[key];
                                    positionTem.LongFrozen += order.VolumeTotal;
                                    positionDict[key] = positionTem;
                                }
                                // The key is returned even when no entry exists for it.
                                return key;
                            // Mirror case: a Sell order adds its remaining volume to ShortFrozen
                            // of the Long entry.
                            case SolbeTix.CTPDirectionType.Sell:
                                //===========short
                                positTongMaFangXiang = PositionDirectionType.Long;
                                key = JqbGetKeyForPositionDict(order.InstrumentID, positTongMaFangXiang, order.Sender);
                                if (positionDict.ContainsKey(key))
                                {
                                    var positionTem = positionDict[key];
                                    positionTem.ShortFrozen += order.VolumeTotal;
                                    positionDict[key] = positionTem;
                                }
                                return key;
                            // Other directions fall through to the null return.
                            default:
                                break;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Folds one detail into a position: with newBool true, the identity and rate fields come
        /// from this detail, otherwise those set by the first detail stay; volumes, costs, profits
        /// and margins are added on every call.
        /// </summary>
        private static CThostFtdcInvestorPositionFieldExtend JqbPositionFuZhi(ref CThostFtdcInvestorPositionFieldExtend position, CThostFtdcInvestorPositionDetailFieldExtend positionDetail, bool newBool)
        {
            if (newBool)
            {
                position.InstrumentID = positionDetail.InstrumentID;
                position.BrokerID = positionDetail.BrokerID;
                position.InvestorID = positionDetail.InvestorID;
                position.PosiDirection = JqbCtpDirectionTypeToPosiDirection(positionDetail.Direction);
                position.HedgeFlag = positionDetail.HedgeFlag;
                position.MarginRateByMoney = positionDetail.MarginRateByMoney;
                position.MarginRateByVolume = positionDetail.MarginRateByVolume;
                position.PreSettlementPrice = positionDetail.LastSettlementPrice;
                position.SettlementPrice = positionDetail.SettlementPrice;
                position.TradingDay = positionDetail.TradingDay;
                position.Sender = positionDetail.Sender;
            }
            // A detail opened on a day other than the current trading day counts as yesterday's
            // position, otherwise as today's; Position gets the volume either way.
            if(positionDetail.OpenDate != positionDetail.TradingDay)
            {
                position.YdPosition += positionDetail.Volume;
            }
            else
            {
                position.TodayPosition += positionDetail.Volume;
            }
            position.Position += positionDetail.Volume;
            position.CloseVolume += positionDetail.CloseVolume;
            //==============
            position.PositionCost += (positionDetail.Margin / positionDetail.MarginRateByMoney);
            position.OpenCost += (positionDetail.Margin / positionDetail.MarginRateByMoney);
            // CloseProfit and CloseProfitByDate both take the by-date close profit.
            position.CloseProfit += positionDetail.CloseProfitByDate;
            position.PositionProfit += positionDetail.PositionProfitByDate;
            //==============
            position.UseMargin += positionDetail.Margin;
            position.ExchangeMargin += positionDetail.ExchMargin;
            position.CloseProfitByDate += positionDetail.CloseProfitByDate;
            position.CloseProfitByTrade += positionDetail.CloseProfitByTrade;
            //==============
            position.PositionDate = PositionDateType.Today;
            if(position.YdPosition >0)
            {
                position.PositionDate = PositionDateType.History;
            }

            // The entry is updated through ref and also returned; callers in this class use the
            // ref result.
            return position;
        }
        /// <summary>
        /// ctp委托方向中买为0卖为1，持仓方向中多为2空为3，这里做映射：买对应多，卖对应空
        /// </summary>
        /// <param name="directionType"></param>
        /// <returns></returns>
        private static PositionDirectionType JqbCtpDirectionTypeToPosiDirection(CTPDirectionType directionType)
        {
            switch (directionType)
            {
                case CTPDirectionType.Buy:
                    return PositionDirectionType.Long;
                case CTPDirectionType.Sell:
                    return PositionDirectionType.Short;

            }
            // Any other direction returns the enum's zero value.
            return 0;
        }

        /// <summary>
        /// Swaps Long and Short; any other value returns the enum's zero value.
        /// </summary>
        private static PositionDirectionType GetPosDirectionFanXiang(PositionDirectionType direction)
        {
            switch (direction)
            {
                case PositionDirectionType.Long:
                    return PositionDirectionType.Short;
                case PositionDirectionType.Short:
                    return PositionDirectionType.Long;
            }
            return 0; ;
        }

        /// <summary>
        /// 从jqb处收到持仓报告后，按positiondetail汇总各持仓的持仓盈亏，并覆盖positiondict里对应持仓的持仓盈亏
        /// </summary>
        /// <param name="positionDict"></param>
        /// <param name="keyListForPositionUpdate"></param>
        /// <param name="positionDetailDict"></param>
        public static void JqbPositionDictUpdateAfterRecJqbReport(ref Dictionary<string, CThostFtdcInvestorPositionFieldExtend> positionDict, ref List<string> keyListForPositionUpdate, Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDict, Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> jqbQiHuoDict)
        {
            var keyListFordicClean = positionDict.Keys.ToList();
            List<string> instruDeleteList = new List<string>();
            foreach (var item in keyListFordicClean)
            {
                var instrument = positionDict[item].InstrumentID;
                var instrumentLable = LorvaRia.ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(instrument);
                if (jqbQiHuoDict.Keys.Contains(instrumentLable) && !instruDeleteList.Contains(instrument))
                {
                    instruDeleteList.Add(instrument);
                }
            }
            // Sums PositionProfitByDate per position key across all details, e.g. two Long details
            // for the same sender and instrument with 150 and -40 give 110.
            var keyListForPositionDetail = positionDetailDict.Keys.ToList();
            var positionDetailDictTem = new Dictionary<string, double>();
            foreach (var item in keyListForPositionDetail)
            {
                var positionDetailTem = positionDetailDict[item];
                var key = JqbGetKeyForPositionDict(positionDetailTem);
                if (!positionDetailDictTem.ContainsKey(key))
                {
                    positionDetailDictTem.Add(key, positionDetailTem.PositionProfitByDate);
                    // Each key is appended once per call, when first seen; the list is neither
                    // cleared nor checked, so keys from earlier calls remain in it.
                    keyListForPositionUpdate.Add(key);
                }
                else
                {
                    positionDetailDictTem[key] += positionDetailTem.PositionProfitByDate;
                }
            }

            // PositionProfit is replaced by the sum, not added to; keys without a position entry
            // are skipped, and positions without details keep their old profit.
            foreach (var item in positionDetailDictTem)
            {
                if (positionDict.ContainsKey(item.Key))
                {
                    var position = positionDict[item.Key];
                    position.PositionProfit = item.Value;
                    positionDict[item.Key] = position;
                }
            }

        }

        /// <summary>
        /// Copies a position into a display object; the frozen volume shown is the
        /// opposite-direction field the order logic fills for this entry (ShortFrozen for long,
        /// LongFrozen for short), and any other direction leaves it unset.
        /// </summary>
        public static ObservableClass.JqbPositionObservableClassForCtpExtend JqbPostionFuZhiToObservable(CThostFtdcInvestorPositionFieldExtend position, string exchangeIdEng)
        {
            var temObservablePosition = new ObservableClass.JqbPositionObservableClassForCtpExtend();
            temObservablePosition.InstrumentID = position.InstrumentID;
            if (position.PosiDirection == PositionDirectionType.Long)
            {
                temObservablePosition.DongJieVol = position.ShortFrozen;
            }
            else if (position.PosiDirection == PositionDirectionType.Short)
            {
                temObservablePosition.DongJieVol = position.LongFrozen;
            }

            temObservablePosition.Direction = CtpEnumHelp.PositionDirectionToChinese(position.PosiDirection); //4
            temObservablePosition.OpenVolume = position.TodayPosition; //5
            temObservablePosition.YdPosition = position.YdPosition; //6
            temObservablePosition.Position = position.Position;  //7

            // Average price divides total cost by lots times the value JqbVolumeMul gives for the
            // instrument; e.g. cost 120000 over 2 lots with a value of 10 gives 6000, computed in
            // floating point because of the float cast.
            temObservablePosition.ChiChangJunJia = (float)position.PositionCost / (position.Position * JqbFileHelp.JqbVolumeMul(JqbFileHelp.JqbInstrumentIdTrLite(position.InstrumentID)));  //10
            temObservablePosition.PositionProfit = (float)position.PositionProfit; //12
            temObservablePosition.CloseProfit = (float)position.CloseProfitByDate; //13
            temObservablePosition.UseMargin = (float)position.UseMargin;  //14
            temObservablePosition.HedgeFlagType = CtpEnumHelp.HedgeFlagTypeToChinese(position.HedgeFlag); //16

            // The exchange name comes from the exchangeIdEng argument, not from the position.
            temObservablePosition.JiaoYiSuo = CtpExchangeIdHelp.ExchangeIdChn(exchangeIdEng);
            temObservablePosition.Sender = position.Sender;

            return temObservablePosition;
        }
    }
}
