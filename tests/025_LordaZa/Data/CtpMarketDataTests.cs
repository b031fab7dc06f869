using System.Collections.Generic;
using System.Threading.Tasks;
using LordaZa;
using LorvaRia;
using ObrivexQiHuoClass;
using SolbeTix;
using Xunit;

namespace Tests.LordaZa.Data
{
    /// <summary>CTP market data through the CTPWrapper stand-in (stubs/CTPWrapper, fronts and account of its ctpfront.txt).</summary>
    public class CtpMarketDataTests
    {
        /// <summary>
        /// The CTP quote link (App.xaml.cs): log in to the trading front, take the tradable contracts, subscribe
        /// them on the market-data front; each pushed depth quote becomes the window's futures quote.
        /// </summary>
        [Fact]
        public void MarketSubscription_PushesDepthQuotesAsWindowQuotes()
        {
            var helper = new JqbMarketSubHelpFor单示例();
            var pushed = new TaskCompletionSource<CThostFtdcDepthMarketDataField>();
            helper.CtpSubDataLinkEvent += (s, e) => pushed.TrySetResult(e.DepthMarketData);
            string[] fronts = { "tcp://localhost:41205" };

            helper.Init("9999", "000001", "123456", fronts, fronts);

            Assert.True(pushed.Task.Wait(15000), "no depth quote pushed");
            CThostFtdcDepthMarketDataField depth = pushed.Task.Result;
            ObrivexQiHuo quote = ObrivexFuYongHelp.ShengCheng(depth);
            Assert.Equal(ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(depth.InstrumentID), quote.mlabel);
            Assert.Equal((float)depth.LastPrice, quote.mfNewPrice);
            Assert.True(quote.mfNewPrice > 0);
            helper.ctpTrader.Dispose();
            // The market-data session is the helper's own (private); its front thread would keep the test run alive.
            ((System.IDisposable)typeof(JqbMarketSubHelpFor单示例).GetField("ctpMarketData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(helper)).Dispose();
        }

        /// <summary>The depth quote's update time (HH:mm:ss) becomes the quote's ms of the day; an unreadable time leaves 0.</summary>
        [Fact]
        public void DepthQuoteTime_ToMillisecondsOfDay()
        {
            Assert.Equal(33330000u, ObrivexFuYongHelp.ShengCheng(new CThostFtdcDepthMarketDataField { InstrumentID = "rb2705", UpdateTime = "09:15:30" }).mtime);
            Assert.Equal(0u, ObrivexFuYongHelp.ShengCheng(new CThostFtdcDepthMarketDataField { InstrumentID = "rb2705", UpdateTime = "" }).mtime);
        }

        /// <summary>
        /// The selected server ("name-net-broker"): broker id from its last part, market and trade fronts from the
        /// server files' entries for it; a company the files lack gives no fronts.
        /// </summary>
        [Fact]
        public void ServerLookup_BrokerAndFrontsOfCompany()
        {
            var market = new Dictionary<string, List<string>> { { "Qh-Dx-9999", new List<string> { "tcp://localhost:41213" } } };
            var trade = new Dictionary<string, List<string>> { { "Qh-Dx-9999", new List<string> { "tcp://localhost:41205" } } };
            string brokeId;
            string[] data, tradeFronts;

            ObrivexCtpHelp.SetCtpServerAdressAndBrokeIdFromFile("Qh-Dx-9999", market, trade, out brokeId, out data, out tradeFronts);
            Assert.Equal("9999", brokeId);
            Assert.Equal(new[] { "tcp://localhost:41213" }, data);
            Assert.Equal(new[] { "tcp://localhost:41205" }, tradeFronts);

            ObrivexCtpHelp.SetCtpServerAdressAndBrokeIdFromFile("Qh-Lt-8888", market, trade, out brokeId, out data, out tradeFronts);
            Assert.Equal("8888", brokeId);
            Assert.Empty(data);
            Assert.Empty(tradeFronts);
        }
    }
}
