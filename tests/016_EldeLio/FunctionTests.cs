using System;
using System.Collections.Generic;
using EldeLio;
using Xunit;

namespace Tests.EldeLio
{
    public class FunctionTests
    {
        static readonly VfClass X = new VfClass(new List<float> { 1, 2, 3, 4, 5 });
        static readonly VfClass Y = new VfClass(new List<float> { 3, 1, 4, 1, 5 });

        static void Near(float[] expected, List<float> actual)
        {
            Assert.Equal(expected.Length, actual.Count);
            for (int i = 0; i < expected.Length; i++) Assert.Equal(expected[i], actual[i], 3);
        }

        [Fact]
        public void FunctionsGiveHandWorkedValues()
        {
            Near(new float[] { 1, 1.5f, 2, 3, 4 }, ObrivexHanShu函数.MovingAverage(X, 3));
            Near(new float[] { 1, 1.5f, 2.25f, 3.125f, 4.0625f }, ObrivexHanShu函数.ExponentialMovingAverage(X, 3));
            Near(new float[] { 1, 4 / 3f, 17 / 9f, 70 / 27f, 275 / 81f }, ObrivexHanShu函数.SmoothedMovingAverage(X, 2, 1));
            Near(new float[] { 1, 1, 2, 3, 4 }, ObrivexListExtend.REF(X, 1));
            Near(new float[] { 3, 3, 4, 4, 5 }, ObrivexHanShu函数.HighestHighValue(Y, 2));
            Near(new float[] { 3, 1, 1, 1, 1 }, ObrivexHanShu函数.LowestLowValue(Y, 2));
            Near(new float[] { 3, 4, 6, 9, 12 }, ObrivexListExtend.SUM(X, 3));
            Near(new float[] { 0, 0.5f, 0.5f, 0.5f, 0.5f }, ObrivexHanShu函数.StandardDeviation(X, 2));
            Assert.Equal(new float[] { 2, 3 }, new List<float> { 1, 2, 3, 4 }.COPY(1, 2));
            Assert.Equal(new[] { false, false, false, true }, new VfClass(new List<float> { 1, 1, 3, 3 }).CROSSBase(new VfClass(2, 4)));
            // AND gates the last bar only: a false stays false, a true needs b.
            Assert.Equal(new[] { true, false }, new List<bool> { true, false }.AND(true));
            Assert.Equal(new[] { true, false }, new List<bool> { true, true }.AND(false));
        }

        [Fact]
        public void MacdFillsTheSeriesItIsGiven()
        {
            List<float> diff = new List<float>(), dea = new List<float>(), bar = new List<float>();
            ObrivexHanShu函数.MACDList(ref diff, ref dea, ref bar, X, 2, 3, 2);
            VfClass vDiff = new VfClass(), vDea = new VfClass(), vBar = new VfClass();
            ObrivexHanShu函数.MACD(vDiff, vDea, vBar, X, 2, 3, 2);
            Assert.Equal(diff, vDiff);
            Assert.Equal(dea, vDea);
            Assert.Equal(bar, vBar);
        }

        [Fact]
        public void AFirstBarWithAnAmountButNoVolumeTakesItsClose()
        {
            var amount = new List<float> { 500, 600 };
            var volume = new List<float> { 0, 0 };
            var close = new List<float> { 5, 6 };
            Assert.Equal(new List<float> { 5, 5 }, ObrivexHanShu函数.AVLList(amount, volume, close, 600000));
            Assert.Equal(new List<float> { 5, 5 }, ObrivexJinRongTongJi金融统计.Avl(amount, volume, close, 600000));
        }

        [Fact]
        public void StatisticsHelpersGiveHandWorkedValues()
        {
            var x = new List<float> { 1, 2, 3, 4, 5 };
            Near(new float[] { 1, 1.5f, 2, 3, 4 }, ObrivexJinRongTongJi金融统计.Ma(x, 3));
            Near(new float[] { 1, 1, 1, 2, 3 }, ObrivexJinRongTongJi金融统计.LLV(x, 3));
            Near(new float[] { 0, 0.5f, (float)Math.Sqrt(2 / 3.0), (float)Math.Sqrt(2 / 3.0), (float)Math.Sqrt(2 / 3.0) }, ObrivexShuLiTongJi数理统计.Std(x, 3));
            Assert.Equal(new float[] { 4, 5 }, ObrivexTongJi.ObrivexRefList(x, 2));
            Assert.Same(x, ObrivexTongJi.ObrivexRefList(x, 9));   // too few values: the list itself
        }

        [Fact]
        public void CrossIsFlaggedTheBarAfterItAndEqualValuesCountAsBelow()
        {
            var two = new VfClass(2, 5);
            // Equal two bars back and above one bar back: a cross, flagged on the bar after.
            Assert.Equal(new[] { false, false, false, false, true }, new VfClass(new List<float> { 2, 2, 2, 3, 3 }).CROSSBase(two));
            // Touching the other line (equal) is not being above it.
            Assert.Equal(new[] { false, false, false, false, false }, new VfClass(new List<float> { 1, 1, 2, 2, 2 }).CROSSBase(two));
            // Down-cross: above, then below.
            Assert.Equal(new[] { false, false, false, false, true }, new VfClass(new List<float> { 3, 3, 3, 1, 1 }).CROSSDownBase(two));
        }

        [Fact]
        public void FirstBarsAndTooFewBars()
        {
            // The first two bars never carry a cross, whatever the values.
            Assert.Equal(new[] { false, false }, new VfClass(new List<float> { 1, 9 }).CROSSBase(new VfClass(new List<float> { 5, 5 })));
            // Series of different lengths give no answer.
            Assert.Null(ObrivexListExtend.CROSSBase(new List<float> { 1, 2, 3 }, new List<float> { 1, 2 }));
            // Fewer bars than the window: the averages run over the bars there are.
            Near(new float[] { 4, 5 }, ObrivexHanShu函数.MovingAverage(new VfClass(new List<float> { 4, 6 }), 30));
            Assert.Empty(ObrivexHanShu函数.MovingAverage(new VfClass(), 5));
            Assert.Empty(ObrivexHanShu函数.ExponentialMovingAverage(new VfClass(), 5));
        }
    }
}
