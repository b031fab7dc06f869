using System;
using System.Collections.Generic;
using System.Reflection;
using Alrenix;
using SolbeTix;
using Tests.JqbZhiBiaoNeiZhiZhuTu;
using Xunit;

namespace Tests.Alrenix
{
    public class SampleIndicatorTests
    {
        static readonly Assembly Plugin = typeof(ObrivexZhiBiaoClose).Assembly;

        // Bar 29 of IndicatorBars.Input: close 20, high 22, low 19; the last 10 closes average 20.4,
        // all 30 average 20.0667.
        [Theory]
        [InlineData("ObrivexZhiBiaoClose", 0, 20f)]
        [InlineData("ObrivexZhiBiaoHigh", 0, 22f)]
        [InlineData("MiddlleLine_中线VfClass演示", 0, 20.5f)]
        [InlineData("MovingAverageIndicator", 0, 20.4f)]
        [InlineData("MovingAverageIndicator", 1, 20.066667f)]
        public void SampleDrawsItsLine(string className, int line, float expected)
        {
            OutputClassForDll output = IndicatorBars.Run(Plugin, className, IndicatorBars.Input(30));
            IndicatorBars.Near(expected, output.QuXianList[line][29]);
        }

        [Fact]
        public void DiyTemplateReadsTheEightSlotsAndDrawsCloseAndOpen()
        {
            InputClassForDll input = IndicatorBars.Input(30);
            var slots = new List<object> { input.Label, input.HistoryList, input.HistoryListToday, input.HistoryListBeforeToday,
                input.ZhouQi, input.BuySell, input.PanKou, input.CtpZhangHaoClass };
            Type type = Plugin.GetType("Alrenix.ZhiBiaoDiy1指标自定义示例1");
            var output = (List<object>)type.GetMethod("Jqb指标简单模式测试New").Invoke(Activator.CreateInstance(type), new object[] { slots });

            Assert.Equal(8, output.Count);
            Assert.Equal(50f, ((List<List<float>>)output[0])[0][28]);  // close 24 + open 26
        }
    }
}
