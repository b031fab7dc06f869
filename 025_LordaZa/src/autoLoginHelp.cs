/*
 * Saves small login settings to config files in the application start path, and keeps order
 * records and session records for each investor in dictionaries backed by SQLite. Each config
 * helper keeps its last value in static fields: Read fills them from a file with one value per
 * line, and Write sets them and then overwrites the file. The order and session helpers build a
 * record from the CTP trader, add it to a dictionary only when its key is new, and write it to
 * SQLite on a background task. Rows older than seven days are deleted in the background when order
 * records are read or a session record is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using SolbeTix;

namespace LordaZa
{
    public class autoLoginHelp
    {
        /// <summary>
        /// Holds the last value read or written. Read returns it unchanged when the config file
        /// does not exist, so it stays false until something sets it.
        /// </summary>
        public static bool autoLoginBool = false;
        #region 保存是否热启动函数
        private static string fileNameForShowBool = Window1.jqbAppStartPath + "showressave.config";
        public static bool Read()
        {
            // A missing file leaves autoLoginBool as it was, whether set by an earlier Read, a
            // Write or the initializer.
            if (File.Exists(fileNameForShowBool))
            {
                List<string> strs = File.ReadAllLines(fileNameForShowBool).ToList();
                if (strs.Count > 0)
                {
                    // Only the first line is used. Convert.ToBoolean accepts "True"/"False" (the
                    // form Write produces) in any case and throws FormatException on other text,
                    // which propagates to the caller.
                    autoLoginBool = Convert.ToBoolean(strs[0]);
                }
                else
                {
                    // An empty file counts as false, and that value also replaces any earlier one.
                    autoLoginBool = false;
                }
            }
            return autoLoginBool;
        }
        public static void Write(bool showBoolIn)
        {
            autoLoginBool = showBoolIn;
            string fileNameForShowBoolTpl = fileNameForShowBool;
            List<string> showBoolStrings = new List<string>();
            showBoolStrings.Add(showBoolIn.ToString());
            // WriteAllLines creates or overwrites the file, so it always holds exactly one line
            // and Read can take it back.
            File.WriteAllLines(fileNameForShowBoolTpl, showBoolStrings);
        }
        #endregion
    }
    public class ServerSelectedHelp
    {
        /// <summary>
        /// These three fields mirror the three lines of serverselectedsave.config, in the order
        /// companyName, netName, brokerId.
        /// </summary>
        public static string companyName = "";
        public static string netName = "";
        public static int brokerId = 0;
        #region 经纪公司信息保存
        private static string fileNameForServerSelected = Window1.jqbAppStartPath + "serverselectedsave.config";
        public static void Read()
        {
            if (File.Exists(fileNameForServerSelected))
            {
                List<string> selecteds = File.ReadAllLines(fileNameForServerSelected).ToList();

                // At least three lines are needed. With fewer, all three fields keep their
                // previous values, and lines after the third are ignored.
                if (selecteds.Count > 2)
                {
                    companyName = selecteds[0];
                    netName = selecteds[1];
                    // Convert.ToInt32 throws on a third line that is not an integer. companyName
                    // and netName are assigned before this line, so they stay updated even when
                    // this throws.
                    brokerId = Convert.ToInt32(selecteds[2]);
                }
            }
        }
        public static void Write(string companyNameIn, string netNameIn, int brokerIdIn)
        {
            companyName = companyNameIn;
            netName = netNameIn;
            brokerId = brokerIdIn;

            string fileNameForServerSelectedTpl = fileNameForServerSelected;

            List<string> selecteds = new List<string>();

            selecteds.Add(companyNameIn);
            selecteds.Add(netNameIn);
            selecteds.Add(brokerIdIn.ToString());

            // Overwrites the file with exactly three lines, matching the layout Read expects.
            File.WriteAllLines(fileNameForServerSelectedTpl, selecteds);
        }
        #endregion
    }
    public class OrderInsertActionHelp
    {
        //通过这个方法获取OrderInsertAction，然后通过JqbOrderInsertActionAdd方法加入到orderInsertActionDict中
        //同时调用OrderInsertActionWriteTpl把orderInsertAction写入sqlite数据库保存
        public static OrderInsertAction OrderInsertActionAddAndWrite(string sender, CTPInterop.CTPTrader ctpTrader, SolbeTix.CThostFtdcInputOrderField orderInputed, int i, int count, string insertOrAction, double sl, double tp, ref Dictionary<string, OrderInsertAction> orderInsertActionDict, string tradeDateForCloseOrder, string tradeIDForCloseOrder, string directionForCloseOrder)
        {
            // Adds to the dictionary only if the key is new. The record built here is still
            // returned and written to SQLite even when an older entry with the same key stays in
            // the dictionary.
            OrderInsertAction orderInsertAction = OrderInsertActionHelp.ObrivexOrderInsertActionAdd(sender, ctpTrader, orderInputed, i, count, insertOrAction, ref orderInsertActionDict, sl, tp, tradeDateForCloseOrder, tradeIDForCloseOrder, directionForCloseOrder);
            OrderInsertActionHelp.OrderInsertActionWriteTpl(ctpTrader.InvestorID, orderInsertAction);
            return orderInsertAction;
        }
        public static void OrderInsertActionWriteTpl(string userId, OrderInsertAction orderInsertAction)
        {
            // Fire-and-forget: the caller returns before the row is stored, and a failure is only
            // logged, so the in-memory dictionary can hold records that never reach the database.
            Task.Factory.StartNew(delegate
            {
                try
                {
                    string dataBaseName = SqliteHelpForOrder.tableNameForOrderInsertAction;
                    DateTime writeListDateTime = DateTime.Now;
                    List<OrderInsertAction> writeListTpl = new List<OrderInsertAction>();
                    writeListTpl.Add(orderInsertAction);
                    // Only the second list argument is filled, which selects the order-action
                    // table. The investor id keeps each account's rows apart.
                    SqliteHelpForOrder.InsertTrans(null, writeListTpl, null, null, null, null, null, dataBaseName, writeListDateTime, null, null, userId);

                }
                catch (Exception ex)
                {
                    LogHelp.LogError(ex.ToString());
                }

            });
        }
        public static OrderInsertAction ObrivexGetOrderInsertAction(string sender, CTPInterop.CTPTrader ctpTrader, SolbeTix.CThostFtdcInputOrderField orderInput, int i, int count, string insertOrAction, double sl, double tp, string tradeDateForCloseOrder, string tradeIDForCloseOrder, string directionForCloseOrder)
        {
            OrderInsertAction orderInsertAction = new OrderInsertAction();
            orderInsertAction.time = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now);
            orderInsertAction.dateTime = DateTime.Now.ToString();
            orderInsertAction.sender = sender;
            orderInsertAction.frontId = ctpTrader.FrontID;
            orderInsertAction.sessionId = ctpTrader.SessionID;
            orderInsertAction.orderRef = orderInput.OrderRef;
            orderInsertAction.index = i;
            orderInsertAction.count = count;
            orderInsertAction.insertOrAction = insertOrAction;
            orderInsertAction.instrumentId = orderInput.InstrumentID;
            orderInsertAction.direction = orderInput.Direction.ToString();
            // Only the first character of CombOffsetFlag is kept. It is cast to OffsetFlagType for
            // its enum name.
            orderInsertAction.combOffsetFlag = ((OffsetFlagType)orderInput.CombOffsetFlag[0]).ToString();
            // The double limit price is narrowed to float to store it.
            orderInsertAction.limitPrice = (float)orderInput.LimitPrice;
            orderInsertAction.volumeTotalOriginal = orderInput.VolumeTotalOriginal;
            orderInsertAction.sl = sl;
            orderInsertAction.tp = tp;
            orderInsertAction.tradeDateForCloseOrder = tradeDateForCloseOrder;
            orderInsertAction.tradeIDForCloseOrder = tradeIDForCloseOrder;
            orderInsertAction.directionForCloseOrder = directionForCloseOrder;
            return orderInsertAction;
        }
        public static string ObrivexGetKeyForOrderInsertActionDict(int frontId, int sessionId, string orderRef, string instrumentId, SolbeTix.CTPDirectionType direction)
        {
            // Keys from this overload match those from the record overload only if orderRef and
            // instrumentId have no leading or trailing spaces. The other overload trims them and
            // this one does not. The direction enum's ToString is the same text that
            // ObrivexGetOrderInsertAction stores.
            return StringHelp.StringJoin(frontId.ToString(), sessionId.ToString(), orderRef, instrumentId.ToString(), direction.ToString().Trim());
        }
        public static string ObrivexGetKeyForOrderInsertActionDict(OrderInsertAction orderInsertAction)
        {
            // Trims the stored strings so that padded orderRef values from the CTP field give the
            // same key as their trimmed form.
            return StringHelp.StringJoin(orderInsertAction.frontId.ToString(), orderInsertAction.sessionId.ToString(), orderInsertAction.orderRef.Trim(), orderInsertAction.instrumentId.Trim(), orderInsertAction.direction.ToString().Trim());
        }
        public static Dictionary<string, OrderInsertAction> ObrivexOrderInsertActionReadSqlite(string userId)
        {
            DateTime ObrivexOrderInsertActionReadSqlite_BeginDateTime = DateTime.Now;
            Dictionary<string, OrderInsertAction> ObrivexOrderInsertActionReadSqlite_tpl = new Dictionary<string, OrderInsertAction>();
            List<OrderInsertAction> orderInsertActions = new List<OrderInsertAction>();
            // Fills orderInsertActions with the stored rows for this investor from the
            // order-action table.
            SqliteHelpForOrder.SelectAll(null, orderInsertActions, null, null, null, null, null, SqliteHelpForOrder.tableNameForOrderInsertAction, ObrivexOrderInsertActionReadSqlite_BeginDateTime, null, null, userId);
            foreach (OrderInsertAction orderInsertAction in orderInsertActions)
            {
                string ObrivexOrderInsertActionReadSqlite_tplItemsKey = OrderInsertActionHelp.ObrivexGetKeyForOrderInsertActionDict(orderInsertAction);
                // When several stored rows share a key, the first one returned by SelectAll is
                // kept.
                if (!ObrivexOrderInsertActionReadSqlite_tpl.ContainsKey(ObrivexOrderInsertActionReadSqlite_tplItemsKey))
                {
                    ObrivexOrderInsertActionReadSqlite_tpl.Add(ObrivexOrderInsertActionReadSqlite_tplItemsKey, orderInsertAction);
                }
            }
            // Old rows are deleted after the dictionary is built, so this read still sees them and
            // later reads do not.
            Task.Factory.StartNew(delegate
            {
                try
                {
                    BaseForm.ThreadSleep(20);
                    string dataBaseName = SqliteHelpForOrder.tableNameForOrderInsertAction;
                    DateTime deleteDateTime = DateTime.Now;
                    // Passes 0 and the time value for seven days before now as the range to
                    // delete, for this investor only.
                    SqliteHelpForOrder.DeleteWhere(0, (int)ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(deleteDateTime.AddDays(-7)), dataBaseName, deleteDateTime, null, null, userId);
                }
                catch (Exception ex)
                {
                    LogHelp.LogError(ex.ToString());
                }
            });
            return ObrivexOrderInsertActionReadSqlite_tpl;
        }
        private static OrderInsertAction ObrivexOrderInsertActionAdd(string sender, CTPInterop.CTPTrader ctpTrader, SolbeTix.CThostFtdcInputOrderField orderInput, int i, int count, string insertOrAction, ref Dictionary<string, OrderInsertAction> orderInsertActionDict, double sl, double tp, string tradeDateForCloseOrder, string tradeIDForCloseOrder, string directionForCloseOrder)
        {
            OrderInsertAction orderInsertAction = OrderInsertActionHelp.ObrivexGetOrderInsertAction(sender, ctpTrader, orderInput, i, count, insertOrAction, sl, tp, tradeDateForCloseOrder, tradeIDForCloseOrder, directionForCloseOrder);
            // Goes through the same key and first-wins rule as records loaded by
            // ObrivexOrderInsertActionReadSqlite, so live and reloaded records share one key
            // space.
            OrderInsertActionHelp.ObrivexOrderInsertActionAdd(ref orderInsertActionDict, orderInsertAction);
            return orderInsertAction;
        }
        private static void ObrivexOrderInsertActionAdd(ref Dictionary<string, OrderInsertAction> accountSubDict, OrderInsertAction orderInsertAction)
        {
            string accountSubDictKey = OrderInsertActionHelp.ObrivexGetKeyForOrderInsertActionDict(orderInsertAction);
            if (!accountSubDict.ContainsKey(accountSubDictKey))
            {
                accountSubDict.Add(accountSubDictKey, orderInsertAction);
            }
        }
    }
    public class AccountSubHelp
    {
        public static void AccountSubDictReadWriteAndAddAfterLogined(CTPInterop.CTPTrader ctpTrader, ref Dictionary<string, AccountSub> accountSubDict)
        {
            try
            {
                // Replaces the caller's dictionary through ref with the one loaded from SQLite. If
                // loading throws, the caller keeps its old dictionary and the current session is
                // not added.
                accountSubDict = AccountSubHelp.ObrivexAccountSubReadSqlite(ctpTrader.InvestorID);
                // Adds the session that just logged in, so GetSender can resolve orders from this
                // front/session pair.
                AccountSub accountSub = AccountSubHelp.ObrivexAccountSubAdd(ctpTrader, ref accountSubDict);
                AccountSubHelp.AccountSubWriteTpl(ctpTrader, accountSub);
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }
        public static Dictionary<string, AccountSub> ObrivexAccountSubReadSqlite(string userId)
        {
            Dictionary<string, AccountSub> ObrivexAccountSubReadSqlite_tplItems = new Dictionary<string, AccountSub>();
            List<AccountSub> ObrivexAccountSubReadSqlite_tpl = new List<AccountSub>();
            // Only the first list argument is filled, which selects the account-session table for
            // this investor.
            SqliteHelpForOrder.SelectAll(ObrivexAccountSubReadSqlite_tpl, null, null, null, null, null, null, SqliteHelpForOrder.tableNameForAccountSub, DateTime.Now, null, null, userId);
            foreach (AccountSub ObrivexAccountSubReadSqlite_tplItem in ObrivexAccountSubReadSqlite_tpl)
            {
                //保存加入到dictionary
                AccountSubHelp.ObrivexAccountSubAdd(ref ObrivexAccountSubReadSqlite_tplItems, ObrivexAccountSubReadSqlite_tplItem);
            }
            return ObrivexAccountSubReadSqlite_tplItems;
        }
        public static void AccountSubWriteTpl(CTPInterop.CTPTrader ctpTrader, AccountSub accountSub)
        {
            Task.Factory.StartNew(delegate
            {
                try
                {
                    string dataBaseName = SqliteHelpForOrder.tableNameForAccountSub;
                    DateTime writeListDateTime = DateTime.Now;
                    BaseForm.ThreadSleep(20);
                    // Deletes the investor's session rows older than seven days before inserting.
                    // The new row is stamped with the current time, so the delete never removes
                    // it.
                    SqliteHelpForOrder.DeleteWhere(0, (int)ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(writeListDateTime.AddDays(-7)), dataBaseName, writeListDateTime, null, null, ctpTrader.InvestorID);
                    BaseForm.ThreadSleep(20);
                    List<AccountSub> writeListTpl = new List<AccountSub>();
                    writeListTpl.Add(accountSub);
                    // Inserts only the new session record. Older sessions stay in the table until
                    // they pass the seven-day limit.
                    SqliteHelpForOrder.InsertTrans(writeListTpl, null, null, null, null, null, null, dataBaseName, writeListDateTime, null, null, ctpTrader.InvestorID);

                }
                catch (Exception ex)
                {
                    LogHelp.LogError(ex.ToString());
                }

            });
        }
        public static string ObrivexGetKeyForAccountSubDict(long frontId, long sessionId)
        {
            // Joins the two numbers without a separator. For example, frontId 1 and sessionId 23
            // give "123".
            return frontId.ToString() + sessionId.ToString();
        }
        /// <summary>
        /// The sender of an order or trade that no strategy of this program recorded: the account of
        /// the session (front/session key) it came from, or empty for a session never seen.
        /// </summary>
        public static string GetSender(string accountSubDictKey, Dictionary<string, AccountSub> accountSubDict)
        {
            AccountSub accountSub;
            return accountSubDict.TryGetValue(accountSubDictKey, out accountSub) ? accountSub.userName : "";
        }
        public static AccountSub ObrivexAccountSubAdd(CTPInterop.CTPTrader ctpTrader, ref Dictionary<string, AccountSub> accountSubDict)
        {
            AccountSub accountSub = AccountSubHelp.ObrivexGetAccountSub(ctpTrader);
            AccountSubHelp.ObrivexAccountSubAdd(ref accountSubDict, accountSub);
            return accountSub;
        }
        public static void ObrivexAccountSubAdd(ref Dictionary<string, AccountSub> accountSubDict, AccountSub accountSub)
        {
            string accountSubDictKey = AccountSubHelp.ObrivexGetKeyForAccountSubDict(accountSub.frontId, accountSub.sessionId);
            // A session already present, for example one loaded from SQLite, keeps its stored
            // record and this one is discarded.
            if (!accountSubDict.ContainsKey(accountSubDictKey))
            {
                accountSubDict.Add(accountSubDictKey, accountSub);
            }
        }
        public static AccountSub ObrivexGetAccountSub(CTPInterop.CTPTrader ctpTrader)
        {
            AccountSub accountSub = new AccountSub();
            accountSub.time = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now);
            accountSub.dateTime = DateTime.Now.ToString();
            // The investor id becomes userName, which GetSender returns as the sender for this
            // front/session pair.
            accountSub.userName = ctpTrader.InvestorID;
            accountSub.frontId = ctpTrader.FrontID;
            accountSub.sessionId = ctpTrader.SessionID;
            return accountSub;
        }
    }
}
