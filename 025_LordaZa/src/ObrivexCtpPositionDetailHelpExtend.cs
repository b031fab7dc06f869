/*
 * Keeps an in-memory dictionary of futures position details up to date from trade reports and
 * quotes. An opening trade adds a new detail under a composite key. A closing trade uses up
 * opposite-direction details from the same sender and instrument until its volume is allocated,
 * and it adds to the caller's close profit and margin change and sets a flag when a detail is
 * fully closed. The main entry point first loads the volume multiple, the margin rates and the
 * quote prices once, then picks a close handler from the designated-detail fields, the offset flag
 * and the exchange. The close handlers append each key they touch to
 * keyListForPositionDetailUpdate so the caller knows which entries changed. A separate pass
 * recomputes floating profit from a quote dictionary, and a converter builds the display row for
 * one detail.
 */
using System;
using LorvaRia;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using ObservableClass;
using ObrivexQiHuoClass;
using SolbeTix;
using CTPInterop;

namespace LordaZa
{
    /// <summary>
    /// A stateless static helper. All positions, totals and key lists belong to the caller and come
    /// in as dictionary or ref parameters; the only outside state read is the quote snapshot in
    /// Window1.jqbQihuoAllNewestDict.
    /// </summary>
    public class  ObrivexCtpPositionDetailHelpExtend
    {
        #region 成交deal计算持仓

        /// <summary>
        /// 成交计算持仓
        /// </summary>
        /// <param name="tradeFiled"></param>
        /// <param name="positionDetailDict"></param>
        /// <param name="instrumentFieldDict"></param>
        /// <param name="marginRateDict"></param>
        /// <param name="keyListForPositionDetailUpdate"></param>
        public static void ObrivexCtpPositionDeatilUpdateFromTradeReturn(CThostFtdcTradeFieldExtend tradeFiled, ref Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDict, Dictionary<string, CThostFtdcInstrumentField> instrumentFieldDict, Dictionary<string, CThostFtdcInstrumentMarginRateField> marginRateDict, ref  List<string> keyListForPositionDetailUpdate, ref double closeProfit, ref double marginChange, ref bool closeAllBool)
        {
            // Any exception is logged and swallowed, so changes already written to the dictionary
            // and the ref totals before the throw are kept.
            try
            {
                //1:获取平仓成交所需的基础数据
                string instrumentId = tradeFiled.InstrumentID;
                // These starting values are always replaced by the base-data call below, which
                // assigns the volume multiple and both margin rates unconditionally.
                double marginExch = 0.05, marginRatio = 0.1;//marginRatio:保证金比率;marginExch:交易所保证金比率;
                float volumeMultiple = 10;//合约乘数

                // The three prices stay 0 when the quote snapshot has no entry for this
                // instrument, and every profit figure below is then computed against 0.
                double lastSettlementPrice = 0, priceForNewest = 0, settlementPrice = 0;
                // Must run before any branch, because opening and closing both take margin rates,
                // the multiple and prices from these ref outputs.
                ObrivexGetBaseDataForJiSuanPostionDetail(tradeFiled, instrumentFieldDict, marginRateDict, ref marginExch, ref marginRatio, ref volumeMultiple, ref lastSettlementPrice, ref priceForNewest, ref settlementPrice);

                //2:非开仓成交且指定了平仓明细，则平指定
                if (tradeFiled.OffsetFlag != OffsetFlagType.Open
                    && !string.IsNullOrEmpty(tradeFiled.TradeDateForCloseOrder)
                    && !string.IsNullOrEmpty(tradeFiled.TradeIDForCloseOrder)
                    && !string.IsNullOrEmpty(tradeFiled.DirectionForCloseOrder))
                {
                    // A designated close changes at most one detail and then returns, so the
                    // offset-flag switch below never runs for it. All three designation fields
                    // must be non-empty; otherwise the trade falls through to the ordinary
                    // matching below.
                    ObrivexCtpPositionDetailListUpdateForCloseZhiDing(tradeFiled, ref positionDetailDict, marginExch, marginRatio, volumeMultiple, lastSettlementPrice, priceForNewest, settlementPrice, ref  keyListForPositionDetailUpdate, ref closeProfit, ref marginChange, ref closeAllBool);
                    return;
                }

                // key and positionDetail are used only by the Open case. An offset flag that
                // matches none of the cases below leaves the dictionary and all ref totals
                // unchanged.
                string key;
                CThostFtdcInvestorPositionDetailFieldExtend positionDetail;//持仓明细
                //3:根据开平标志处理
                switch (tradeFiled.OffsetFlag)
                {
                    //4:1:开仓，则添加持仓明细
                    case OffsetFlagType.Open:
                        // Built from trade date, trade id, direction, sender and instrument. A
                        // detail opened here stores OpenDate equal to the trade's TradeDate, so
                        // the detail overload later rebuilds the same key.
                        key = GetKeyForPositionDict(tradeFiled);
                        // A repeated report of the same opening trade gives the same key and is
                        // ignored, so neither the dictionary nor marginChange changes a second
                        // time.
                        if (!positionDetailDict.ContainsKey(key))
                        {
                            positionDetail = ObrivexPositionDetailAddForOpen(tradeFiled, marginExch, marginRatio, volumeMultiple, lastSettlementPrice, priceForNewest, settlementPrice, ref marginChange);
                            // An opening trade does not add its key to
                            // keyListForPositionDetailUpdate; only the close handlers and the
                            // quote recompute append keys.
                            positionDetailDict.Add(key, positionDetail);
                        }
                        break;

                    #region  case OffsetFlagType.CloseToday:
                    //4:2:平今仓
                    case OffsetFlagType.CloseToday:

                        // Matches only details whose OpenDate equals their TradingDay.
                        ObrivexCtpPositionDetailListUpdateForCloseToday(tradeFiled, ref positionDetailDict, marginExch, marginRatio, volumeMultiple, lastSettlementPrice, priceForNewest,settlementPrice, ref  keyListForPositionDetailUpdate, ref closeProfit, ref marginChange, ref closeAllBool);
                        break;
                    #endregion

                    #region case OffsetFlagType.Close:
                    // On SHFE a plain Close goes to the handler that matches only yesterday's
                    // details. Every other exchange uses the handler that ignores the open day.
                    case OffsetFlagType.Close:
                        {
                            //平仓时判断是上期所还是其他交易所
                            switch (tradeFiled.ExchangeID)
                            {
                                case CtpExchangeId.SHFE: 
                                    ObrivexCtpPositionDetailListUpdateForCloseSHFE(tradeFiled, ref positionDetailDict, marginExch, marginRatio, volumeMultiple, lastSettlementPrice, priceForNewest,settlementPrice, ref keyListForPositionDetailUpdate, ref closeProfit, ref marginChange, ref closeAllBool);//上期所平仓只平昨仓
                                    break;
                                default: 
                                    ObrivexCtpPositionDetailListUpdateForCloseOthers(tradeFiled, ref positionDetailDict, marginExch, marginRatio, volumeMultiple, lastSettlementPrice, priceForNewest,settlementPrice, ref  keyListForPositionDetailUpdate, ref closeProfit, ref marginChange, ref closeAllBool);//其他交易所对平仓的遍历
                                    break;
                            }
                            break;
                        }
                    #endregion

                    #region case OffsetFlagType.CloseYesterday:
                    //4:3:平昨
                    case OffsetFlagType.CloseYesterday:

                        // CloseYesterday uses the same yesterday-only handler on every exchange,
                        // not only SHFE.
                        ObrivexCtpPositionDetailListUpdateForCloseSHFE(tradeFiled, ref positionDetailDict, marginExch, marginRatio, volumeMultiple, lastSettlementPrice, priceForNewest,settlementPrice, ref  keyListForPositionDetailUpdate, ref closeProfit, ref marginChange, ref closeAllBool);//循环遍历
                        break;
                    #endregion
                }
            }
            #region 处理异常
            catch (Exception ex)
            {
                // Logs the full exception text, including the stack trace, and returns normally to
                // the caller.
                LogHelp.LogError(ex.ToString());
            }
            #endregion
        }

