using System;
using System.Linq;
using GalleRix;
using Xunit;

namespace Tests.GalleRix
{
    public class ObrivexFenShiIndexTests
    {
        // Seconds since 1970 of a Beijing (UTC+8) wall-clock time on one trading day.
        static uint At(int h, int mi) => (uint)(new DateTime(2024, 3, 4, h, mi, 0, DateTimeKind.Utc).AddHours(-8) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

        const int Stock = 600000, Copper = 800205, IndexFutures = 880001;

        [Fact]
        public void TimeGivesItsMinuteSlotOfTheDay()
        {
            Assert.Equal(29, ObrivexFenShiIndexClass.ObrivexGetIndexForFenShiMulForNeiPan(At(10, 0), Stock));
            Assert.Equal(59, ObrivexFenShiIndexClass.ObrivexGetIndexForFenShiMulForNeiPan(At(10, 0), Copper));
            Assert.Equal(44, ObrivexFenShiIndexClass.ObrivexGetIndexForFenShiMulForNeiPan(At(10, 0), IndexFutures));
            Assert.Equal(129, ObrivexFenShiIndexClass.ObrivexGetIndexForFenShiMulForNeiPan(At(13, 10), Stock));
            Assert.Equal(144, ObrivexFenShiIndexClass.ObrivexGetIndexForFenShiMulForNeiPan(At(13, 10), IndexFutures));
        }

        [Theory]
        [InlineData(9, 0, Stock, 0)]     // before the open
        [InlineData(9, 30, Stock, 0)]    // the open itself
        [InlineData(12, 0, Stock, 119)]  // lunch break stays on the last morning slot
        [InlineData(15, 30, Stock, 239)] // after the close
        [InlineData(15, 30, IndexFutures, 269)]
        [InlineData(14, 0, Copper, 164)]  // 9:00-10:15 and 10:30-11:30 fill slots 0-134
        [InlineData(15, 0, Copper, 224)]  // the close is the last of the 225 rows
        public void SessionBoundariesAreHeld(int h, int mi, int label, int slot)
        {
            Assert.Equal(slot, ObrivexFenShiIndexClass.ObrivexGetIndexForFenShiMulForNeiPan(At(h, mi), label));
        }

        [Fact]
        public void CountsStopAtTheRowsOfTheMarket()
        {
            Assert.Equal(new[] { 240, 225, 270 }, new[] { Stock, Copper, IndexFutures }.Select(ObrivexFenShiIndexClass.ObrivexGetCountMaxForQingQiuDataMul));
            // Futures: 9:00-10:15, 10:30-11:30 and 13:30-15:00.
            Assert.Equal(75, ObrivexFenShiIndexClass.ObrivexGetCountForQingQiuDataMul(At(10, 20), Copper));
            Assert.Equal(105, ObrivexFenShiIndexClass.ObrivexGetCountForQingQiuDataMul(At(11, 0), Copper));
            Assert.Equal(225, ObrivexFenShiIndexClass.ObrivexGetCountForQingQiuDataMul(new DateTime(2024, 3, 4, 16, 0, 0), Copper));
            Assert.Equal(0, ObrivexFenShiIndexClass.ObrivexGetCountForQingQiuDataMul(At(8, 0), Copper));
            Assert.Equal(240, ObrivexFenShiIndexClass.ObrivexGetCountForQingQiuDataMul(At(15, 30), Stock));
        }
    }
}
