using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using EldeLio;
using PritaVik;
using SolbeTix;
using Tests.EldeLio;
using Xunit;

namespace Tests.PritaVik
{
    public class MaCrossTests
    {
        /// <summary>Bars where line a went above (up) or below (down) line b one bar earlier.</summary>
        static List<int> Crosses(List<float> a, List<float> b, bool up)
        {
            var bars = new List<int>();
            for (int i = 2; i < a.Count; i++)
            {
                bool wasBelow = up ? a[i - 2] <= b[i - 2] : a[i - 2] >= b[i - 2];
                bool isAbove = up ? a[i - 1] > b[i - 1] : a[i - 1] < b[i - 1];
                if (wasBelow && isAbove) bars.Add(i);
            }
            return bars;
        }

        static List<int> Marks(OutputClassForDll output, float code)
        {
            return SignalBars(output.ChuiZhiXianList.Select(m => m == code).ToList());
        }

        static List<int> SignalBars(List<bool> signals)
        {
            return signals.Select((b, i) => b ? i : -1).Where(i => i >= 0).ToList();
        }

        [Theory]
        [InlineData(typeof(Demo1), 1f, 2f)]
        [InlineData(typeof(JqbMaCrossBase1), 1f, 2f)]
        [InlineData(typeof(JqbMaCross模型Ma交叉示例3撤单加止盈止损), 1f, 2f)]
        [InlineData(typeof(JqbMaCross模型Ma交叉示例4撤单加止盈止损新模式), 1f, 2f)]
        [InlineData(typeof(OnTimerEventTest1), 1f, 2f)]
        [InlineData(typeof(JqbMaCross模型Ma交叉示例5撤单加止盈止损加仓减仓新模式), 5f, 6f)]
        public void BuyAndSellMarksStandWhereTheAveragesCross(Type strategy, float buy, float sell)
        {
            var model = (ObrivexZhiBiaoMoXingBase指标模型基类)Activator.CreateInstance(strategy);
            OutputClassForDll output = model.MoXing模型(Bars.Input(Bars.Wave()));

            Assert.Equal("", output.DebugStringOut);
            Assert.Equal(120, output.ChuiZhiXianList.Count);
            List<int> up = Crosses(output.QuXianList[0], output.QuXianList[1], true);
            List<int> down = Crosses(output.QuXianList[0], output.QuXianList[1], false);
            // One upward cross after the low, one downward after the high (a second one where the
            // averages part at the start, equal until then).
            Assert.Single(up, i => i > 40 && i < 80);
            Assert.Single(down, i => i > 80);
            Assert.Equal(up, Marks(output, buy));
            Assert.Equal(down, Marks(output, sell));
        }

        [Fact]
        public void Cross2GatesItsBuySignalByTheOrderLimit()
        {
            JqbMaCross模型Ma交叉示例2撤单.periodShort = 20;
            JqbMaCross模型Ma交叉示例2撤单.periodLong = 30;
            JqbMaCross模型Ma交叉示例2撤单.countOfOrderMax = 8;
            var model = new JqbMaCross模型Ma交叉示例2撤单();
            List<float> closes = Bars.Wave();
            model.MoXing模型(Bars.Input(closes));
            Assert.Equal(Crosses(model.vTmp1, model.vTmp2, true), SignalBars(model.conditionBK));
            Assert.Equal(Crosses(model.vTmp1, model.vTmp2, false), SignalBars(model.conditionSK));
            int up = SignalBars(model.conditionBK).Single(i => i > 40 && i < 80);

            // Bars ending on the buy signal: kept while under the limit, dropped at the limit.
            InputClassForDll input = Bars.Input(closes.Take(up + 1));
            model.MoXing模型(input);
            Assert.True(model.conditionBK.Last());
            for (int i = 0; i < 8; i++)
                input.CtpZhangHaoClass.OrderList.Add(new Order { InstrumentID = "cu00", Sender = "JqbMaCross模型Ma交叉示例2撤单",
                    Direction = CTPDirectionType.Buy, CombOffsetFlag = new byte[] { (byte)'0' }, OrderStatus = CTPOrderStatusType.NoTradeQueueing, VolumeTotal = 1 });
            model.MoXing模型(input);
            Assert.False(model.conditionBK.Last());
        }

