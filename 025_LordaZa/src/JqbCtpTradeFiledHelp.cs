/*
 * Converts CTP trade records between the raw trade field, an extended record, an observable object
 * and a SQLite row, and files extended records in a two-level dictionary for charts.
 * TradeStringTrim strips whitespace from the raw record's strings, and JqbTradeFieldToExtend
 * copies the raw record into the extended form while merging its date and time. TradeToSender and
 * TradeSenderToTrade map an extended record to a TradeForSqlite row and back, storing enums by
 * name. TradeDictShowHelp indexes records by sender plus instrument, then by the key from
 * GetKeyForTradeDict, in a dictionary the caller owns.
 */
using System;
using System.Collections.Generic;
using SolbeTix;
using ObservableClass;
using System.Data.SQLite;
namespace LordaZa
{
    public class JqbCtpTradeFiledHelp
    {
        /// <summary>
        /// Trims each string field assigned below and returns the record, so callers should keep
        /// the returned value. Numeric and enum fields are left alone, and a null string field
        /// throws NullReferenceException.
        /// </summary>
        public static CThostFtdcTradeField TradeStringTrim(CThostFtdcTradeField trade)
        {
            trade.BrokerID = trade.BrokerID.Trim();
            trade.BusinessUnit = trade.BusinessUnit.Trim();
            trade.ClearingPartID = trade.ClearingPartID.Trim();
            trade.ClientID = trade.ClientID.Trim();
            trade.ExchangeID = trade.ExchangeID.Trim();
            trade.ExchangeInstID = trade.ExchangeInstID.Trim();
            trade.InstrumentID = trade.InstrumentID.Trim();
            trade.InvestorID = trade.InvestorID.Trim();
            trade.OrderLocalID = trade.OrderLocalID.Trim();
            trade.OrderRef = trade.OrderRef.Trim();
            trade.OrderSysID = trade.OrderSysID.Trim();
            trade.ParticipantID = trade.ParticipantID.Trim();
            trade.TradeDate = trade.TradeDate.Trim();
            trade.TradeID = trade.TradeID.Trim();
            trade.TraderID = trade.TraderID.Trim();

            trade.TradeTime =trade.TradeTime.Trim();
            trade.TradingDay = trade.TradingDay.Trim();
            trade.UserID = trade.UserID.Trim();          
            
            return trade;
        }
        /// <summary>
        /// Copies the raw record field by field. Sender and the three ForCloseOrder fields are not
        /// set here and keep their defaults until a caller fills them.
        /// </summary>
        public static CThostFtdcTradeFieldExtend JqbTradeFieldToExtend(CThostFtdcTradeField tradeFiled)
        {
            CThostFtdcTradeFieldExtend extend = new CThostFtdcTradeFieldExtend();
            extend.BrokerID = tradeFiled.BrokerID;
            extend.BrokerOrderSeq = tradeFiled.BrokerOrderSeq;
            extend.BusinessUnit = tradeFiled.BusinessUnit;
            extend.ClearingPartID = tradeFiled.ClearingPartID;
            extend.ClientID = tradeFiled.ClientID;
            extend.Direction = tradeFiled.Direction;
            extend.ExchangeID = tradeFiled.ExchangeID;
            extend.ExchangeInstID = tradeFiled.ExchangeInstID;
            extend.HedgeFlag = tradeFiled.HedgeFlag;
            extend.InstrumentID = tradeFiled.InstrumentID;
            extend.InvestorID = tradeFiled.InvestorID;
            extend.OffsetFlag = tradeFiled.OffsetFlag;
            extend.OrderLocalID = tradeFiled.OrderLocalID;
            extend.OrderRef = tradeFiled.OrderRef;
            extend.OrderSysID = tradeFiled.OrderSysID;
            extend.ParticipantID = tradeFiled.ParticipantID;
            extend.Price = tradeFiled.Price;
            extend.PriceSource = tradeFiled.PriceSource;
            extend.SequenceNo = tradeFiled.SequenceNo;
            extend.SettlementID = tradeFiled.SettlementID;
            
            extend.TradeDate = tradeFiled.TradeDate;
            extend.TradeID = tradeFiled.TradeID;
            extend.TraderID = tradeFiled.TraderID;
            // TradeTime is not copied raw. It becomes the DateTime that GetCtpDateTime builds from
            // TradeDate and TradeTime, turned to text in the current culture, so it holds both
            // date and time while TradeDate still holds the date alone.
            extend.TradeTime = JqbQiHuoDATEandTIMEHelp.GetCtpDateTime(tradeFiled.TradeDate, tradeFiled.TradeTime).ToString();            
            extend.TradeType = tradeFiled.TradeType;
            extend.TradingDay = tradeFiled.TradingDay;
            extend.TradingRole = tradeFiled.TradingRole;
            extend.UserID = tradeFiled.UserID;
            extend.Volume = tradeFiled.Volume;

            return extend;
        }
        /// <summary>
        /// This overload does not trim, so it builds the same key as the string overload only if
        /// the record was trimmed first. The parts are joined with no separator, so "A1"+"23" and
        /// "A12"+"3" both give "A123".
        /// </summary>
        /// <summary>
        /// Files a fill for the chart overlays under its channel (sender and instrument, the key of
        /// the close sources in CloseSourceDictHelp), then its trade key.
        /// </summary>
        public static void TradeDictShowHelp(CThostFtdcTradeFieldExtend tradeExtend, Dictionary<string, Dictionary<string, CThostFtdcTradeFieldExtend>> tradeDictForShow)
        {
            // Sender and InstrumentID are trimmed and joined with no separator. Sender must be set
            // before this call, or Trim throws.
            string classOfTradeChannel = tradeExtend.Sender.Trim() + tradeExtend.InstrumentID.Trim();
            // The inner dictionary is created on the first fill seen for a channel.
            if (!tradeDictForShow.ContainsKey(classOfTradeChannel))
            {
                tradeDictForShow.Add(classOfTradeChannel, new Dictionary<string, CThostFtdcTradeFieldExtend>());
            }
            // The indexer assignment replaces an entry with the same key, so filing the same fill
            // twice updates it instead of adding a second entry.
            tradeDictForShow[classOfTradeChannel][GetKeyForTradeDict(tradeExtend)] = tradeExtend;
        }
        public static string GetKeyForTradeDict(CThostFtdcTradeFieldExtend tradeFiled)
        {
            return GetKeyForTradeDict(tradeFiled.TradeDate, tradeFiled.TradeID, tradeFiled.Direction);
        }
        public static string GetKeyForTradeDict(string tradeDay, string tradeId, CTPDirectionType direction)
        {
            // For example, trade date "20190122" and trade id " 123 " give "20190122123" followed
            // by the direction's enum name. A null date or id throws on Trim.
            return string.Format("{0}{1}{2}", 
                tradeDay.Trim(),tradeId.Trim(), direction.ToString().Trim());
        }
        public static ObrivexTradeObservableClassForCtp JqbCtpTradeFuZhi(CThostFtdcTradeFieldExtend trade)
        {
            ObrivexTradeObservableClassForCtp mDetailTrade = new ObrivexTradeObservableClassForCtp();
            // Any exception is logged and the partly filled object is returned, so this method
            // never returns null.
            try
            {
                mDetailTrade.TradeID = trade.TradeID.ToString().Trim();
                mDetailTrade.InstrumentID = trade.InstrumentID.ToString();
                mDetailTrade.Direction = Convert.ToString(trade.Direction);
                mDetailTrade.OffsetFlag = trade.OffsetFlag.ToString();
                // Price is cast down to float, so very large or finely split prices can lose
                // digits.
                mDetailTrade.Price = (float)trade.Price;
                mDetailTrade.Volume = trade.Volume;
                // TradeTime is copied as is. After JqbTradeFieldToExtend, it holds the combined
                // date and time text.
                mDetailTrade.TradeTime = trade.TradeTime;
                mDetailTrade.OrderSysID = trade.OrderSysID.ToString().Trim();

                // TradeType gets the same looked-up string for every record, whatever the record's
                // own TradeType is.
                mDetailTrade.TradeType = EldeLio.ObrivexConvert.GetStringByAlphabet(15251);
                // The hedge flag's enum name is compared with a looked-up string. Every other flag
                // falls through to the second label, so only two labels can appear.
                if (trade.HedgeFlag.ToString() == EldeLio.ObrivexConvert.GetStringByAlphabet(15256))
                {
                    mDetailTrade.HedgeFlag = EldeLio.ObrivexConvert.GetStringByAlphabet(15279);
                }
                else
                {
                    mDetailTrade.HedgeFlag = EldeLio.ObrivexConvert.GetStringByAlphabet(15284);
                }

                // The exchange code is mapped to a display name by
                // CtpExchangeIdHelp.ExchangeIdChn. The raw ExchangeID is not kept on this object.
                mDetailTrade.JiaoYiSuo = CtpExchangeIdHelp.ExchangeIdChn(trade.ExchangeID);
                mDetailTrade.Sender = trade.Sender;

                return mDetailTrade;
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
                return mDetailTrade;
            }
        }
        /// <summary>
        /// Maps an extended record to a SQLite row. The time and dateTime columns are derived from
        /// TradeDate and TradeTime, and enums are stored by their names so TradeSenderToTrade can
        /// parse them back.
        /// </summary>
        public static TradeForSqlite TradeToSender(CThostFtdcTradeFieldExtend trade)
        {
            TradeForSqlite tradeeHoder = new TradeForSqlite();
            // GetCtpDateTime gets the raw date and time strings, so TradeTime must still be in the
            // form it expects when this runs.
            DateTime dt = JqbQiHuoDATEandTIMEHelp.GetCtpDateTime(trade.TradeDate, trade.TradeTime);
            tradeeHoder.time = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(dt);
            tradeeHoder.dateTime = dt.ToString();
            tradeeHoder.sender = trade.Sender;
            tradeeHoder.brokerID = trade.BrokerID;
            tradeeHoder.investorID = trade.InvestorID;
            tradeeHoder.instrumentID = trade.InstrumentID;
            tradeeHoder.orderRef= trade.OrderRef;
            tradeeHoder.userID= trade.UserID;
            tradeeHoder.exchangeID = trade.ExchangeID;
            tradeeHoder.tradeID = trade.TradeID;
            tradeeHoder.direction = trade.Direction.ToString();
            tradeeHoder.orderSysID = trade.OrderSysID;
            tradeeHoder.participantID= trade.ParticipantID;
            tradeeHoder.clientID= trade.ClientID;
            tradeeHoder.tradingRole = trade.TradingRole.ToString();
            tradeeHoder.exchangeInstID= trade.ExchangeInstID;
            tradeeHoder.offsetFlag= trade.OffsetFlag.ToString();
            tradeeHoder.hedgeFlag= trade.HedgeFlag.ToString();
            tradeeHoder.price= trade.Price;
            tradeeHoder.volume= trade.Volume;
            tradeeHoder.tradeDate= trade.TradeDate;
            tradeeHoder.tradeTime= trade.TradeTime;
            tradeeHoder.tradeType= trade.TradeType.ToString();
            tradeeHoder.priceSource= trade.PriceSource.ToString();
            tradeeHoder.traderID= trade.TraderID;
            tradeeHoder.orderLocalID= trade.OrderLocalID;
            tradeeHoder.clearingPartID= trade.ClearingPartID;
            tradeeHoder.businessUnit= trade.BusinessUnit;
            tradeeHoder.sequenceNo= trade.SequenceNo;
            tradeeHoder.tradingDay= trade.TradingDay;
            tradeeHoder.settlementID= trade.SettlementID;
            tradeeHoder.brokerOrderSeq= trade.BrokerOrderSeq;
            // The close-order link fields are copied across unchanged, so a save and reload keeps
            // them.
            tradeeHoder.tradeDateForCloseOrder = trade.TradeDateForCloseOrder;
            tradeeHoder.tradeIDForCloseOrder = trade.TradeIDForCloseOrder;
            tradeeHoder.directionForCloseOrder = trade.DirectionForCloseOrder;
            return tradeeHoder;
        }
        /// <summary>
        /// Rebuilds an extended record from a row. The time and dateTime columns are not read, so
        /// TradeDate and TradeTime come only from their own columns.
        /// </summary>
        public static CThostFtdcTradeFieldExtend TradeSenderToTrade(TradeForSqlite tradeForSqlite)
        {
            CThostFtdcTradeFieldExtend trade = new CThostFtdcTradeFieldExtend();

            trade.Sender = tradeForSqlite.sender;
            trade.BrokerID = tradeForSqlite.brokerID;
            trade.InvestorID = tradeForSqlite.investorID;
            trade.InstrumentID = tradeForSqlite.instrumentID;
            trade.OrderRef = tradeForSqlite.orderRef;
            trade.UserID = tradeForSqlite.userID;
            trade.ExchangeID = tradeForSqlite.exchangeID;
            trade.TradeID = tradeForSqlite.tradeID;
            // Enum.Parse throws if a stored name is null or not a member of the enum, so rows must
            // hold names as written by TradeToSender.
            trade.Direction =(CTPDirectionType)Enum.Parse(typeof(CTPDirectionType), tradeForSqlite.direction);
            trade.OrderSysID = tradeForSqlite.orderSysID;
            trade.ParticipantID= tradeForSqlite.participantID;
            trade.ClientID= tradeForSqlite.clientID;
            trade.TradingRole=(TradingRoleType)Enum.Parse(typeof(TradingRoleType), tradeForSqlite.tradingRole);
            trade.ExchangeInstID= tradeForSqlite.exchangeInstID;
            trade.OffsetFlag=(OffsetFlagType)Enum.Parse(typeof(OffsetFlagType), tradeForSqlite.offsetFlag);
            trade.HedgeFlag=(HedgeFlagType)Enum.Parse(typeof(HedgeFlagType), tradeForSqlite.hedgeFlag);;
            trade.Price= tradeForSqlite.price;
            // volume, sequenceNo, settlementID and brokerOrderSeq are cast to int. If a column
            // holds a wider type, an out-of-range value wraps in an unchecked context instead of
            // failing.
            trade.Volume= (int)tradeForSqlite.volume;
            trade.TradeDate= tradeForSqlite.tradeDate;
            trade.TradeTime= tradeForSqlite.tradeTime;
            trade.TradeType=(TradeType)Enum.Parse(typeof(TradeType), tradeForSqlite.tradeType);
            trade.PriceSource=(PriceSourceType)Enum.Parse(typeof(PriceSourceType), tradeForSqlite.priceSource);
            trade.TraderID= tradeForSqlite.traderID;
            trade.OrderLocalID= tradeForSqlite.orderLocalID;
            trade.ClearingPartID= tradeForSqlite.clearingPartID;
            trade.BusinessUnit= tradeForSqlite.businessUnit;
            trade.SequenceNo= (int)tradeForSqlite.sequenceNo;
            trade.TradingDay= tradeForSqlite.tradingDay;
            trade.SettlementID= (int)tradeForSqlite.settlementID;
            trade.BrokerOrderSeq= (int)tradeForSqlite.brokerOrderSeq;
            trade.TradeDateForCloseOrder = tradeForSqlite.tradeDateForCloseOrder;
            trade.TradeIDForCloseOrder = tradeForSqlite.tradeIDForCloseOrder;
            trade.DirectionForCloseOrder = tradeForSqlite.directionForCloseOrder;
            return trade;
        }
    }
}
