using System.Collections.Generic;
using System.Linq;
using EldeLio;
using SolbeTix;
using Xunit;

namespace Tests.EldeLio
{
    public class ModelBaseTests
    {
        [Fact]
        public void ModelTakesInputAndReturnsItsOutputLists()
        {
            var model = new ObrivexZhiBiaoMoXingBase指标模型基类();
            OutputClassForDll output = model.ZhiBiao指标(Bars.Input(new float[] { 10, 11, 12 }));

            Assert.Equal(new float[] { 10, 11, 12 }, model.CLOSE);
            Assert.Equal(new float[] { 11, 12, 13 }, model.HIGH);
            Assert.Equal(3, model.TIME.Count);
            Assert.Equal("cu00", model.instrumentId);
            Assert.Equal("ObrivexZhiBiaoMoXingBase指标模型基类", model.sender);
            Assert.Same(model.quXianListOut, output.QuXianList);
            Assert.Same(model.obrivexOrderList, output.ObrivexOrderList);

            // A second call replaces the bars and clears what the first one drew.
            model.Draw(model.CLOSE);
            output = model.MoXing模型(Bars.Input(new float[] { 20 }));
            Assert.Equal(new float[] { 20 }, model.CLOSE);
            Assert.Empty(output.QuXianList);
        }

        [Fact]
        public void TwoModelsEachSeeTheSameNewBar()
        {
            var first = new ObrivexZhiBiaoMoXingBase指标模型基类();
            var second = new ObrivexZhiBiaoMoXingBase指标模型基类();
            first.DataGet(Bars.Input(new float[] { 10, 11 }));
            second.DataGet(Bars.Input(new float[] { 10, 11 }));
            Assert.True(first.IsNewBar新的一格否());
            Assert.True(second.IsNewBar新的一格否());
        }

        [Fact]
        public void BuyOpenQueuesALimitOrderOnlyOnANewBar()
        {
            var model = new ObrivexZhiBiaoMoXingBase指标模型基类();
            model.DataGet(Bars.Input(new float[] { 5000 }));
            model.BK(1);
            ObrivexOrderClass order = Assert.Single(model.DataReturn().ObrivexOrderList);
            Assert.Equal("CtpOrderInsert", order.OrderLeiBie);
            Assert.Equal(CTPDirectionType.Buy, order.OrderForCtpInput.Direction);
            Assert.Equal((byte)OffsetFlagType.Open, order.OrderForCtpInput.CombOffsetFlag[0]);
            Assert.Equal(5010, order.OrderForCtpInput.LimitPrice, 2);
            Assert.Equal(1, order.OrderForCtpInput.VolumeTotalOriginal);

            model.DataGet(Bars.Input(new float[] { 5000 }, newBar: false));
            model.BK(1);
            Assert.Empty(model.DataReturn().ObrivexOrderList);
        }

        [Fact]
        public void SpreadLongSignalClosesTheSecondContractsLongAndSellsIt()
        {
            var model = new ObrivexZhiBiaoMoXingBase指标模型基类();
            InputClassForDll input = Bars.Input(new float[] { 5000 });
            foreach (string code in new[] { "cu00", "zn00" })
                input.CtpZhangHaoClass.PositionList.Add(new Position { InstrumentID = code, Sender = "ObrivexZhiBiaoMoXingBase指标模型基类",
                    PosiDirection = PositionDirectionType.Long, Position = 1, TodayPosition = 1 });
            model.DataGet(input);
            model.conditionBK = new List<bool> { true };
            model.TradeXinHaoShow();
            model.OrderSendOpen发送订单套利("zn00", 20000, 0.002f, 1, 5);
            var sells = model.DataReturn().ObrivexOrderList.Select(o => o.OrderForCtpInput).Where(o => o.Direction == CTPDirectionType.Sell);
            Assert.Equal(new[] { "zn00 CloseToday 19960", "zn00 Open 19960" },
                sells.Select(o => o.InstrumentID + " " + (OffsetFlagType)o.CombOffsetFlag[0] + " " + o.LimitPrice));
        }

        [Fact]
        public void SpreadShortSignalBuysTheSecondContractAtItsOwnPrice()
        {
            var model = new ObrivexZhiBiaoMoXingBase指标模型基类();
            model.DataGet(Bars.Input(new float[] { 5000 }));
            model.conditionSK = new List<bool> { true };
            model.TradeXinHaoShow();
            model.OrderSendOpen发送订单套利("zn00", 20000, 0.002f, 1, 5);
            var buy = Assert.Single(model.DataReturn().ObrivexOrderList, o => o.OrderForCtpInput.Direction == CTPDirectionType.Buy).OrderForCtpInput;
            Assert.Equal("zn00 20040", buy.InstrumentID + " " + buy.LimitPrice);
        }

        [Fact]
        public void SignalMarksFollowTheConditionsAndPadShortListsAtTheFront()
        {
            var model = new ObrivexZhiBiaoMoXingBase指标模型基类();
            model.DataGet(Bars.Input(new float[] { 1, 2, 3, 4 }));
            model.conditionBK = new List<bool> { true, false };          // padded to F, F, T, F
            model.conditionSK = new List<bool> { false, false, false, true };
            model.TradeXinHaoShow();
            Assert.Equal(new float[] { -1, -1, (int)Jqb垂直标识.多, (int)Jqb垂直标识.空 }, model.chuiZhiListOut);
            Assert.Equal(new[] { "", "", "买开", "卖开" }, model.textBlockListOut);
        }
    }
}
