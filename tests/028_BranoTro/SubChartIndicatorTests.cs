using System.Reflection;
using SolbeTix;
using Tests.JqbZhiBiaoNeiZhiZhuTu;
using Xunit;

namespace Tests.BranoTro
{
    public class SubChartIndicatorTests
    {
        static readonly Assembly Plugin = typeof(global::BranoTro.Vol_成交量).Assembly;

        // Expected values on the 30 bars of IndicatorBars.Input with the built-in parameters,
        // worked out from the bar formulas (see IndicatorBars).
        [Theory]
        [InlineData("Kdj_随机指标", "Q0", 29, 55.509072f)]
        [InlineData("Kdj_随机指标", "Q1", 29, 54.136060f)]
        [InlineData("Kdj_随机指标", "Q2", 29, 58.255096f)]            // 3K - 2D
        [InlineData("Macd_指数平滑异向移动平均线", "Q0", 29, 0.682970f)]  // EMA12 - EMA26
        [InlineData("Macd_指数平滑异向移动平均线", "Q1", 29, 0.712089f)]  // EMA9 of DIFF
        [InlineData("Macd_指数平滑异向移动平均线", "J", 29, -0.058239f)]  // 2 (DIFF - DEA)
        [InlineData("Vol_成交量", "J", 0, 10f)]                          // first bar at 9:25 counts
        [InlineData("Vol_成交量", "J", 29, 10f)]                         // 300 - 290
        [InlineData("WR_威廉指标", "Q0", 28, 21.428571f)]               // (27 - 24) / (27 - 13)
        [InlineData("DMI_趋向指标", "Q0", 29, 39.795918f)]
        [InlineData("DMI_趋向指标", "Q1", 29, 32.653061f)]
        [InlineData("DMI_趋向指标", "Q2", 29, 6.475749f)]
        [InlineData("DMI_趋向指标", "Q3", 29, 5.444117f)]
        [InlineData("DDI_方向标准离差指数", "J", 28, 0.012658f)]
        [InlineData("DDI_方向标准离差指数", "Q0", 29, -0.035062f)]
        [InlineData("DDI_方向标准离差指数", "Q1", 29, -0.047223f)]
        [InlineData("DBCD_异同离差乖离率", "Q0", 29, -0.002485f)]
        [InlineData("DBCD_异同离差乖离率", "Q1", 29, -0.002893f)]
        [InlineData("CR_能量潮", "Q0", 29, 80.536913f)]
        [InlineData("CR_能量潮", "Q1", 29, 95.374442f)]
        [InlineData("CR_能量潮", "Q2", 29, 90.542015f)]
        [InlineData("CR_能量潮", "Q3", 29, 86.711943f)]
        [InlineData("Bias_乖离率", "Q0", 29, -4f)]                      // (20 - 20.8333) / 20.8333
        [InlineData("Bias_乖离率", "Q1", 28, 18.032787f)]
        [InlineData("Bias_乖离率", "Q2", 29, -0.826446f)]
        [InlineData("Atr_平均波动幅度", "Q0", 29, 5f)]                   // max(22 - 19, |24 - 22|, |24 - 19|)
        [InlineData("Atr_平均波动幅度", "Q1", 29, 6.923077f)]
        [InlineData("ARBR_人气意愿", "Q0", 29, 110.204082f)]
        [InlineData("ARBR_人气意愿", "Q1", 29, 81.818182f)]
        [InlineData("ADTM_动态买卖人气", "Q0", 29, 0.4f)]
        [InlineData("ADTM_动态买卖人气", "Q1", 29, 0.488106f)]
        [InlineData("MFI_资金流量指标", "Q0", 29, 42.096589f)]
        [InlineData("Rsi_相对强弱指标", "Q0", 29, 49.407312f)]
        [InlineData("Rsi_相对强弱指标", "Q1", 29, 50.286200f)]
        public void IndicatorDrawsItsLineFromTheBars(string className, string line, int bar, float expected)
        {
            OutputClassForDll output = IndicatorBars.Run(Plugin, className, IndicatorBars.Input(30));
            Assert.Equal(30, IndicatorBars.Line(output, line).Count);
            IndicatorBars.Near(expected, IndicatorBars.Line(output, line)[bar]);
        }

        [Fact]
        public void FewerBarsThanThePeriodUseTheBarsThereAre()
        {
            InputClassForDll three = IndicatorBars.Input(3);
            IndicatorBars.Near(7, IndicatorBars.Run(Plugin, "Atr_平均波动幅度", three).QuXianList[1][2]);  // (5 + 10 + 6) / 3
            IndicatorBars.Near(300f / 14, IndicatorBars.Run(Plugin, "WR_威廉指标", three).QuXianList[0][1]); // (25 - 22) / (25 - 11)
        }

        [Fact]
        public void FlatPricesGiveTheNeutralValues()
        {
            InputClassForDll flat = IndicatorBars.Flat(30, 20);
            Assert.Equal(50f, IndicatorBars.Run(Plugin, "Rsi_相对强弱指标", flat).QuXianList[0][29]);  // 0 / 0 counts 0.5
            Assert.Equal(50f, IndicatorBars.Run(Plugin, "WR_威廉指标", flat).QuXianList[0][29]);
            Assert.All(IndicatorBars.Run(Plugin, "Kdj_随机指标", flat).QuXianList, q => Assert.Equal(100f, q[29]));
            Assert.Equal(0f, IndicatorBars.Run(Plugin, "Bias_乖离率", flat).QuXianList[0][29]);
        }
    }
}
