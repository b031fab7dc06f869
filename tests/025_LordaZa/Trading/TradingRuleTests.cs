using System.Collections.Generic;
using System.Linq;
using LordaZa;
using ObrivexQiHuoClass;
using SolbeTix;
using Xunit;

namespace Tests.LordaZa.Trading
{
    /// <summary>The rules LordaZa's trading jobs rest on: close flags, close and SL/TP prices, order keys, the position check.</summary>
    public class TradingRuleTests
    {
        private static CThostFtdcInvestorPositionDetailFieldExtend Detail(string instrument, CTPDirectionType direction, string tradeId, string sender, string openDate = "20270105", string tradingDay = "20270105")
        {
            return new CThostFtdcInvestorPositionDetailFieldExtend
            {
                InstrumentID = instrument, Direction = direction, TradeID = tradeId, Sender = sender, Volume = 1, OpenDate = openDate, TradingDay = tradingDay
            };
        }

        /// <summary>Only SHFE and INE close today's lots with CloseToday; older lots and every other exchange use Close.</summary>
        [Fact]
        public void CloseTodayOnlyForTodaysLotsOnShfeAndIne()
        {
            bool today = CtpCloseHelp.TodayPosBool(Detail("rb2705", CTPDirectionType.Buy, "1", "a"));
            bool older = CtpCloseHelp.TodayPosBool(Detail("rb2705", CTPDirectionType.Buy, "1", "a", "20270104"));

            Assert.Equal(new[] { OffsetFlagType.CloseToday, OffsetFlagType.Close, OffsetFlagType.CloseToday },
                new[] { CtpCloseHelp.OffsetFlagTypeGet(CtpExchangeId.SHFE, today), CtpCloseHelp.OffsetFlagTypeGet(CtpExchangeId.SHFE, older), CtpCloseHelp.OffsetFlagTypeGet(CtpExchangeId.INE, today) });
            Assert.All(new[] { CtpExchangeId.DCE, CtpExchangeId.CZCE, CtpExchangeId.CFFEX },
                exchange => Assert.Equal(OffsetFlagType.Close, CtpCloseHelp.OffsetFlagTypeGet(exchange, today)));
        }

        /// <summary>A night-session fill (dated the calendar day before its trading day) and the detail it opened share one key: the query's copy replaces it.</summary>
        [Fact]
        public void NightFillAndItsDetailShareOneKey()
        {
            var fill = new CThostFtdcTradeField { TradeDate = "20270104", TradingDay = "20270105", TradeID = "  31", Direction = CTPDirectionType.Buy };
            var details = new Dictionary<string, CThostFtdcInvestorPositionDetailField> { { ObrivexCtpPositionDetailHelp.GetKeyForPositionDict(fill), Detail("rb2705", CTPDirectionType.Buy, "  31", "") } };

            ObrivexCtpPositionDetailHelp.ObrivexPositionDetailAddFromQuery(ref details, Detail("rb2705", CTPDirectionType.Buy, "  31", ""));

            Assert.Single(details);
        }

        /// <summary>A close crosses the spread by the given steps but stays within the day's limits; no quote, no price.</summary>
        [Fact]
        public void ClosePriceCrossesBySteps_WithinTheLimits()
        {
            var quotes = new Dictionary<int, ObrivexQiHuo> { { 7, new ObrivexQiHuo { mfSellPrice1 = 3501, mfBuyPrice1 = 3500, upperLimitPrice = 3510, lowerLimitPrice = 3495 } } };

            Assert.Equal(3500, CtpCloseHelp.PriceBuySell(quotes, CTPDirectionType.Sell, 7));
            Assert.Equal(3496, CtpCloseHelp.PriceTiaoAndLmt(quotes, 1, 4, CTPDirectionType.Sell, 7));
            Assert.Equal(3495, CtpCloseHelp.PriceTiaoAndLmt(quotes, 1, 10, CTPDirectionType.Sell, 7));
            Assert.Equal(3510, CtpCloseHelp.PriceTiaoAndLmt(quotes, 1, 10, CTPDirectionType.Buy, 7));
            Assert.Equal(0, CtpCloseHelp.PriceTiaoAndLmt(quotes, 1, 10, CTPDirectionType.Buy, 8));
        }