        #region 持仓明细的方法

        /// <summary>
        /// 获取持仓字典中的键
        /// </summary>
        /// <param name="zhangHaoCangDan"></param>
        public static string GetKeyForPositionDict(ObrivexPostionDetailObservableClassForCtpExtend zhangHaoCangDan)
        {
            // Must give the same string as the detail overload for a displayed row to find its
            // dictionary entry. The trade day comes from PositionDetailObserColHelp.TradeDay, and
            // the direction is turned back from its Chinese label into the enum.
            return GetKeyForPositionDict(PositionDetailObserColHelp.TradeDay(zhangHaoCangDan),
                                         zhangHaoCangDan.TradeID,
                                         CtpEnumHelp.CtpDirectionTypeGetFromChinese(zhangHaoCangDan.Direction),
                                         zhangHaoCangDan.Sender,
                                         zhangHaoCangDan.InstrumentID);
        }

        /// <summary>
        /// Uses OpenDate where the trade overload uses TradeDate. The two line up because an opened
        /// detail copies OpenDate from the trade's TradeDate.
        /// </summary>
        public static string GetKeyForPositionDict(CThostFtdcInvestorPositionDetailFieldExtend positionDatail)
        {
            return GetKeyForPositionDict(positionDatail.OpenDate,
                                         positionDatail.TradeID,
                                         positionDatail.Direction,
                                         positionDatail.Sender,
                                         positionDatail.InstrumentID);
        }

        public static string GetKeyForPositionDict(CThostFtdcTradeFieldExtend tradeFiled)
        {
            return GetKeyForPositionDict(tradeFiled.TradeDate,
                                         tradeFiled.TradeID,
                                         tradeFiled.Direction,
                                         tradeFiled.Sender,
                                         tradeFiled.InstrumentID);
        }

        /// <summary>
        /// Every overload ends here, so any change to the key layout takes effect for trades,
        /// details and display rows together.
        /// </summary>
        public static string GetKeyForPositionDict(string tradeDay, string tradeId, CTPDirectionType direction, string sender, string instrumentId)
        {
            // Each part is trimmed and the parts are joined with no separator. For example, trade
            // day "T", trade id "  7", direction Sell, sender "s1" and instrument "ab1" give
            // "T7Sells1ab1". A null part throws NullReferenceException on Trim.
            string key = string.Concat(tradeDay.Trim(), tradeId.Trim(), direction.ToString().Trim(), sender.Trim(), instrumentId.Trim());
            return key;
        }
        #endregion
        #region 获取方法

        /// <summary>
        /// 通过查询获取持仓明细
        /// </summary>
        /// <param name="positionDetailDict"></param>
        /// <param name="positionDetail"></param>
        public static void ObrivexPositionDetailAddFromQuery(ref Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDict, CThostFtdcInvestorPositionDetailFieldExtend positionDetail)
        {

            // Keyed the same way as trade-built details, so a queried detail for an
            // already-tracked trade lands on the same entry.
            string key = GetKeyForPositionDict(positionDetail);

            // Works as an upsert: a new key is added, and an existing key is overwritten with the
            // queried detail, replacing any state built from trades.
            if (!positionDetailDict.ContainsKey(key))
            {
                positionDetailDict.Add(key, positionDetail);

                return;
            }
            positionDetailDict[key] = positionDetail;
        }

