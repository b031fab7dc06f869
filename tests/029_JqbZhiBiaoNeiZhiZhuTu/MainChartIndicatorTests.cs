using System.Linq;
using System.Reflection;
using SolbeTix;
using JqbZhiBiaoNeiZhiZhuTu指标内置主图;
using Xunit;

namespace Tests.JqbZhiBiaoNeiZhiZhuTu
{
    public class MainChartIndicatorTests
    {
        static readonly Assembly Plugin = typeof(Ma_简单移动平均线).Assembly;

        // Expected values on the 30 bars of IndicatorBars.Input (default parameters), worked out
        // from the closes 15 22 18 25 21 17 24 20 16 23 19 15 22 18 25 21 17 24 20 16 23 19 15 22 18
        // 25 21 17 24 20 and the highs/lows beside them.
        [Theory]
        [InlineData("Ma_简单移动平均线", "Q0", 29, 20.4f)]             // mean of the last 10 closes
        [InlineData("Ma_3条简单移动平均线", "Q1", 29, 20.066667f)]     // 50 > 30 bars: mean of all
        [InlineData("Ma_3条简单移动平均线", "Q2", 29, 20.066667f)]
        [InlineData("MaMul_多种类型均线比较", "Q0", 29, 20.05f)]       // MA 20
        [InlineData("MaMul_多种类型均线比较", "Q1", 29, 20.744071f)]   // SMA weights 2,1
        [InlineData("MaMul_多种类型均线比较", "Q2", 29, 20.027991f)]   // EMA 20
        [InlineData("MaMul_多种类型均线比较", "Q3", 29, 20.556338f)]   // DMA 0.8
        [InlineData("MaMul_多种类型均线比较", "Q4", 29, 20.295238f)]   // WMA 20
        [InlineData("MaMul_多种类型均线比较", "Q5", 29, 20.5f)]        // AVL = (22 + 19) / 2
        [InlineData("EMA_指数平滑移动平均线", "Q0", 29, 20.400211f)]
        [InlineData("SMA_移动平均线", "Q0", 29, 20.744071f)]
        [InlineData("WMA_加权移动平均线", "Q0", 29, 20.295238f)]
        [InlineData("DMA_动态移动平均线", "Q0", 29, 20.556338f)]
        [InlineData("Boll_布林线", "Q0", 29, 20.05f)]
        [InlineData("Boll_布林线", "Q1", 29, 26.294228f)]              // mid + 2 sd
        [InlineData("Boll_布林线", "Q2", 29, 13.805772f)]
        [InlineData("HHL_最高价", "Q0", 29, 27f)]
        [InlineData("LLV_最低价", "Q0", 29, 13f)]
        [InlineData("HHLandLLV最高最低通道", "Q0", 29, 27f)]
        [InlineData("HHLandLLV最高最低通道", "Q1", 29, 13f)]
        [InlineData("MD_自适应均线", "Q0", 29, 16.331108f)]
        [InlineData("Ref_前置数据", "Q0", 29, 24f)]
        [InlineData("Ref_前置数据", "Q1", 29, 18f)]
        [InlineData("Sum_累加", "Q0", 29, 107f)]                       // 25 + 21 + 17 + 24 + 20
        [InlineData("Avl_均价线", "Q0", 29, 20.5f)]
        public void IndicatorDrawsItsLineFromTheBars(string className, string line, int bar, float expected)
        {
            OutputClassForDll output = IndicatorBars.Run(Plugin, className, IndicatorBars.Input(30));
            Assert.Equal(30, IndicatorBars.Line(output, line).Count);
            IndicatorBars.Near(expected, IndicatorBars.Line(output, line)[bar]);
        }

        [Fact]
        public void FewerBarsThanThePeriodAverageWhatThereIs()
        {
            InputClassForDll three = IndicatorBars.Input(3);
            IndicatorBars.Near(55f / 3, IndicatorBars.Run(Plugin, "Ma_简单移动平均线", three).QuXianList[0][2]);
            Assert.Equal(new float[] { 16, 25, 25 }, IndicatorBars.Run(Plugin, "HHL_最高价", three).QuXianList[0]);

            InputClassForDll none = IndicatorBars.Input(0);
            foreach (var type in Plugin.GetTypes().Where(t => typeof(InterfaceForDll).IsAssignableFrom(t) && t.Name != "SAR_抛物线转向"))
            {
                OutputClassForDll output = IndicatorBars.Run(Plugin, type.Name, none);
                Assert.All(output.QuXianList, q => Assert.True(q == null || q.Count == 0));  // WMAList gives null
                Assert.Empty(output.PointList);
            }
        }

        [Fact(Skip = "016 ParabolicSar names WPF's MessageBox in its catch, and Mono has no PresentationFramework to compile it")]
        public void SarStartsBelowTheFirstLowsAndWaitsForNPlusOneBars()
        {
            OutputClassForDll sar = IndicatorBars.Run(Plugin, "SAR_抛物线转向", IndicatorBars.Input(30));
            Assert.Equal(11f, sar.PointList[0]);   // close of bar 3 above the first open: lowest of 4 lows
            IndicatorBars.Near(23.028754f, sar.PointList[29]);
            Assert.Empty(IndicatorBars.Run(Plugin, "SAR_抛物线转向", IndicatorBars.Input(4)).PointList);
        }

        [Fact]
        public void FlatPricesCloseTheBandsOnThePrice()
        {
            OutputClassForDll boll = IndicatorBars.Run(Plugin, "Boll_布林线", IndicatorBars.Flat(30, 20));
            Assert.All(boll.QuXianList, q => Assert.Equal(20f, q[29]));
            Assert.Equal(20f, IndicatorBars.Run(Plugin, "MD_自适应均线", IndicatorBars.Flat(30, 20)).QuXianList[0][29], 4);
        }
    }
}
