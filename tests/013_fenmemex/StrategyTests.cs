using System;
using System.Collections.Generic;
using System.Linq;
using BrineDor;
using ObrivexCtpZhangHaoClass = ObrivexOrder.ObrivexCtpZhangHaoClass;
using fenmemex;
using ObrivexOrder;
using SolbeTix;
using Xunit;

namespace Tests.fenmemex
{
    public class StrategyTests
    {
        static readonly uint T0 = (uint)(new DateTime(2026, 3, 2, 1, 30, 0) - new DateTime(1970, 1, 1)).TotalSeconds;

        static List<ObrivexHistory> Bars(params float[] closes)
        {
            return closes.Select((c, i) => new ObrivexHistory { mtime = T0 + (uint)(60 * i), mfOpen = c, mfHigh = c, mfLow = c, mfClose = c }).ToList();
        }

        /// <summary>The 14 slots of the strategy methods: label, close, open, high, low, ask, bid, time, day bars, ticks, period, book, depth, account.</summary>
        static List<object> Slots14(int label, List<float> close, ObrivexBuySellClass book, ObrivexCtpZhangHaoClass account, params uint[] tickOffsets)
        {
            var time = close.Select((c, i) => T0 + (uint)(60 * i)).ToList();
            var reports = (tickOffsets.Length == 0 ? new uint[] { 0 } : tickOffsets).Select(o => new ObrivexReportForClientDict { mtime = time.Last() + o }).ToList();
            var ticks = new Dictionary<int, List<ObrivexReportForClientDict>> { { label, reports } };
            return new List<object> { label, close, close, close, close, close, close, time, new Dictionary<int, List<ObrivexHistory>>(), ticks, 60u,
                new Dictionary<int, ObrivexBuySellClass> { { label, book } }, new Dictionary<int, BrineDorPanKou>(), account };
        }

        /// <summary>Falls one a bar for 28 bars, then jumps: MA10 crosses above MA20 on the next-to-last bar.</summary>
        static List<float> CrossUpAtEnd()
        {
            var close = Enumerable.Range(0, 28).Select(i => 100f - i).ToList();
            close.Add(200); close.Add(200);
            return close;
        }

        [Fact]
        public void PluginAssemblyCarriesTheAttributesTheHostsDiscoveryReads()
        {
            var assembly = typeof(BrineDorClass1).Assembly;
            foreach (var type in new[] { typeof(System.Reflection.AssemblyFileVersionAttribute), typeof(System.Reflection.AssemblyCompanyAttribute),
                typeof(System.Reflection.AssemblyProductAttribute), typeof(System.Reflection.AssemblyTitleAttribute),
                typeof(System.Reflection.AssemblyCopyrightAttribute), typeof(System.Reflection.AssemblyDescriptionAttribute) })
                Assert.NotEmpty(assembly.GetCustomAttributes(type, false));
        }

        [Fact]
        public void MaSrMarksTheCrossAndClosesTheShortBeforeBuyingWithinTheCaps()
        {
            var account = new ObrivexCtpZhangHaoClass();
            account.CtpAccount.Available = 100000;
            string code = ObrivexGetLabelAndName.GetTradingCode(800205);
            account.CtpCangdanList.Add(new CtpCangDan { InstrumentID = code, Direction = "卖", OpenVolume = 3, DongJieVol = 1, YdPosition = 4 });
            var book = new ObrivexBuySellClass { SellPrice1 = 201, SellVolume1 = 20 };

            var output = new BrineDorClass1().ObrivexMaSr(Slots14(800205, CrossUpAtEnd(), book, account));

            var marks = (List<float>)output[1];
            var texts = (List<string>)output[2];
            Assert.Equal(new[] { 29 }, Enumerable.Range(0, marks.Count).Where(i => marks[i] != -1));
            Assert.Equal(1, marks[29]);
            Assert.Equal(ObrivexXinHaoClass.BuyOpenText, texts.Last());
            // cu: tick 10, so closes go at the ask plus 5 ticks; the open is capped at 40% of the ask volume (8).
            var orders = ((List<ObrivexOrderClass>)output[4]).Select(o => o.OrderForCtpInput).ToList();
            Assert.Equal(new[] { "2 CloseToday 251", "4 Close 251", "8 Open 201" },
                orders.Select(o => o.VolumeTotalOriginal + " " + (OffsetFlagType)o.CombOffsetFlag[0] + " " + o.LimitPrice));
            Assert.All(orders, o => { Assert.Equal(CTPDirectionType.Buy, o.Direction); Assert.Equal(code, o.InstrumentID); });
        }

