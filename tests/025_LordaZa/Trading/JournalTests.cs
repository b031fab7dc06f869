using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using CTPInterop;
using LordaZa;
using SolbeTix;
using Xunit;

namespace Tests.LordaZa.Trading
{
    /// <summary>
    /// The trading journal (SqliteHelpForOrder on System.Data.SQLite): what a session writes in the background is
    /// read back, under the keys the live dictionaries use, as after a restart.
    /// </summary>
    public class JournalTests
    {
        private static readonly object Once = new object();
        private static string journal;

        internal static void UseTempJournal()
        {
            lock (Once)
            {
                if (journal == null)
                {
                    journal = Path.Combine(Path.GetTempPath(), "LordaZaJournal" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(journal);
                    SqliteHelpForOrder.obrivexAppStartPath = journal;
                }
            }
        }

        private static T ReadBack<T>(Func<T> read, Func<T, bool> done)
        {
            T value = read();
            for (int i = 0; i < 300 && !done(value); i++)
            {
                Thread.Sleep(100);
                value = read();
            }
            Assert.True(done(value), "the background write never became readable: " + typeof(T));
            return value;
        }

        /// <summary>
        /// At login the session's account entry (front/session -> account) and each sent order's insert record
        /// (with its close target) are journalled; after a restart they come back under the same keys, so fills
        /// and closes of earlier sessions find their sender and position again.
        /// </summary>
        [Fact]
        public void SessionAndOrderRecordsComeBackUnderTheirKeysAfterARestart()
        {
            UseTempJournal();
            using (CTPTrader trader = TradingJobTests.Session("000002", "888888"))
            {
                SqliteHelpForOrder.CreateDbAndTable(SqliteHelpForOrder.tableNameForAccountSub, DateTime.Now, "", "", trader.InvestorID);
                SqliteHelpForOrder.CreateDbAndTable(SqliteHelpForOrder.tableNameForOrderInsertAction, DateTime.Now, "", "", trader.InvestorID);
                var accountSubs = new Dictionary<string, AccountSub>();
                AccountSubHelp.AccountSubDictReadWriteAndAddAfterLogined(trader, ref accountSubs);
                CThostFtdcInputOrderField input = trader.InsertOrder("m2705", 2800, CTPDirectionType.Sell, 1, OffsetFlagType.Close);
                var insertActions = new Dictionary<string, OrderInsertAction>();
                OrderInsertActionHelp.OrderInsertActionAddAndWrite("strategyA", trader, input, 0, 1, "close", 2700, 3100, ref insertActions, "20270105", "77", "Buy");
                string sessionKey = AccountSubHelp.ObrivexGetKeyForAccountSubDict(trader.FrontID, trader.SessionID);

                Dictionary<string, AccountSub> sessions = ReadBack(() => AccountSubHelp.ObrivexAccountSubReadSqlite(trader.InvestorID), d => d.ContainsKey(sessionKey));
                Dictionary<string, OrderInsertAction> orders = ReadBack(() => OrderInsertActionHelp.ObrivexOrderInsertActionReadSqlite(trader.InvestorID), d => d.Count > 0);

                Assert.Equal("000002", AccountSubHelp.GetSender(sessionKey, sessions));
                OrderInsertAction order = orders[JqbCtpOrderHelp.JqbOrderKeyForCtp(trader, input)];
                Assert.Equal(new object[] { "strategyA", "close", 2700.0, 3100.0, "20270105", "77", "Buy", 2800.0, 1L },
                    new object[] { order.sender, order.insertOrAction, order.sl, order.tp, order.tradeDateForCloseOrder, order.tradeIDForCloseOrder, order.directionForCloseOrder, order.limitPrice, order.volumeTotalOriginal });
            }
        }

        /// <summary>
        /// A fill (as the session's trade return keeps it: Clone + sender) is journalled and read back (last 30
        /// days) as the same trade, under the key of the live fill (TradeCheckAndReadFromSqlite matches the two:
        /// the journal stores the trade id trimmed, the broker pads it).
        /// </summary>
        [Fact]
        public void FillComesBackAsTheSameTradeAfterARestart()
        {
            UseTempJournal();
            using (CTPTrader trader = TradingJobTests.Session("000002", "888888"))
            {
                SqliteHelpForOrder.CreateDbAndTable(SqliteHelpForOrder.tableNameForTrade, DateTime.Now, "", "", trader.InvestorID);
                var filled = new TaskCompletionSource<CThostFtdcTradeField>();
                trader.ReturnTradeResponse += (t, e) => filled.TrySetResult(e.Trade);
                trader.InsertOrder("m2705", 3000, CTPDirectionType.Buy, 2, OffsetFlagType.Open);
                CThostFtdcTradeFieldExtend trade = TradingJobTests.Await(filled).Clone();
                trade.Sender = "strategyB";

                TradeSqliteHelp.TradeWriteTpl(trader.InvestorID, trade);
                List<TradeForSqlite> read = ReadBack(() => TradeSqliteHelp.ReadeFromSqlite(trader.InvestorID), l => l.Count > 0);

                CThostFtdcTradeFieldExtend back = JqbCtpTradeFiledHelp.TradeSenderToTrade(read[read.Count - 1]);
                Assert.Equal(JqbCtpTradeFiledHelp.GetKeyForTradeDict(trade), JqbCtpTradeFiledHelp.GetKeyForTradeDict(back));
                Assert.Equal(new object[] { "m2705", OffsetFlagType.Open, trade.Price, 2, "strategyB" },
                    new object[] { back.InstrumentID, back.OffsetFlag, back.Price, back.Volume, back.Sender });
            }
        }

        /// <summary>
        /// A close fill records which open fills it closed (the position-detail keys the fill offset, less the
        /// sender+contract channel); after a restart the link comes back under the close's trade key. A fill with
        /// no strategy order carries the account (a number) as its sender.
        /// </summary>
        [Fact]
        public void CloseSourceOfAManualCloseComesBackAfterARestart()
        {
            UseTempJournal();
            const string user = "000003";
            SqliteHelpForOrder.CreateDbAndTable(SqliteHelpForOrder.tableNameForCloseSource, DateTime.Now, "", "", user);
            DateTime filled = DateTime.Now.AddMinutes(-1);
            var open = new CThostFtdcTradeFieldExtend { TradeDate = filled.ToString("yyyyMMdd"), TradeID = "    41", Direction = CTPDirectionType.Buy, Sender = user, InstrumentID = "rb2705" };
            var close = new CThostFtdcTradeFieldExtend
            {
                TradeDate = open.TradeDate, TradeTime = filled.ToString("HH:mm:ss"), TradeID = "    42", Direction = CTPDirectionType.Sell, Sender = user,
                InstrumentID = "rb2705", OffsetFlag = OffsetFlagType.CloseToday
            };
            var links = new Dictionary<string, Dictionary<string, List<string>>>();
            List<string> opens;

            CloseSourceDictHelp.CloseSourceDictUpdate(close, new List<string> { ObrivexCtpPositionDetailHelpExtend.GetKeyForPositionDict(open) }, out opens, user, ref links);
            Dictionary<string, Dictionary<string, List<string>>> read = ReadBack(() => CloseSourceDictHelp.CloseSourceInit(user), d => d.Count > 0);

            Assert.Equal(new[] { JqbCtpTradeFiledHelp.GetKeyForTradeDict(open) }, read[user + "rb2705"][JqbCtpTradeFiledHelp.GetKeyForTradeDict(close)]);
        }

        /// <summary>
        /// Change SL/TP: an opening fill whose order carried SL/TP gives its detail that SL/TP (journalled); a later
        /// change is journalled too (ModifyPositionHelp's UpdateAndWriteAfterModifyPositionSlTp), and after a
        /// restart the detail's key finds the changed values.
        /// </summary>
        [Fact]
        public void ChangedStopLossAndTakeProfitComeBackUnderThePositionKey()
        {
            UseTempJournal();
            var trader = new CTPTrader();
            Directory.CreateDirectory(SqliteHelpForOrder.ObrivexGetDirectoryForLogDataForUserForPositionDetailSlTp(trader.InvestorID));
            var open = new CThostFtdcTradeFieldExtend
            {
                InstrumentID = "rb2705", TradeID = " 88", Direction = CTPDirectionType.Buy, OffsetFlag = OffsetFlagType.Open,
                Volume = 1, Price = 3500, TradeDate = "20270105", Sender = "strategyC"
            };
            string key = ObrivexCtpPositionDetailHelpExtend.GetKeyForPositionDict(open);
            var details = new Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> { { key, new CThostFtdcInvestorPositionDetailFieldExtend { Volume = 1 } } };
            var slTp = new Dictionary<string, PositionDetailSlTpForSqlite>();

            PositionDetailSlTpForSqlite.AddOrUpDateRecodeByTradeVolumeChang(trader, open, new OrderSysIdInfo { sl = 3450, tp = 3600 }, ref details, ref slTp);
            Assert.Equal(3450, details[key].SL);
            ReadBack(() => PositionDetailSlTpForSqliteHelp.ReadeFromSqlite(trader.InvestorID), d => d.ContainsKey(key));
            slTp[key].ModifySlAndTp(3480, 0);
            PositionDetailSlTpForSqliteHelp.WriteTpl(trader.InvestorID, slTp[key]);

            Dictionary<string, PositionDetailSlTpForSqlite> read = ReadBack(() => PositionDetailSlTpForSqliteHelp.ReadeFromSqlite(trader.InvestorID), d => d.ContainsKey(key) && d[key].sl == 3480);
            Assert.Equal(3600, read[key].tp);
        }
    }
}