        #endregion
        #region private static CThostFtdcInvestorPositionDetailFieldExtend ObrivexPositionDetailAddForOpen(CThostFtdcTradeFieldExtend tradeFiled, double marginExch, double marginRatio, float volumeMultiple, double lastSettlementPrice, double priceForNewest, double settlementPrice,ref double marginChange)
        /// <summary>
        /// 添加开仓持仓明细
        /// </summary>
        /// <param name="tradeFiled"></param>
        /// <param name="marginExch"></param>
        /// <param name="marginRatio"></param>
        /// <param name="volumeMultiple"></param>
        /// <param name="priceForNewest"></param>
        private static CThostFtdcInvestorPositionDetailFieldExtend  ObrivexPositionDetailAddForOpen(CThostFtdcTradeFieldExtend tradeFiled, double marginExch, double marginRatio, float volumeMultiple, double lastSettlementPrice, double priceForNewest, double settlementPrice,ref double marginChange)
        {

            // On any exception an empty detail is returned, and the caller still adds it under the
            // trade's key.
            try
            {
                CThostFtdcInvestorPositionDetailFieldExtend positionDetail = new CThostFtdcInvestorPositionDetailFieldExtend();

                positionDetail.BrokerID = tradeFiled.BrokerID;

                positionDetail.CloseAmount = 0;
               
                positionDetail.CloseVolume = 0;
               
                positionDetail.CombInstrumentID = "";
                positionDetail.Direction = tradeFiled.Direction;
               
                positionDetail.ExchangeID = tradeFiled.ExchangeID;

                // Exchange margin is price × volume × multiple × exchange rate. For example, 3500
                // × 2 × 10 × 0.05 = 3500.
                positionDetail.ExchMargin = tradeFiled.Price * tradeFiled.Volume * volumeMultiple * marginExch;

                positionDetail.Margin = tradeFiled.Price * tradeFiled.Volume * volumeMultiple * marginRatio;
                // marginChange is assigned, not added to, so on an opening trade it reports only
                // this detail's margin. With the numbers above and a ratio of 0.1 that is 7000.
                marginChange = positionDetail.Margin;
               
                positionDetail.HedgeFlag = tradeFiled.HedgeFlag;
               
                positionDetail.InstrumentID = tradeFiled.InstrumentID;
              
                positionDetail.InvestorID = tradeFiled.InvestorID;
               
                positionDetail.MarginRateByMoney = marginRatio;
                // Only the by-money rate is recorded; the by-volume rate is fixed at 0.
                positionDetail.MarginRateByVolume = 0;
               
                // OpenDate and TradingDay are both copied from the trade. Later code treats the
                // detail as today's position exactly while these two stay equal.
                positionDetail.OpenDate = tradeFiled.TradeDate;
                positionDetail.OpenPrice = tradeFiled.Price;
               
                //profit=(price-last)*volume*volumeMultiple
                double profit = (priceForNewest - positionDetail.OpenPrice) * tradeFiled.Volume * volumeMultiple;
                if (tradeFiled.Direction == CTPDirectionType.Sell)
                {
                    profit = -profit;
                }
               
                // Nothing has been closed yet, so both close-profit figures start at zero.
                positionDetail.CloseProfitByDate = 0;
                positionDetail.CloseProfitByTrade = 0;
                // On the opening day the by-date and by-trade floating profits are the same
                // number, because both are measured from the open price.
                positionDetail.PositionProfitByDate = profit;
                positionDetail.PositionProfitByTrade = profit;
               
                positionDetail.SettlementID = tradeFiled.SettlementID;
               
                // Both settlement prices come from the quote snapshot and are 0 if it had no
                // entry.
                positionDetail.SettlementPrice = settlementPrice;
                positionDetail.LastSettlementPrice = lastSettlementPrice;
               
                positionDetail.TradeID = tradeFiled.TradeID;
              
                positionDetail.TradeType = tradeFiled.TradeType;
             
                positionDetail.TradingDay = tradeFiled.TradingDay;
              
                positionDetail.Volume = tradeFiled.Volume;
   
                // Sender is part of the key and is compared by every close handler, so a close
                // only consumes details from the same sender.
                positionDetail.Sender = tradeFiled.Sender;

                return positionDetail;
            }
            #region 处理异常
            catch (Exception)
            {

                return new CThostFtdcInvestorPositionDetailFieldExtend();
            }
            #endregion
        }
        #endregion

        #region  获取计算收益所需的价格基础数据
        /// <summary>
        /// 获取计算收益所需的价格基础数据
        /// </summary>
        /// <param name="tradeFiled"></param>
        /// <param name="instrumentFieldDict"></param>
        /// <param name="marginRateDict"></param>
        /// <param name="marginExch"></param>
        /// <param name="marginRatio"></param>
        /// <param name="volumeMultiple"></param>
        /// <param name="lastSettlementPrice"></param>
        /// <param name="priceForNewest"></param>
        private static void ObrivexGetBaseDataForJiSuanPostionDetail(CThostFtdcTradeFieldExtend tradeFiled, Dictionary<string, CThostFtdcInstrumentField> instrumentFieldDict, Dictionary<string, CThostFtdcInstrumentMarginRateField> marginRateDict, ref double marginExch, ref double marginRatio, ref float volumeMultiple, ref double lastSettlementPrice, ref double priceForNewest, ref double settlementPrice)
        {
            // All three values come from helpers without a fallback here, so whatever those
            // helpers return, including on a lookup miss, is what margin and profit use.
            volumeMultiple = PrickTickAndVolMulAndMarginRateAndComminHelp.VolumeMul(tradeFiled.InstrumentID);
            marginRatio = PrickTickAndVolMulAndMarginRateAndComminHelp.JqbGetMarginRate(marginRateDict, tradeFiled.InstrumentID, tradeFiled.Direction);
            marginExch = PrickTickAndVolMulAndMarginRateAndComminHelp.JqbGetMarginRatioExch(instrumentFieldDict, tradeFiled.InstrumentID, tradeFiled.Direction);

            // The instrument id is mapped to an integer label, which is the key of the quote
            // snapshot.
            int qihuoId = ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(tradeFiled.InstrumentID);
            // On a miss, the three price ref parameters keep the values the caller passed in,
            // which are zeros on the trade path.
            if (Window1.jqbQihuoAllNewestDict.ContainsKey(qihuoId))
            {
                // The snapshot's mfLastClose fills lastSettlementPrice. That value is the base for
                // by-date close profit on historical details.
                lastSettlementPrice = Window1.jqbQihuoAllNewestDict[qihuoId].mfLastClose;//昨日收盘
                priceForNewest = Window1.jqbQihuoAllNewestDict[qihuoId].mfNewPrice;//最新价
                settlementPrice = Window1.jqbQihuoAllNewestDict[qihuoId].settlePrice;//结算价
            }
        }

        #endregion
        #region 修改持仓明细

