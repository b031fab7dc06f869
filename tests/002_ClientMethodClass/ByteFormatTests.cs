using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ClientMethodClass;
using JqbStrtctForTransNew;
using SolbeTix;
using Xunit;

namespace Tests.ClientMethodClass
{
    public class ByteFormatTests
    {
        static ObrivexHistory Bar(uint t, float c) => new ObrivexHistory { mtime = t, mfOpen = c - 1, mfHigh = c + 2, mfLow = c - 2, mfClose = c, mfVolume = 10 * c, mfAmount = 100 * c };

        static object[] Fields(ObrivexHistory h) => new object[] { h.mtime, h.mfOpen, h.mfHigh, h.mfLow, h.mfClose, h.mfVolume, h.mfAmount };

        static ObrivexReport Quote(int label, uint time, float buy1)
        {
            var q = new ObrivexReport { mlabel = label, mtime = time, mfNewPrice = buy1 + 0.01f, mfVolume = 12345, mfAmount = 1.5e6f, mszName = "浦发银行", mfOpen = 9.9f, mfLastClose = 9.8f, mfHigh = 10.2f, mfLow = 9.7f, obrivexJslNeiPan = 77 };
            q.mfBuyPrice1 = buy1; q.mfBuyPrice2 = buy1 - 0.02f; q.mfBuyPrice3 = buy1 - 0.03f; q.mfBuyPrice4 = buy1 - 0.5f; q.mfBuyPrice5 = 0;
            q.mfSellPrice1 = buy1 + 0.01f; q.mfSellPrice2 = buy1 + 0.02f; q.mfSellPrice3 = buy1 + 0.05f; q.mfSellPrice4 = buy1 + 0.06f; q.mfSellPrice5 = buy1 + 0.07f;
            q.mfBuyVolume1 = 100; q.mfBuyVolume2 = 1500; q.mfBuyVolume3 = 70000.5f; q.mfBuyVolume4 = 252; q.mfBuyVolume5 = 0;
            q.mfSellVolume1 = 1; q.mfSellVolume2 = 2; q.mfSellVolume3 = 65535; q.mfSellVolume4 = 253; q.mfSellVolume5 = 4;
            return q;
        }

        static float[] Book(ObrivexReport q) => new[] { q.mfBuyPrice1, q.mfBuyPrice2, q.mfBuyPrice3, q.mfBuyPrice4, q.mfBuyPrice5, q.mfSellPrice1, q.mfSellPrice2, q.mfSellPrice3, q.mfSellPrice4, q.mfSellPrice5,
            q.mfBuyVolume1, q.mfBuyVolume2, q.mfBuyVolume3, q.mfBuyVolume4, q.mfBuyVolume5, q.mfSellVolume1, q.mfSellVolume2, q.mfSellVolume3, q.mfSellVolume4, q.mfSellVolume5 };

        [Fact]
        public void TicksRoundTripIn16ByteBlocks()
        {
            var ticks = new List<ObrivexReportForClientDict> { new ObrivexReportForClientDict { mtime = 5, mfNewPrice = 1.5f, mfVolume = 2, mfAmount = 3 }, new ObrivexReportForClientDict { mtime = 9, mfNewPrice = 2.5f, mfVolume = 4, mfAmount = 10 } };
            byte[] bytes = ObrivexReportToBytesHelp.ObrivexReportForClientListToBytes(ticks);
            Assert.Equal(32, bytes.Length);
            // The full quote writes the same block, so the tick reader takes it too; a short tail is dropped.
            ObrivexReport quote = Quote(1, 11, 5f);
            byte[] withQuote = bytes.Concat(ObrivexReportToBytesHelp.ObrivexReportBytes(quote)).Concat(new byte[8]).ToArray();
            var back = ObrivexReportToBytesHelp.ObrivexBytesToReportForClientDictList(withQuote);
            Assert.Equal(new object[] { 5u, 1.5f, 2f, 3f, 9u, 2.5f, 4f, 10f, 11u, quote.mfNewPrice, 12345f, 1.5e6f },
                back.SelectMany(t => new object[] { t.mtime, t.mfNewPrice, t.mfVolume, t.mfAmount }).ToArray());
        }

        [Fact]
        public void BarsRoundTripIn28ByteBlocks()
        {
            Assert.Equal(28, ObrivexHistoryToBytesHelp.sizeOfObrivexHistory);
            var bars = new List<ObrivexHistory> { Bar(300, 10), Bar(100, 11), Bar(200, 12) };
            byte[] bytes = ObrivexHistoryToBytesHelp.ObrivexHistoryListToBytes(bars);
            Assert.Equal(84, bytes.Length);
            Assert.Equal(bars.Select(Fields), ObrivexHistoryToBytesHelp.ObrivexBytesToHistoryList(bytes).Select(Fields));

            // Sorted by time from a dictionary, and the bar in transit writes the same block.
            var sorted = ObrivexHistoryToBytesHelp.ObrivexHistoryDictValueToBytes(bars.ToDictionary(b => b.mtime), true);
            Assert.Equal(new uint[] { 100, 200, 300 }, ObrivexHistoryToBytesHelp.ObrivexByesToHistoryDict(sorted).Keys);
            var guoDu = new ObrivexHistoryGuoDu { mtime = 7, mfOpen = 1, mfHigh = 2, mfLow = 3, mfClose = 4, mfVolume = 5, mfAmount = 6, mlabel = 9 };
            Assert.Equal(new object[] { 7u, 1f, 2f, 3f, 4f, 5f, 6f }, Fields(ObrivexHistoryToBytesHelp.ObrivexBytesToHistoryList(ObrivexHistoryToBytesHelp.ObrivexHistoryToBytes(guoDu)).Single()));
        }