        /// <summary>
        /// SL/TP from the order panel: a buy above the ask is priced at the ask; an offset below 1 is a fraction of
        /// the price, 1 or more is a count of price steps; a sell mirrors; both land on the contract's price step.
        /// </summary>
        [Fact]
        public void StopLossAndTakeProfitFromOffsets_OnThePriceStep()
        {
            lock (CtpCodeAttr.instrumentFieldDict)
            {
                CtpCodeAttr.instrumentFieldDict["IF2701"] = new CThostFtdcInstrumentField { InstrumentID = "IF2701", PriceTick = 0.2 };
            }
            var quotes = new Dictionary<int, ObrivexQiHuo> { { 5, new ObrivexQiHuo { mfSellPrice1 = 3900.2f, mfBuyPrice1 = 3900 } } };
            double tp = 0, sl = 0;

            SlTpHelp.SlTpPriceGet(ref tp, ref sl, "IF2701", 5, 0.2, quotes, "3950", "0.01", "10", true);
            Assert.Equal(3939.2, tp, 6);
            Assert.Equal(3898.2, sl, 6);

            SlTpHelp.SlTpPriceGet(ref tp, ref sl, "IF2701", 5, 0.2, quotes, "3899", "5", "0.002", false);
            Assert.Equal(3899.0, tp, 6);
            Assert.Equal(3907.8, sl, 6);
        }

        /// <summary>
        /// A detail with a close on its way is not closed again; the close's cancel return (keyed by the order
        /// return's key) frees it, its fill clears it; at start the guard is rebuilt from resting orders and the
        /// journal's insert records.
        /// </summary>
        [Fact]
        public void CloseGuardFollowsTheCloseOrderByItsKey()
        {
            var detail = Detail("rb2705", CTPDirectionType.Buy, "77", "strategyA");
            var close = new CThostFtdcOrderFieldExtend
            {
                FrontID = 1, SessionID = 42, OrderRef = "  12", InstrumentID = "rb2705", Direction = CTPDirectionType.Sell,
                CombOffsetFlag = new[] { (byte)OffsetFlagType.CloseToday }, OrderSysID = "5", VolumeTotal = 1
            };
            var record = new OrderInsertAction
            {
                frontId = 1, sessionId = 42, orderRef = "12", instrumentId = "rb2705", direction = "Sell", sender = "strategyA",
                tradeDateForCloseOrder = detail.OpenDate, tradeIDForCloseOrder = "77", directionForCloseOrder = "Buy"
            };
            string closeKey = JqbCtpOrderHelp.JqbOrderKeyForCtp(close);
            var resting = new Dictionary<string, CThostFtdcOrderFieldExtend> { { closeKey, close } };
            var guard = new Dictionary<string, string>();

            PositionDetailCloseStatusDictHelp.AddAfterCloseSend(detail, guard, record, resting);
            Assert.False(PositionDetailCloseStatusDictHelp.CheckBeforeClose(detail, guard));
            close.OrderStatus = CTPOrderStatusType.Canceled;
            PositionDetailCloseStatusDictHelp.ClearAfterRecOrder(close, ref guard);
            Assert.True(PositionDetailCloseStatusDictHelp.CheckBeforeClose(detail, guard));

            var atStart = new Dictionary<string, string>();
            var details = new Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> { { ObrivexCtpPositionDetailHelpExtend.GetKeyForPositionDict(detail), detail } };
            PositionDetailCloseStatusDictHelp.Init(ref atStart, new Dictionary<string, OrderInsertAction> { { OrderInsertActionHelp.ObrivexGetKeyForOrderInsertActionDict(record), record } }, resting, details);
            Assert.False(PositionDetailCloseStatusDictHelp.CheckBeforeClose(detail, atStart));
            close.OrderStatus = CTPOrderStatusType.AllTraded;
            PositionDetailCloseStatusDictHelp.ClearAfterRecOrder(close, ref atStart);
            Assert.Empty(atStart);
        }

