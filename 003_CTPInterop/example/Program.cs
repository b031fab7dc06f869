using System;
using System.Threading;
using CTPInterop;
using SolbeTix;

namespace CTPInteropExample
{
    /// <summary>
    /// One trading session through CTPTrader and CTPMarketData: connect, log in, confirm the settlement, query the
    /// account, place an order that fills and one that rests, cancel the second, query positions, and print the
    /// depth quotes of the subscribed instrument. Arguments: [broker user password instrument].
    /// </summary>
    internal static class Program
    {
        private static readonly AutoResetEvent reply = new AutoResetEvent(false);
        private static readonly AutoResetEvent orderReturn = new AutoResetEvent(false);

        private static void Wait(string what, AutoResetEvent signal = null)
        {
            if (!(signal ?? reply).WaitOne(5000)) throw new TimeoutException(what);
        }

        private static int Main(string[] args)
        {
            string broker = args.Length > 0 ? args[0] : "9999";
            string user = args.Length > 1 ? args[1] : "000001";
            string password = args.Length > 2 ? args[2] : "123456";
            string symbol = args.Length > 3 ? args[3] : "rb2705";
            string[] fronts = { "tcp://localhost:41205" };
            double price = 0;
            int loginError = 0;
            CThostFtdcOrderField resting = null;

            CTPTrader trader = new CTPTrader();
            trader.FrontConnectedResponse += (s, e) => { Console.WriteLine("trader front connected"); reply.Set(); };
            trader.UserLoginResponse += (s, e) =>
            {
                loginError = e.ResponseInfo.ErrorID;
                Console.WriteLine("login: {0} {1} (front {2}, session {3}, trading day {4})", e.ResponseInfo.ErrorID,
                    e.ResponseInfo.Message, trader.FrontID, trader.SessionID, trader.loginField?.TradingDay);
                reply.Set();
            };
            trader.QuerySettlementInfoResponse += (t, e) => { Console.WriteLine("settlement statement received"); reply.Set(); };
            trader.QueryTradingAccountResponse += (t, e) =>
            {
                Console.WriteLine("account {0}: balance {1:F2}, available {2:F2}, margin {3:F2}, commission {4:F2}",
                    e.Account.AccountID, e.Account.Balance, e.Account.Available, e.Account.CurrMargin, e.Account.Commission);
                reply.Set();
            };
            trader.ReturnOrderResponse += (t, e) =>
            {
                Console.WriteLine("order {0} {1} {2}@{3}: {4} ({5})", e.Order.OrderRef, e.Order.Direction, e.Order.VolumeTotalOriginal,
                    e.Order.LimitPrice, e.Order.OrderStatus, PInvokeText(e.Order.StatusMsg));
                if (e.Order.OrderStatus == CTPOrderStatusType.NoTradeQueueing) resting = e.Order;
                if (e.Order.OrderStatus != CTPOrderStatusType.AllTraded) orderReturn.Set();
            };
            trader.ReturnTradeResponse += (t, e) =>
            {
                Console.WriteLine("trade {0}: {1} {2} {3}@{4}", e.Trade.TradeID.Trim(), e.Trade.InstrumentID, e.Trade.Direction, e.Trade.Volume, e.Trade.Price);
                reply.Set();
            };
            trader.OrderInsertResponse += (t, e) => { Console.WriteLine("order refused: {0} {1}", e.ResponseInfo.ErrorID, e.ResponseInfo.Message); reply.Set(); };
            trader.QueryInvestorPositionResponse += (t, e) =>
            {
                if (e.InvestorPosition.InstrumentID != null)
                    Console.WriteLine("position {0} {1}: {2} lots, cost {3:F2}, margin {4:F2}, profit {5:F2}", e.InvestorPosition.InstrumentID,
                        e.InvestorPosition.PosiDirection, e.InvestorPosition.Position, e.InvestorPosition.PositionCost,
                        e.InvestorPosition.UseMargin, e.InvestorPosition.PositionProfit);
                if (e.Islast) reply.Set();
            };

            trader.Init(fronts);
            Wait("connect");
            trader.Login(broker, user, password);
            Wait("login");
            if (loginError != 0)
            {
                // A refused login gets no settlement: the session ends on the front's message printed above.
                trader.Dispose();
                return 1;
            }
            trader.SettlementInfoConfirm();
            trader.QuerySettlementInfo(DateTime.Today);
            Wait("settlement");
            trader.QueryTradingAccount();
            Wait("account");

            CTPMarketData market = new CTPMarketData();
            int quotes = 0;
            market.FrontConnectedResponse += (s, e) => { Console.WriteLine("market-data front connected"); reply.Set(); };
            market.UserLoginResponse += (s, e) => { Console.WriteLine("market-data login: {0}", e.ResponseInfo.ErrorID); reply.Set(); };
            market.DepthMarketDataResponse += (m, e) =>
            {
                price = e.DepthMarketData.LastPrice;
                Console.WriteLine("quote {0} {1}: last {2}, bid {3}, ask {4}, volume {5}", e.DepthMarketData.InstrumentID, e.DepthMarketData.UpdateTime,
                    e.DepthMarketData.LastPrice, e.DepthMarketData.BidPrice1, e.DepthMarketData.AskPrice1, e.DepthMarketData.Volume);
                if (++quotes == 3) reply.Set();
            };
            market.Init(fronts);
            Wait("market-data connect");
            market.Login(broker, user, password);
            Wait("market-data login");
            market.SubscribeMarketData(new[] { symbol });
            Wait("quotes");

            trader.InsertOrder(symbol, price + 10, CTPDirectionType.Buy, 2, OffsetFlagType.Open);
            Wait("fill");
            orderReturn.Reset();
            trader.InsertOrder(symbol, price - 200, CTPDirectionType.Buy, 1, OffsetFlagType.Open);
            Wait("resting order", orderReturn);
            trader.DeleteOrder(resting);
            Wait("cancel", orderReturn);
            trader.QueryInvestorPosition();
            Wait("positions");
            trader.QueryTradingAccount();
            Wait("account");

            market.Dispose();
            trader.Dispose();
            return 0;
        }

        private static string PInvokeText(byte[] gb2312)
        {
            return System.Text.Encoding.GetEncoding(936).GetString(gb2312).TrimEnd('\0');
        }
    }
}
