using System;
using System.Collections.Generic;
using System.Linq;
using ClientMethodClass;
using LorvaRia;
using ObrivexQiHuoClass;
using SolbeTix;
using Xunit;

namespace Tests.LorvaRia
{
    public class QiHuoTests
    {
        static ObrivexQiHuo Quote(int label, uint time, float price, int openInterest)
        {
            return new ObrivexQiHuo
            {
                mlabel = label, mtime = time, mfOpen = price - 10, mfNewPrice = price, mfHigh = price + 20, mfLow = price - 20, mfVolume = 1000, upperLimitPrice = price * 1.05f,
                lowerLimitPrice = price * 0.95f, openInterest = openInterest, mfLastClose = price - 5, preClosePrice = price - 6, settlePrice = price - 1, preOpenInterest = openInterest - 7,
                closePrice = price + 1, mfBuyPrice1 = price - 2, mfBuyVolume1 = 3, mfSellPrice1 = price + 2, mfSellVolume1 = 4,
            };
        }

        static object[] Fields(ObrivexQiHuo q) => new object[] { q.mlabel, q.mtime, q.mfOpen, q.mfNewPrice, q.mfHigh, q.mfLow, q.mfVolume, q.upperLimitPrice, q.lowerLimitPrice, q.openInterest,
            q.mfLastClose, q.preClosePrice, q.settlePrice, q.preOpenInterest, q.closePrice, q.mfBuyPrice1, q.mfBuyVolume1, q.mfSellPrice1, q.mfSellVolume1 };

        static object[] Fields(ObrivexQiHuoDayClass d) => new object[] { d.mtime, d.mfOpen, d.mfHigh, d.mfLow, d.mfVolume, d.upperLimitPrice, d.lowerLimitPrice, d.openInterest, d.settlePrice, d.closePrice };

        [Fact]
        public void FuturesRecordsRoundTrip()
        {
            var quotes = new List<ObrivexQiHuo> { Quote(800205, 1000, 50000, 300), Quote(820109, 1001, 5300.5f, 100) };
            byte[] bytes = ObrivexQihuoToBytesHelp.ObrivexListToBytes(quotes);
            Assert.Equal(152, bytes.Length);
            Assert.Equal(quotes.Select(Fields), ObrivexQihuoToBytesHelp.ObrivexBytesToList(bytes).Select(Fields));

            var trades = quotes.Select(q => { var t = new ObrivexQiHuoForTrans(); QiHuoCopier.CopyQuoteToTradeQuote(t, q); return t; }).ToList();
            byte[] tradeBytes = ObrivexQihuoForTransToBytesHelp.ObrivexListToBytes(trades);
            Assert.Equal(80, tradeBytes.Length);
            var tradesBack = ObrivexQihuoForTransToBytesHelp.ObrivexBytesToListForTrans(tradeBytes.Concat(new byte[39]).ToArray());
            var quoteBack = new ObrivexQiHuo();
            QiHuoCopier.CopyTradeQuoteToQuote(quoteBack, tradesBack[1]);
            Assert.Equal(new object[] { 820109, 1001u, 5300.5f, 1000, 100, 5299.5f, 5298.5f, 3, 5302.5f, 4 },
                new object[] { quoteBack.mlabel, quoteBack.mtime, quoteBack.mfNewPrice, quoteBack.mfVolume, quoteBack.openInterest, quoteBack.settlePrice, quoteBack.mfBuyPrice1, quoteBack.mfBuyVolume1, quoteBack.mfSellPrice1, quoteBack.mfSellVolume1 });

            // The 16-byte snapshot is read by the tick reader: time, price, volume and settlement.
            var tick = ObrivexReportToBytesHelp.ObrivexBytesToReportForClientDictList(ObrivexQihuoReportToBytesHelp.ObrivexQihuoToReportBytes(quotes[0])).Single();
            Assert.Equal(new object[] { 1000u, 50000f, 1000f, 49999f }, new object[] { tick.mtime, tick.mfNewPrice, tick.mfVolume, tick.mfAmount });
        }

        [Fact]
        public void DayBarsRoundTripIn40ByteRecords()
        {
            var bars = new List<ObrivexQiHuoDayClass> { QiHuoCopier.QuoteToDayBar(Quote(800205, 200, 50000, 300)), QiHuoCopier.QuoteToDayBar(Quote(800205, 100, 49000.5f, 280)) };
            byte[] bytes = ObrivexQihuoDayToBytesHelp.ObrivexQihuoDayListToBytes(bars);
            Assert.Equal(80, bytes.Length);
            Assert.Equal(bars.Select(Fields), ObrivexQihuoDayToBytesHelp.ObrivexBytesToHistoryList(bytes).Select(Fields));
            // The bar's own writer gives the same record; the dictionary writer sorts by time.
            Assert.Equal(bytes.Take(40), bars[0].ObrivexDayFromQiHuoToBytes());
            var sorted = ObrivexQihuoDayToBytesHelp.ObrivexQihuoDayDictValueToBytes(bars.ToDictionary(b => b.mtime));
            Assert.Equal(new uint[] { 100, 200 }, ObrivexQihuoDayToBytesHelp.ObrivexByesToHistoryDict(sorted).Keys);

            // Through a history bar and back, the settlement rides in the amount.
            var again = QiHuoCopier.HistoryToDayBar(QiHuoCopier.DayBarToHistory(bars[1]));
            Assert.Equal(new object[] { 100u, 48990.5f, 49020.5f, 48980.5f, 1000, 0f, 0f, 0, 48999.5f, 49000.5f }, Fields(again));
        }