        /// <summary>
        /// 平今合约
        /// </summary>
        /// <param name="tradeFiled"></param>
        /// <param name="positionDetailDict"></param>
        /// <param name="marginExch"></param>
        /// <param name="marginRatio"></param>
        /// <param name="volumeMultiple"></param>
        /// <param name="lastSettlementPrice"></param>
        /// <param name="priceForNewest"></param>
        /// <param name="keyListForPositionDetailUpdate"></param>
        private static void ObrivexCtpPositionDetailListUpdateForCloseToday(CThostFtdcTradeFieldExtend tradeFiled, ref  Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDict, double marginExch, double marginRatio, float volumeMultiple, double lastSettlementPrice, double priceForNewest, double settlementPrice,ref  List<string> keyListForPositionDetailUpdate, ref double closeProfit, ref double marginChange, ref bool closeAllBool)
        {
            try
            {
                //①平今仓：只匹配今仓（openDate = tradingDay）

                CThostFtdcInvestorPositionDetailFieldExtend positionDetail = new CThostFtdcInvestorPositionDetailFieldExtend();
                // vol is the part of the trade still to be allocated;
                // ObrivexPositionDetailFuZhiTongJiXunHuan lowers it as details are consumed.
                int vol = tradeFiled.Volume;

                #region 处理今仓/平今
                // Iterating a copied key list lets the loop write entries back without enumerating
                // the live dictionary.
                List<string> keyList = positionDetailDict.Keys.ToList<string>();
                foreach (var key in keyList)
                {
                    #region 处理持仓明细
                    positionDetail = positionDetailDict[key];
                    // Both dates come from the stored detail, so "today" means the detail's own
                    // trading day, not the trade's.
                    if (positionDetail.OpenDate == positionDetail.TradingDay)//今仓openDate = tradingDay
                    {
                        // A candidate must be on the opposite side, for the same instrument, still
                        // open and from the same sender.
                        if (tradeFiled.Direction != positionDetail.Direction 
                            &&tradeFiled.InstrumentID ==positionDetail.InstrumentID
                            &&positionDetail.Volume>0
                            &&positionDetail.Sender == tradeFiled.Sender)
                        {
                            // For example, a trade of 5 lots against today's details A(3) and
                            // B(4): A is fully closed and vol drops to 2, then B is cut to 2 lots
                            // and vol becomes 0.
                            ObrivexPositionDetailFuZhiTongJiXunHuan(tradeFiled, marginExch, marginRatio, volumeMultiple, priceForNewest, ref positionDetail, ref vol, lastSettlementPrice, key, ref keyListForPositionDetailUpdate, ref closeProfit, ref marginChange, ref closeAllBool);
                            // Stores the modified detail back. If the detail type is a value type,
                            // the ref changes exist only in the local copy until this assignment.
                            positionDetailDict[key] = positionDetail;
                            // Stops once the trade is fully allocated. If the matches run out
                            // first, the loop just ends and the leftover volume changes nothing.
                            if (vol<1)
                            {
                                break;
                            }
                        }
                    }
                    #endregion
                }
                #endregion

            }
            #region 处理异常
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
            #endregion
        }



        /// <summary>
        /// 平昨合约
        /// </summary>
        /// <param name="tradeFiled"></param>
        /// <param name="positionDetailDict"></param>
        /// <param name="marginExch"></param>
        /// <param name="marginRatio"></param>
        /// <param name="volumeMultiple"></param>
        /// <param name="lastSettlementPrice"></param>
        /// <param name="priceForNewest"></param>
        /// <param name="keyListForPositionDetailUpdate"></param>
        private static void ObrivexCtpPositionDetailListUpdateForCloseSHFE(CThostFtdcTradeFieldExtend tradeFiled, ref  Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDict, double marginExch, double marginRatio, float volumeMultiple, double lastSettlementPrice, double priceForNewest, double settlementPrice,ref  List<string> keyListForPositionDetailUpdate, ref double closeProfit, ref double marginChange, ref bool closeAllBool)
        {
            try
            {
            

                CThostFtdcInvestorPositionDetailFieldExtend positionDetail = new CThostFtdcInvestorPositionDetailFieldExtend();
                // Remaining trade volume, lowered by each consumed detail.
                int vol = tradeFiled.Volume;

                //处理昨仓
                // --遍历持仓明细，找出成仓
                List<string> keyList =positionDetailDict.Keys.ToList<string>();
                foreach (var key in keyList)
                {
                    positionDetail = positionDetailDict[key];
                    //1.1：昨仓TradingDay != OpenDate ：昨仓        
                    if (positionDetail.TradingDay != positionDetail.OpenDate)
                    {
                        //1.2:方向与成交方向反--自身明细方向与平仓方向不相同，自己          
                        if ( tradeFiled.Direction!=positionDetail.Direction 
                            && tradeFiled.InstrumentID == positionDetail.InstrumentID//自身持仓明细品种和成交品种相同
                            && positionDetail.Volume >0
                             &&positionDetail.Sender ==tradeFiled.Sender)//自己添加的，改为手动成交保存后改为自己的持仓明细，可以根据这个来判断
                        {
                            // Details are consumed in the dictionary's enumeration order, with the
                            // same full or partial rules as the other handlers.
                            ObrivexPositionDetailFuZhiTongJiXunHuan(tradeFiled, marginExch, marginRatio, volumeMultiple, priceForNewest, ref positionDetail, ref vol, lastSettlementPrice, key, ref keyListForPositionDetailUpdate, ref closeProfit, ref marginChange, ref closeAllBool);
                            // Writes the updated detail back under the same key.
                            positionDetailDict[key] = positionDetail;
                            // Ends the scan as soon as the trade's volume is used up.
                            if (vol < 1)
                            {
                                break;
                            }
                        }
                    }

                }

            }
            #region 处理异常
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
            #endregion
        }



