/*
 * Reconciles a per-strategy book of extended position details against the broker's real positions
 * and details, editing the extended dictionary in place. PositionCheck collapses the extended
 * details into plain details, then into per-instrument, per-direction aggregates, and compares
 * each aggregate's Position with the real one. Surplus extended lots are removed and shortfalls
 * are filled by copying real lots tagged with a sender from the account-sub dictionary, with lots
 * matched across the two books by trimmed TradeID. A second pass copies in the real details of any
 * real position that has no positive virtual counterpart. Two copy helpers move the same field set
 * between the plain and extended detail types.
 */
using SolbeTix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LordaZa
{
    /// <summary>
    /// 仓位检查
    /// </summary>
    public class PositionCheckHelp
    {
        /// <summary>
        /// 进行仓位检查，弥补仓位差
        /// </summary>
        public PositionCheckHelp()
        {
        }

        /// <summary>
        /// 进行仓位检查
        /// </summary>
        /// <param name="positionDict"></param>
        /// <param name="positionDetailDict"></param>
        public static void PositionCheck(System.Collections.Generic.Dictionary< String, SolbeTix.CThostFtdcInvestorPositionField> positionDict, System.Collections.Generic.Dictionary< string, SolbeTix.CThostFtdcInvestorPositionDetailField > positionDetailDict, ref  System.Collections.Generic.Dictionary< string, SolbeTix.CThostFtdcInvestorPositionDetailFieldExtend > positionDetailDictExtend ,String userId, int frontId, int sessionId, System.Collections.Generic.Dictionary<string, AccountSub> accountSubDict)
        {
            //仓位明细
            Dictionary<string, SolbeTix.CThostFtdcInvestorPositionDetailField> positionDetailDictXiNi = PositionDetailDictGetFromExtend( positionDetailDictExtend);
            //仓位计
            Dictionary<string, SolbeTix.CThostFtdcInvestorPositionField> positionDictXiNi = JqbCtpPositionHelp.PositionDictGetFromDetail(positionDetailDictXiNi);

            // Pass one walks each virtual aggregate built from the extended details. The keys are
            // copied to a list first, and no line in this pass modifies positionDictXiNi.
            List<String> instrumentIdListPositionXiNi = positionDictXiNi.Keys.ToList();
            foreach (String instrumentId in instrumentIdListPositionXiNi)
            {
                 // Each aggregate stands for one instrument and direction, summed from the
                 // extended details as they were when the method began.
                 SolbeTix.CThostFtdcInvestorPositionField cThostFtdcInvestorPositionFieldXiNi = positionDictXiNi[instrumentId];//当前虚拟PositionField

                 // This key must follow the same scheme as positionDict's keys, because the next
                 // line uses it to decide whether the broker holds this instrument and direction
                 // at all.
                 string instrumentIdKeyXiNi = JqbCtpPositionHelp.JqbGetKeyForPositionDict(cThostFtdcInvestorPositionFieldXiNi);//虚拟Position的key

                // Missing from the real positions means the broker holds nothing for this
                // instrument and direction, so every extended lot behind the aggregate is dropped.
                if (!positionDict.ContainsKey(instrumentIdKeyXiNi))//仓位字典中不包含
                {

                    // The keys are copied because the loop removes entries from
                    // positionDetailDictExtend, and walking a snapshot keeps those removals from
                    // changing the sequence being enumerated.
                    List<String>  keyListPositionDetail = positionDetailDictExtend.Keys.ToList();

                    foreach (String keyPositionDetail in keyListPositionDetail)
                    {
                        SolbeTix.CThostFtdcInvestorPositionDetailFieldExtend positionDetailXiNi = positionDetailDictExtend[keyPositionDetail];
                        // A lot matches on InstrumentID plus its Direction converted to a
                        // PosiDirection, so long and short lots of the same instrument are handled
                        // separately.
                        if (positionDetailXiNi.InstrumentID == cThostFtdcInvestorPositionFieldXiNi.InstrumentID &&
                            JqbCtpPositionHelp.JqbCtpDirectionTypeToPosiDirection(positionDetailXiNi.Direction) == cThostFtdcInvestorPositionFieldXiNi.PosiDirection)
                        {
                            // Sender is read before the Remove below, because the entry is gone
                            // afterwards.
                            string strategyCode = positionDetailDictExtend[keyPositionDetail].Sender;

                       
                            // Every matching lot is removed, not just one, and each removal is
                            // logged once through CheckXiNiPositionDetail with that lot's
                            // strategy.
                            positionDetailDictExtend.Remove(keyPositionDetail);//仓位明细字典中不包含该品种,则在仓位字典中删除该品种

                            CheckXiNiPositionDetail(userId, strategyCode, cThostFtdcInvestorPositionFieldXiNi.InstrumentID);//弥补虚拟持仓明细与虚拟持仓不相同的情况
                        }
                    }
                }
                else
                {
                   // Both sides now hold the same instrument and direction, so only the Position
                   // counts are compared, and equal counts leave the extended book untouched.
                   SolbeTix.CThostFtdcInvestorPositionField cThostFtdcInvestorPositionField = positionDict[instrumentIdKeyXiNi];//实时仓位中找到相应的Position
                    //若虚拟仓位增加了
                    if (cThostFtdcInvestorPositionFieldXiNi.Position > cThostFtdcInvestorPositionField.Position)
                    {
                        // The surplus is the number of extended lots to drop. For example, virtual
                        // Position 5 and real Position 3 give n = 2.
                        int n = cThostFtdcInvestorPositionFieldXiNi.Position - cThostFtdcInvestorPositionField.Position;
                        // The out variable names are crossed.
                        // keyDictPositionDetailIdAndInstrumentId receives the real-detail map, and
                        // keyDictForPositionDetailKeyAndTradeId receives the extended map. Both
                        // map trimmed TradeID to a dictionary key.
                        Dictionary<string, string> keyDictPositionDetailIdAndInstrumentId, keyDictForPositionDetailKeyAndTradeId;
                        //获取所有持仓(即还未平仓的)TradeId值
                        KeyDictForPositionDetailKeyAndTradeIdWithExtend(positionDetailDict, positionDetailDictExtend, cThostFtdcInvestorPositionFieldXiNi, out keyDictPositionDetailIdAndInstrumentId, out keyDictForPositionDetailKeyAndTradeId);
                        // This walks the extended map. Lots whose TradeID also appears among the
                        // real details are kept, and the others are removal candidates.
                        foreach (KeyValuePair<string, string> keyDictPositionDetailIdAndInstrumentID in keyDictForPositionDetailKeyAndTradeId)
                        {
                            // n counts lots, not volume. Each removed lot lowers it by one,
                            // whatever its Volume. With n = 2 and extended TradeIDs A, B and C
                            // where only A is real, B and C are removed.
                            if (n > 0)
                            {
                                string key = keyDictPositionDetailIdAndInstrumentID.Key;

                                //是否是持仓明细
                                if (!keyDictPositionDetailIdAndInstrumentId.ContainsKey(key))
                                {                         

                                    // The Value here is a key into positionDetailDictExtend. That
                                    // entry still exists, because each TradeID in the map points
                                    // to a distinct extended key.
                                    if (positionDetailDictExtend[keyDictPositionDetailIdAndInstrumentID.Value].Volume > 0)
                                    {

                                        n--;//已经删除了一个
                                        positionDetailDictExtend.Remove(keyDictPositionDetailIdAndInstrumentID.Value);

                                    }
                                }
                            }
                        }
                    }
                    else if (cThostFtdcInvestorPositionFieldXiNi.Position < cThostFtdcInvestorPositionField.Position)
                    {
                        // The shortfall is the number of real lots to copy in. For example, real 4
                        // and virtual 1 give n = 3.
                        int n = cThostFtdcInvestorPositionField.Position - cThostFtdcInvestorPositionFieldXiNi.Position;
                       
                        Dictionary<string, string> keyDictPositionDetailIdAndInstrumentId, keyDictForPositionDetailKeyAndTradeId;
                        //获取所有持仓
                        KeyDictForPositionDetailKeyAndTradeIdWithExtend(positionDetailDict, positionDetailDictExtend, cThostFtdcInvestorPositionFieldXiNi, out keyDictPositionDetailIdAndInstrumentId, out keyDictForPositionDetailKeyAndTradeId);
                        // This walks the real-detail map. A real lot whose TradeID is absent from
                        // the extended map is one the strategies do not yet hold.
                        foreach (KeyValuePair<string, string> keyDictPositionDetailIdAndInstrumentID in keyDictPositionDetailIdAndInstrumentId)
                        {
                            if (n > 0)
                            {
                                string key = keyDictPositionDetailIdAndInstrumentID.Key;

                                //是否是持仓明细
                                if (!keyDictForPositionDetailKeyAndTradeId.ContainsKey(key))
                                {

                                    // The Value is a key into positionDetailDict, which the helper
                                    // already filtered to positive Volume, so this check holds for
                                    // every entry reaching it.
                                    if (positionDetailDict[keyDictPositionDetailIdAndInstrumentID.Value].Volume > 0)
                                    {

                                        n--;//已经添加了一个

                                        // With real TradeIDs A, B, C and D and only A in the
                                        // extended book, B, C and D are copied, which exhausts n =
                                        // 3.
                                        CThostFtdcInvestorPositionDetailField cThostFtdcInvestorPositionDetailField = positionDetailDict[keyDictPositionDetailIdAndInstrumentID.Value];
                                        //应策略中心要求 增加StrategyCode的队友 加入账户代码 --在必要的时候需要特殊处理
                                        String sender = AccountSubHelp.GetSender(AccountSubHelp.ObrivexGetKeyForAccountSubDict(frontId, sessionId), accountSubDict);
                                        // The copy carries the real lot's TradeID, so later runs
                                        // match it to its real lot and do not add it again.
                                        CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend = PositionDetailToExtend(cThostFtdcInvestorPositionDetailField, sender);
                                        //加入此虚拟仓位明细
                                        string instrumentIdKeyWithSender = ObrivexCtpPositionDetailHelpExtend.GetKeyForPositionDict(positionDetailExtend);

                                        // The indexer assignment overwrites any entry already
                                        // stored under the same key instead of throwing.
                                        positionDetailDictExtend[instrumentIdKeyWithSender] = positionDetailExtend;//Position持仓明细与持仓保持一致
                                    }
                                }
                            }
                        }
                    }
                    //持仓数量不同则进行查重
                }
            }
            //获取实时CTP Position Key集合
            instrumentIdListPositionXiNi = positionDict.Keys.ToList();
            // In pass two, positionDictXiNi is still the aggregate built before pass one, so it
            // does not reflect the removals and additions made above.
            foreach (String instrumentId in instrumentIdListPositionXiNi)
            {
                // Each real position is checked for a virtual aggregate with the same instrument
                // and direction.
                SolbeTix.CThostFtdcInvestorPositionField cThostFtdcInvestorPositionField = positionDict[instrumentId];//当前Position
                //虚拟持仓明细字典中包含该品种
                List<String> keyListPositionXiNi = positionDictXiNi.Keys.ToList();
                // The flag is set only by an aggregate with a positive Position, so an aggregate
                // of zero counts as not held.
                bool heldVirtually = false;
                // The scan continues after a match. It only sets the flag and never clears it.
                foreach (String keyPositionXiNi in keyListPositionXiNi)
                {
                    //获取品种
                    if (positionDictXiNi[keyPositionXiNi].InstrumentID == positionDict[instrumentId].InstrumentID
                                    && positionDictXiNi[keyPositionXiNi].PosiDirection == positionDict[instrumentId].PosiDirection
                                    && positionDictXiNi[keyPositionXiNi].Position > 0)
                    {
                        heldVirtually = true;
                    }
                }
                //原系统存在，但是虚拟仓位缺少的情况需要做特殊处理
                if (!heldVirtually)
                {
                    // Unlike the shortfall branch, this pass applies no n limit, no TradeID
                    // matching and no Volume filter. It copies every real lot that matches the
                    // position's instrument and direction.
                    List<String> keyListPositionDetailXiNi = positionDetailDict.Keys.ToList();
                    foreach (String keyPositionDetailXiNi in keyListPositionDetailXiNi)
                    {
                        CThostFtdcInvestorPositionDetailField positionDetailXiNi = positionDetailDict[keyPositionDetailXiNi];
                        if (positionDetailXiNi.InstrumentID == cThostFtdcInvestorPositionField.InstrumentID &&
                           JqbCtpPositionHelp.JqbCtpDirectionTypeToPosiDirection(positionDetailXiNi.Direction) == cThostFtdcInvestorPositionField.PosiDirection)
                        {
                            //应策略中心要求 增加StrategyCode的队友 加入账户代码 --在必要的时候需要特殊处理
                            String sender = AccountSubHelp.GetSender(AccountSubHelp.ObrivexGetKeyForAccountSubDict(frontId, sessionId), accountSubDict);
                            // Each copy gets the same session-derived sender as in the shortfall
                            // branch.
                            CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend = PositionDetailToExtend(positionDetailXiNi, sender);
                            // Keys come from the extended key helper, so a lot already stored
                            // under that key is replaced rather than duplicated.
                            positionDetailDictExtend[ObrivexCtpPositionDetailHelpExtend.GetKeyForPositionDict(positionDetailExtend)] = positionDetailExtend;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 从仓位明细中获得字典
        /// </summary>
        /// <returns></returns>
        /// <summary>
        /// A strategy's lot that the broker does not hold was dropped: written to the log, so the
        /// strategy's owner sees why its position shrank.
        /// </summary>
        private static void CheckXiNiPositionDetail(string userId, string strategyCode, string instrumentId)
        {
            // One line is written per removed lot, naming the user, the strategy taken from the
            // lot's Sender, and the instrument.
            LogHelp.LogError("PositionCheck " + userId + " " + strategyCode + " " + instrumentId);
        }
        /// <summary>
        /// Turns the extended book into plain details so the aggregation helper can sum them the
        /// same way it sums real details.
        /// </summary>
        public static Dictionary<string, SolbeTix.CThostFtdcInvestorPositionDetailField> PositionDetailDictGetFromExtend(System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend)
        {

            // A fresh dictionary is returned, and the input dictionary is left unchanged.
            Dictionary<string, SolbeTix.CThostFtdcInvestorPositionDetailField> dictResult = new System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInvestorPositionDetailField>();
            List<string> keyForPositionDetailList = positionDetailDictExtend.Keys.ToList();
            foreach (string key in keyForPositionDetailList)
            {
                CThostFtdcInvestorPositionDetailFieldExtend positionDetailField = positionDetailDictExtend[key];
                // Sender is dropped in the conversion, so lots belonging to different strategies
                // become indistinguishable here.
                SolbeTix.CThostFtdcInvestorPositionDetailField positionDetail = PostionDetailGetFromExtend(positionDetailField);
                String instrumentIdKey = ObrivexCtpPositionDetailHelp.GetKeyForPositionDict(positionDetail);
                // When two extended lots map to the same plain key, only the first one met in
                // enumeration order is kept, and the later ones do not reach the aggregate.
                if(!dictResult.ContainsKey(instrumentIdKey))
                {
                    dictResult[instrumentIdKey] = positionDetail;
                }         
            }
            return dictResult;
        }

        //获取持仓明细<TradeID，持仓明细Key> 包含StrategyCode的Extend
        private static void KeyDictForPositionDetailKeyAndTradeIdWithExtend(System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInvestorPositionDetailField> positionDetailDict, System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend, CThostFtdcInvestorPositionField positionXiNi, out Dictionary<string, string> keyDictForPositionDetailKeyAndTradeId, out Dictionary<string, string> keyDictForPositionDetailKeyAndTradeIdExtend)
        {
            // The first out map covers the real details. The second covers the extended details.
            // Both hold only lots of the given instrument and direction with Volume above zero.
            keyDictForPositionDetailKeyAndTradeId = new Dictionary<string, string>();

            List<String> keyListPositionDetail = positionDetailDict.Keys.ToList();
            foreach (String keyPositionDetail in keyListPositionDetail)
            {
                CThostFtdcInvestorPositionDetailField positionDetailField = positionDetailDict[keyPositionDetail];
                if (positionDetailField.InstrumentID == positionXiNi.InstrumentID &&
                   JqbCtpPositionHelp.JqbCtpDirectionTypeToPosiDirection(positionDetailField.Direction) == positionXiNi.PosiDirection
                   && positionDetailField.Volume > 0)
                {
                    // Dictionary.Add throws ArgumentException if two qualifying real details share
                    // a trimmed TradeID.
                    keyDictForPositionDetailKeyAndTradeId.Add(positionDetailField.TradeID.Trim(), keyPositionDetail);

                }
            }

            // The extended map keys by trimmed TradeID too, so the caller can compare the two
            // books lot by lot.
            keyDictForPositionDetailKeyAndTradeIdExtend = new Dictionary<string, string>();

            List<String> keyListPositionDetailExtend = positionDetailDictExtend.Keys.ToList();
            foreach (String keyPositionDetailExtend in keyListPositionDetailExtend)
            {
                // The extended entry is read through the plain detail type, and only the fields it
                // declares are used.
                CThostFtdcInvestorPositionDetailField positionDetailField = positionDetailDictExtend[keyPositionDetailExtend];
                if (positionDetailField.InstrumentID == positionXiNi.InstrumentID &&
                   JqbCtpPositionHelp.JqbCtpDirectionTypeToPosiDirection(positionDetailField.Direction) == positionXiNi.PosiDirection
                   && positionDetailField.Volume > 0
                   && !keyDictForPositionDetailKeyAndTradeIdExtend.ContainsKey(positionDetailField.TradeID.Trim()))
                {
                    // When several extended entries share a TradeID, the ContainsKey guard keeps
                    // the first one and skips the rest instead of throwing.
                    keyDictForPositionDetailKeyAndTradeIdExtend.Add(positionDetailField.TradeID.Trim(), keyPositionDetailExtend);
                }
            }
        }
        /// <summary>
        /// 从仓位明细扩展类中获得仓位明细对象
        /// </summary>
        /// <returns></returns>
        private static CThostFtdcInvestorPositionDetailField PostionDetailGetFromExtend(CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend)
        {
            // A new object is built, so later edits to the returned detail do not touch the
            // extended entry it came from.
            SolbeTix.CThostFtdcInvestorPositionDetailField positionDetail = new SolbeTix.CThostFtdcInvestorPositionDetailField();
            positionDetail.BrokerID = positionDetailExtend.BrokerID;
            positionDetail.CloseAmount = positionDetailExtend.CloseAmount;
            positionDetail.CloseProfitByDate = positionDetailExtend.CloseProfitByDate;
            positionDetail.CloseProfitByTrade = positionDetailExtend.CloseProfitByTrade;
            positionDetail.CloseVolume = positionDetailExtend.CloseVolume;
            positionDetail.CombInstrumentID = positionDetailExtend.CombInstrumentID;
            positionDetail.Direction = positionDetailExtend.Direction;
            positionDetail.ExchangeID = positionDetailExtend.ExchangeID;
            positionDetail.ExchMargin = positionDetailExtend.ExchMargin;
            positionDetail.HedgeFlag = positionDetailExtend.HedgeFlag;
            positionDetail.InstrumentID = positionDetailExtend.InstrumentID;
            positionDetail.InvestorID = positionDetailExtend.InvestorID;
            positionDetail.LastSettlementPrice = positionDetailExtend.LastSettlementPrice;
            positionDetail.Margin = positionDetailExtend.Margin;
            positionDetail.MarginRateByMoney = positionDetailExtend.MarginRateByMoney;
            positionDetail.MarginRateByVolume = positionDetailExtend.MarginRateByVolume;
            positionDetail.OpenDate = positionDetailExtend.OpenDate;
            positionDetail.OpenPrice = positionDetailExtend.OpenPrice;
            positionDetail.PositionProfitByDate = positionDetailExtend.PositionProfitByDate;
            positionDetail.PositionProfitByTrade = positionDetailExtend.PositionProfitByTrade;
            positionDetail.SettlementID = positionDetailExtend.SettlementID;
            positionDetail.SettlementPrice = positionDetailExtend.SettlementPrice;
            // TradeID is copied untrimmed, and callers that match lots trim it themselves.
            positionDetail.TradeID = positionDetailExtend.TradeID;
            positionDetail.TradeType = positionDetailExtend.TradeType;
            positionDetail.TradingDay = positionDetailExtend.TradingDay;
            positionDetail.Volume = positionDetailExtend.Volume;
            return positionDetail;
        }
        /// <summary>
        /// 将现有CTP仓位明细转换为虚拟账户仓位明细 仓位查重加入发送人
        /// </summary>
        /// <param name="positionDetail"></param>
        /// <param name="sender"></param>
        /// <returns></returns>
        public static CThostFtdcInvestorPositionDetailFieldExtend PositionDetailToExtend(CThostFtdcInvestorPositionDetailField positionDetail,String sender)
        {
            // Builds a new extended detail carrying the same fields as the real lot, which
            // PositionCheck then stores in the extended book.
            CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend = new CThostFtdcInvestorPositionDetailFieldExtend();
            positionDetailExtend.BrokerID = positionDetail.BrokerID;
            positionDetailExtend.CloseAmount = positionDetail.CloseAmount;
            positionDetailExtend.CloseProfitByDate = positionDetail.CloseProfitByDate;
            positionDetailExtend.CloseProfitByTrade = positionDetail.CloseProfitByTrade;
            positionDetailExtend.CloseVolume = positionDetail.CloseVolume;
            positionDetailExtend.CombInstrumentID = positionDetail.CombInstrumentID;
            positionDetailExtend.Direction = positionDetail.Direction;
            positionDetailExtend.ExchangeID = positionDetail.ExchangeID;
            positionDetailExtend.ExchMargin = positionDetail.ExchMargin;
            positionDetailExtend.HedgeFlag = positionDetail.HedgeFlag;
            positionDetailExtend.InstrumentID = positionDetail.InstrumentID;
            positionDetailExtend.InvestorID = positionDetail.InvestorID;
            positionDetailExtend.LastSettlementPrice = positionDetail.LastSettlementPrice;
            positionDetailExtend.Margin = positionDetail.Margin;
            positionDetailExtend.MarginRateByMoney = positionDetail.MarginRateByMoney;
            positionDetailExtend.MarginRateByVolume = positionDetail.MarginRateByVolume;
            positionDetailExtend.OpenDate = positionDetail.OpenDate;
            positionDetailExtend.OpenPrice = positionDetail.OpenPrice;
            positionDetailExtend.PositionProfitByDate = positionDetail.PositionProfitByDate;
            positionDetailExtend.PositionProfitByTrade = positionDetail.PositionProfitByTrade;
            // Sender is the only field with no counterpart in the plain detail. PositionCheck
            // later reads it as the strategy code when the lot is removed.
            positionDetailExtend.Sender = sender;
            positionDetailExtend.SettlementID = positionDetail.SettlementID;
            positionDetailExtend.SettlementPrice = positionDetail.SettlementPrice;
            positionDetailExtend.TradeID = positionDetail.TradeID;
            positionDetailExtend.TradeType = positionDetail.TradeType;
            positionDetailExtend.TradingDay = positionDetail.TradingDay;
            positionDetailExtend.Volume = positionDetail.Volume;
            return positionDetailExtend;
        }

    }
}
