using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CTPInterop;
using LordaZa;
using ObrivexQiHuoClass;
using SolbeTix;
using Xunit;

namespace Tests.LordaZa.Trading
{
    /// <summary>
    /// LordaZa's trading jobs through its own helpers, joined as the window joins them, against the CTPWrapper
    /// stand-in (as tests/003_CTPInterop opens a session). ObrivexCtpTradeHelp's callbacks and CloseHelp lock
    /// Window1's data lock (a WPF type), so the tests join the helpers below them with the session directly.
    /// </summary>
    public class TradingJobTests
    {
        private static readonly string[] Fronts = { "tcp://localhost:41205" };

        internal static T Await<T>(TaskCompletionSource<T> reply)
        {
            Assert.True(reply.Task.Wait(5000), "no reply from the front");
            return reply.Task.Result;
        }

        /// <summary>The login dialog's path: the chosen server entry gives broker id and fronts, then log in and confirm.</summary>
        internal static CTPTrader Session(string user = "000001", string password = "123456")
        {
            string companyInfo = CompanyInfoHelp.CompanyInfoGet("SimNow", "Tel", 9999);
            var serverDict = new Dictionary<string, List<string>> { { companyInfo, Fronts.ToList() } };
            var trader = new CTPTrader();
            var connected = new TaskCompletionSource<bool>();
            var login = new TaskCompletionSource<UserLoginEventArgs>();
            trader.FrontConnectedResponse += (s, e) => connected.TrySetResult(true);
            trader.UserLoginResponse += (s, e) => login.TrySetResult(e);
            trader.Init(CompanyInfoHelp.AddressListGet(serverDict, companyInfo).ToArray());
            Await(connected);
            trader.Login(CompanyInfoHelp.BrokerIdGet(companyInfo), user, password);
            Assert.Equal(0, Await(login).ResponseInfo.ErrorID);
            trader.SettlementInfoConfirm();
            return trader;
        }

        private static CThostFtdcOrderField AwaitOrder(CTPTrader trader, Func<CThostFtdcOrderField, bool> match, Action send)
        {
            var reply = new TaskCompletionSource<CThostFtdcOrderField>();
            ReturnOrderEventHandler handler = (t, e) => { if (match(e.Order)) reply.TrySetResult(e.Order); };
            trader.ReturnOrderResponse += handler;
            send();
            CThostFtdcOrderField order = Await(reply);
            trader.ReturnOrderResponse -= handler;
            return order;
        }

