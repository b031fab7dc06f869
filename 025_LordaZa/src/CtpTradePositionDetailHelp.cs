/*
 * Keeps a dictionary of position details and the grid list that shows them in step with each trade
 * return. An opening trade becomes a new detail built from the trade. It is stored under a key of
 * trade date, trade id and direction, and its row is put first in the list. A closing trade is
 * matched against details of the same instrument and the opposite direction. Comparing open date
 * with trading day decides whether today's or older details are used. Used-up details leave the
 * dictionary, and for today's closes they also leave the list; both collections are the caller's
 * and are changed in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObservableClass;
using CTPInterop;
using SolbeTix;

namespace LordaZa
{
    public class CtpTradePositionDetailHelp
    {
        public CtpTradePositionDetailHelp()
        {
        }

        /// <summary>
       /// 当ctp接收到交易回报
        /// </summary>
        /// <param name="tradeFiled"></param>
        public static void JqbCtpPositionDeatilUpdateFromTradeReturn(SolbeTix.CThostFtdcTradeField tradeFiled,System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInstrumentField> instrumentFiledDict, ref System.Collections.Generic.Dictionary<string, CThostFtdcInvestorPositionDetailField> positionDetailDict, ref ObservableClass.ObrivexGridViewForPostionDetailObservableCollectionForCtp jqbGridViewForPostionDetailObserverColForCtp)
        {
            string instrumentID = tradeFiled.InstrumentID;
            // These margin ratio and volume multiple values are fallbacks, used only when the
            // instrument is not in the instrument dictionary; otherwise the instrument's long
            // margin ratio and volume multiple replace them.
            double marginRatio = 0.15;
            float volumeMultiple = 10;
            if (instrumentFiledDict.ContainsKey(instrumentID))
            {
                marginRatio = instrumentFiledDict[instrumentID].LongMarginRatio;
                volumeMultiple = instrumentFiledDict[instrumentID].VolumeMultiple;
            }
            // Example: trade date "D1", trade id "42" and a direction whose text is "X" give the
            // key "D142X". The same trade arriving twice gives the same key, so the open branch
            // adds it only once.
            string key = CtpTradePositionDetailHelp.GetKeyForPositionDict(tradeFiled.TradeDate, tradeFiled.TradeID, tradeFiled.Direction);
            // Opening trades are recorded here; a close-today trade, or a plain close outside SHFE,
            // closes today's positions, and any other closing trade closes older positions.
            if (tradeFiled.OffsetFlag == SolbeTix.OffsetFlagType.Open)
            {
                //开仓
                if (!positionDetailDict.ContainsKey(key))
                {
                    //1，ctp 成交列表更新
                    SolbeTix.CThostFtdcInvestorPositionDetailField postionDetail = new CThostFtdcInvestorPositionDetailField(); 
                    // The detail built here has OpenDate equal to TradingDay, which is what marks
                    // it as today's position for the close-today helper.
                    postionDetail = CtpTradePositionDetailHelp.JqbPositionDetailFuZhiFromTradeFiled(tradeFiled, marginRatio, volumeMultiple);

                    //2,更新positionDetailDic
                    positionDetailDict.Add(key, postionDetail);

                    //3，添加观察者集合，届时合并
                    ObservableClass.ObrivexPostionDetailObservableClassForCtp jqbPositionDetailObservableForCtp = JqbPostionDetailObservableHelp.JqbPostionDetailFuZhiToObservable(postionDetail);
                    // The newest position goes to index 0 of the list. List order is therefore not
                    // dictionary order; the close-today helper finds a detail's row by its trade.
                    jqbGridViewForPostionDetailObserverColForCtp.Insert(0, jqbPositionDetailObservableForCtp);
                }
            }
            else if (tradeFiled.OffsetFlag == SolbeTix.OffsetFlagType.CloseToday || (tradeFiled.OffsetFlag == SolbeTix.OffsetFlagType.Close && tradeFiled.ExchangeID != CtpExchangeId.SHFE))
            {
                // The whole trade volume is taken from today's details of this instrument in the
                // opposite direction, and their list rows are replaced or removed.
                CtpTradePositionDetailHelp.JqbCtpPositionDetailListCloseAndRemoveCloseToday(tradeFiled, ref positionDetailDict, ref jqbGridViewForPostionDetailObserverColForCtp);
            }
            else
            {
                // Only the dictionary is changed for closes of older positions; no list row is
                // touched.
                CtpTradePositionDetailHelp.JqbCtpPositionDetailListCloseAndRemoveCloseYesterday(tradeFiled, ref positionDetailDict);
            }
        }

        public static string GetKeyForPositionDict(string tradeDay,string tradeId,SolbeTix.CTPDirectionType direction)
        {
            return tradeDay + tradeId + direction.ToString();
        }


        /// <summary>
        /// Copies the trade into a new detail with nothing closed and no profit yet, priced and
        /// margined from the trade.
        /// </summary>
        private static SolbeTix.CThostFtdcInvestorPositionDetailField JqbPositionDetailFuZhiFromTradeFiled(SolbeTix.CThostFtdcTradeField tradeFiled, double marginRatio, float volumeMultiple)
        {
            SolbeTix.CThostFtdcInvestorPositionDetailField postionDetail = new CThostFtdcInvestorPositionDetailField();

            postionDetail.BrokerID = tradeFiled.BrokerID;
            postionDetail.CloseAmount = 0;
            postionDetail.CloseProfitByDate = 0;
            postionDetail.CloseProfitByTrade = 0;
            postionDetail.CloseVolume = 0;
            postionDetail.CombInstrumentID = "";                                                    //组合合约代码
            postionDetail.Direction = tradeFiled.Direction;
            postionDetail.ExchangeID = tradeFiled.ExchangeID;
            // Margin is price × volume × volume multiple × margin ratio. For example, price 4000,
            // 2 lots, multiple 10 and ratio 0.1 give 8000, which is also stored as Margin below.
            postionDetail.ExchMargin = tradeFiled.Price * tradeFiled.Volume * volumeMultiple * marginRatio;
            postionDetail.HedgeFlag = tradeFiled.HedgeFlag;
            postionDetail.InstrumentID = tradeFiled.InstrumentID;
            postionDetail.InvestorID = tradeFiled.InvestorID;
            // Both settlement prices start at the trade price.
            postionDetail.LastSettlementPrice = tradeFiled.Price;
            postionDetail.Margin = postionDetail.ExchMargin;
            postionDetail.MarginRateByMoney = marginRatio;
            postionDetail.MarginRateByVolume = 0;                                                               //持仓合约保证金率(按手数)
            // OpenDate and TradingDay both take the trade's trading day, so every detail made here
            // counts as today's in the close helpers.
            postionDetail.OpenDate = tradeFiled.TradingDay;
            postionDetail.OpenPrice = tradeFiled.Price;
            postionDetail.PositionProfitByDate = 0;
            postionDetail.PositionProfitByTrade = 0;
            postionDetail.SettlementID = tradeFiled.SettlementID;
            postionDetail.SettlementPrice = tradeFiled.Price;
            postionDetail.TradeID = tradeFiled.TradeID;
            postionDetail.TradeType = tradeFiled.TradeType;
            postionDetail.TradingDay = tradeFiled.TradingDay;
            postionDetail.Volume = tradeFiled.Volume;

            return postionDetail;
        }


        /// <summary>
        /// For each of today's details on the same instrument in the opposite direction, takes as
        /// much of the remaining trade volume as the detail holds. A used-up detail is queued for
        /// removal from both dictionary and list. The first detail left with volume ends the walk
        /// after its values are scaled and its row replaced.
        /// </summary>
        private static void JqbCtpPositionDetailListCloseAndRemoveCloseToday(SolbeTix.CThostFtdcTradeField tradeFiled, ref System.Collections.Generic.Dictionary<string, CThostFtdcInvestorPositionDetailField> positionDetailDict, ref ObservableClass.ObrivexGridViewForPostionDetailObservableCollectionForCtp jqbGridViewForPostionDetailObserverColForCtp)
        {
            SolbeTix.CThostFtdcInvestorPositionDetailField postionDetail = new CThostFtdcInvestorPositionDetailField();
            // Remaining volume still to close; it shrinks as each matching detail is used up.
            int tradeVolume = tradeFiled.Volume;

            //删除
            List<string> needRemove = new List<string>();

            //更新
            int index = 0;
            // List positions of rows to remove are collected during the walk and removed after it,
            // because the dictionary cannot be changed while it is being enumerated.
            List<int> needUpColIndex = new List<int>();


            // The index is the list position of the detail's own row (same trade id, direction and
            // open date): the list is newest first, so its order is not the dictionary's.
            foreach (System.Collections.Generic.KeyValuePair<string, SolbeTix.CThostFtdcInvestorPositionDetailField> kvp in positionDetailDict)
            {
                //只有是今天持仓的才记录平仓
                postionDetail = kvp.Value;

                if (postionDetail.OpenDate == postionDetail.TradingDay && tradeFiled.Direction != postionDetail.Direction && tradeFiled.InstrumentID == postionDetail.InstrumentID)
                {
                    // FindIndex gives -1 when no row matches; such a -1 is still queued and is
                    // passed over at removal time.
                    index = jqbGridViewForPostionDetailObserverColForCtp.ToList().FindIndex(row => row.TradeID == postionDetail.TradeID && row.Direction == postionDetail.Direction.ToString() && row.OpenDate == postionDetail.OpenDate);
                    // Example: a trade of 5 lots against a detail of 3 takes this branch and
                    // leaves 2 to close against the next match.
                    if (postionDetail.Volume < tradeVolume)
                    {
                        tradeVolume = tradeVolume - postionDetail.Volume;

                        postionDetail.Volume = 0;
                        needRemove.Add(kvp.Key);
                        needUpColIndex.Add(index);
                    }
                    else
                    {
                        int oldVolume = postionDetail.Volume;
                        postionDetail.Volume = postionDetail.Volume - tradeVolume;
                        // Reached only when the detail held exactly the remaining volume, so it is
                        // removed rather than scaled.
                        if (postionDetail.Volume < 1)
                        {
                            needRemove.Add(kvp.Key);
                            needUpColIndex.Add(index);
                            break;
                        }
                        // CloseVolume receives the remaining trade volume this detail absorbed,
                        // not a running total.
                        postionDetail.CloseVolume = tradeVolume;
                        // Margin and profits shrink in proportion to the lots left. For example, 4
                        // lots with margin 8000, closing 1, leave 3 lots and 8000 × 3 / 4 = 6000.
                        postionDetail.Margin = postionDetail.Margin * postionDetail.Volume / oldVolume;
                        postionDetail.PositionProfitByTrade = postionDetail.PositionProfitByTrade * postionDetail.Volume / oldVolume;
                        postionDetail.PositionProfitByDate = postionDetail.PositionProfitByDate * postionDetail.Volume / oldVolume;

                        // If the detail has no row, the list update is skipped.
                        if (index < 0)
                        {
                            break;
                        }

                        // The row is replaced by a fresh observable built from the changed detail.
                        jqbGridViewForPostionDetailObserverColForCtp[index] = JqbPostionDetailObservableHelp.JqbPostionDetailFuZhiToObservable(postionDetail);
                        LogHelp.LogError("JqbCtpPositionDetailListCloseAndRemoveCloseToday 更新界面" + "|" + index.ToString() + "|" + tradeVolume.ToString());
                        break;
                    }
                }
            }


            //遍历
            for (int j = 0; j < needRemove.Count; j++)
            {
                positionDetailDict.Remove(needRemove[j]);
            }

            //col进行移除
            // Highest position first, so each removal leaves the positions still to remove in place.
            needUpColIndex.Sort();
            needUpColIndex.Reverse();
            for (int j = 0; j < needUpColIndex.Count; j++)
            {
                // A -1 from an unmatched lookup, or a position past the end of the list, is logged
                // and skipped instead of removed.
                if (needUpColIndex[j] >= 0 && jqbGridViewForPostionDetailObserverColForCtp.Count > needUpColIndex[j])
                {
                    jqbGridViewForPostionDetailObserverColForCtp.RemoveAt(needUpColIndex[j]);
                    LogHelp.LogError("removeAt:" + needUpColIndex[j].ToString());
                }
                else
                {
                    LogHelp.LogError("removeAt 没有越界");
                }
            }
        }


        /// <summary>
        /// Runs the same volume-taking walk as the close-today helper, but over details whose
        /// OpenDate differs from TradingDay, and removes used-up details from the dictionary only.
        /// </summary>
        private static void JqbCtpPositionDetailListCloseAndRemoveCloseYesterday(SolbeTix.CThostFtdcTradeField tradeFiled, ref System.Collections.Generic.Dictionary<string, CThostFtdcInvestorPositionDetailField> positionDetailDict)
        {
            SolbeTix.CThostFtdcInvestorPositionDetailField postionDetail = new CThostFtdcInvestorPositionDetailField();
            int tradeVolume = tradeFiled.Volume;

            List<string> needRemove = new List<string>();


            foreach (System.Collections.Generic.KeyValuePair<string, SolbeTix.CThostFtdcInvestorPositionDetailField> kvp in positionDetailDict)
            {
                postionDetail = kvp.Value;

                // Older positions are matched on the same instrument and the opposite direction.
                if (postionDetail.OpenDate != postionDetail.TradingDay && tradeFiled.Direction != postionDetail.Direction && tradeFiled.InstrumentID == postionDetail.InstrumentID)
                {
                    // A detail smaller than the remaining volume is used up in full, and the walk
                    // moves on with what is left.
                    if (postionDetail.Volume < tradeVolume)
                    {
                        tradeVolume = tradeVolume - postionDetail.Volume;

                        //1，如果不够平仓
                        postionDetail.Volume = 0;

                        needRemove.Add(kvp.Key);
                    }
                    else
                    {
                        // The first detail holding at least the remaining volume ends the walk.
                        // Unlike the close-today case, its margin and profit values are left
                        // unchanged.
                        postionDetail.Volume = postionDetail.Volume - tradeVolume;
                        if (postionDetail.Volume < 1)
                        {
                            //2,如果刚好够平
                            needRemove.Add(kvp.Key);
                            break;
                        }
                        else
                        {
                            //2，如果超过，则只改变该db
                            break;
                        }
                    }
                }
            }


            // Removal waits until after the loop because the dictionary cannot be changed during
            // its enumeration.
            for (int j = 0; j < needRemove.Count; j++)
            {
                positionDetailDict.Remove(needRemove[j]);
            }
        }
    }
}