        /// <summary>
        /// 非上期所品种，不分平今，平昨，都是先平旧仓
        /// </summary>
        /// <param name="tradeFiled"></param>
        /// <param name="positionDetailDict"></param>
        /// <param name="marginExch"></param>
        /// <param name="marginRatio"></param>
        /// <param name="volumeMultiple"></param>
        /// <param name="lastSettlementPrice"></param>
        /// <param name="priceForNewest"></param>
        /// <param name="keyListForPositionDetailUpdate"></param>
        private static void ObrivexCtpPositionDetailListUpdateForCloseOthers(CThostFtdcTradeFieldExtend tradeFiled, ref  Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDict, double marginExch, double marginRatio, float volumeMultiple, double lastSettlementPrice, double priceForNewest, double settlementPrice,ref  List<string> keyListForPositionDetailUpdate, ref double closeProfit, ref double marginChange, ref bool closeAllBool)
        {
            try
            {

                CThostFtdcInvestorPositionDetailFieldExtend positionDetail = new CThostFtdcInvestorPositionDetailFieldExtend();
                // Remaining trade volume, lowered by each consumed detail.
                int vol = tradeFiled.Volume;

                // Same key snapshot as the other handlers, made through the static Enumerable call
                // instead of the extension form.
                List<string> keyList = System.Linq.Enumerable.ToList(positionDetailDict.Keys);
                foreach (var key in keyList)
                {
                    positionDetail = positionDetailDict[key];
                    // No open-day test here, so today's and yesterday's details are equally
                    // eligible and are taken in enumeration order.
                    if (  tradeFiled.Direction!=positionDetail.Direction
                        && tradeFiled.InstrumentID==positionDetail.InstrumentID//持仓明细文件里存有所有用户的明细（包括盯市盯日），和成交根据引擎拆条添加进行添加的子仓相同时
                        && positionDetail.Volume >0
                        && positionDetail.Sender == tradeFiled.Sender)
                    {
                        // Uses the same per-detail step, so profit and margin rules match the
                        // other close paths.
                        ObrivexPositionDetailFuZhiTongJiXunHuan(tradeFiled, marginExch, marginRatio, volumeMultiple, priceForNewest, ref positionDetail, ref vol, lastSettlementPrice, key, ref keyListForPositionDetailUpdate, ref closeProfit, ref marginChange, ref closeAllBool);
                        // Writes the updated detail back under the same key.
                        positionDetailDict[key] = positionDetail;
                        // Ends the scan as soon as the trade's volume is used up.
                        if (vol < 1)
                        {
                            break;
                        }
                    }

                }

            }
            #region 处理异常
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
            #endregion
        }



        /// <summary>
        /// 平仓指定
        /// </summary>
        /// <param name="tradeFiled"></param>
        /// <param name="positionDetailDict"></param>
        /// <param name="marginExch"></param>
        /// <param name="marginRatio"></param>
        /// <param name="volumeMultiple"></param>
        /// <param name="lastSettlementPrice"></param>
        /// <param name="priceForNewest"></param>
        /// <param name="keyListForPositionDetailUpdate"></param>
        private static void ObrivexCtpPositionDetailListUpdateForCloseZhiDing(CThostFtdcTradeFieldExtend tradeFiled, ref  Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDict, double marginExch, double marginRatio, float volumeMultiple, double lastSettlementPrice, double priceForNewest, double settlementPrice,ref  List<string> keyListForPositionDetailUpdate, ref double closeProfit, ref double marginChange, ref bool closeAllBool)
        {
            try
            {

                CThostFtdcInvestorPositionDetailFieldExtend positionDetail = new CThostFtdcInvestorPositionDetailFieldExtend();
                // Starts at the full trade volume; at most one detail takes from it here.
                int vol = tradeFiled.Volume;

                List<string> keyList = System.Linq.Enumerable.ToList(positionDetailDict.Keys);
                foreach (var key in keyList)
                {
                    positionDetail = positionDetailDict[key];
                    // The designation must also match the detail's open date, its trimmed trade id
                    // and its direction's enum name. DirectionForCloseOrder is compared with the
                    // held detail's direction, which must itself differ from the trade's.
                    if (tradeFiled.Direction != positionDetail.Direction
                        &&tradeFiled.InstrumentID ==positionDetail.InstrumentID                       
                       && positionDetail.Volume > 0
                       && positionDetail.Sender == tradeFiled.Sender
                        && tradeFiled.TradeDateForCloseOrder == positionDetail.OpenDate
                        && tradeFiled.TradeIDForCloseOrder == positionDetail.TradeID.Trim()
                        && tradeFiled.DirectionForCloseOrder == positionDetail.Direction.ToString())
                    {
                        // If the trade is larger than the designated detail, that detail is fully
                        // closed and the rest of the volume is not passed to any other detail.
                        ObrivexPositionDetailFuZhiTongJiXunHuan(tradeFiled, marginExch, marginRatio, volumeMultiple, priceForNewest, ref positionDetail, ref vol, lastSettlementPrice, key, ref keyListForPositionDetailUpdate, ref closeProfit, ref marginChange, ref closeAllBool);
                        positionDetailDict[key] = positionDetail;                       
                        // Leaves after the first match whether or not vol reached 0.
                        break;//如果指定则跳出循环，指定和具体的持仓明细匹配上一次后，就跳出循环；
                    }
                }

            }
            #region 处理异常
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
            #endregion
        }

