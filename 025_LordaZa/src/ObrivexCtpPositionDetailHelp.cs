/*
 * Keeps a caller-owned dictionary of CTP position details in step with trade returns and market
 * quotes, and converts single details into objects for display. A trade enters through
 * ObrivexCtpPositionDeatilUpdateFromTradeReturn. It first gathers the volume multiple, margin
 * rates and quote prices. It then either builds a new detail for an opening trade or walks the
 * existing details to use up a closing volume. Each matched detail goes to
 * ObrivexPositionDetailFuZhiTongJiXunHuan, which chooses a full or partial close and adds realised
 * profit and margin change into the caller's ref totals. Details are keyed by day, trade ID and
 * direction, so a detail loaded from a query and one built from the same trade share one entry.
 */
using System;
using LorvaRia;
using System.Collections.Generic;
using System.Linq;
using SolbeTix;//for Obrivex CTP
using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;
using CTPInterop;//for CTP
using ObservableClass;
using ClientMethodClass;
using ObrivexQiHuoClass;
using System.ServiceModel;
using GalleRix;

namespace LordaZa
{
    /// <summary>
    /// All members are static. The only shared state read directly is
    /// Window1.jqbQihuoAllNewestDict; every other dictionary, the key list and the running totals
    /// belong to the caller and arrive as parameters.
    /// </summary>
    public class ObrivexCtpPositionDetailHelp
    {
        public ObrivexCtpPositionDetailHelp()
        { }
        /// <summary>
        /// 成交之后，根据成交信息来更新持仓明晰字典
        /// </summary>
        public static void ObrivexCtpPositionDeatilUpdateFromTradeReturn(CThostFtdcTradeField tradeFiled, ref Dictionary<string, SolbeTix.CThostFtdcInvestorPositionDetailField> positionDetailDict, Dictionary<string, SolbeTix.CThostFtdcInstrumentField> instrumentFieldDict, Dictionary<string, SolbeTix.CThostFtdcInstrumentMarginRateField> marginRateDict, ref List<string> keyListForPositionDetailUpdate, ref double closeProfit, ref double marginChange, OrderSysIdInfo orderSysInfo)
        {
            try
            {
                // These are only starting values. ObrivexGetBaseDataForJiSuanPostionDetail always
                // overwrites the multiple and both margin rates. It replaces the three prices only
                // when the quote dictionary has the instrument; otherwise they stay 0.0.
                double marginExch = 0.05;
                double marginRatio = 0.100;
                float volumeMultiple = 10;       //合约乘数通过查询合约时获得，如果不空，直接赋值，此处只是应对开开盘之前发生了成交导致查询的时候发生的信息为空的情况
                double lastSettlementPrice = 0.0;
                double priceForNewest = 0.0;
                double settlementPrice = 0.0;

                // Must run before the switch, because every branch below prices margin and profit
                // from the values filled in here.
                ObrivexGetBaseDataForJiSuanPostionDetail(tradeFiled, instrumentFieldDict, marginRateDict, ref marginExch, ref marginRatio, ref volumeMultiple, ref lastSettlementPrice, ref priceForNewest, ref settlementPrice);



                // Offset flags without a case here leave the dictionary, the key list, closeProfit
                // and marginChange untouched.
                switch (tradeFiled.OffsetFlag)
                {
                    case OffsetFlagType.Open:           //首先确定是开仓成交，虽然从世界上讲开仓之初就是一个持仓明细，但是我们这个软件的设计思路有两种，第一种是直接查询而记录交易所不返回，第二种是根据交易所返回数据来计算产生的。此处选取第二种。
                        {
                            // The key is built from TradingDay. The new detail gets OpenDate from
                            // that same TradingDay, so a later lookup keyed from the detail's
                            // OpenDate finds this entry.
                            string key = GetKeyForPositionDict(tradeFiled);
                            // A trade return for a day, trade ID and direction already held is
                            // skipped entirely, so marginChange is not touched either.
                            if (!positionDetailDict.ContainsKey(key))        //注意不能重复添加
                            {
                                CThostFtdcInvestorPositionDetailField positionDetailTemp = ObrivexPositionDetailAddForOpen(tradeFiled, marginExch, marginRatio, volumeMultiple, lastSettlementPrice, priceForNewest, settlementPrice, ref marginChange);   //调用函数来得到持仓明细实体
                                // Unlike the close paths, an opening trade does not append its key
                                // to keyListForPositionDetailUpdate.
                                positionDetailDict.Add(key, positionDetailTemp);                                                        //添加该持仓明细，0，注意，通过这个语句的持仓明细的持仓量肯定是大于0
                            }
                        }
                        break;
                    // Close-today consumes only details whose OpenDate equals their TradingDay.
                    case OffsetFlagType.CloseToday:
                        ObrivexCtpPositionDetailListUpdateForCloseToday(tradeFiled, ref positionDetailDict, marginExch, marginRatio, volumeMultiple, lastSettlementPrice, priceForNewest, settlementPrice, ref keyListForPositionDetailUpdate, ref closeProfit, ref marginChange);
                        break;
                    case OffsetFlagType.Close:
                        {
                            // Only SHFE plain closes are limited to historical details. The null
                            // check routes a trade with no exchange ID to the general path instead
                            // of throwing.
                            if (tradeFiled.ExchangeID != null && tradeFiled.ExchangeID.Equals(CtpExchangeId.SHFE))
                            {
                                ObrivexCtpPositionDetailListUpdateForCloseSHFE(tradeFiled, ref positionDetailDict, marginExch, marginRatio, volumeMultiple, lastSettlementPrice, priceForNewest, settlementPrice, ref keyListForPositionDetailUpdate, ref closeProfit, ref marginChange);
                            }
                            else
                            {
                                // Other exchanges match any opposite-direction detail of the
                                // instrument, whether opened today or earlier, in the order the
                                // copied key list yields them.
                                ObrivexCtpPositionDetailListUpdateForCloseOthers(tradeFiled, ref positionDetailDict, marginExch, marginRatio, volumeMultiple, lastSettlementPrice, priceForNewest, settlementPrice, ref keyListForPositionDetailUpdate, ref closeProfit, ref marginChange);
                            }
                        }
                        break;
                    case OffsetFlagType.CloseYesterday:
                        {
                            // Close-yesterday only matches entries opened before the current
                            // trading day.
                            ObrivexCtpPositionDetailListUpdateForCloseSHFE(tradeFiled, ref positionDetailDict, marginExch, marginRatio, volumeMultiple, lastSettlementPrice, priceForNewest, settlementPrice, ref keyListForPositionDetailUpdate, ref closeProfit, ref marginChange);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed. The ref totals and the key list keep whatever
                // was added before the exception.
                LogHelp.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// 通过开平标志在更新持仓明细时去字典中取。
        /// </summary>
        public static string GetKeyForPositionDict(SolbeTix.CThostFtdcInvestorPositionDetailField positionDatail)
        {
            // The detail-side key uses OpenDate, not TradingDay, so a historical detail keeps the
            // key it got on the day it was opened.
            return GetKeyForPositionDict(positionDatail.OpenDate, positionDatail.TradeID, positionDatail.Direction);
        }
        /// <summary>
        /// 通过开平标志在更新持仓明细时去字典中取。
        /// </summary>
        public static string GetKeyForPositionDict(SolbeTix.CThostFtdcTradeField tradeFiled)
        {
            // The trade-side key uses TradingDay. For an opening trade this equals the OpenDate
            // later stored on the detail, so both overloads produce the same key for one position.
            return GetKeyForPositionDict(tradeFiled.TradingDay, tradeFiled.TradeID, tradeFiled.Direction);
        }
        private static string GetKeyForPositionDict(string tradeDay, string tradeId, SolbeTix.CTPDirectionType direction)
        {
            // Day, trade ID and the text of the direction each pass through
            // ObrivexStrRemoveEndSpace and are joined with no separator. The key form must stay
            // identical across all callers, including the tradeDict lookup in the display
            // conversion.
            return ObrivexMethod.ObrivexStrMethod.ObrivexStrRemoveEndSpace(tradeDay) + ObrivexMethod.ObrivexStrMethod.ObrivexStrRemoveEndSpace(tradeId) + ObrivexMethod.ObrivexStrMethod.ObrivexStrRemoveEndSpace(Convert.ToString(direction));
        }

        /// <summary>
        /// Inserts or replaces. A later query result therefore overwrites a detail that was built
        /// earlier from a trade return with the same key.
        /// </summary>
        public static void ObrivexPositionDetailAddFromQuery(ref Dictionary<string, SolbeTix.CThostFtdcInvestorPositionDetailField> positionDetailDict, SolbeTix.CThostFtdcInvestorPositionDetailField positionDetail)
        {
            string key = ObrivexCtpPositionDetailHelp.GetKeyForPositionDict(positionDetail);         //得到Key
            if (!positionDetailDict.ContainsKey(key))        //注意不能重复添加
            {
                positionDetailDict.Add(key, positionDetail);                   //添加该持仓明细，
            }
            else
            {
                positionDetailDict[key] = positionDetail;
            }
        }
        /// <summary>
        /// 开仓的时候添加持仓明细记录
        /// </summary>
        private static CThostFtdcInvestorPositionDetailField ObrivexPositionDetailAddForOpen(CThostFtdcTradeField tradeFiled, double marginExch, double marginRatio, float volumeMultiple, double lastSettlementPrice, double priceForNewest, double settlementPrice, ref double marginChange)
        {
            try
            {
                CThostFtdcInvestorPositionDetailField newInvestPositionDetailObj = new CThostFtdcInvestorPositionDetailField();
                newInvestPositionDetailObj.BrokerID = tradeFiled.BrokerID;
                newInvestPositionDetailObj.CloseAmount = 0;                              //新开仓平仓均价强制为0，从交易所的接口实例里可以看出APIment原理是开平都计算
                newInvestPositionDetailObj.CloseVolume = 0;
                newInvestPositionDetailObj.CombInstrumentID = "";
                newInvestPositionDetailObj.Direction = tradeFiled.Direction;
                newInvestPositionDetailObj.ExchangeID = tradeFiled.ExchangeID;
                // Both margins are priced at the fill price. For example, 2 lots at 5000 with
                // multiple 10 and ratio 0.1 give Margin 10000; ExchMargin is computed the same way
                // with the exchange ratio.
                newInvestPositionDetailObj.ExchMargin = tradeFiled.Price * tradeFiled.Volume * volumeMultiple * marginExch;
                newInvestPositionDetailObj.Margin = tradeFiled.Price * tradeFiled.Volume * volumeMultiple * marginRatio;
                // marginChange is assigned, not added to, so an opening trade replaces whatever
                // total the caller passed in.
                marginChange = newInvestPositionDetailObj.Margin;
                newInvestPositionDetailObj.HedgeFlag = tradeFiled.HedgeFlag;
                newInvestPositionDetailObj.InstrumentID = tradeFiled.InstrumentID;
                newInvestPositionDetailObj.InvestorID = tradeFiled.InvestorID;
                newInvestPositionDetailObj.MarginRateByMoney = marginRatio;
                newInvestPositionDetailObj.MarginRateByVolume = 0;
                newInvestPositionDetailObj.OpenDate = tradeFiled.TradingDay;
                newInvestPositionDetailObj.OpenPrice = tradeFiled.Price;
                // This is floating profit at the latest price, with the sign flipped for a short.
                // For example, short 1 lot at 5000, latest 4950, multiple 10 gives +500. By-date
                // and by-trade start equal because the detail is opened today.
                double profit = (priceForNewest - newInvestPositionDetailObj.OpenPrice) * tradeFiled.Volume * volumeMultiple;
                if (tradeFiled.Direction == CTPDirectionType.Sell) { profit = -profit; }
                newInvestPositionDetailObj.CloseProfitByDate = 0;
                newInvestPositionDetailObj.CloseProfitByTrade = 0;
                newInvestPositionDetailObj.PositionProfitByDate = profit;
                newInvestPositionDetailObj.PositionProfitByTrade = profit;
                newInvestPositionDetailObj.SettlementID = tradeFiled.SettlementID;
                newInvestPositionDetailObj.SettlementPrice = settlementPrice;          //从结算价来读取
                newInvestPositionDetailObj.LastSettlementPrice = lastSettlementPrice;      //从最新的在线行情来读取
                newInvestPositionDetailObj.TradeID = tradeFiled.TradeID;
                newInvestPositionDetailObj.TradeType = tradeFiled.TradeType;
                newInvestPositionDetailObj.TradingDay = tradeFiled.TradingDay;
                newInvestPositionDetailObj.Volume = tradeFiled.Volume;            //持3仓量
                return newInvestPositionDetailObj;
            }
            catch (Exception)
            {
                // On any exception an empty detail is returned, and the caller still stores it
                // under the trade's key.
                return new CThostFtdcInvestorPositionDetailField();
            }
        }

        /// <summary>
        /// 为了计算持仓明细所需的基础数据。
        /// </summary>
        private static void ObrivexGetBaseDataForJiSuanPostionDetail(CThostFtdcTradeField tradeFiled, Dictionary<string, SolbeTix.CThostFtdcInstrumentField> instrumentFieldDict, Dictionary<string, SolbeTix.CThostFtdcInstrumentMarginRateField> marginRateDict, ref  double marginExch, ref  double marginRatio, ref  float volumeMultiple, ref  double lastSettlementPrice, ref  double priceForNewest, ref  double settlementPrice)
        {
            // The multiple and both margin rates are replaced by the helper results, whatever the
            // caller preset. Margin rates are looked up per direction.
            volumeMultiple = PrickTickAndVolMulAndMarginRateAndComminHelp.VolumeMul(tradeFiled.InstrumentID);
            marginRatio = PrickTickAndVolMulAndMarginRateAndComminHelp.JqbGetMarginRate(marginRateDict, tradeFiled.InstrumentID, tradeFiled.Direction);
            marginExch = PrickTickAndVolMulAndMarginRateAndComminHelp.JqbGetMarginRatioExch(instrumentFieldDict, tradeFiled.InstrumentID, tradeFiled.Direction);
            // The instrument ID is mapped to an integer label, which is the key of the global
            // quote dictionary.
            int theObrivexQiHuoId = ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(tradeFiled.InstrumentID);
            if (Window1.jqbQihuoAllNewestDict.ContainsKey(theObrivexQiHuoId))
            {
                // mfLastClose is the value stored as the last settlement price. If the label is
                // missing, all three prices keep the values the caller passed in.
                lastSettlementPrice = Window1.jqbQihuoAllNewestDict[theObrivexQiHuoId].mfLastClose;
                priceForNewest = Window1.jqbQihuoAllNewestDict[theObrivexQiHuoId].mfNewPrice;
                settlementPrice = Window1.jqbQihuoAllNewestDict[theObrivexQiHuoId].settlePrice;
            }
        }
        /// <summary>
        /// 平今的情况下，遍历持仓明细，只匹配今日开仓、方向相反、同一合约且仍有持仓的明细，直到平仓数量匹配完为止
        /// </summary>
        private static void ObrivexCtpPositionDetailListUpdateForCloseToday(CThostFtdcTradeField tradeFiled, ref Dictionary<string, CThostFtdcInvestorPositionDetailField> positionDetailDict, double marginExch, double marginRatio, float volumeMultiple, double lastSettlementPrice, double priceForNewest, double settlementPrice, ref List<string> keyListForPositionDetailUpdate, ref double closeProfit, ref double marginChange)
        {
            try
            {
                CThostFtdcInvestorPositionDetailField positionDetail = new CThostFtdcInvestorPositionDetailField();
                int vol = tradeFiled.Volume;
                // Keys are copied to a list first because matched entries are written back into
                // the dictionary inside the loop.
                List<string> listForPositionKey = positionDetailDict.Keys.ToList();
                foreach (string key in listForPositionKey)
                {
                    positionDetail = positionDetailDict[key];
                    // Direction must differ because a closing trade carries the side opposite to
                    // the position it closes. Details already at zero volume are skipped so a
                    // closed-out entry is not used again.
                    if (positionDetail.OpenDate.Equals(positionDetail.TradingDay) && tradeFiled.Direction != positionDetail.Direction && tradeFiled.InstrumentID.Equals(positionDetail.InstrumentID) && positionDetail.Volume > 0)
                    {
                        ObrivexPositionDetailFuZhiTongJiXunHuan(tradeFiled, marginExch, marginRatio, volumeMultiple, priceForNewest, ref positionDetail, ref vol, lastSettlementPrice, key, ref keyListForPositionDetailUpdate, ref closeProfit,ref marginChange);          //加个复制函数
                        // Writing the detail back keeps the dictionary current whether the detail
                        // type is copied by value or shared by reference.
                        positionDetailDict[key] = positionDetail;
                        // The helper lowers vol by each match. Once vol reaches 0 the remaining
                        // keys are not examined.
                        if (vol < 1)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// SHFE交易所由于有持仓昨日平仓字段，在平仓的时候按照遍历的时候需要先判断是今日还是昨日，只匹配自己这一种持仓明晰。
        /// </summary>
        private static void ObrivexCtpPositionDetailListUpdateForCloseSHFE(CThostFtdcTradeField tradeFiled, ref Dictionary<string, CThostFtdcInvestorPositionDetailField> positionDetailDict, double marginExch, double marginRatio, float volumeMultiple, double lastSettlementPrice, double priceForNewest, double settlementPrice, ref List<string> keyListForPositionDetailUpdate, ref double closeProfit, ref double marginChange)
        {
            try
            {
                CThostFtdcInvestorPositionDetailField positionDetail = new CThostFtdcInvestorPositionDetailField();
                int vol = tradeFiled.Volume;
                List<string> listForPositionKey = positionDetailDict.Keys.ToList();
                foreach (string key in listForPositionKey)
                {
                    positionDetail = positionDetailDict[key];
                    // Negated comparison: only details whose OpenDate differs from their
                    // TradingDay, meaning opened on an earlier day, qualify here.
                    if ((!ObrivexMethod.ObrivexStrMethod.ComparisonTwoStrForEqual(positionDetail.OpenDate, positionDetail.TradingDay)) && tradeFiled.Direction != positionDetail.Direction && tradeFiled.InstrumentID.Equals(positionDetail.InstrumentID) && positionDetail.Volume > 0)
                    {
                        ObrivexPositionDetailFuZhiTongJiXunHuan(tradeFiled, marginExch, marginRatio, volumeMultiple, priceForNewest, ref positionDetail, ref vol, lastSettlementPrice, key, ref keyListForPositionDetailUpdate, ref  closeProfit,ref marginChange);          //加个复制函数
                        positionDetailDict[key] = positionDetail;
                        if (vol < 1)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// 除去交易所上期所的，其他的交易所平仓的时候只需要
        /// </summary>
        private static void ObrivexCtpPositionDetailListUpdateForCloseOthers(CThostFtdcTradeField tradeFiled, ref Dictionary<string, CThostFtdcInvestorPositionDetailField> positionDetailDict, double marginExch, double marginRatio, float volumeMultiple, double lastSettlementPrice, double priceForNewest, double settlementPrice, ref List<string> keyListForPositionDetailUpdate, ref double closeProfit, ref double marginChange)
        {
            try
            {
                CThostFtdcInvestorPositionDetailField positionDetail = new CThostFtdcInvestorPositionDetailField();
                int vol = tradeFiled.Volume;
                List<string> listForPositionKey = positionDetailDict.Keys.ToList();
                foreach (string key in listForPositionKey)
                {
                    positionDetail = positionDetailDict[key];
                    // No date test here, so today's and historical details are used up alike in
                    // key-list order.
                    if (tradeFiled.Direction != positionDetail.Direction && tradeFiled.InstrumentID.Equals(positionDetail.InstrumentID) && positionDetail.Volume > 0)
                    {
                        ObrivexPositionDetailFuZhiTongJiXunHuan(tradeFiled, marginExch, marginRatio, volumeMultiple, priceForNewest, ref positionDetail, ref vol, lastSettlementPrice, key, ref keyListForPositionDetailUpdate, ref  closeProfit,ref marginChange);          //加个复制函数
                        positionDetailDict[key] = positionDetail;
                        if (vol < 1)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// 将JqbPositionDetailUpdate中的for循环代码拷出来放在这里，免得整个函数太臃肿，不适合观察
        /// </summary>
        private static void ObrivexPositionDetailFuZhiTongJiXunHuan(CThostFtdcTradeField tradeFiled, double marginExch, double marginRatio, float volumeMultiple, double priceForNewest, ref CThostFtdcInvestorPositionDetailField positionDetail, ref int vol, double lastSettlementPrice, string key, ref List<string> keyListForPositionDetailUpdate, ref double closeProfit, ref double marginChange)
        {
            // Matches one detail against the closing volume still open in vol. Example: a 5-lot
            // trade against details of 3 and 4 lots. The first call closes all 3 and leaves vol at
            // 2. The second cuts the 4-lot detail to 2, books 2 lots through the partial path and
            // sets vol to 0.
            if (positionDetail.Volume < vol)                        //平仓数量大于持仓明细数量，修改买卖

            {
                vol = vol - positionDetail.Volume;
                int closeVolume = positionDetail.Volume;
                ObrivexPositionDetailUpdateForCloseAll(tradeFiled, volumeMultiple, ref positionDetail, closeVolume, lastSettlementPrice, ref closeProfit,ref  marginChange);
            }
            else
            {
                // Volume is reduced before the branch below. If it lands on exactly 0, the
                // full-close path runs with closeVolume equal to vol.
                positionDetail.Volume = positionDetail.Volume - vol;
                if (positionDetail.Volume < 1)
                {
                    int closeVolume = vol;
                    ObrivexPositionDetailUpdateForCloseAll(tradeFiled, volumeMultiple, ref positionDetail, closeVolume, lastSettlementPrice, ref closeProfit,ref marginChange);
                }
                else
                {
                    int closeVolume = vol;

                    ObrivexPositionDetailUpdateForCloseNotAll(tradeFiled, marginExch, marginRatio, volumeMultiple, priceForNewest, ref positionDetail, closeVolume, lastSettlementPrice, ref closeProfit, ref marginChange);
                }
                // This detail absorbed the rest of the closing volume, which makes the caller's
                // loop stop.
                vol = 0;
            }
            // The key is appended on every call, so a detail touched by several trades appears in
            // the list several times.
            keyListForPositionDetailUpdate.Add(key);
        }
        /// <summary>
        /// 平仓将全部这个持仓明细匹配完的情况。
        /// </summary>
        private static void ObrivexPositionDetailUpdateForCloseAll(CThostFtdcTradeField tradeFiled, float volumeMultiple, ref CThostFtdcInvestorPositionDetailField positionDetail, int closeVolume, double lastSettlementPrice, ref double closeProfit, ref double marginChange)
        {
            // CloseAmount accumulates the fill value of the closed lots.
            positionDetail.CloseAmount = positionDetail.CloseAmount + tradeFiled.Price * closeVolume * volumeMultiple;       //总平仓金额
            if (ObrivexMethod.ObrivexStrMethod.ComparisonTwoStrForEqual(positionDetail.OpenDate, positionDetail.TradingDay))   //如果开仓时间和交易日期相同
            {
                // The sign follows the closing trade: a sell closes a long, so fill minus open is
                // a gain, while a buy closes a short and is negated. Example: long opened at 5000,
                // sold at 5100, 3 lots, multiple 10 gives +3000 to both close-profit fields and to
                // closeProfit.
                double profitTemp = (tradeFiled.Price - positionDetail.OpenPrice) * closeVolume * volumeMultiple;
                if (tradeFiled.Direction != CTPDirectionType.Sell) { profitTemp = -profitTemp; }          //如果是买入，则取反
                positionDetail.CloseProfitByDate = positionDetail.CloseProfitByDate + profitTemp;
                positionDetail.CloseProfitByTrade = positionDetail.CloseProfitByTrade + profitTemp;
                closeProfit = closeProfit + profitTemp;                    //总的按交易
            }
            else
            {
                // For a historical detail, by-trade profit is measured from the open price and
                // by-date profit from lastSettlementPrice; only the by-date figure goes into
                // closeProfit. Example: long opened at 5000, last settlement 5050, sold at 5100, 1
                // lot, multiple 10 gives by-trade +1000 and by-date +500.
                double profitTemp1 = (tradeFiled.Price - positionDetail.OpenPrice) * closeVolume * volumeMultiple;
                double profitTemp2 = (tradeFiled.Price - lastSettlementPrice) * closeVolume * volumeMultiple;
                if (tradeFiled.Direction != CTPDirectionType.Sell) { profitTemp1 = -profitTemp1; profitTemp2 = -profitTemp2; }          //如果是买入，则取反
                positionDetail.CloseProfitByDate = positionDetail.CloseProfitByDate + profitTemp2;
                positionDetail.CloseProfitByTrade = positionDetail.CloseProfitByTrade + profitTemp1;
                closeProfit = closeProfit + profitTemp2;      //总的按交易
            }
            positionDetail.PositionProfitByDate = 0;
            positionDetail.PositionProfitByTrade = 0;
            positionDetail.Volume = 0;                                 //持仓量置0
            positionDetail.CloseVolume = positionDetail.CloseVolume + closeVolume;     //总平仓量
            // The whole stored margin is released as a negative change before the margin fields
            // are zeroed.
            marginChange = marginChange + (-positionDetail.Margin);
            positionDetail.Margin = 0;                                       //保证金置0
            positionDetail.ExchMargin = 0;                                       //保证金置0
        }
        /// <summary>
        /// 平掉当前持仓明细部分数量并且没有达到这个持仓明细的总数的情况。
        /// </summary>
        private static void ObrivexPositionDetailUpdateForCloseNotAll(CThostFtdcTradeField tradeFiled, double marginExch, double marginRatio, float volumeMultiple, double priceForNewest, ref CThostFtdcInvestorPositionDetailField positionDetail, int closeVolume, double lastSettlementPrice, ref double closeProfit, ref double marginChange)
        {
            // Margin for the lots still open is recomputed at the fill price, and only the
            // difference goes into marginChange. Example: 2 lots opened at 5000, multiple 10,
            // ratio 0.1 hold 10000. Closing 1 at 5100 leaves 5100, so marginChange gets −4900.
            positionDetail.ExchMargin = tradeFiled.Price * positionDetail.Volume * volumeMultiple * marginExch;
            double margin = tradeFiled.Price * positionDetail.Volume * volumeMultiple * marginRatio;
            marginChange = marginChange + (margin - positionDetail.Margin);
            positionDetail.Margin = margin;    //保证金改变别
            positionDetail.CloseAmount = positionDetail.CloseAmount + tradeFiled.Price * closeVolume * volumeMultiple;       //总平仓金额
            if (ObrivexMethod.ObrivexStrMethod.ComparisonTwoStrForEqual(positionDetail.OpenDate, positionDetail.TradingDay))   //如果开仓时间和交易日期相同
            {
                double profit = (tradeFiled.Price - positionDetail.OpenPrice) * closeVolume * volumeMultiple;
                // Here the sign follows the detail's own direction rather than the trade's.
                // Because only opposite-direction details are matched, this gives the same sign as
                // the full-close path.
                if (positionDetail.Direction == CTPDirectionType.Sell) { profit = -profit; }          //如果是卖出，则取反
                positionDetail.CloseProfitByDate = positionDetail.CloseProfitByDate + profit;
                positionDetail.CloseProfitByTrade = positionDetail.CloseProfitByTrade + profit;
                closeProfit = closeProfit + profit;                    //总的按交易

                // Floating profit is then recomputed from scratch for the lots still open, at the
                // latest price.
                profit = (priceForNewest - positionDetail.OpenPrice) * positionDetail.Volume * volumeMultiple;            //浮盈明细为未平仓的部分
                if (positionDetail.Direction == CTPDirectionType.Sell) { profit = -profit; }          //如果是卖出，则取反
                positionDetail.PositionProfitByDate = profit;
                positionDetail.PositionProfitByTrade = profit;
            }
            else
            {
                // As in the full close, by-trade uses the open price and by-date uses
                // lastSettlementPrice, and closeProfit takes the by-date figure.
                double profitTemp1 = (tradeFiled.Price - positionDetail.OpenPrice) * closeVolume * volumeMultiple;
                double profitTemp2 = (tradeFiled.Price - lastSettlementPrice) * closeVolume * volumeMultiple;
                if (positionDetail.Direction == CTPDirectionType.Sell) { profitTemp1 = -profitTemp1; profitTemp2 = -profitTemp2; }          //如果是卖出，则取反
                positionDetail.CloseProfitByDate = positionDetail.CloseProfitByDate + profitTemp2;
                positionDetail.CloseProfitByTrade = positionDetail.CloseProfitByTrade + profitTemp1;
                closeProfit = closeProfit + profitTemp2;      //总的按交易

                // Floating profit on the remaining lots is split the same way: by-trade from the
                // open price, by-date from the last settlement price.
                profitTemp1 = (priceForNewest - positionDetail.OpenPrice) * positionDetail.Volume * volumeMultiple;            //浮盈明细为未平仓的部分
                profitTemp2 = (priceForNewest - lastSettlementPrice) * positionDetail.Volume * volumeMultiple;            //浮盈明细为未平仓的部分
                if (positionDetail.Direction == CTPDirectionType.Sell) { profitTemp1 = -profitTemp1; profitTemp2 = -profitTemp2; }          //如果是卖出，则取反
                positionDetail.PositionProfitByDate = profitTemp2;
                positionDetail.PositionProfitByTrade = profitTemp1;
            }
            positionDetail.CloseVolume = positionDetail.CloseVolume + closeVolume;     //总平仓量
        }
        /// <summary>
        /// JQB的实体CThostFtdcInvestorPositionDetailField转为了可观察的类JqbPostionDetailObservableClassForCtp，为前端提供服务
        /// </summary>
        public static ObrivexPostionDetailObservableClassForCtp ObrivexPostionDetailFuZhiToObservable(CThostFtdcInvestorPositionDetailField postionDetail, Dictionary<string, SolbeTix.CThostFtdcTradeFieldExtend> tradeDict)
        {
            
            // The integer label keys the global quote dictionary. If it is missing, NewestPrice
            // stays 0.
            int obrivexQiHuoId = ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(postionDetail.InstrumentID);        //先得到期货的Id
            float nowPrice = 0;
            if (Window1.jqbQihuoAllNewestDict.ContainsKey(obrivexQiHuoId))
            {
                nowPrice = Window1.jqbQihuoAllNewestDict[obrivexQiHuoId].mfNewPrice;       //从全量期货行情字典中取字段
            }
            ObrivexPostionDetailObservableClassForCtp investPositionObserObj = new ObrivexPostionDetailObservableClassForCtp();                    //新建对象
            investPositionObserObj.Direction = CtpEnumHelp.CtpDirectionToChinese(postionDetail.Direction);
            investPositionObserObj.HedgeFlagType = CtpEnumHelp.HedgeFlagTypeToChinese(postionDetail.HedgeFlag);
            investPositionObserObj.InstrumentID = postionDetail.InstrumentID;
            investPositionObserObj.JiaoYiSuo = CtpExchangeIdHelp.ExchangeIdChn(postionDetail.ExchangeID);
            investPositionObserObj.NewestPrice = nowPrice;
            // Double amounts are narrowed to float for display.
            investPositionObserObj.OpenPrice = (float)postionDetail.OpenPrice;
            investPositionObserObj.PositionProfitByDate = (float)postionDetail.PositionProfitByDate;
            investPositionObserObj.PositionProfitByTrade = (float)postionDetail.PositionProfitByTrade;
            investPositionObserObj.CloseProfitByDate = (float)postionDetail.CloseProfitByDate;
          
            // Today's positions take their open time from the matching trade in tradeDict, looked
            // up with the same key form as the position dictionary. If that trade is absent,
            // OpenDataTime keeps its default. Historical positions show OpenDate instead.
            if (ObrivexMethod.ObrivexStrMethod.ComparisonTwoStrForEqual(postionDetail.TradingDay, postionDetail.OpenDate))
            {
                investPositionObserObj.PositionType = "Today";
                string keyTemp = GetKeyForPositionDict(postionDetail.TradingDay, postionDetail.TradeID, postionDetail.Direction);
                if (tradeDict.ContainsKey(keyTemp))
                {
                    investPositionObserObj.OpenDataTime = tradeDict[keyTemp].TradeTime;
                }

            }
            else
            {
                investPositionObserObj.PositionType = "His";
                investPositionObserObj.OpenDataTime = postionDetail.OpenDate;
            }
            // TradeID is passed through the same helper used when building keys, so the displayed
            // ID matches the key part.
            investPositionObserObj.TradeID = ObrivexMethod.ObrivexStrMethod.ObrivexStrRemoveEndSpace(postionDetail.TradeID);
            investPositionObserObj.UseMargin = (float)postionDetail.Margin;
            investPositionObserObj.Vol = postionDetail.Volume;
            investPositionObserObj.VolClosed = postionDetail.CloseVolume;
            investPositionObserObj.LastSettlementPrice = (float)postionDetail.LastSettlementPrice;
            return investPositionObserObj;
        }
        /// <summary>
        /// 根据在线行情来更新持仓明细中的潜在盈亏
        /// </summary>
        public static void ObrivexPositonDetailUpdateAfterRecObrivexReport(ref Dictionary<string, SolbeTix.CThostFtdcInvestorPositionDetailField> positionDetailDict, ref List<string> keyListForPositionDetailUpdate, Dictionary<int, ObrivexQiHuo> obrivexQiHuoDict, Dictionary<string, SolbeTix.CThostFtdcInstrumentField> instrumentFieldDict)
        {
            // Keys are copied first because entries are written back while looping.
            List<string> keys = positionDetailDict.Keys.ToList();
            foreach (string key in keys)
            {
                int theidTemp = ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(positionDetailDict[key].InstrumentID);
                // Details whose instrument has no entry in obrivexQiHuoDict are left unchanged and
                // are not listed for update.
                if (obrivexQiHuoDict.ContainsKey(theidTemp))
                {
                    ObrivexQiHuo ObrivexQiHuoTemp = obrivexQiHuoDict[theidTemp];                 //先得到这个合约的实体文件和实时行情
                    CThostFtdcInvestorPositionDetailField positionDetail = positionDetailDict[key];
                    double priceForNewest = ObrivexQiHuoTemp.mfNewPrice;
                    double lastSettlementPrice = ObrivexQiHuoTemp.mfLastClose;
                    // A multiple of 10 is used when instrumentFieldDict has no entry for the
                    // instrument.
                    int volumeMultiple = 10;
                    if (instrumentFieldDict.ContainsKey(positionDetail.InstrumentID))
                    {
                        volumeMultiple = instrumentFieldDict[positionDetail.InstrumentID].VolumeMultiple;
                    }
                    // Intraday details measure both profits from the open price. Historical ones
                    // split by-trade from the open price and by-date from the last settlement.
                    // Example: short 2 lots opened earlier at 5000, last settlement 4980, latest
                    // 4950, multiple 10 gives by-trade +1000 and by-date +600.
                    if (ObrivexMethod.ObrivexStrMethod.ComparisonTwoStrForEqual(positionDetail.OpenDate, positionDetail.TradingDay))                  //如果是日内的那么就以现价作为结算价来计算盈亏
                    {
                        double profit = (priceForNewest - positionDetail.OpenPrice) * positionDetail.Volume * volumeMultiple;
                        if (positionDetail.Direction == CTPDirectionType.Sell) { profit = -profit; }
                        positionDetail.PositionProfitByDate = profit;
                        positionDetail.PositionProfitByTrade = profit;
                    }
                    else
                    {
                        double profit1 = (priceForNewest - positionDetail.OpenPrice) * positionDetail.Volume * volumeMultiple;
                        double profit2 = (priceForNewest - lastSettlementPrice) * positionDetail.Volume * volumeMultiple;
                        if (positionDetail.Direction == CTPDirectionType.Sell) { profit1 = -profit1; profit2 = -profit2; }
                        positionDetail.PositionProfitByDate = profit2;
                        positionDetail.PositionProfitByTrade = profit1;
                    }
                    positionDetailDict[key] = positionDetail;
                    // Every quoted detail is listed, including ones already closed to zero volume,
                    // whose profits come out 0.
                    keyListForPositionDetailUpdate.Add(key);
                }
            }
        }



        ///突发奇想，搞个通用的函数，将Transaction中所有实体类的字符串都截断用最简单的方式，太费时间全记不清楚了。
        public static CThostFtdcInvestorPositionDetailField StringTrim(CThostFtdcInvestorPositionDetailField positionDetail)
        {
            // Each string field passes through ObrivexStrRemoveEndSpace. The detail is returned so
            // callers get the result even when the type is copied by value.
            positionDetail.BrokerID = ObrivexMethod.ObrivexStrMethod.ObrivexStrRemoveEndSpace(positionDetail.BrokerID);
            positionDetail.CombInstrumentID = ObrivexMethod.ObrivexStrMethod.ObrivexStrRemoveEndSpace(positionDetail.CombInstrumentID);
            positionDetail.ExchangeID = ObrivexMethod.ObrivexStrMethod.ObrivexStrRemoveEndSpace(positionDetail.ExchangeID);
            positionDetail.InstrumentID = ObrivexMethod.ObrivexStrMethod.ObrivexStrRemoveEndSpace(positionDetail.InstrumentID);
            positionDetail.InvestorID = ObrivexMethod.ObrivexStrMethod.ObrivexStrRemoveEndSpace(positionDetail.InvestorID);
            positionDetail.OpenDate = ObrivexMethod.ObrivexStrMethod.ObrivexStrRemoveEndSpace(positionDetail.OpenDate);
            positionDetail.TradeID = ObrivexMethod.ObrivexStrMethod.ObrivexStrRemoveEndSpace(positionDetail.TradeID);
            positionDetail.TradingDay = ObrivexMethod.ObrivexStrMethod.ObrivexStrRemoveEndSpace(positionDetail.TradingDay);
            return positionDetail;
        }
    }
}