        [Fact]
        public void QuotesGoThroughTheCacheIn100ByteRecords()
        {
            var quotes = new List<ObrivexReport> { Quote(600000, 1000, 10.05f), Quote(600001, 1001, 20.05f) };
            var cache = new Hashtable();
            JqbReportTransToBytesHelp.JqbReportTransBytesDictToHashtable(ref cache, JqbReportTransToBytesHelp.JqbReportTransToBytesDict(quotes));
            // A label not in the cache leaves no gap.
            byte[] bytes = JqbReportTransToBytesHelp.JqbRequestTransBytesByLabelList(new List<int> { 600001, 5, 600000 }, cache);
            Assert.Equal(200, bytes.Length);

            var known = quotes.ToDictionary(q => q.mlabel);
            List<ObrivexReport> back = StockReportConverter.JqbReportTransByteToReportList(bytes, known);
            Assert.Equal(new[] { 600001, 600000 }, back.Select(q => q.mlabel));
            Assert.Equal(Book(quotes[1]), Book(back[0]));
            Assert.Equal(new object[] { 1001u, "浦发银行", quotes[1].mfNewPrice }, new object[] { back[0].mtime, back[0].mszName, back[0].mfNewPrice });
            Assert.Equal(new[] { 600000 }, JqbReportTransToBytesHelp.JqbReportTransListGetFromBytes(bytes, new List<int> { 600000 }).Select(t => t.mlabel));
        }

        [Fact]
        public void DayStartSnapshotsRoundTripWithTheirNames()
        {
            var quotes = new List<ObrivexReport> { Quote(600000, 1000, 10.05f), Quote(1, 1001, 5f) };
            quotes[1].mszName = "A";
            List<JqbReportNewestStart> back = ObrivexReportNewestStartToBytesHelp.ObrivexReportNewestStartBytesToList(ObrivexReportNewestStartToBytesHelp.obrivexReportStartListToBytes(quotes));
            Func<JqbReportNewestStart, object[]> f = s => new object[] { s.mlabel, s.mtime, s.mfLastClose, s.mfOpen, s.mfHigh, s.mfLow, s.mfNewPrice, s.mfVolume, s.mfAmount, s.mszName, s.obrivexJslNeiPan };
            Assert.Equal(quotes.Select(StockReportConverter.JqbReportToNewestStart).Select(f), back.Select(f));
            // The snapshot overload writes the same message.
            Assert.Equal(ObrivexReportNewestStartToBytesHelp.obrivexReportStartListToBytes(quotes), ObrivexReportNewestStartToBytesHelp.obrivexReportStartListToBytes(back));
            Assert.Equal(new byte[] { 0, 0, 0, 0 }, ObrivexReportNewestStartToBytesHelp.obrivexReportStartListToBytes(new List<ObrivexReport>()));
        }

        [Fact]
        public void VariablePacketKeepsTheBookOfTheWantedLabels()
        {
            var quotes = new List<ObrivexReport> { Quote(600000, 1000, 10.05f), Quote(510050, 1001, 2.105f) };
            byte[] packet = JqbBytesVarHelp.JqbBytesVarFromList(quotes);
            Assert.True(packet.Length < 2 * 100);

            var flags = new Dictionary<int, bool>();
            var sh = new Dictionary<string, List<int>>();
            var sz = new Dictionary<string, List<int>>();
            var known = quotes.ToDictionary(q => q.mlabel);
            // The first record is skipped by its length; the second is rebuilt from steps over buy 1.
            List<ObrivexReport> back = JqbBytesVarHelp.JqbDesBytesToJqbreportOfMycollection(packet, ref flags, ref sh, ref sz, known, new List<int> { 510050 });
            ObrivexReport q = Assert.Single(back);
            float[] expected = Book(quotes[1]); // an empty level comes back as 0
            Assert.Equal(expected, Book(q), new FloatNear());
            Assert.Equal(new object[] { 510050, 1001u, 12345f, 1.5e6f }, new object[] { q.mlabel, q.mtime, q.mfVolume, q.mfAmount });
        }

        class FloatNear : IEqualityComparer<float>
        {
            public bool Equals(float a, float b) => Math.Abs(a - b) < 0.0006f;
            public int GetHashCode(float a) => 0;
        }

        [Fact]
        public void LengthPrefixMustFitTheMessage()
        {
            Assert.Equal(new byte[] { 9, 8 }, ObrivexBytesHelp.ObrivexBytesRemoveIndex(new byte[] { 6, 0, 0, 0, 9, 8, 7 }));
            Assert.Throws<ArgumentException>(() => ObrivexBytesHelp.ObrivexBytesRemoveIndex(new byte[] { 9, 0, 0, 0, 1 }));
            Assert.Throws<ArgumentException>(() => ObrivexBytesHelp.ObrivexBytesRemoveIndex((object)new byte[] { 3, 0, 0, 0 }));
            Assert.Empty(JqbReportTransToBytesHelp.JqbReportTransListGetFromBytes(new byte[99]));
        }
    }
}