        #region 复制明细填入成交 
        /// <summary>
        /// 复制明细填入成交：针对持仓明细逐条填入 ,返回修改后的持仓明细和key-List
        /// </summary>
        /// <param name="tradeFiled"></param>
        /// <param name="marginExch"></param>
        /// <param name="marginRatio"></param>
        /// <param name="volumeMultiple"></param>
        /// <param name="priceForNewest"></param>
        /// <param name="positionDetail"></param>
        /// <param name="vol"></param>
        /// <param name="lastSettlementPrice"></param>
        /// <param name="key"></param>
        /// <param name="keyListForPositionDetailUpdate"></param>
        private static void ObrivexPositionDetailFuZhiTongJiXunHuan(CThostFtdcTradeFieldExtend tradeFiled, double marginExch, double marginRatio, float volumeMultiple, double priceForNewest, ref CThostFtdcInvestorPositionDetailFieldExtend positionDetail, ref int vol, double lastSettlementPrice, string key, ref  List<string> keyListForPositionDetailUpdate, ref double closeProfit, ref double marginChange, ref bool closeAllBool)
        {
            // Three cases. Detail smaller than the remaining volume: close it fully and carry the
            // rest. Equal: close fully and finish. Larger: reduce the detail and finish. For
            // example, detail 3 against vol 5 leaves vol 2; detail 4 against vol 2 leaves the
            // detail at 2.
            if (positionDetail.Volume < vol)
            {
                // The leftover volume goes back to the calling loop for the next matching detail.
                vol = vol - positionDetail.Volume;
                // The whole volume of this detail is closed.
                int closeVolume = positionDetail.Volume;
                ObrivexPositionDetailUpdateForCloseAll(tradeFiled, volumeMultiple, ref  positionDetail, closeVolume, lastSettlementPrice, ref closeProfit, ref marginChange);
                // Set on every full close and never set back to false in this class, so the caller
                // must reset it between trades.
                closeAllBool = true;
            }
            else
            {
                int cv = positionDetail.Volume;
                if (positionDetail.Volume == vol)
                {

                    int closeVolume = vol;
                    ObrivexPositionDetailUpdateForCloseAll(tradeFiled, volumeMultiple, ref  positionDetail, closeVolume, lastSettlementPrice, ref closeProfit, ref marginChange);
                    closeAllBool = true;
                }
                else
                {
                    // The volume is reduced before the partial-close call, because that call
                    // recomputes margin and floating profit from the remaining
                    // positionDetail.Volume.
                    positionDetail.Volume = positionDetail.Volume - vol;
                    int closeVolume = vol;
                    ObrivexPositionDetailUpdateForCloseNotAll(tradeFiled, marginExch, marginRatio, volumeMultiple, priceForNewest, ref  positionDetail, closeVolume, lastSettlementPrice, ref closeProfit, ref marginChange);
                }
                // Reaching either branch here means the trade is fully allocated, which ends the
                // caller's loop.
                vol = 0;
            }

            // Appended on every call with no duplicate check, so one key can appear several times
            // if several trades touch it.
            keyListForPositionDetailUpdate.Add(key);

        }


        #endregion

        #endregion

        #endregion

        #region 对持仓仓单/持仓明细关键数据的更新，在引擎成归则进行，盈亏/保证金占用
        /// <summary>
        /// 成交更新后，启动其他行情时更新
        /// </summary>
        /// <param name="positionDetailDict"></param>
        /// <param name="keyListForPositionDetailUpdate"></param>
        /// <param name="obrivexQiHuoDict"></param>
        /// <param name="instrumentFieldDict"></param>
        public static void ObrivexPositonDetailUpdateAfterRecObrivexReport(ref Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDict, ref List<string> keyListForPositionDetailUpdate, Dictionary<int, ObrivexQiHuo> obrivexQiHuoDict, Dictionary<string, CThostFtdcInstrumentField> instrumentFieldDict)
        {
            // Scans every detail, including closed ones with zero volume. It uses the
            // obrivexQiHuoDict parameter, not the Window1 snapshot the trade path reads.
            List<string> keyList = positionDetailDict.Keys.ToList<string>();
            foreach (var key in keyList)
            {
                //--2：根据每条派生合约修改浮盈
                //--2.1:获取该条派生合约的开仓价
                CThostFtdcInvestorPositionDetailFieldExtend positionDetail = positionDetailDict[key];

                //--2.2：根据合约id查询相同合约的标准报价信息，根据开仓价计算该品种最新价与开仓价的差价
                //--2.2.1：根据合约id查询最新价
                int qihuoId = ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(positionDetail.InstrumentID);

                // A detail with no quote entry is skipped: its profit stays as it was and its key
                // is not added.
                if (obrivexQiHuoDict.ContainsKey(qihuoId))
                {
                    ObrivexQiHuo  obrivexQihuo = obrivexQiHuoDict[qihuoId];
                    // Reads the same entry again; this is the copy that is modified and written
                    // back.
                    CThostFtdcInvestorPositionDetailFieldExtend position = positionDetailDict[key];//平仓之后修改的持仓明细，改变持仓仓单信息
                    double newPrice = obrivexQihuo.mfNewPrice;
                    double lastClose = obrivexQihuo.mfLastClose;
                    // Falls back to 10 when the instrument table has no entry. The multiple here
                    // comes straight from the instrument table, while the trade path uses the
                    // VolumeMul helper.
                    int multiple = 10;
                    //--2.2.2：合约乘数根据合约Id从合约信息表中获取
                    if (instrumentFieldDict.ContainsKey(position.InstrumentID))
                    {
                        multiple = instrumentFieldDict[position.InstrumentID].VolumeMultiple;
                    }

                    //--2.2.3：修改持仓明细持仓盈亏，持仓盈亏_trade为最新价和开仓价之差按合约乘数和买卖方向计算，持仓盈亏_date为最新价和昨收之差计算

                    if (position.OpenDate == position.TradingDay)
                    {
                        double profit = (newPrice - position.OpenPrice) * position.Volume * multiple;
                        if (position.Direction == CTPDirectionType.Sell)
                        {
                            profit = -profit;
                        }
                        position.PositionProfitByDate = profit;//持仓盈亏-逐日
                        position.PositionProfitByTrade = profit;
                    }
                    else
                    {
                        // For example, a Buy of 2 lots opened at 3500, last close 3520, new price
                        // 3530, multiple 10: by-trade is 600 and by-date is 200. A Sell flips both
                        // signs.
                        double profitByTrade = (newPrice - position.OpenPrice) * position.Volume * multiple;//持仓盈亏_历史
                        double profitByDate = (newPrice - lastClose) * position.Volume * multiple;
                        if (position.Direction == CTPDirectionType.Sell)
                        {
                            profitByTrade = -profitByTrade;
                            profitByDate = -profitByDate;
                        }
                        position.PositionProfitByDate = profitByDate;
                        position.PositionProfitByTrade = profitByTrade;
                    }

                    // Written back and recorded so the caller can refresh only the changed rows;
                    // every quoted detail is recorded on each pass.
                    positionDetailDict[key] = position;
                    keyListForPositionDetailUpdate.Add(key);
                }

            }
        }

        #endregion

        #region 成交认账后平仓持仓修改或者生成新的持仓明细