        [Fact]
        public void SettingsReadTheSameOnAnotherThread()
        {
            // The host lists and sets a model's settings on one thread and may run it on another.
            RuntimeHelpers.RunClassConstructor(typeof(JqbMaCross模型Ma交叉示例2撤单).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(OnTimerEventTest1).TypeHandle);
            int[] seen = null;
            var thread = new Thread(() => seen = new[] { JqbMaCross模型Ma交叉示例2撤单.periodShort, JqbMaCross模型Ma交叉示例2撤单.periodLong,
                JqbMaCross模型Ma交叉示例2撤单.volForOrderSend, JqbMaCross模型Ma交叉示例2撤单.countOfOrderMax, OnTimerEventTest1.periodShort, OnTimerEventTest1.periodLong });
            thread.Start();
            thread.Join();
            Assert.Equal(new[] { 20, 30, 2, 8, 5, 30 }, seen);
        }

        [Fact]
        public void Cross5AddsToALongOnlyUnderTheOrderLimit()
        {
            var model = new JqbMaCross模型Ma交叉示例5撤单加止盈止损加仓减仓新模式();
            List<float> closes = Bars.Wave();
            model.MoXing模型(Bars.Input(closes));
            int add = SignalBars(model.conditionBKA).First(i => i > 40 && i < 80);

            InputClassForDll input = Bars.Input(closes.Take(add + 1));
            input.CtpZhangHaoClass.PositionList.Add(new Position { InstrumentID = "cu00", Sender = "JqbMaCross模型Ma交叉示例5撤单加止盈止损加仓减仓新模式",
                PosiDirection = PositionDirectionType.Long, Position = 6, TodayPosition = 6 });
            List<ObrivexOrderClass> orders = model.MoXing模型(input).ObrivexOrderList;
            Assert.True(model.conditionBKA.Last());
            Assert.DoesNotContain(orders, o => o.OrderForCtpInput != null && o.OrderForCtpInput.Direction == CTPDirectionType.Buy
                && o.OrderForCtpInput.CombOffsetFlag[0] == (byte)OffsetFlagType.Open);
        }

        [Fact]
        public void BuySignalOnTheLastBarClosesShortsThenOpensLong()
        {
            var model = new JqbMaCrossBase1();
            List<float> closes = Bars.Wave();
            int up = Marks(model.MoXing模型(Bars.Input(closes)), 1f).Single(i => i > 40 && i < 80);

            InputClassForDll input = Bars.Input(closes.Take(up + 1));
            input.CtpZhangHaoClass.PositionList.Add(new Position { InstrumentID = "cu00", Sender = "JqbMaCrossBase1",
                PosiDirection = PositionDirectionType.Short, Position = 3, TodayPosition = 1, YdPosition = 2 });
            List<ObrivexOrderClass> orders = model.MoXing模型(input).ObrivexOrderList;

            float price = closes[up] * 1.002f;
            Assert.Equal(new[] { (byte)OffsetFlagType.CloseToday, (byte)OffsetFlagType.Close, (byte)OffsetFlagType.Open },
                orders.Select(o => o.OrderForCtpInput.CombOffsetFlag[0]));
            Assert.Equal(new[] { 1, 1, 2 }, orders.Select(o => o.OrderForCtpInput.VolumeTotalOriginal));
            Assert.All(orders, o => Assert.Equal(CTPDirectionType.Buy, o.OrderForCtpInput.Direction));
            Assert.All(orders, o => Assert.Equal(price, o.OrderForCtpInput.LimitPrice, 2));

            // Not on a new bar: the same signal sends nothing.
            input.NewBarBool = false;
            Assert.Empty(model.MoXing模型(input).ObrivexOrderList);
        }

        [Fact]
        public void OneBarGivesNoSignalAndNoError()
        {
            OutputClassForDll output = new Demo1().MoXing模型(Bars.Input(new float[] { 50 }));
            Assert.Equal("", output.DebugStringOut);
            Assert.Equal(new float[] { -1 }, output.ChuiZhiXianList);
            Assert.Empty(output.ObrivexOrderList);
            Assert.Equal(2, output.QuXianList.Count);
        }
    }
}
