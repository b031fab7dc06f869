using System;
using System.Collections.Generic;
using fenmemex;
using Xunit;

namespace Tests.fenmemex
{
    public class HelperTests
    {
        [Fact]
        public void IndicatorCalculatorAverages()
        {
            var x = new List<float> { 2, 4, 6 };
            Assert.Equal(new List<float> { 2, 3, 5 }, IndicatorCalculator.JqbMa(x, 2));
            Assert.Empty(IndicatorCalculator.JqbMa(x, 0));
            Assert.Equal(new List<float> { 0, 3, 5 }, IndicatorCalculator.JqbMaBiaoZhun(x, 2));
            Assert.Equal(new List<float> { 2, 3, 5 }, IndicatorCalculator.JqbMaNew(x, 2));
            Assert.Equal(new List<float> { 2, 3, 4 }, IndicatorCalculator.JqbAvlNew(x));
        }

        [Fact]
        public void AveragePriceByLabelKindWithCloseAndCarryForGaps()
        {
            var amount = new List<float> { 0, 5000, 6000 };
            var volume = new List<float> { 0, 10, 0 };
            var close = new List<float> { 4.9f, 5, 5.1f };
            // Stocks below 990000 trade in lots of 100 shares; futures carry the average price in the amount.
            Assert.Equal(new List<float> { 4.9f, 5, 5 }, IndicatorCalculator.JqbAvl(amount, volume, close, 600000));
            Assert.Equal(500, IndicatorCalculator.JqbAvlDanyuanJis(5000, 10, 990001));
            Assert.Equal(5000, IndicatorCalculator.JqbAvlDanyuanJis(5000, 10, 800205));
        }

        [Fact]
        public void AFirstBarWithAnAmountButNoVolumeTakesItsClose()
        {
            Assert.Equal(new List<float> { 4.9f, 4.9f }, IndicatorCalculator.JqbAvl(new List<float> { 5000, 6000 }, new List<float> { 0, 0 }, new List<float> { 4.9f, 5.1f }, 600000));
        }

        [Fact]
        public void BollingerBandsAroundTheMean()
        {
            List<float> mid = null, up = new List<float>(), down = new List<float>(), width = new List<float>();
            IndicatorCalculator.JqbBoll(new List<float> { 1, 3, 1, 3 }, 2, 2, ref mid, ref up, ref down, ref width);
            // The deviation runs over the last two values, the window of the mid line.
            float sd = 1;
            Assert.Equal(new List<float> { 0, 2, 2, 2 }, mid);
            Assert.Equal(2 + 2 * sd, up[3], 4);
            Assert.Equal(2 - 2 * sd, down[3], 4);
            Assert.Equal(400 * sd / 3, width[3], 3);
            Assert.Equal(4, up[1]);
        }

        [Fact]
        public void StatisticsDeviationAndLastN()
        {
            Assert.Equal(1, StatisticsHelper.StandardDeviation(new List<float> { 1, 3 }));
            var x = new List<float> { 1, 2, 3 };
            Assert.Equal(new List<float> { 2, 3 }, StatisticsHelper.ObrivexRefList(x, 2));
            Assert.Same(x, StatisticsHelper.ObrivexRefList(x, 5));
        }

        [Fact]
        public void ContractUnitsByLabelAndProduct()
        {
            Assert.Equal(5, FuturesContractUnits.GetContractMultiplier(800212));
            Assert.Equal(300, FuturesContractUnits.GetContractMultiplier(880000));
            Assert.Equal(10, FuturesContractUnits.GetContractMultiplier(820105));
            Assert.Equal(1, FuturesContractUnits.GetCtpContractMultiplier(820105));
            Assert.Equal(10, FuturesContractUnits.GetContractMultiplier(999999));
            Assert.Equal(1000, FuturesContractUnits.GetQihuoDunShuK("au"));
            Assert.Equal(10, FuturesContractUnits.GetQihuoDunShuK("xx"));
        }

        [Fact]
        public void TradingCodeTakesNextYearForAnEarlierMonthAndOneDigitFor82xx()
        {
            int month = DateTime.Now.Month, year = DateTime.Now.Year;
            Assert.Equal("cu" + (year % 100) + month.ToString("00"), ObrivexGetLabelAndName.GetTradingCode(800200 + month));
            if (month > 1)
                Assert.Equal("cu" + ((year + 1) % 100) + "01", ObrivexGetLabelAndName.GetTradingCode(800201));
            Assert.Equal("SR" + (year % 10) + "12", ObrivexGetLabelAndName.GetTradingCode(820112));
            Assert.Equal(10, ObrivexGetLabelAndName.ObrivexGetPricChangeDanWeiMin("cu"));
            Assert.Equal(0.2f, ObrivexGetLabelAndName.ObrivexGetPricChangeDanWeiMin(ObrivexGetLabelAndName.StockIndexCode));
            Assert.Equal(1, ObrivexGetLabelAndName.ObrivexGetPricChangeDanWeiMin("unknown"));
        }
    }
}