        [Fact]
        public void MaSrSendsNothingWhenTheAskHasRunAway()
        {
            var book = new ObrivexBuySellClass { SellPrice1 = 221, SellVolume1 = 20 };
            var output = new BrineDorClass1().ObrivexMaSr(Slots14(800205, CrossUpAtEnd(), book, new ObrivexCtpZhangHaoClass { CtpAccount = { Available = 100000 } }));
            Assert.Empty((List<ObrivexOrderClass>)output[4]);
        }

        [Fact]
        public void MaSrSendsWhenTheTicksOfThePeriodSpanAMultipleOfFourAndCancelsOnTwo()
        {
            string code = ObrivexGetLabelAndName.GetTradingCode(800205);
            List<ObrivexOrderClass> Run(uint span)
            {
                var account = new ObrivexCtpZhangHaoClass();
                account.CtpAccount.Available = 100000;
                account.CtpOrderList.Add(new CtpOrder { InstrumentID = code, VolumeTotal = 1, OrderRef = "7", OrderStatus = CTPOrderStatusType.NoTradeQueueing });
                var slots = Slots14(800205, CrossUpAtEnd(), new ObrivexBuySellClass { SellPrice1 = 201, SellVolume1 = 20 }, account, 0, span);
                return (List<ObrivexOrderClass>)new BrineDorClass1().ObrivexMaSr(slots)[4];
            }
            Assert.Equal("CtpOrderInsert", Assert.Single(Run(8)).OrderLeiBie);
            var cancel = Assert.Single(Run(6));
            Assert.Equal("CtpOrderAction 7", cancel.OrderLeiBie + " " + cancel.OrderForCtpAction.OrderRef);
            Assert.Empty(Run(5));
        }

        [Fact]
        public void RunStrategyOpensShortWhenTheTrendTurnsDownBelowTheMidAverage()
        {
            var close = Enumerable.Range(0, 42).Select(i => 100f - i).ToList();
            var book = new ObrivexBuySellClass { BuyPrice1 = 59, BuyVolume1 = 10 };
            var output = new BrineDorClass1().RunStrategy(Slots14(800205, close, book, new ObrivexCtpZhangHaoClass { CtpAccount = { Available = 100000 } }));
            Assert.Equal("卖出", ((List<string>)output[2]).Last());
            Assert.Equal(4, ((List<float>)output[1]).Last());
            var order = Assert.Single((List<ObrivexOrderClass>)output[4]).OrderForCtpInput;
            Assert.Equal("Sell Open 4 59", order.Direction + " " + (OffsetFlagType)order.CombOffsetFlag[0] + " " + order.VolumeTotalOriginal + " " + order.LimitPrice);
        }

        [Fact]
        public void RunStrategySendsNothingWithoutTicksOfTheLabel()
        {
            var close = Enumerable.Range(0, 42).Select(i => 100f - i).ToList();
            var book = new ObrivexBuySellClass { BuyPrice1 = 59, BuyVolume1 = 10 };
            foreach (var ticks in new[] { new Dictionary<int, List<ObrivexReportForClientDict>>(),
                new Dictionary<int, List<ObrivexReportForClientDict>> { { 800205, new List<ObrivexReportForClientDict>() } } })
            {
                var slots = Slots14(800205, close, book, new ObrivexCtpZhangHaoClass { CtpAccount = { Available = 100000 } });
                slots[9] = ticks;
                var output = new BrineDorClass1().RunStrategy(slots);
                Assert.Equal("卖出", ((List<string>)output[2]).Last());
                Assert.Empty((List<ObrivexOrderClass>)output[4]);
            }
        }

