using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using CTPInterop;
using SolbeTix;
using Xunit;

namespace Tests.CTPInterop
{
    /// <summary>
    /// CTPTrader and CTPMarketData against the CTPWrapper stand-in (libCTPWrapper.so and ctpfront.txt beside the
    /// test assembly). Each test opens its own session, so each starts from the account in ctpfront.txt.
    /// </summary>
    public class CTPTraderTests
    {
        private static readonly string[] Fronts = { "tcp://localhost:41205" };

        private static T Await<T>(TaskCompletionSource<T> reply)
        {
            Assert.True(reply.Task.Wait(5000), "no reply from the front");
            return reply.Task.Result;
        }

        private static UserLoginEventArgs LogIn(CTPTrader trader, string password)
        {
            var connected = new TaskCompletionSource<bool>();
            var login = new TaskCompletionSource<UserLoginEventArgs>();
            trader.FrontConnectedResponse += (s, e) => connected.TrySetResult(true);
            trader.UserLoginResponse += (s, e) => login.TrySetResult(e);
            trader.Init(Fronts);
            Await(connected);
            trader.Login("9999", "000001", password);
            return Await(login);
        }

        private static CTPTrader Session()
        {
            var trader = new CTPTrader();
            Assert.Equal(0, LogIn(trader, "123456").ResponseInfo.ErrorID);
            trader.SettlementInfoConfirm();
            return trader;
        }

        private static CThostFtdcTradeField Fill(CTPTrader trader, CTPDirectionType direction, int volume, OffsetFlagType flag)
        {
            var trade = new TaskCompletionSource<CThostFtdcTradeField>();
            ReturnTradeEventHandler handler = (t, e) => trade.TrySetResult(e.Trade);
            trader.ReturnTradeResponse += handler;
            trader.InsertOrder("rb2705", direction == CTPDirectionType.Buy ? 3600 : 3400, direction, volume, flag);
            CThostFtdcTradeField result = Await(trade);
            trader.ReturnTradeResponse -= handler;
            return result;
        }

