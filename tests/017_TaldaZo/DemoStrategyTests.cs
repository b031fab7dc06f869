using System.Collections.Generic;
using System.Linq;
using SolbeTix;
using TaldaZo;
using Tests.EldeLio;
using Xunit;

namespace Tests.TaldaZo
{
    public class DemoStrategyTests
    {
        static InputClassForDll WithPendingOrder(bool newBar)
        {
            InputClassForDll input = Bars.Input(new float[] { 10, 12, 11 }, newBar);
            input.CtpZhangHaoClass.OrderList.Add(new Order
            {
                InstrumentID = "cu00", ExchangeID = "SHFE", FrontID = 1, SessionID = 2, OrderRef = "7",
                VolumeTotal = 1, OrderStatus = CTPOrderStatusType.NoTradeQueueing, CombOffsetFlag = "0"
            });
            return input;
        }

        [Fact]
        public void MoXing1BuysAtTheLastCloseAndCancelsPendingOrdersOnANewBar()
        {
            OutputClassForDll output = new ObrivexMoXing1().MoXing模型(WithPendingOrder(true));

            Assert.Equal(new float[] { 11, 13, 12 }, Assert.Single(output.QuXianList));
            ObrivexOrderClass cancel = output.ObrivexOrderList.Single(o => o.OrderLeiBie == "CtpOrderAction");
            Assert.Equal("7", cancel.OrderForCtpAction.OrderRef);
            ObrivexOrderClass buy = output.ObrivexOrderList.Single(o => o.OrderLeiBie == "CtpOrderInsert");
            Assert.Equal(CTPDirectionType.Buy, buy.OrderForCtpInput.Direction);
            Assert.Equal(11, buy.OrderForCtpInput.LimitPrice, 3);
            Assert.Equal(1, buy.OrderForCtpInput.VolumeTotalOriginal);
            Assert.Equal("bar counts=3 newBarBool=True sender=ObrivexMoXing1", output.DebugStringOut);

            // Inside a bar nothing is sent again.
            Assert.Empty(new ObrivexMoXing1().MoXing模型(WithPendingOrder(false)).ObrivexOrderList);
        }

        [Fact]
        public void BuySellInfoTestSendsItsOrderOnEveryCall()
        {
            OutputClassForDll output = new BuySellInfoTest().MoXing模型(Bars.Input(new float[] { 10, 12 }, newBar: false));
            ObrivexOrderClass buy = Assert.Single(output.ObrivexOrderList);
            Assert.Equal(12, buy.OrderForCtpInput.LimitPrice, 3);
            Assert.Equal(new float[] { 10, 12 }, Assert.Single(output.QuXianList));
        }
    }
}