        [Fact]
        public void RunStrategyKeepsAShortWhileThePriceBarelyLiftsOffItsLow()
        {
            // Falls for 45 bars (a short opens on bar 41), stays flat for 10 and lifts by 1: MA2 crosses above MA10,
            // but a rise of 1 from the low is far below the 40-bar deviation, so no breakout stop closes the short.
            var close = Enumerable.Range(0, 45).Select(i => 100f - i).Concat(Enumerable.Repeat(56f, 10)).Concat(new[] { 57f, 57f }).ToList();
            var output = new BrineDorClass1().RunStrategy(Slots14(800205, close, new ObrivexBuySellClass(), new ObrivexCtpZhangHaoClass()));
            var tags = (List<string>)output[2];
            Assert.Equal(new[] { 41 }, Enumerable.Range(0, tags.Count).Where(i => tags[i] != ""));
            Assert.Equal("卖出", tags[41]);
        }

        [Fact]
        public void AvlMarksBuyAndSellWhenTheCloseCrossesTheAveragePrice()
        {
            // Amount 0 makes the average price the close itself, except on bars with an amount.
            var close = new List<float> { 10, 10, 12, 12, 8, 8 };
            var amount = new List<float> { 0, 11, 11, 11, 11, 11 };
            var volume = new List<float> { 1, 1, 1, 1, 1, 1 };
            // Slot 0 is the label (a futures label: the amount is the average price), 3 the volume, 4 the amount.
            var output = new BrineDorClass1().ObrivexAvl(new List<object> { 800205, close, close, volume, amount });
            Assert.Equal(new List<float> { 10, 11, 11, 11, 11, 11 }, ((List<List<float>>)output[0])[0]);
            Assert.Equal(new List<float> { -1, -1, -1, 1, -1, 4 }, (List<float>)output[1]);
            Assert.Equal(new[] { "", "", "", "买入", "", "卖出" }, (List<string>)output[2]);
        }

        [Fact]
        public void AvlDownBeforeAnyBarSendsNothing()
        {
            var none = new List<float>();
            var slots = new List<object> { 800205, none, none, none, none, none, none, new List<uint>(), new Dictionary<int, List<ObrivexHistory>>(),
                new Dictionary<int, List<ObrivexReportForClientDict>>(), 60u, new Dictionary<int, ObrivexBuySellClass>(), new Dictionary<int, BrineDorPanKou>(), new ObrivexCtpZhangHaoClass() };
            var output = new BrineDorClass1().JqbAvlYouHuaForIbNiShiGDown(slots);
            Assert.Empty((List<string>)output[2]);
            Assert.Empty((List<ObrivexOrderClass>)output[4]);
        }

        [Fact]
        public void EurTestDrawsCloseMa60AndRunningMean()
        {
            var close = new List<float> { 2, 4, 6 };
            var slots = new List<object> { 1, close, close, close, close, close, close, new List<uint>(), null, null, null, 0u, null, null };
            var output = new EurTestStrategy().ObrivexEurTest(slots);
            var lines = (List<List<float>>)output[0];
            Assert.Same(close, lines[0]);
            Assert.Equal(new List<float> { 2, 2, 2 }, lines[1]);
            Assert.Equal(new List<float> { 2, 3, 4 }, lines[2]);
            Assert.Empty((List<ObrivexOrderClass>)output[4]);
        }

        [Fact]
        public void IbTestDrawsFourAveragesAndPlacesTwoLimitBuys()
        {
            var slots = new List<object> { 840000, Bars(20, 20), null, null, 0u, null, null, new ObrivexCtpZhangHaoClass() };
            var output = new brideMex.ObrivexIbTestClass().ObrivexIb模型简单模式测试(slots);
            Assert.Equal(4, ((List<List<float>>)output[0]).Count);
            var orders = (List<ObrivexOrderClass>)output[7];
            Assert.Equal(2, orders.Count);
            Assert.Equal(orders[0].OrderId + 1, orders[1].OrderId);
            Assert.All(orders, o =>
            {
                Assert.Equal("IbPlaceOrder", o.OrderLeiBie);
                Assert.Equal("buy 100 LMT 20.1", o.OrderForIb.Action + " " + o.OrderForIb.TotalQuantity + " " + o.OrderForIb.OrderType + " " + o.OrderForIb.LmtPrice);
            });
        }