        #region private static void ObrivexPositionDetailUpdateForCloseAll(CThostFtdcTradeFieldExtend tradeFiled, float volumeMultiple, ref CThostFtdcInvestorPositionDetailFieldExtend positionDetail, int closeVolume)
        /// <summary>
        /// 完全平仓
        /// </summary>
        /// <param name="tradeFiled"></param>
        /// <param name="volumeMultiple"></param>
        /// <param name="positionDetail"></param>
        /// <param name="closeVolume"></param>
        private static void ObrivexPositionDetailUpdateForCloseAll(CThostFtdcTradeFieldExtend tradeFiled, float volumeMultiple, ref CThostFtdcInvestorPositionDetailFieldExtend positionDetail, int closeVolume,double lastSettlementPrice,ref double closeProfit, ref double marginChange)
        {
            //closeAmount:平仓金额，原金额累加
            positionDetail.CloseAmount = positionDetail.CloseAmount + (tradeFiled.Price * closeVolume * volumeMultiple);


            // Today's detail: the by-date and by-trade close profits are the same figure, measured
            // from the open price.
            if (positionDetail.OpenDate == positionDetail.TradingDay)
            {
                // The sign comes from the closing trade: the figure is negated unless the trade is
                // a Sell. For example, a Sell detail opened at 3500 and closed by a Buy at 3480, 1
                // lot, multiple 10: (3480−3500)×10 = −200, negated to +200.
                double profit = (tradeFiled.Price - positionDetail.OpenPrice) * closeVolume * volumeMultiple;//平仓盈亏=(平仓价-开仓价)*平仓数量*合约乘数
                if (tradeFiled.Direction != CTPDirectionType.Sell)
                {
                    profit = -profit;
                }
                positionDetail.CloseProfitByDate = positionDetail.CloseProfitByDate + profit;//平仓盈亏为原值累加，重点关注
                positionDetail.CloseProfitByTrade  = positionDetail.CloseProfitByTrade + profit;
                // The caller's running close profit gets this detail's share, so totals add up
                // across details and trades.
                closeProfit = closeProfit + profit;
            }
            else
            {
                // Historical detail: by-trade is measured from the open price, by-date from
                // lastSettlementPrice.
                double closeProfitByTrade = (tradeFiled.Price - positionDetail.OpenPrice) * closeVolume * volumeMultiple;
                double closeProfitByDate = (tradeFiled.Price - lastSettlementPrice) * closeVolume * volumeMultiple;
                if (tradeFiled.Direction != CTPDirectionType.Sell)
                {
                    closeProfitByTrade = -closeProfitByTrade;
                    closeProfitByDate = -closeProfitByDate;

                }

                positionDetail.CloseProfitByDate = positionDetail.CloseProfitByDate + closeProfitByDate;//平仓盈亏为原值累加，重点关注
                positionDetail.CloseProfitByTrade = positionDetail.CloseProfitByTrade + closeProfitByTrade;
                // Only the by-date figure goes into the caller's closeProfit for historical
                // details.
                closeProfit = closeProfit + closeProfitByDate;
            }
            // A fully closed detail carries no floating profit.
            positionDetail.PositionProfitByDate = 0;
            positionDetail.PositionProfitByTrade = 0;

            // The entry stays in the dictionary with volume 0. The Volume > 0 test in every
            // handler keeps it from being matched again.
            positionDetail.Volume = 0;
            positionDetail.CloseVolume = positionDetail.CloseVolume + closeVolume; //平仓数量为原值累加，重点关注



            // Subtracts the released margin before zeroing it. Swapping these two lines would lose
            // the amount.
            marginChange = marginChange + -positionDetail.Margin;
            positionDetail.Margin = 0;
            positionDetail.ExchMargin = 0;
        }

        #endregion
        #region private static void ObrivexPositionDetailUpdateForCloseNotAll(CThostFtdcTradeFieldExtend tradeFiled, double marginExch, double marginRatio, float volumeMultiple, double priceForNewest, ref CThostFtdcInvestorPositionDetailFieldExtend positionDetail, int closeVolume)
        /// <summary>
        /// 非完全平仓
        /// </summary>
        /// <param name="tradeFiled"></param>
        /// <param name="marginExch"></param>
        /// <param name="marginRatio"></param>
        /// <param name="volumeMultiple"></param>
        /// <param name="priceForNewest"></param>
        /// <param name="positionDetail"></param>
        /// <param name="closeVolume"></param>
        private static void ObrivexPositionDetailUpdateForCloseNotAll(CThostFtdcTradeFieldExtend tradeFiled, double marginExch, double marginRatio, float volumeMultiple, double priceForNewest, ref CThostFtdcInvestorPositionDetailFieldExtend positionDetail, int closeVolume, double lastSettlementPrice, ref double closeProfit, ref double marginChange)
        {
            // Margin is recomputed on the volume that is still open, at the closing trade's price
            // rather than the open price.
            positionDetail.ExchMargin = tradeFiled.Price * positionDetail.Volume * volumeMultiple * marginExch;//交易所保证金占用
            double marginByMoney = tradeFiled.Price * positionDetail.Volume * volumeMultiple * marginRatio;//保证金==价格*手数*合约乘数*保证金比率
            // For example, 2 lots opened at 3500 held 7000 of margin; closing 1 at 3600 with ratio
            // 0.1 leaves 3600 × 1 × 10 × 0.1 = 3600, so marginChange gets −3400.
            marginChange = marginChange + (marginByMoney - positionDetail.Margin);
            positionDetail.Margin = marginByMoney;

            // Close amount grows by this close's turnover, price × closed lots × multiple.
            positionDetail.CloseAmount = positionDetail.CloseAmount + (tradeFiled.Price * closeVolume * volumeMultiple);//平仓金额为原值累加

            // Here the sign follows the detail's own direction. A Sell detail closed by a non-Sell
            // trade is negated both here and by the trade-based test in
            // ObrivexPositionDetailUpdateForCloseAll.
            if (positionDetail.OpenDate == positionDetail.TradingDay)
            {
                double profitCloseByDate = (tradeFiled.Price - positionDetail.OpenPrice) * closeVolume * volumeMultiple;
                if (positionDetail.Direction == CTPDirectionType.Sell)
                {
                    profitCloseByDate = -profitCloseByDate;
                }
                positionDetail.CloseProfitByDate = positionDetail.CloseProfitByDate + profitCloseByDate;
                positionDetail.CloseProfitByTrade = positionDetail.CloseProfitByTrade + profitCloseByDate;
                // Adds this partial close to the caller's running total.
                closeProfit = closeProfit + profitCloseByDate;
                // Floating profit for the lots still held, measured from the latest price.
                double profitPositionByKeepYes = (priceForNewest - positionDetail.OpenPrice) * positionDetail.Volume * volumeMultiple;
                if (positionDetail.Direction == CTPDirectionType.Sell)
                {
                    profitPositionByKeepYes = -profitPositionByKeepYes;
                }
                positionDetail.PositionProfitByDate = profitPositionByKeepYes;
                positionDetail.PositionProfitByTrade = profitPositionByKeepYes;
            }
            else
            {
                double profitCloseTrade = (tradeFiled.Price - positionDetail.OpenPrice) * closeVolume * volumeMultiple;
                // The by-date close profit uses lastSettlementPrice as its base, as in the
                // full-close path.
                double profitCloseDate = (tradeFiled.Price - lastSettlementPrice) * closeVolume * volumeMultiple;
                if (positionDetail.Direction == CTPDirectionType.Sell)
                {
                    profitCloseTrade = -profitCloseTrade;
                    profitCloseDate = -profitCloseDate;
                }
                positionDetail.CloseProfitByDate = positionDetail.CloseProfitByDate + profitCloseDate;
                positionDetail.CloseProfitByTrade = positionDetail.CloseProfitByTrade + profitCloseTrade;
                // As in the full close, only the by-date figure goes into closeProfit for
                // historical details.
                closeProfit = closeProfit + profitCloseDate;

                // The two variables are reused for the remaining position's floating profit,
                // measured from the latest price.
                profitCloseTrade = (priceForNewest - positionDetail.OpenPrice) * positionDetail.Volume * volumeMultiple;
                profitCloseDate = (priceForNewest - lastSettlementPrice) * positionDetail.Volume * volumeMultiple;

                if (positionDetail.Direction == CTPDirectionType.Sell)
                {
                    profitCloseTrade = -profitCloseTrade;
                    profitCloseDate = -profitCloseDate;
                }
                positionDetail.PositionProfitByDate = profitCloseDate;
                positionDetail.PositionProfitByTrade = profitCloseTrade;
            }
            // Closed volume adds up across partial closes, so Volume + CloseVolume stays equal to
            // the opened lots.
            positionDetail.CloseVolume = positionDetail.CloseVolume + closeVolume;



        }
        #endregion