        [Fact]
        public void ConnectAndLogIn()
        {
            using (var trader = new CTPTrader())
            {
                UserLoginEventArgs login = LogIn(trader, "123456");

                Assert.Equal(0, login.ResponseInfo.ErrorID);
                Assert.True(trader.IsConnect);
                Assert.True(trader.SessionID > 0);
                Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), trader.loginField.TradingDay);
            }
        }

        [Fact]
        public void QueryTradingAccount()
        {
            using (CTPTrader trader = Session())
            {
                var account = new TaskCompletionSource<CThostFtdcTradingAccountField>();
                trader.QueryTradingAccountResponse += (t, e) => account.TrySetResult(e.Account);
                trader.QueryTradingAccount();

                CThostFtdcTradingAccountField a = Await(account);
                Assert.Equal("000001", a.AccountID);
                Assert.Equal(1000000, a.Balance);
                Assert.Equal(1000000, a.Available);
            }
        }

        [Fact]
        public void QueryInstrument()
        {
            using (CTPTrader trader = Session())
            {
                var all = new List<CThostFtdcInstrumentField>();
                var done = new TaskCompletionSource<bool>();
                trader.QueryInstrumentResponse += (t, e) => { all.Add(e.Instrument); if (e.Islast) done.TrySetResult(true); };
                trader.QueryInstrument("");

                Await(done);
                CThostFtdcInstrumentField rb = all.Find(i => i.InstrumentID == "rb2705");
                Assert.Equal(4, all.Count);
                Assert.Equal(10, rb.VolumeMultiple);
                Assert.Equal(2027, rb.DeliveryYear);
                Assert.True(rb.IsTrading);
            }
        }

        [Fact]
        public void InsertedOrderFillsWithOrderAndTradeReturns()
        {
            using (CTPTrader trader = Session())
            {
                var orders = new List<CThostFtdcOrderField>();
                trader.ReturnOrderResponse += (t, e) => { lock (orders) orders.Add(e.Order); };

                CThostFtdcTradeField trade = Fill(trader, CTPDirectionType.Buy, 2, OffsetFlagType.Open);

                Assert.Equal(2, trade.Volume);
                Assert.Equal(OffsetFlagType.Open, trade.OffsetFlag);
                CThostFtdcOrderField last = orders[orders.Count - 1];
                Assert.Equal(CTPOrderStatusType.AllTraded, last.OrderStatus);
                Assert.Equal(trade.OrderSysID, last.OrderSysID);
                Assert.Equal(trader.SessionID, last.SessionID);
                Assert.Equal("全部成交", System.Text.Encoding.GetEncoding(936).GetString(last.StatusMsg).TrimEnd('\0'));
            }
        }

        [Fact]
        public void RestingOrderIsCanceled()
        {
            using (CTPTrader trader = Session())
            {
                var resting = new TaskCompletionSource<CThostFtdcOrderField>();
                var canceled = new TaskCompletionSource<CThostFtdcOrderField>();
                trader.ReturnOrderResponse += (t, e) =>
                {
                    if (e.Order.OrderStatus == CTPOrderStatusType.NoTradeQueueing) resting.TrySetResult(e.Order);
                    if (e.Order.OrderStatus == CTPOrderStatusType.Canceled) canceled.TrySetResult(e.Order);
                };
                trader.InsertOrder("rb2705", 3000, CTPDirectionType.Buy, 1, OffsetFlagType.Open);
                CThostFtdcOrderField order = Await(resting);
                trader.DeleteOrder(order);

                Assert.Equal(order.OrderSysID, Await(canceled).OrderSysID);
            }
        }

        [Fact]
        public void PositionsAndPositionDetailFollowTrades()
        {
            using (CTPTrader trader = Session())
            {
                CThostFtdcTradeField open = Fill(trader, CTPDirectionType.Sell, 3, OffsetFlagType.Open);
                Fill(trader, CTPDirectionType.Buy, 1, OffsetFlagType.CloseToday);
                var position = new TaskCompletionSource<CThostFtdcInvestorPositionField>();
                var detail = new TaskCompletionSource<CThostFtdcInvestorPositionDetailField>();
                trader.QueryInvestorPositionResponse += (t, e) => position.TrySetResult(e.InvestorPosition);
                trader.QueryInvestorPositionDetailResponse += (t, e) => detail.TrySetResult(e.PositionDetail);
                trader.QueryInvestorPosition();
                trader.QueryInvestorPositionDetail();

                CThostFtdcInvestorPositionField p = Await(position);
                Assert.Equal(PositionDirectionType.Short, p.PosiDirection);
                Assert.Equal(2, p.Position);
                Assert.Equal(1, p.CloseVolume);
                CThostFtdcInvestorPositionDetailField d = Await(detail);
                Assert.Equal(open.TradeID, d.TradeID);
                Assert.Equal(2, d.Volume);
                Assert.Equal(open.Price, d.OpenPrice);
                Assert.Equal(open.Price * 2 * 10 * 0.1, d.Margin, 6);
            }
        }

        [Fact]
        public void MarginAndCommissionRates()
        {
            using (CTPTrader trader = Session())
            {
                var margin = new TaskCompletionSource<QueryInstrumentMarginRateEventArgs>();
                var commission = new TaskCompletionSource<QueryInstrumentCommissionRateEventArgs>();
                trader.QueryInstrumentMarginRateResponse += (t, e) => margin.TrySetResult(e);
                trader.QueryInstrumentCommissionRateResponse += (t, e) => commission.TrySetResult(e);
                trader.QryInstrumentMarginRate("IF2701");
                trader.QryInstrumentCommissionRate("m2705");

                Assert.Equal("IF2701", Await(margin).instrumentMarginRate.InstrumentID);
                Assert.Equal(0.12, margin.Task.Result.instrumentMarginRate.LongMarginRatioByMoney);
                Assert.Equal("m2705", Await(commission).instrumentComissionRate.InstrumentID);
                Assert.Equal(1.5, commission.Task.Result.instrumentComissionRate.OpenRatioByVolume);
            }
        }

        [Fact]
        public void SubscribedMarketDataPushesDepthQuotes()
        {
            using (var market = new CTPMarketData())
            {
                var connected = new TaskCompletionSource<bool>();
                var login = new TaskCompletionSource<UserLoginEventArgs>();
                var quote = new TaskCompletionSource<CThostFtdcDepthMarketDataField>();
                market.FrontConnectedResponse += (s, e) => connected.TrySetResult(true);
                market.UserLoginResponse += (s, e) => login.TrySetResult(e);
                market.DepthMarketDataResponse += (m, e) => quote.TrySetResult(e.DepthMarketData);
                market.Init(Fronts);
                Await(connected);
                market.Login("9999", "000001", "123456");
                Assert.Equal(0, Await(login).ResponseInfo.ErrorID);
                market.SubscribeMarketData(new[] { "cu2702" });

                CThostFtdcDepthMarketDataField q = Await(quote);
                Assert.Equal("cu2702", q.InstrumentID);
                Assert.InRange(q.LastPrice, 76000 * 0.99, 76000 * 1.01);
                Assert.Equal(q.LastPrice - 10, q.BidPrice1);
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedWithTheFrontsMessage()
        {
            using (var trader = new CTPTrader())
            {
                UserLoginEventArgs login = LogIn(trader, "wrong");

                Assert.Equal(3, login.ResponseInfo.ErrorID);
                Assert.Equal("CTP:不合法的登录", login.ResponseInfo.Message);
                Assert.False(trader.IsLogin);
                Assert.Null(trader.loginField);
            }
        }

        [Fact]
        public void RefusedMarketDataLoginLeavesItLoggedOut()
        {
            using (var market = new CTPMarketData())
            {
                var connected = new TaskCompletionSource<bool>();
                var login = new TaskCompletionSource<UserLoginEventArgs>();
                market.FrontConnectedResponse += (s, e) => connected.TrySetResult(true);
                market.UserLoginResponse += (s, e) => login.TrySetResult(e);
                market.Init(Fronts);
                Await(connected);
                market.Login("9999", "000001", "wrong");

                Assert.Equal(3, Await(login).ResponseInfo.ErrorID);
                Assert.False(market.IsLogin);
            }
        }

        [Fact]
        public void FrontDisconnectLeavesTheTraderDisconnectedAndLoggedOut()
        {
            using (CTPTrader trader = Session())
            {
                var disconnected = new TaskCompletionSource<FrontDisconnectedEventArgs>();
                trader.FrontDisconnectedResponse += (t, e) => disconnected.TrySetResult(e);
                // The callback the front calls on a network read failure (0x1001).
                const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
                object listener = typeof(CTPTrader).GetField("_listener", Any).GetValue(trader);
                object callbacks = listener.GetType().GetField("callbackStruct", Any).GetValue(listener);
                ((Delegate)callbacks.GetType().GetField("FrontDisconnectedCallback", Any).GetValue(callbacks)).DynamicInvoke(0x1001);

                Assert.Equal(0x1001, Await(disconnected).ResponseInfo.ErrorID);
                Assert.False(trader.IsConnect);
                Assert.False(trader.IsLogin);
            }
        }

        [Fact]
        public void RequestBeforeLoginRaisesError()
        {
            using (var trader = new CTPTrader())
            {
                var error = new TaskCompletionSource<ErrorEventArgs>();
                trader.ErrorResponse += (t, e) => error.TrySetResult(e);
                trader.Init(Fronts);
                trader.QueryTradingAccount();

                Assert.Equal(6, Await(error).ResponseInfo.ErrorID);
            }
        }

        [Fact]
        public void OrderRejectedWhenClosingMoreThanHeld()
        {
            using (CTPTrader trader = Session())
            {
                var response = new TaskCompletionSource<OrderInsertEventArgs>();
                var errorReturn = new TaskCompletionSource<ErrorReturnOrderInsertEventArgs>();
                trader.OrderInsertResponse += (t, e) => response.TrySetResult(e);
                trader.ErrorReturnOrderInsertResponse += (t, e) => errorReturn.TrySetResult(e);
                CThostFtdcInputOrderField sent = trader.InsertOrder("rb2705", 3600, CTPDirectionType.Buy, 1, OffsetFlagType.Close);

                Assert.Equal(30, Await(response).ResponseInfo.ErrorID);
                Assert.Equal("CTP:平仓量超过持仓量", response.Task.Result.ResponseInfo.Message);
                Assert.Equal(sent.OrderRef, Await(errorReturn).Order.OrderRef);
            }
        }

        [Fact]
        public void CloseOrderIsSentAsAPlainClose()
        {
            using (CTPTrader trader = Session())
            {
                Assert.Equal((byte)OffsetFlagType.Close, trader.CloseOrder("rb2705", 3400, CTPDirectionType.Sell, OrderPriceType.LimitPrice, 1).CombOffsetFlag[0]);
            }
        }

        [Fact]
        public void CancelOfFilledOrderIsRefused()
        {
            using (CTPTrader trader = Session())
            {
                var filled = new TaskCompletionSource<CThostFtdcOrderField>();
                var action = new TaskCompletionSource<OrderActionEventArgs>();
                trader.ReturnOrderResponse += (t, e) => { if (e.Order.OrderStatus == CTPOrderStatusType.AllTraded) filled.TrySetResult(e.Order); };
                trader.OrderActionResponse += (t, e) => action.TrySetResult(e);
                trader.InsertOrder("rb2705", 3600, CTPDirectionType.Buy, 1, OffsetFlagType.Open);
                CThostFtdcOrderField order = Await(filled);
                trader.DeleteOrder(order);

                OrderActionEventArgs refused = Await(action);
                Assert.Equal(26, refused.ResponseInfo.ErrorID);
                Assert.Equal(order.OrderSysID, refused.OrderAction.OrderSysID);
            }
        }
    }
}