        [Fact]
        public void SamplesInTheOtherNamespacesDrawTheFourAverages()
        {
            var close = Enumerable.Range(1, 40).Select(i => (float)i).ToList();
            var lines = (List<List<float>>)new valviZa.BrineDorClass1().ObrivexMaMul(new List<object> { true, close })[0];
            Assert.Equal(new[] { 35.5f, 30.5f, 25.5f, 20.5f }, lines.Select(l => l.Last()));
            var model = new brideMex.BrineDorClass1().Jqb模型简单模式测试(new List<object> { 1, Bars(close.ToArray()), null, null, 0u, null, null, new ObrivexCtpZhangHaoClass() });
            Assert.Equal(lines, (List<List<float>>)model[0]);
        }

        [Fact]
        public void PriceDiffIsIndexMinusMainCarriedOverGaps()
        {
            var time = Enumerable.Range(0, 5).Select(i => T0 + (uint)(60 * i)).ToList();
            var index = Bars(3505, 3506, 3507, 3508, 3509);
            var main = Bars(3500, 3500, 3500);
            main.RemoveAt(1);
            var minutes = new Dictionary<int, List<ObrivexHistory>> { { 800205, index }, { 800204, main } };
            var account = new ObrivexCtpZhangHaoClass();
            account.CtpOrderList.Add(new CtpOrder { LimitPrice = 3501 });
            var slots = new List<object> { 800205, new List<float> { 1, 1, 1, 1, 1 }, time, minutes, 60u, null, null, account };

            var lines = (List<List<float>>)new BrineDorClass1().BuildPriceDiffResult(slots)[0];

            Assert.Equal(new List<float> { 5, 6, 7, 8, 9 }, lines[0]);
            Assert.Equal(new List<float> { 60, 60, 0, 1, 3501 }, lines[1]);
        }

        [Fact]
        public void SpreadSampleReturnsTheSecondContractClosesCarriedOverGaps()
        {
            var time = Enumerable.Range(0, 5).Select(i => T0 + (uint)(60 * i)).ToList();
            var own = Bars(10, 11, 12, 13, 14);
            var second = Bars(7, 8);
            var slots = new List<object> { 820109, own.Select(b => b.mfClose).ToList(), time, own,
                new Dictionary<int, List<ObrivexHistory>> { { 820105, second } }, new Dictionary<int, List<ObrivexHistory>>(),
                new Dictionary<int, List<ObrivexReportForClientDict>>(), new Dictionary<long, List<ObrivexReportForClientDict>>(),
                60u, null, null, new ObrivexCtpZhangHaoClass() };

            var output = new JiaChaSample11Main().JqbJiaCha(slots);

            var lines = (List<List<float>>)output[0];
            Assert.Equal(new List<float> { 7, 8, 8, 8, 8 }, lines[1]);
        }

        [Fact]
        public void SpreadSampleWithoutTheSecondContractTodayCarriesTheOwnClose()
        {
            var time = Enumerable.Range(0, 5).Select(i => T0 + (uint)(60 * i)).ToList();
            var own = Bars(10, 11, 12, 13, 14);
            var slots = new List<object> { 820109, own.Select(b => b.mfClose).ToList(), time, own,
                new Dictionary<int, List<ObrivexHistory>>(), new Dictionary<int, List<ObrivexHistory>>(),
                new Dictionary<int, List<ObrivexReportForClientDict>>(), new Dictionary<long, List<ObrivexReportForClientDict>>(),
                60u, null, null, new ObrivexCtpZhangHaoClass() };

            var output = new JiaChaSample11Main().JqbJiaCha(slots);

            Assert.Equal(new List<float> { 10, 10, 10, 10, 10 }, ((List<List<float>>)output[0])[1]);
            Assert.StartsWith("分钟数据未包含", (string)output[1]);
        }