        /// <summary>Cancel-and-close: a detail's resting close order is found through its journalled insert record.</summary>
        [Fact]
        public void RestingCloseOfADetailIsFoundThroughItsInsertRecord()
        {
            var detail = Detail("m2705", CTPDirectionType.Sell, "  9", "strategyB");
            var close = new CThostFtdcOrderFieldExtend
            {
                FrontID = 2, SessionID = 7, OrderRef = "3", InstrumentID = "m2705", Direction = CTPDirectionType.Buy, CombOffsetFlag = new[] { (byte)OffsetFlagType.Close }
            };
            var open = new CThostFtdcOrderFieldExtend
            {
                FrontID = 2, SessionID = 7, OrderRef = "4", InstrumentID = "m2705", Direction = CTPDirectionType.Buy, CombOffsetFlag = new[] { (byte)OffsetFlagType.Open }
            };
            var records = new[] { close, open }.Select(o => new OrderInsertAction
            {
                frontId = o.FrontID, sessionId = o.SessionID, orderRef = o.OrderRef, instrumentId = o.InstrumentID, direction = o.Direction.ToString(),
                sender = "strategyB", tradeDateForCloseOrder = detail.OpenDate, tradeIDForCloseOrder = "9", directionForCloseOrder = "Sell"
            }).ToDictionary(OrderInsertActionHelp.ObrivexGetKeyForOrderInsertActionDict);
            var resting = new[] { open, close }.ToDictionary(JqbCtpOrderHelp.JqbOrderKeyForCtp);

            Assert.Same(close, JqbCtpOrderHelp.OrderCloseForPositionDetailExtend(resting, records, detail));
            detail.Sender = "strategyC";
            Assert.Null(JqbCtpOrderHelp.OrderCloseForPositionDetailExtend(resting, records, detail));
        }

        /// <summary>A summary row counts a detail opened on the trading day as today's lots, an older one as yesterday's.</summary>
        [Fact]
        public void DetailOpenedOnTheTradingDayCountsAsToday()
        {
            var details = new Dictionary<string, CThostFtdcInvestorPositionDetailField>
            {
                { "1", Detail("rb2705", CTPDirectionType.Buy, "1", "") }, { "2", Detail("rb2705", CTPDirectionType.Buy, "2", "", "20270104") }
            };
            details["1"].Volume = 2;

            CThostFtdcInvestorPositionField row = JqbCtpPositionHelp.PositionDictGetFromDetail(details).Values.Single();

            Assert.Equal(new[] { 2, 1 }, new[] { row.TodayPosition, row.YdPosition });
        }

        /// <summary>A short row with a resting buy-to-close shows that close's remaining lots as frozen.</summary>
        [Fact]
        public void ShortRowShowsItsRestingBuyCloseAsFrozen()
        {
            var details = new Dictionary<string, CThostFtdcInvestorPositionDetailField> { { "1", Detail("m2705", CTPDirectionType.Sell, "1", "") } };
            details["1"].Volume = 3;
            var close = new CThostFtdcOrderFieldExtend
            {
                InstrumentID = "m2705", Direction = CTPDirectionType.Buy, CombOffsetFlag = new[] { (byte)OffsetFlagType.Close }, OrderSysID = "5", VolumeTotal = 2,
                OrderStatus = CTPOrderStatusType.NoTradeQueueing
            };

            CThostFtdcInvestorPositionField row = JqbCtpPositionHelp.JqbCtpPositionDictGetFromPositionDetailDict(details, new Dictionary<string, CThostFtdcOrderFieldExtend> { { "5", close } }).Values.Single();

            Assert.Equal(2, JqbCtpPositionHelp.JqbPostionFuZhiToObservable(row, CtpExchangeId.DCE).DongJieVol);
        }

        /// <summary>The position check drops the strategies' lots the broker does not hold; held lots stay.</summary>
        [Fact]
        public void PositionCheckDropsLotsTheBrokerDoesNotHold()
        {
            var held = Detail("rb2705", CTPDirectionType.Buy, "1", "");
            var broker = new Dictionary<string, CThostFtdcInvestorPositionDetailField> { { "1", held } };
            var lots = new[] { Detail("rb2705", CTPDirectionType.Buy, "1", "strategyA"), Detail("rb2705", CTPDirectionType.Buy, "2", "strategyB"), Detail("m2705", CTPDirectionType.Sell, "3", "strategyA") }
                .ToDictionary(ObrivexCtpPositionDetailHelpExtend.GetKeyForPositionDict);

            PositionCheckHelp.PositionCheck(JqbCtpPositionHelp.PositionDictGetFromDetail(broker), broker, ref lots, "000001", 1, 42, new Dictionary<string, AccountSub>());

            Assert.Equal(new[] { "1" }, lots.Values.Select(d => d.TradeID).ToArray());
        }
    }
}