        #endregion

        /// <summary>
        /// 持仓明细格式转换
        /// </summary>
        /// <param name="postionDetail"></param>
        /// <param name="tradeDict"></param>
        /// <returns></returns>
        public static ObrivexPostionDetailObservableClassForCtpExtend ObrivexPostionDetailFuZhiToObservable(CThostFtdcInvestorPositionDetailFieldExtend postionDetail, Dictionary<string, CThostFtdcTradeFieldExtend> tradeDict)
        {
            // The latest price is read from the same quote snapshot as the trade path and stays 0
            // if the instrument has no entry.
            int qihuoId = ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(postionDetail.InstrumentID);
            float newPrice = 0;
            if (Window1.jqbQihuoAllNewestDict.ContainsKey(qihuoId))
            {
                newPrice = Window1.jqbQihuoAllNewestDict[qihuoId].mfNewPrice;
            }
            ObrivexPostionDetailObservableClassForCtpExtend obrivexPosDetail = new ObrivexPostionDetailObservableClassForCtpExtend();
            // Direction and hedge flag are shown as Chinese labels. The key overload for display
            // rows turns the direction label back into the enum.
            obrivexPosDetail.Direction = CtpEnumHelp.CtpDirectionToChinese(postionDetail.Direction);
            obrivexPosDetail.HedgeFlagType = CtpEnumHelp.HedgeFlagTypeToChinese(postionDetail.HedgeFlag);

            obrivexPosDetail.InstrumentID = postionDetail.InstrumentID;


            obrivexPosDetail.JiaoYiSuo = CtpExchangeIdHelp.ExchangeIdChn(postionDetail.ExchangeID);

            obrivexPosDetail.NewestPrice = (float)newPrice;

            obrivexPosDetail.OpenPrice = (float)postionDetail.OpenPrice;
            obrivexPosDetail.PositionProfitByDate = (float)postionDetail.PositionProfitByDate;
            obrivexPosDetail.PositionProfitByTrade = (float)postionDetail.PositionProfitByTrade;
            obrivexPosDetail.CloseProfitByDate = (float)postionDetail.CloseProfitByDate;
            // The same "today" test as the calculations: OpenDate equals TradingDay.
            if (postionDetail.TradingDay == postionDetail.OpenDate)
            {
                obrivexPosDetail.PositionType = "Today";
                // The trade dictionary key is built from trading day, untrimmed trade id and
                // direction. If no trade matches, OpenDataTime keeps its default.
                string key = JqbCtpTradeFiledHelp.GetKeyForTradeDict(postionDetail.TradingDay, postionDetail.TradeID, postionDetail.Direction);
                if (tradeDict.ContainsKey(key))//开仓
                {
                    obrivexPosDetail.OpenDataTime = tradeDict[key].TradeTime;
                }
            }
            else
            {
                // Historical rows put the open date string into OpenDataTime, because no trade
                // time is looked up for them.
                obrivexPosDetail.PositionType = "His";//开仓类型
                obrivexPosDetail.OpenDataTime = postionDetail.OpenDate;
            }
            // Trimmed for display, while the stored detail keeps the untrimmed id.
            obrivexPosDetail.TradeID = postionDetail.TradeID.Trim();
            obrivexPosDetail.UseMargin = (float)postionDetail.Margin;
            obrivexPosDetail.Vol = postionDetail.Volume;
            obrivexPosDetail.VolClosed = postionDetail.CloseVolume;
            obrivexPosDetail.LastSettlementPrice = (float)postionDetail.LastSettlementPrice;
            obrivexPosDetail.Sender = postionDetail.Sender;
            // SL and TP are copied as they are; nothing in this helper computes or changes them.
            obrivexPosDetail.SL = (float)postionDetail.SL;

            obrivexPosDetail.TP = (float)postionDetail.TP;

            return obrivexPosDetail;
        }
    }
}