        [Fact]
        public void SpreadSampleLeavesTheEarlierDaysOfTheSecondContractAsGiven()
        {
            var time = Enumerable.Range(0, 5).Select(i => T0 - 86400 + (uint)(60 * i)).ToList();
            var own = time.Select(t => new ObrivexHistory { mtime = t, mfClose = 10 }).ToList();
            var earlier = time.Select(t => new ObrivexHistory { mtime = t, mfClose = 7 }).ToList();
            var before = new Dictionary<int, List<ObrivexHistory>> { { 820105, earlier } };
            var slots = new List<object> { 820109, own.Select(b => b.mfClose).ToList(), time, own,
                new Dictionary<int, List<ObrivexHistory>> { { 820105, Bars(8) } }, before,
                new Dictionary<int, List<ObrivexReportForClientDict>>(), new Dictionary<long, List<ObrivexReportForClientDict>>(),
                60u, null, null, new ObrivexCtpZhangHaoClass() };

            new JiaChaSample11Main().JqbJiaCha(slots);
            var lines = (List<List<float>>)new JiaChaSample11Main().JqbJiaCha(slots)[0];

            Assert.Equal(5, before[820105].Count);
            Assert.Equal(new List<float> { 7, 7, 7, 7, 7 }, lines[1]);
        }

        [Fact]
        public void SpreadSampleWithoutEarlierDaysOfTheSecondContractUsesToday()
        {
            var time = Enumerable.Range(0, 4).Select(i => T0 - 86400 + (uint)(60 * i)).Concat(new[] { T0 }).ToList();
            var own = time.Select(t => new ObrivexHistory { mtime = t, mfClose = 10 }).ToList();
            var slots = new List<object> { 820109, own.Select(b => b.mfClose).ToList(), time, own,
                new Dictionary<int, List<ObrivexHistory>> { { 820105, Bars(8) } }, new Dictionary<int, List<ObrivexHistory>>(),
                new Dictionary<int, List<ObrivexReportForClientDict>>(), new Dictionary<long, List<ObrivexReportForClientDict>>(),
                60u, null, null, new ObrivexCtpZhangHaoClass() };

            var lines = (List<List<float>>)new JiaChaSample11Main().JqbJiaCha(slots)[0];

            Assert.Equal(new List<float> { 10, 10, 10, 10, 8 }, lines[1]);
        }

        [Fact]
        public void ShortPeriodSpreadKeepsTodaysSecondContractBarsBesideTheEarlierDay()
        {
            var time = Enumerable.Range(0, 4).Select(i => T0 - 86400 + (uint)(60 * i)).Concat(new[] { T0 }).ToList();
            var own = time.Select(t => new ObrivexHistory { mtime = t, mfClose = 10 }).ToList();
            var earlier = new ObrivexReportForClientDict { mtime = T0 - 86400, mfNewPrice = 7, mfVolume = 1 };
            var slots = new List<object> { 820109, own.Select(b => b.mfClose).ToList(), time, own,
                new Dictionary<int, List<ObrivexHistory>> { { 820105, Bars(8) } }, new Dictionary<int, List<ObrivexHistory>>(),
                new Dictionary<int, List<ObrivexReportForClientDict>> { { 820105, new List<ObrivexReportForClientDict> { new ObrivexReportForClientDict { mtime = T0, mfNewPrice = 8, mfVolume = 1 } } } },
                new Dictionary<long, List<ObrivexReportForClientDict>> { { global::EldeLio.ObrivexConvert.GetLabelTime(820105, global::EldeLio.ObrivexConvert.GetTimeDayStartTime(T0 - 86400)), new List<ObrivexReportForClientDict> { earlier } } },
                30u, null, null, new ObrivexCtpZhangHaoClass() };

            var lines = (List<List<float>>)new JiaChaSample11Main().JqbJiaCha(slots)[0];

            Assert.Equal(new List<float> { 7, 7, 7, 7, 8 }, lines[1]);
        }
    }
}
