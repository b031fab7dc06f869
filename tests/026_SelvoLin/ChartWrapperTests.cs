using System.Collections.Generic;
using SelvoLin;
using Xunit;

namespace Tests.SelvoLin
{
    public class ChartWrapperTests
    {
        [Fact]
        public void MainChartAveragesAndAveragePrice()
        {
            var zhuTu = new ObrivexZhiBiaoForZhuTu();
            // Fewer bars than the period are 0.
            Assert.Equal(new List<float> { 0, 0, 2, 3 }, zhuTu.SimpleMovingAverage(new List<float> { 1, 2, 3, 4 }, 3));
            // A stock is quoted in lots of 100; a futures label (800000..899998) keeps the amount.
            Assert.Equal(new List<float> { 20, 0 }, zhuTu.AverageUnitPrice(new List<float> { 4000, 0 }, new List<float> { 2, 0 }, 600000));
            Assert.Equal(new List<float> { 4000 }, zhuTu.AverageUnitPrice(new List<float> { 4000 }, new List<float> { 2 }, 800200));
            // A bar without volume repeats the price before it (0 on the first bar), one value per bar.
            Assert.Equal(new List<float> { 0, 20, 20 }, zhuTu.AverageUnitPrice(new List<float> { 4000, 4000, 4000 }, new List<float> { 0, 2, 0 }, 600000));
        }

        [Fact]
        public void SubChartVolumeTakesDifferencesAndKeepsTheFirstBarOnlyAt925()
        {
            var fuTu = new ObrivexZhiBiaoForFuTu();
            var totals = new List<float> { 100, 150, 150 };
            Assert.Equal(new List<float> { 100, 50, 0 }, fuTu.VolumeDelta(totals, 0, 80001));
            Assert.Equal(new List<float> { 100, 150, 150 }, fuTu.VolumeDelta(totals, 0, 600000));
            Assert.Equal(new List<float> { 0, 150 }, fuTu.VolumeDelta(new List<float> { 0, 150 }, 0, 600000));
            Assert.Equal(100f, fuTu.VolumeDelta(totals, 1600046700, 80001)[0]);   // 2020-09-14 9:25 (UTC+8)
            Assert.Equal(0f, fuTu.VolumeDelta(totals, 1600046760, 80001)[0]);     // 9:26
        }

        [Fact]
        public void SubChartKdjAndMacd()
        {
            var fuTu = new ObrivexZhiBiaoForFuTu();
            List<float> k = new List<float>(), d = new List<float>(), j = new List<float>();
            fuTu.ComputeKdj(ref k, ref d, ref j, new List<float> { 15, 22, 18 }, new List<float> { 16, 25, 19 }, new List<float> { 11, 21, 16 }, 2, 1, 9, true);
            // RSV 80, 78.57, 50: K = 50, 2/3 K + 1/3 RSV; D = 50, 50, 2/3 D + 1/3 K; J = 3K - 2D.
            Assert.Equal(56.3492f, k[2], 3);
            Assert.Equal(52.1164f, d[2], 3);
            Assert.Equal(64.8148f, j[2], 3);

            List<float> diff = new List<float>(), dea = new List<float>(), macd = new List<float>();
            fuTu.ComputeMacd(ref diff, ref dea, ref macd, new List<float> { 15, 22, 18 }, 12, 26, 9);
            // EMA12 - EMA26 at bar 1: (15 + 2/13 x 7) - (15 + 2/27 x 7) = 0.5584; DEA 0.2 x 0.5584.
            Assert.Equal(0.5584f, diff[1], 3);
            Assert.Equal(0.1117f, dea[1], 3);
            Assert.Equal(0.8934f, macd[1], 3);
        }

        [Fact]
        public void FlatPricesPutTheKdjCloseAtTheTop()
        {
            var fuTu = new ObrivexZhiBiaoForFuTu();
            List<float> k = new List<float>(), d = new List<float>(), j = new List<float>();
            var flat = new List<float> { 20, 20, 20 };
            fuTu.ComputeKdj(ref k, ref d, ref j, flat, flat, flat, 2, 1, 9, true);
            Assert.Equal(50f + 50f / 3, k[1], 3);   // a flat window counts RSV 100
        }
    }
}
