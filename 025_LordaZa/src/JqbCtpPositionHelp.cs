/*
 * Aggregates CTP position-detail records into one position record per instrument and side, keyed
 * by the lowercased instrument ID plus the lowercased direction name. It then adds frozen volumes
 * from working close orders and refreshes floating profit from the details. The full build and the
 * single-instrument rebuild both feed each detail through JqbPositionFuZhi. The frozen-volume
 * updaters depend on JqbGetKeyForPositionDict giving the same key for a detail, an
 * instrument/direction pair and the side an order closes. Every method is static and changes
 * dictionaries the caller passes in, some through ref. Frozen counts are added rather than
 * recomputed, so they must start from freshly built or reset positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SolbeTix;
using ObrivexQiHuoClass;
using ClientMethodClass;
using ObservableClass;

namespace LordaZa
{
    /// <summary>
    /// Has no fields or state of its own; every member works only on its arguments.
    /// </summary>
    public class JqbCtpPositionHelp
    {
        /// <summary>
        /// The key is the instrument ID lowercased, followed by the PosiDirection enum name
        /// lowercased. For example, instrument "AB01" with Long gives "ab01long". The other two
        /// overloads must build the same string for the same side.
        /// </summary>
        public static string JqbGetKeyForPositionDict(CThostFtdcInvestorPositionField position)
        {
            return position.InstrumentID.ToLower().ToString() + Convert.ToString(position.PosiDirection).ToLower().ToString();
        }
        /// <summary>
        /// A detail's trade direction maps to the side it builds: Buy gives the long key and Sell
        /// gives the short key. Any other direction returns null instead of a key.
        /// </summary>
        public static string JqbGetKeyForPositionDict(CThostFtdcInvestorPositionDetailField positionDetail)
        {
            switch (positionDetail.Direction)
            {
                case CTPDirectionType.Buy:
                    return positionDetail.InstrumentID.ToLower().ToString() + Convert.ToString(PositionDirectionType.Long).ToLower().ToString();
                case CTPDirectionType.Sell:
                    return positionDetail.InstrumentID.ToLower().ToString() + Convert.ToString(PositionDirectionType.Short).ToLower().ToString();
                default:
                    return null;
            }
        }
        /// <summary>
        /// Builds the same key directly from an instrument and a side, for lookups where no record
        /// is at hand.
        /// </summary>
        public static string JqbGetKeyForPositionDict(string instrument, PositionDirectionType positionDirectionType)
        {
            return instrument.ToLower().ToString() + Convert.ToString(positionDirectionType).ToLower().ToString();
        }
        //1
        public static Dictionary<string, CThostFtdcInvestorPositionField> JqbCtpPositionDictGetFromPositionDetailDict(Dictionary<string, CThostFtdcInvestorPositionDetailField> positionDetailDict, Dictionary<string, CThostFtdcOrderFieldExtend> orderDict)
        {
            //1
            Dictionary<string, CThostFtdcInvestorPositionField> positionDict = PositionDictGetFromDetail(positionDetailDict);
            //2
            JqbPositionDictDongJieUpdateFromOrder(ref positionDict, orderDict);
            // The returned dictionary already holds the frozen volumes, so running the order pass
            // on it again would count each working order twice.
            return positionDict;

        }
        //1
        public static Dictionary<string, CThostFtdcInvestorPositionField> PositionDictGetFromDetail(Dictionary<string, CThostFtdcInvestorPositionDetailField> positionDetailDict)
        {
            // Groups details by side key. The first detail for a key creates the position and
            // copies its identity fields; later details only add volumes, costs, profits and
            // margins. For example, two long details of 1 and 2 lots give Position 3.
            Dictionary<string, CThostFtdcInvestorPositionField> positionDict = new Dictionary<string, CThostFtdcInvestorPositionField>();
            List<string> keyList = positionDetailDict.Keys.ToList();
            foreach (string key in keyList)
            {
                CThostFtdcInvestorPositionDetailField positionDetail = positionDetailDict[key];
                string positionKey = JqbGetKeyForPositionDict(positionDetail);
                if (!positionDict.ContainsKey(positionKey))
                {
                    CThostFtdcInvestorPositionField positionTemp = new CThostFtdcInvestorPositionField();
                    // JqbPositionFuZhi updates the position through ref, and the result is stored
                    // under the key, so the entry holds the running totals.
                    JqbPositionFuZhi(ref positionTemp, positionDetail, true);
                    positionDict.Add(positionKey, positionTemp);
                }
                else
                {
                    CThostFtdcInvestorPositionField positionTemp = positionDict[positionKey];
                    JqbPositionFuZhi(ref positionTemp, positionDetail, false);
                    positionDict[positionKey] = positionTemp;
                }
            }
            return positionDict;
        }

        //1
        public static void JqbCtpPositionDictGetFromPositionDetailDict(ref Dictionary<string, CThostFtdcInvestorPositionField> positionDict, Dictionary<string, CThostFtdcInvestorPositionDetailField> positionDetailDict, Dictionary<string, CThostFtdcOrderFieldExtend> orderDict, string instrumentID)
        {
            //2
            string keyLong = JqbGetKeyForPositionDict(instrumentID, PositionDirectionType.Long);
            // The old long and short entries are set aside before removal so their frozen volumes
            // can be restored, since aggregating details does not carry them. If a side had no
            // entry, its saved copy is a newly constructed position.
            CThostFtdcInvestorPositionField positionTempLongOld = new CThostFtdcInvestorPositionField();
            CThostFtdcInvestorPositionField positionTempShortOld = new CThostFtdcInvestorPositionField();
            if (positionDict.ContainsKey(keyLong))
            {
                positionTempLongOld = positionDict[keyLong];
                positionDict.Remove(keyLong);  
            }
            string keyShort = JqbGetKeyForPositionDict(instrumentID, PositionDirectionType.Short);
            if (positionDict.ContainsKey(keyShort))
            {
                positionTempShortOld = positionDict[keyShort];
                positionDict.Remove(keyShort);
            }
            // Only details whose InstrumentID matches exactly are re-aggregated; this comparison
            // is case-sensitive, unlike the lowercased keys. Entries of other instruments stay
            // untouched, and a side with no remaining detail has no entry afterwards.
            List<string> keyList = positionDetailDict.Keys.ToList();
            string positionKey = "";
            foreach (string key in keyList)
            {
                if (positionDetailDict[key].InstrumentID == instrumentID)
                {
                    CThostFtdcInvestorPositionDetailField positionDetail = positionDetailDict[key];
                    positionKey = JqbGetKeyForPositionDict(positionDetail);
                    if (!positionDict.ContainsKey(positionKey))
                    {
                        CThostFtdcInvestorPositionField positionTemp = new CThostFtdcInvestorPositionField();
                        JqbPositionFuZhi(ref positionTemp, positionDetail, true);
                        positionDict.Add(positionKey, positionTemp);

                    }
                    else
                    {
                        CThostFtdcInvestorPositionField positionTemp = positionDict[positionKey];
                        JqbPositionFuZhi(ref positionTemp, positionDetail, false);
                        positionDict[positionKey] = positionTemp;
                    }
                }
                
            }
            // Both LongFrozen and ShortFrozen are copied back from the old entry of the same side
            // rather than recomputed from orders.
            if (positionDict.ContainsKey(keyLong))
            {
                CThostFtdcInvestorPositionField positionTemp = positionDict[keyLong];
                positionTemp.LongFrozen = positionTempLongOld.LongFrozen;
                positionTemp.ShortFrozen = positionTempLongOld.ShortFrozen;
                positionDict[keyLong] = positionTemp;

            }
            if (positionDict.ContainsKey(keyShort))
            {
                CThostFtdcInvestorPositionField positionTemp = positionDict[keyShort];
                positionTemp.LongFrozen = positionTempShortOld.LongFrozen;
                positionTemp.ShortFrozen = positionTempShortOld.ShortFrozen;
                positionDict[keyShort] = positionTemp;

            }

        }
        /// <summary>
        /// Adds each order's frozen volume without clearing the existing frozen fields, so it
        /// expects positions freshly built from details.
        /// </summary>
        public static void JqbPositionDictDongJieUpdateFromOrder(ref Dictionary<string, CThostFtdcInvestorPositionField> positionDict, Dictionary<string, CThostFtdcOrderFieldExtend> orderDict)
        {
            foreach (KeyValuePair<string, CThostFtdcOrderFieldExtend> valueKeyPair in orderDict)
            {
                CThostFtdcOrderFieldExtend order = valueKeyPair.Value;
                JqbPositionDictDongJieUpdateFromOrderXuanHuanTi(ref positionDict, order);
            }
        }
        public static string JqbPositionDictDongJieUpdateFromOrder(ref Dictionary<string, CThostFtdcInvestorPositionField> positionDict, Dictionary<string, CThostFtdcOrderFieldExtend> orderDict, string instrumentID, CTPDirectionType direction)
        {
            // Orders in the given direction close the opposite side. For example, Sell maps to
            // Short, which flips to Long, so the key is the instrument plus "long".
            PositionDirectionType positionDirection = JqbCtpPositionHelp.GetPosDirectionFanXiang(JqbCtpDirectionTypeToPosiDirection(direction));
            string keyForCtpPositionDict = JqbGetKeyForPositionDict(instrumentID, positionDirection);
            if (positionDict.ContainsKey(keyForCtpPositionDict))
            {
                CThostFtdcInvestorPositionField positionTemp = positionDict[keyForCtpPositionDict];
                // Both frozen fields of this one entry are zeroed and then rebuilt from every
                // order with the same instrument and direction, so repeated calls do not
                // accumulate. If the key is absent nothing changes, but the key is still returned.
                positionTemp.ShortFrozen = 0;
                positionTemp.LongFrozen = 0;
                positionDict[keyForCtpPositionDict] = positionTemp;
                foreach (KeyValuePair<string, CThostFtdcOrderFieldExtend> valueKeyPair in orderDict)
                {
                    if (valueKeyPair.Value.InstrumentID == instrumentID && valueKeyPair.Value.Direction == direction)
                    {
                        JqbPositionDictDongJieUpdateFromOrderXuanHuanTi(ref positionDict, valueKeyPair.Value);
                    }
                }
            }
            return keyForCtpPositionDict;
        }
       private static string JqbPositionDictDongJieUpdateFromOrderXuanHuanTi(ref Dictionary<string, CThostFtdcInvestorPositionField> positionDict, CThostFtdcOrderFieldExtend order)
        {
            // Only orders that are still working, meaning neither AllTraded nor Canceled, and that
            // have a non-empty OrderSysID freeze any volume.
            if ((order.OrderStatus != CTPOrderStatusType.AllTraded && order.OrderStatus != CTPOrderStatusType.Canceled)
                            && order.OrderSysID.Length >= 1
                )
            {
                string tempOffsetFlag = "";
                if (order.CombOffsetFlag != null && order.CombOffsetFlag.Length > 0)
                {
                    // The CombOffsetFlag bytes are decoded with Encoding.Default and cut at the
                    // first null character; only the text before it is compared.
                    string offsetFlagText = Encoding.Default.GetString(order.CombOffsetFlag);
                    tempOffsetFlag = offsetFlagText.Split(new char[1])[0];
                }
                // Only a first segment equal to the single Close flag character counts. Any other
                // flag, or several flag characters before the null, leaves the positions unchanged
                // and returns null.
                if (tempOffsetFlag == ((char)OffsetFlagType.Close).ToString())
                {
                    //根据报单方向判断
                    PositionDirectionType positionDirectionTypeTemp = default(PositionDirectionType);
                    switch (order.Direction)
                    {
                        case CTPDirectionType.Buy:
                            {
                                positionDirectionTypeTemp = PositionDirectionType.Short;
                                string keyTemp = JqbGetKeyForPositionDict(order.InstrumentID, positionDirectionTypeTemp);
                                if (positionDict.ContainsKey(keyTemp))
                                {
                                    CThostFtdcInvestorPositionField positionTemp = positionDict[keyTemp];
                                    // A buy-to-close order freezes its remaining VolumeTotal
                                    // against the short position, in LongFrozen.
                                    positionTemp.LongFrozen = positionTemp.LongFrozen + order.VolumeTotal;
                                    positionDict[keyTemp] = positionTemp;
                                }
                                // The key is returned even when no position exists under it.
                                return keyTemp;

                            }
                        case CTPDirectionType.Sell:
                            {
                                positionDirectionTypeTemp = PositionDirectionType.Long;
                                string keyTemp = JqbGetKeyForPositionDict(order.InstrumentID, positionDirectionTypeTemp);
                                if (positionDict.ContainsKey(keyTemp))
                                {
                                    CThostFtdcInvestorPositionField positionTemp = positionDict[keyTemp];
                                    // A sell-to-close order freezes its remaining VolumeTotal
                                    // against the long position, in ShortFrozen.
                                    positionTemp.ShortFrozen = positionTemp.ShortFrozen + order.VolumeTotal;
                                    positionDict[keyTemp] = positionTemp;
                                }
                                return keyTemp;
                            }
                        default:
                            return null;
                    }
                }

            }
            return null;
        }


        /// <summary>
        /// With newBool true, identity and rate fields are copied from the detail for a new
        /// position; with false, the first detail's fields stay and amounts are only accumulated.
        /// The method also returns the same position it updates through ref.
        /// </summary>
        private static CThostFtdcInvestorPositionField JqbPositionFuZhi(ref CThostFtdcInvestorPositionField position, CThostFtdcInvestorPositionDetailField positionDetail, bool newBool)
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
            }
            // A detail whose OpenDate differs from its TradingDay counts as yesterday's volume;
            // otherwise it counts as today's.
            if (positionDetail.OpenDate != positionDetail.TradingDay)
            {
                position.YdPosition += positionDetail.Volume;
            }
            else
            {
                position.TodayPosition += positionDetail.Volume;
            }
            position.Position += positionDetail.Volume;
            position.CloseVolume += positionDetail.CloseVolume;
            // Dividing Margin by MarginRateByMoney recovers the contract value, which is added to
            // both the position cost and the open cost. For example, a margin of 6000 at rate 0.1
            // adds 60000 to each.
            position.PositionCost += positionDetail.Margin / positionDetail.MarginRateByMoney;
            position.OpenCost += positionDetail.Margin / positionDetail.MarginRateByMoney;
            position.CloseProfit += positionDetail.CloseProfitByDate;
            position.PositionProfit += positionDetail.PositionProfitByDate;
            position.UseMargin += positionDetail.Margin;
            position.ExchangeMargin += positionDetail.ExchMargin;
            position.CloseProfitByDate += positionDetail.CloseProfitByDate;
            position.CloseProfitByTrade += positionDetail.CloseProfitByTrade;
            // PositionDate is reset on every call. It becomes History once any yesterday volume
            // has been added and stays Today otherwise.
            position.PositionDate = PositionDateType.Today;
            if (position.YdPosition > 0)
            {
                position.PositionDate = PositionDateType.History;
            }
            return position;
        }
        //方向转换
        public static PositionDirectionType JqbCtpDirectionTypeToPosiDirection(CTPDirectionType directionType)
        {
            // Any direction other than Buy or Sell returns the enum's default value.
            switch (directionType)
            {
                case CTPDirectionType.Buy:
                    return PositionDirectionType.Long;
                case CTPDirectionType.Sell:
                    return PositionDirectionType.Short;
                default:
                    return default(PositionDirectionType);
            }
        }
        /// <summary>
        /// Swaps Long and Short; any other value returns the enum's default.
        /// </summary>
        private static PositionDirectionType GetPosDirectionFanXiang(PositionDirectionType direction)
        {
            switch (direction)
            {
                case PositionDirectionType.Long:
                    return PositionDirectionType.Short;
                case PositionDirectionType.Short:
                    return PositionDirectionType.Long;
                default:
                    return default(PositionDirectionType);
            }
        }
        /// <summary>
        /// Replaces, rather than increases, each position's PositionProfit with the sum of
        /// PositionProfitByDate over that side's details.
        /// </summary>
        public static void JqbPositionDictUpdateAfterRecJqbReport(ref Dictionary<string, CThostFtdcInvestorPositionField> positionDict, ref List<string> keyListForPositionUpdate, Dictionary<string, CThostFtdcInvestorPositionDetailField> positionDetailDict, Dictionary<int, ObrivexQiHuo> jqbQiHuoDict)
        {
            //1
            List<string> keyList = positionDict.Keys.ToList();
            // Collects each instrument once whose label from ObrivexGetLabelForInstrumIdCtp is a
            // key of jqbQiHuoDict.
            List<string> instrumentListGBC = new List<string>();
            foreach (string key in keyList)
            {
                //2
                string instrumentID = positionDict[key].InstrumentID;
                //3
                int id = LorvaRia.ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(instrumentID);
                //4
                if (!jqbQiHuoDict.Keys.Contains(id))
                {
                    continue;
                }

                if (!instrumentListGBC.Contains(instrumentID))
                {
                    instrumentListGBC.Add(instrumentID);
                }
            }
            keyList = positionDetailDict.Keys.ToList();
            // For example, two long details with profits of 100 and -30 give 70 for that side.
            Dictionary<string, double> dic = new Dictionary<string, double>();
            foreach (string key in keyList)
            {
                CThostFtdcInvestorPositionDetailField pos = positionDetailDict[key];
                string optKey = JqbGetKeyForPositionDict(pos);
                if (!dic.ContainsKey(optKey))
                {
                    dic[optKey] = pos.PositionProfitByDate;
                    // Each side key is appended once per call, on its first detail, even if no
                    // position exists for it. The list is not cleared here, so clearing it between
                    // calls is up to the caller.
                    keyListForPositionUpdate.Add(optKey);
                }
                else
                {
                    dic[optKey] = dic[optKey] + pos.PositionProfitByDate;
                }
            }
            foreach (KeyValuePair<string, double> kp in dic)
            {
                // Sides that appear only in the details are skipped, and positions with no details
                // keep their previous PositionProfit.
                if (positionDict.ContainsKey(kp.Key))
                { 
                    CThostFtdcInvestorPositionField pos = positionDict[kp.Key];
                    pos.PositionProfit = kp.Value;
                    positionDict[kp.Key] = pos;
                }
            }

        }
        public static ObservableClass.JqbPositionObservableClassForCtp JqbPostionFuZhiToObservable(CThostFtdcInvestorPositionField position, string exchangeIdEng)
        {
            ObservableClass.JqbPositionObservableClassForCtp instrumentObservableForPosition = new JqbPositionObservableClassForCtp();
            instrumentObservableForPosition.InstrumentID = position.InstrumentID;
            // Directions are compared by their string form. The frozen quantity shown comes from
            // the field of the closing orders' side (JqbPositionDictDongJieUpdateFromOrder): a
            // short row shows LongFrozen (buy-to-close), a long row ShortFrozen (sell-to-close).
            if (Convert.ToString(position.PosiDirection).Equals(Convert.ToString(PositionDirectionType.Short)))
            {
                //冻结
                instrumentObservableForPosition.DongJieVol = position.LongFrozen;
            }
            else if (Convert.ToString(position.PosiDirection).Equals(Convert.ToString(PositionDirectionType.Long)))
            {
                //冻结
                instrumentObservableForPosition.DongJieVol = position.ShortFrozen;
            }
            instrumentObservableForPosition.Direction = CtpEnumHelp.PositionDirectionToChinese(position.PosiDirection);
            // TodayPosition is shown as the open volume.
            instrumentObservableForPosition.OpenVolume = position.TodayPosition;
            instrumentObservableForPosition.YdPosition = position.YdPosition;
            instrumentObservableForPosition.Position = position.Position;
            // The volume multiple is looked up by the product code that JqbInstrumentIdTrLite
            // derives from the instrument ID.
            string idPinZhong = JqbFileHelp.JqbInstrumentIdTrLite(position.InstrumentID);
            int qhIdTempVolumeMultiple = JqbFileHelp.JqbVolumeMul(idPinZhong);
            // The average price divides the contract value by lots times the volume multiple; for
            // example, a cost of 60000 for 2 lots at a multiple of 10 gives 3000. The cast makes
            // this a floating-point division, so a zero divisor gives infinity or NaN rather than
            // an exception.
            instrumentObservableForPosition.ChiChangJunJia = (float)position.PositionCost / (position.Position*qhIdTempVolumeMultiple);
            instrumentObservableForPosition.PositionProfit = (float)position.PositionProfit;
            // The closed profit shown is CloseProfitByDate.
            instrumentObservableForPosition.CloseProfit = (float)position.CloseProfitByDate;
            // The margin in use.
            instrumentObservableForPosition.UseMargin = (float)position.UseMargin;
            instrumentObservableForPosition.HedgeFlagType = CtpEnumHelp.HedgeFlagTypeToChinese(position.HedgeFlag);
            // The exchange name is converted from the English exchange ID passed in, not read from
            // the position.
            instrumentObservableForPosition.JiaoYiSuo = CtpExchangeIdHelp.ExchangeIdChn(exchangeIdEng);
            return instrumentObservableForPosition;
        }
    }
}