        [Fact]
        public void ContractsAreLookedUpAndPricesRoundedToTheTick()
        {
            Assert.Equal(800205, ObrivexGetLabelAndName.GetQiHuoLabel("cu", 1205));
            Assert.Equal(800205, ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp("cu1205"));
            Assert.Equal(810305, ObrivexGetLabelAndName.ObrivexGetLabelFromInstrumLocal("m5"));
            Assert.Equal("沪铜cu5", ObrivexGetLabelAndName.GetQihuoNameForTradeClient(800205));
            Assert.Equal("SR99", ObrivexGetLabelAndName.GetQihuoJiaoYiCode(820100));
            // Zhengzhou contracts carry a one-digit year, the others two.
            int month = DateTime.Today.Month, year = DateTime.Today.Year;
            Assert.Equal("SR" + (year % 10) + (month > 9 ? "" : "0") + month, ObrivexGetLabelAndName.GetQihuoJiaoYiCode(820100 + month));
            Assert.Equal("cu" + (year % 100) + (month > 9 ? "" : "0") + month, ObrivexGetLabelAndName.GetQihuoJiaoYiCode(800200 + month));
            // An index-futures label made from "IF" gives back an IF trading code.
            Assert.Equal("IF" + (year % 100) + (month > 9 ? "" : "0") + month, ObrivexGetLabelAndName.GetQihuoJiaoYiCode(ObrivexGetLabelAndName.GetQiHuoLabel("IF", month)));

            float tick = 0;
            Assert.Equal(51240, ObrivexGetLabelAndName.GetQiHuoPriceForCtp("cu1205", 51237, ref tick));
            Assert.Equal(10f, tick);
            Assert.Equal(350.13, ObrivexGetLabelAndName.GetQiHuoPriceForCtp("au1206", 350.127, ref tick), 6);
            Assert.Equal(2002, ObrivexGetLabelAndName.GetQiHuoPriceForCtp("c1205", 2001.4, ref tick));
            Assert.Equal(3001, ObrivexGetLabelAndName.GetQiHuoPriceForCtp("SR205", 3001.9, ref tick));
            Assert.Equal(123.4, ObrivexGetLabelAndName.GetQiHuoPriceForCtp("zz1205", 123.37, ref tick), 6);
            Assert.Equal(0.2f, tick);
        }

        [Fact]
        public void TheMainContractSectorTakesAFuturesLabelFollowedBy301()
        {
            Assert.True(ObrivexLabelFenLeiHelp.LabelIsZhuLiBool(800001301));   // the example in its comment
            Assert.False(ObrivexLabelFenLeiHelp.LabelIsZhuLiBool(800301));     // ru, month 1
        }

        [Fact]
        public void ProductIndexIsTheOpenInterestWeightedQuote()
        {
            uint now = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now);
            var products = new Dictionary<int, ObrivexQiHuo> { [800205] = new ObrivexQiHuo(), [800209] = new ObrivexQiHuo() };
            var newest = new Dictionary<int, ObrivexQiHuo> { [800205] = Quote(800205, now, 50000, 300), [800209] = Quote(800209, now + 1, 50400, 100), [800301] = Quote(800301, now, 1, 1) };
            ObrivexZhiShuJiShan.RefreshLatestQuotes(ref products, ref newest);

            ObrivexQiHuo index = newest[800200];
            Assert.Same(index, products[800200]);
            Assert.Equal(new object[] { 800200, now + 1, 50100f, 50090f, 2000, 400, 386, 6, 8 },
                new object[] { index.mlabel, index.mtime, index.mfNewPrice, index.mfOpen, index.mfVolume, index.openInterest, index.preOpenInterest, index.mfBuyVolume1, index.mfSellVolume1 });
            Assert.False(newest.ContainsKey(800300));

            // No open interest: nothing to weigh, so no price.
            Assert.Equal(0f, ObrivexZhiShuJiShan.ObrivexZhiShuJiShanMethod(new List<ObrivexQiHuo> { Quote(800205, now, 1, 0) }, 800200).mfNewPrice);
        }

        [Fact]
        public void ProductIndexIsTheSameOnTheNextRefresh()
        {
            uint now = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now);
            var products = new Dictionary<int, ObrivexQiHuo> { [800205] = new ObrivexQiHuo() };
            var newest = new Dictionary<int, ObrivexQiHuo> { [800205] = Quote(800205, now, 50000, 300), [800209] = Quote(800209, now, 50400, 100) };
            ObrivexZhiShuJiShan.RefreshLatestQuotes(ref products, ref newest);
            ObrivexZhiShuJiShan.RefreshLatestQuotes(ref products, ref newest);

            Assert.Equal(new object[] { 50100f, 400, 2000 }, new object[] { newest[800200].mfNewPrice, newest[800200].openInterest, newest[800200].mfVolume });
        }

        [Fact]
        public void LatestTimesFallBackToToday()
        {
            uint today = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Today);
            Assert.Equal(today, ObrivexQihuoTimeClass.ObrivexGetLastTimeInReportNewestDict(new Dictionary<int, ObrivexQiHuo>()));
            Assert.Equal(9u, ObrivexQihuoTimeClass.ObrivexGetLastTimeInReportNewestDict(new Dictionary<int, ObrivexQiHuo> { [1] = Quote(1, 9, 1, 1), [2] = Quote(2, 3, 1, 1) }));
            Assert.Equal(today, ObrivexQihuoTimeClass.ObrivexGetLastTimeInDayDictThisMonth(new Dictionary<int, Dictionary<uint, ObrivexQiHuoDayClass>> { [1] = new Dictionary<uint, ObrivexQiHuoDayClass>() }));
        }
    }
}