        [Fact]
        public void LogInWithTheChosenServerEntryAndConfirmSettlement()
        {
            using (CTPTrader trader = Session())
            {
                var account = new TaskCompletionSource<CThostFtdcTradingAccountField>();
                trader.QueryTradingAccountResponse += (t, e) => account.TrySetResult(e.Account);
                trader.QueryTradingAccount();

                Assert.Equal("9999", trader.BrokerID);
                Assert.Equal("000001", Await(account).AccountID);
                Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), trader.loginField.TradingDay);
            }
        }

        private static CThostFtdcTradingAccountField QueryAccount(CTPTrader trader)
        {
            var account = new TaskCompletionSource<CThostFtdcTradingAccountField>();
            QueryTradingAccountEventHandler handler = (t, e) => account.TrySetResult(e.Account);
            trader.QueryTradingAccountResponse += handler;
            trader.QueryTradingAccount();
            CThostFtdcTradingAccountField result = Await(account);
            trader.QueryTradingAccountResponse -= handler;
            return result;
        }

        /// <summary>
        /// The account kept up from the returns: with the broker's rates, each fill's commission (open, then close
        /// today) is added to the account as the broker charges it, and equity and available follow.
        /// </summary>
        [Fact]
        public void AccountCommissionFollowsTheFillsAsTheBrokerChargesThem()
        {
            using (CTPTrader trader = Session())
            {
                var rate = new TaskCompletionSource<CThostFtdcInstrumentCommissionRateField>();
                trader.QueryInstrumentCommissionRateResponse += (t, e) => rate.TrySetResult(e.instrumentComissionRate);
                trader.QryInstrumentCommissionRate("IF2701");
                var rates = new Dictionary<string, CThostFtdcInstrumentCommissionRateField> { { "IF2701", Await(rate) } };
                CThostFtdcTradingAccountFieldExtend account = JqbCtpAccountFieldHelp.JqbCtpAccountFiledToExtend(QueryAccount(trader));
                var fills = new List<CThostFtdcTradeField>();
                var both = new TaskCompletionSource<bool>();
                trader.ReturnTradeResponse += (t, e) => { lock (fills) { fills.Add(e.Trade); if (fills.Count == 2) both.TrySetResult(true); } };

                trader.InsertOrder("IF2701", 3950, CTPDirectionType.Buy, 1, OffsetFlagType.Open);
                trader.InsertOrder("IF2701", 3850, CTPDirectionType.Sell, 1, OffsetFlagType.CloseToday);
                Await(both);
                foreach (CThostFtdcTradeField fill in fills)
                {
                    JqbCtpAccountFieldHelp.JqbCtpAccountUpdateForCommissionAfterRecTrade(ref account, fill, new Dictionary<string, CThostFtdcInstrumentField>(), rates);
                }

                CThostFtdcTradingAccountField broker = QueryAccount(trader);
                Assert.Equal(broker.Commission, account.Commission, 6);
                Assert.Equal(broker.PreBalance - broker.Commission, account.QuanYiDongTai, 6);
            }
        }

        /// <summary>
        /// The account kept up from the order returns: a resting open order freezes margin (with the session's
        /// contracts and the broker's rates) as the broker freezes it, and available follows. (The frozen fee is
        /// looked up by product, JqbGetCommisionRate, while the session keeps the rates under the id the broker
        /// answers, here the contract: not compared.)
        /// </summary>
        [Fact]
        public void RestingOrderFreezesMarginAndFeeAsTheBrokerDoes()
        {
            using (CTPTrader trader = Session())
            {
                var instruments = new Dictionary<string, CThostFtdcInstrumentField>();
                var listed = new TaskCompletionSource<bool>();
                trader.QueryInstrumentResponse += (t, e) => { instruments[e.Instrument.InstrumentID] = e.Instrument; if (e.Islast) listed.TrySetResult(true); };
                trader.QueryInstrument("");
                Await(listed);
                PrickTickAndVolMulAndMarginRateAndComminHelp.InstrumentIdUpdate(instruments);
                var margin = new TaskCompletionSource<CThostFtdcInstrumentMarginRateField>();
                var fee = new TaskCompletionSource<CThostFtdcInstrumentCommissionRateField>();
                trader.QueryInstrumentMarginRateResponse += (t, e) => margin.TrySetResult(e.instrumentMarginRate);
                trader.QueryInstrumentCommissionRateResponse += (t, e) => fee.TrySetResult(e.instrumentComissionRate);
                trader.QryInstrumentMarginRate("rb2705");
                var margins = new Dictionary<string, CThostFtdcInstrumentMarginRateField> { { "rb2705", Await(margin) } };
                trader.QryInstrumentCommissionRate("rb2705");
                var fees = new Dictionary<string, CThostFtdcInstrumentCommissionRateField> { { "rb2705", Await(fee) } };
                CThostFtdcTradingAccountFieldExtend account = JqbCtpAccountFieldHelp.JqbCtpAccountFiledToExtend(QueryAccount(trader));

                CThostFtdcOrderFieldExtend resting = AwaitOrder(trader, o => o.OrderSysID.Trim().Length > 0,
                    () => trader.InsertOrder("rb2705", 3000, CTPDirectionType.Buy, 2, OffsetFlagType.Open)).Clone();
                JqbCtpOrderHelp.JqbCtpOrderFrozenUpdateAfterRecOrder(ref resting, instruments, margins, fees);
                JqbCtpAccountFieldHelp.JqbCtpAccountUpdateAfterRecOrder(ref account, new Dictionary<string, CThostFtdcOrderFieldExtend> { { JqbCtpOrderHelp.JqbOrderKeyForCtp(resting), resting } });

                CThostFtdcTradingAccountField broker = QueryAccount(trader);
                Assert.Equal(broker.FrozenMargin, account.FrozenMargin, 6);
                Assert.Equal(broker.Available + broker.FrozenCommission, account.Available + account.FrozenCommission, 6);
            }
        }

        /// <summary>
        /// The order panel: price from the best ask plus the preset's steps, on the contract's price step and
        /// within the limit; volume from the presets; the order is sent and recorded under its order key.
        /// </summary>
        [Fact]
        public void PanelOrderTakesQuotePlusPresetStepsAndIsRecordedUnderItsOrderKey()
        {
            JournalTests.UseTempJournal();
            using (CTPTrader trader = Session())
            {
                const int label = 810105;
                var quotes = new Dictionary<int, ObrivexQiHuo> { { label, new ObrivexQiHuo { mfSellPrice1 = 3500, mfBuyPrice1 = 3499, upperLimitPrice = 3780, lowerLimitPrice = 3220 } } };
                var presets = new JqbCtpOrderSetClass { forPriceOpen = 2, volOpen = 3 };
                float tick;
                CtpCodeAttr.GetHasMeasureCodePriceFromNotMeasureCode("rb2705", 0, out tick);
                float price = CtpCloseHelp.PriceTiaoAndLmt(quotes, tick, presets.forPriceOpen, CTPDirectionType.Buy, label);

                CThostFtdcInputOrderField input = null;
                CThostFtdcOrderField order = AwaitOrder(trader, o => o.OrderSysID.Trim().Length > 0,
                    () => input = trader.InsertOrder("rb2705", price, CTPDirectionType.Buy, presets.volOpen, OffsetFlagType.Open));
                var insertActions = new Dictionary<string, OrderInsertAction>();
                OrderInsertAction recorded = OrderInsertActionHelp.OrderInsertActionAddAndWrite("panel", trader, input, 0, 1, "insert", 0, 0, ref insertActions, "", "", "");

                Assert.Equal(3502, order.LimitPrice);
                Assert.Equal(3, order.VolumeTotalOriginal);
                Assert.Same(recorded, insertActions[JqbCtpOrderHelp.JqbOrderKeyForCtp(order)]);
            }
        }

        /// <summary>Orders shown and cancelled: the resting order's row (working, open, speculation); the resting order's identity (OrderForAction) goes to the cancel call; the order comes back cancelled.</summary>
        [Fact]
        public void CancelSendsTheRestingOrdersIdentityAndTheOrderComesBackCancelled()
        {
            using (CTPTrader trader = Session())
            {
                CThostFtdcOrderField resting = AwaitOrder(trader, o => o.OrderSysID.Trim().Length > 0,
                    () => trader.InsertOrder("rb2705", 3000, CTPDirectionType.Buy, 1, OffsetFlagType.Open));
                Assert.True(JqbCtpOrderHelp.GuaDanBool(JqbCtpOrderHelp.JqbOrderFiledToExtend(resting)));
                var row = JqbCtpOrderHelp.JqbOrderObsClassForCtpFuzhi(resting.Clone());
                Assert.Equal(new[] { resting.OrderSysID.Trim(), ConstWordMyLove.CtpEnumHelpOrderOpen, JqbCTPConst.投机 }, new[] { row.OrderSysID, row.CombOffsetFlag, row.CombHedgeFlag });

                CThostFtdcOrderField cancelled = AwaitOrder(trader, o => o.OrderStatus == CTPOrderStatusType.Canceled,
                    () => NJqbCtpTradeFunction.JqbCtpOrderActionAndClose(trader,
                        JqbCtpOrderHelp.OrderForAction(JqbCtpOrderHelp.JqbOrderFiledToExtend(resting), trader), null, 0));

                Assert.Equal(resting.OrderSysID, cancelled.OrderSysID);
                Assert.False(JqbCtpOrderHelp.GuaDanBool(JqbCtpOrderHelp.JqbOrderFiledToExtend(cancelled)));
            }
        }

        /// <summary>
        /// Close today: a detail opened today on SHFE is closed the other way with CloseToday (the direction and
        /// flag rules CloseHelp.JqbCtpOrderInsertClose applies), and the close fills.
        /// </summary>
        [Fact]
        public void CloseTodayOfAShfeDetailOpenedTodayFills()
        {
            using (CTPTrader trader = Session())
            {
                var opened = new TaskCompletionSource<CThostFtdcTradeField>();
                ReturnTradeEventHandler onOpen = (t, e) => opened.TrySetResult(e.Trade);
                trader.ReturnTradeResponse += onOpen;
                trader.InsertOrder("rb2705", 3600, CTPDirectionType.Buy, 1, OffsetFlagType.Open);
                CThostFtdcTradeField open = Await(opened);
                trader.ReturnTradeResponse -= onOpen;
                var detail = new CThostFtdcInvestorPositionDetailFieldExtend
                {
                    InstrumentID = open.InstrumentID, ExchangeID = open.ExchangeID, Direction = open.Direction, Volume = open.Volume,
                    OpenDate = open.TradeDate, TradingDay = trader.loginField.TradingDay, TradeID = open.TradeID, Sender = "panel"
                };

                var closed = new TaskCompletionSource<CThostFtdcTradeField>();
                trader.ReturnTradeResponse += (t, e) => closed.TrySetResult(e.Trade);
                trader.InsertOrder(detail.InstrumentID, 3400, CtpEnumHelp.CtpDirectionForClose(detail.Direction), detail.Volume,
                    CtpCloseHelp.OffsetFlagTypeGet(detail.ExchangeID, CtpCloseHelp.TodayPosBool(detail)));
                CThostFtdcTradeField close = Await(closed);

                Assert.Equal(OffsetFlagType.CloseToday, close.OffsetFlag);
                Assert.Equal(CTPDirectionType.Sell, close.Direction);
                Assert.Equal(1, close.Volume);
            }
        }
    }
}
