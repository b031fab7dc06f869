/*
 * Keeps trading records in local SQLite files: account sessions, order inserts and actions,
 * orders, trades, per-sender trades, close-to-open links, and stop-loss/take-profit settings per
 * position. Each table has its own database file, found from the table name plus a day, a model
 * name, an instrument id and a user id. Every public operation resolves that path first, opens a
 * pooled connection, checks through sqlite_master that the table exists, and only then runs its
 * SQL. Writes put one typed list into the table, and reads fill the list that matches the table.
 * Column order in the CREATE statements must match the INSERT parameter lists and the ordinals
 * Select reads.
 */
namespace LordaZa
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Data.Common;
    using System.Data.SQLite;
    using System.Threading.Tasks;


    /// <summary>
    /// Static helper with no instance state: callers pass one list per table type, and only the
    /// list that matches tableName is read or filled, so the others may be null. Because each
    /// public method takes the same five path arguments, the same call values always reach the same
    /// file.
    /// </summary>
    public class SqliteHelpForOrder
    {
        #region 追加 插入Order表

        /// <summary>
        /// These constants act both as switch keys in every dispatch below and as the table name
        /// placed directly into SQL text, so a new one must be a valid SQLite identifier and must
        /// get a case in GetDbName, CreateTable, GetCommandTextForInsert, AddValue and Select.
        /// </summary>
        public const string tableNameForAccountSub = "AccountSub";
        public const string tableNameForOrderInsertAction = "OrderInsertAction";
        /// <summary>
        /// Kept in brackets because ORDER is an SQL keyword; ExistBool strips the brackets before
        /// looking the name up in sqlite_master, where the table is stored as Order.
        /// </summary>
        public const string tableNameForOrder = "[Order]";
        public const string tableNameForTrade = "Trade";
        public const string tableNameForTradeSender = "TradeSender";
        public const string tableNameForCloseSource = "CloseSource";
        public const string tableNameForPositionDetailSlTp = "PositionDetailSlTp";
        
        private static int count=1000;
        /// <summary>
        /// Read once when the class is first used, so a later change of the process working
        /// directory does not move the database files.
        /// </summary>
        public static string obrivexAppStartPath = System.IO.Directory.GetCurrentDirectory();
        /// <summary>
        /// Folder directly under the start path that holds one subfolder per user id.
        /// </summary>
        public static string directoryForCtpTradeLogData = @"CtpTradeLogData";
        /// <summary>
        /// Subfolder inside a user folder that holds the per model and instrument files of
        /// TradeSender and PositionDetailSlTp.
        /// </summary>
        public static string directoryForCtpTradeLogDataForTradeForSender = @"TradeForSender";

        /// <summary>
        /// An empty result turns encryption off everywhere, because every caller checks
        /// IsNullOrEmpty before setting or changing the password. The same value must be used to
        /// create and to reopen a file, or an existing database can no longer be read. The SQLite
        /// library served for this platform has no codec (no sqlite3_key), so the files are kept
        /// unencrypted.
        /// </summary>
        private static string PasswordGet()
        {
            return string.Empty;
        }

        /// <summary>
        /// Maps a table name to a bare file name with no folder. AccountSub, Trade and CloseSource
        /// each use one fixed file per user. OrderInsertAction and Order get one file per day.
        /// TradeSender and PositionDetailSlTp get one file per model and instrument, so
        /// dateTimeDayStart is ignored for them.
        /// </summary>
        private static string GetDbName(string tableName, DateTime dateTimeDayStart,string moXingName,string instrumenId)
        {
            switch (tableName)
            {
                case tableNameForAccountSub:
                    return "CtpAccountSub.0.db";

                case tableNameForOrderInsertAction:
                    // The day part is formatted as yyyyMMdd, so every call with a dateTimeDayStart
                    // on the same calendar day reaches the same file whatever its time of day.
                    return string.Concat("CtpOrderInsertAction_", dateTimeDayStart.ToString("yyyyMMdd"), ".db");

                case tableNameForOrder:
                    return string.Concat("CtpOrder_", dateTimeDayStart.ToString("yyyyMMdd"), ".db");

                case tableNameForTrade:
                    return "CtpTrade.0.db";

                case tableNameForTradeSender:
                    // With moXingName "M" and instrumenId "rb" this gives M_rb.db;
                    // PositionDetailSlTp below gives M_rb_SlTp.db, so both tables can share one
                    // folder.
                    return string.Concat(moXingName, "_", instrumenId, ".db");
                    
                case tableNameForCloseSource:
                    return "CtpCloseSource.0.db";
                    
                case tableNameForPositionDetailSlTp:
                    return string.Concat(moXingName, "_", instrumenId, "_SlTp.db");

            }
            // An unknown table name yields an empty file name, so the full path ends at the user
            // folder.
            return "";
        }

        /// <summary>
        /// password=your_pass  加密密码
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static bool CreateTable(
                string connectionString, 
                string tableName
            )
        {
            // Any failure while building or running the statement is logged, and false is returned
            // instead of the exception reaching the caller.
            try
            {
                // The connection string given must point at the database file, as built by
                // GetConnectionString in CreateDbAndTable.
                SQLiteConnection conn = new SQLiteConnection(connectionString);
                SQLiteCommand cmdCreate = new SQLiteCommand();

                // Each CREATE uses "if not exists", so running this again on a file that already
                // has the table is harmless. Select reads columns by position, so the order of
                // columns here is part of the contract.
                switch (tableName)
                {
                    case tableNameForAccountSub:
                        cmdCreate = new SQLiteCommand("create table if not exists AccountSub"
                            + "(time INT, dateTime TEXT, userName TEXT, frontId INT, sessionId INT)"
                            );

                        break;

                    case tableNameForOrderInsertAction:
                        cmdCreate = new SQLiteCommand("create table if not exists OrderInsertAction"
                            //这里一定要注意，表头是不能有@的，只有这样执行的时候才可以将@XXX的值替换为Lable为XXX的值
                            + "(time INT, dateTime TEXT, sender TEXT, frontId INT, sessionId INT, orderRef TEXT, "
                            + "[index] INT, count INT, insertOrAction TEXT, "
                            + "instrumentId TEXT, direction TEXT, combOffsetFlag TEXT, limitPrice FLOAT, volumeTotalOriginal INT, sl FLOAT, tp FLOAT, "
                            + "tradeDateForCloseOrder TEXT, tradeIDForCloseOrder TEXT,  directionForCloseOrder TEXT "
                            + ")"
                            );

                        break;

                    case tableNameForOrder:
                        cmdCreate = new SQLiteCommand("create table if not exists [Order]"
                            //这里一定要注意，表头是不能有@的，只有这样执行的时候才可以将@XXX的值替换为Lable为XXX的值
                            + "(time INT, dateTime TEXT, sender TEXT, frontId INT, sessionId INT, orderRef TEXT, "
                            + "orderSysID TEXT, instrumentId TEXT, direction TEXT, combOffsetFlag TEXT, limitPrice FLOAT, "
                            + "volumeTotalOriginal INT, volumeTotal INT, volumeTraded INT, orderStatus TEXT, statusMsg TEXT, combHedgeFlag TEXT"
                            + ")"
                            );
                        break;

                    case tableNameForTrade:
                        cmdCreate = new SQLiteCommand("create table if not exists Trade"
                            //这里一定要注意，表头是不能有@的，只有这样执行的时候才可以将@XXX的值替换为Lable为XXX的值
                            + "(time INT, dateTime TEXT, sender TEXT, brokerID TEXT, investorID TEXT, instrumentID TEXT, orderRef TEXT, userID TEXT, exchangeID TEXT, tradeID TEXT, "
                            + "direction TEXT, orderSysID TEXT, participantID TEXT, clientID TEXT, tradingRole TEXT, exchangeInstID TEXT, offsetFlag TEXT, hedgeFlag TEXT, price FLOAT, volume INT, "

                            + "tradeDate TEXT, tradeTime TEXT, tradeType TEXT, priceSource TEXT, traderID TEXT, orderLocalID TEXT, clearingPartID TEXT, businessUnit TEXT, sequenceNo INT, tradingDay TEXT, settlementID INT, brokerOrderSeq INT, "

                            + "tradeDateForCloseOrder TEXT, tradeIDForCloseOrder TEXT,  directionForCloseOrder TEXT "
                            + ")"
                            );
                        break;

                    case tableNameForTradeSender:
                        cmdCreate = new SQLiteCommand("create table if not exists TradeSender"
                            //这里一定要注意，表头是不能有@的，只有这样执行的时候才可以将@XXX的值替换为Lable为XXX的值
                            + "(time INT, dateTime TEXT, sender TEXT, brokerID TEXT, investorID TEXT, instrumentID TEXT, orderRef TEXT, userID TEXT, exchangeID TEXT, tradeID TEXT, "
                            + "direction TEXT, orderSysID TEXT, participantID TEXT, clientID TEXT, tradingRole TEXT, exchangeInstID TEXT, offsetFlag TEXT, hedgeFlag TEXT, price FLOAT, volume INT, "

                            + "tradeDate TEXT, tradeTime TEXT, tradeType TEXT, priceSource TEXT, traderID TEXT, orderLocalID TEXT, clearingPartID TEXT, businessUnit TEXT, sequenceNo INT, tradingDay TEXT, settlementID INT, brokerOrderSeq INT, "

                            + "tradeDateForCloseOrder TEXT, tradeIDForCloseOrder TEXT,  directionForCloseOrder TEXT "
                            + ")"
                            );
                        break;

                    case tableNameForCloseSource:
                        // close, sender and instrumentID are text (read back with GetString): a
                        // FLOAT column turns a number-like sender (an account such as "000001") into 1.0.
                        cmdCreate = new SQLiteCommand("create table if not exists CloseSource"
                            //这里一定要注意，表头是不能有@的，只有这样执行的时候才可以将@XXX的值替换为Lable为XXX的值
                            + "(time INT, dateTime TEXT, close TEXT, opens TEXT, sender TEXT, instrumentID TEXT)"
                            );
                        break;

                    case tableNameForPositionDetailSlTp:
                        // tradeId is text (CTP trade numbers are read back with GetString), and the
                        // four columns at the end may be NULL. Select guards those four with
                        // IsDBNull.
                        cmdCreate = new SQLiteCommand("create table if not exists PositionDetailSlTp"
                            //这里一定要注意，表头是不能有@的，只有这样执行的时候才可以将@XXX的值替换为Lable为XXX的值
                            + "(tradeDay TEXT, tradeId TEXT, direction TEXT, sender TEXT, instrumentId TEXT, sl FLOAT, tp FLOAT, orderKeyForSl TEXT, orderKeyForTp TEXT, dateTimeSetSl TEXT, dateTimeSetTp TEXT)"
                            );
                        break;
                }

                // The connection is opened only after the statement is chosen, so the switch
                // itself never touches the file.
                conn.Open();

        // With PasswordGet returning an empty string this branch is skipped, and the file stays
        // unencrypted.
        if (!String.IsNullOrEmpty( PasswordGet()))
                {
                    conn.ChangePassword(PasswordGet());
                }

                // The command was built without a connection, so it is attached here, just before
                // it runs.
                cmdCreate.Connection = conn;
                cmdCreate.ExecuteNonQuery();

                conn.Close();
                return true;
            }
            catch (Exception err)
            {
                // Only the message is logged; the caller learns of the failure only through the
                // false return value.
                LogHelp.LogWriteByCurrentUserWithInitDir(err.Message);
                
                return false;
            }
        }


        public static string  ObrivexGetDirectoryForLogDataForUser(
            string userId
            )
        {
            // The separators are passed as separate pieces, so the result always ends in a
            // backslash.
            return StringHelp.StringsCombine(
                new string[] {
                obrivexAppStartPath,
                @"\",
                directoryForCtpTradeLogData,
                @"\",
                userId,
                @"\"
                }
                );
        }

        /// <summary>
        /// PositionDetailSlTp files sit in the same folder as TradeSender files, so this only
        /// forwards to the TradeForSender path.
        /// </summary>
        public static string ObrivexGetDirectoryForLogDataForUserForPositionDetailSlTp(
            string userId
            )
        {
            return ObrivexGetDirectoryForLogDataForUserForTradeForSender(userId);
        }

        public static string ObrivexGetDirectoryForLogDataForUserForTradeForSender(
            string userId)
        {
            return StringHelp.StringsCombine(
                new string[] {
                obrivexAppStartPath,
                @"\",
                directoryForCtpTradeLogData,
                @"\",
                userId,
                @"\",
                directoryForCtpTradeLogDataForTradeForSender,
                @"\"
                }
                );
        }


        /// <summary>
        /// Creates the folder, the empty database file and the table, but only when the file does
        /// not exist yet. An existing file is never revisited, so a file whose table creation
        /// failed stays without a table, and later inserts, reads and deletes skip it through
        /// ExistBool.
        /// </summary>
        public static void CreateDbAndTable(
            string tableName, 
            DateTime dateTimeDayStart,
            string moXingName , 
            string instrumenId, 
            string userId
            )
        {
            // Resolved with the same helper that every reader and writer uses, so the file created
            // here is the one they open later.
            string dbNameOrNameFullPath =
                SqliteHelpForOrder.GetDbNameFullPath(
                    tableName,
                    dateTimeDayStart,
                    moXingName,
                    instrumenId,
                    userId
                );

            // Every step below runs only when the file is missing, which makes a second call for
            // the same arguments do nothing.
            if (!File.Exists(dbNameOrNameFullPath))
            {
                // Directory.CreateDirectory does nothing when the folder exists, and it also
                // creates missing parent folders such as CtpTradeLogData.
                Directory.CreateDirectory(Path.GetDirectoryName(dbNameOrNameFullPath));
                // File.Create returns an open stream; disposing it at once releases the handle, so
                // SQLite can open the zero-length file, which it treats as a new empty database.
                File.Create(dbNameOrNameFullPath).Dispose();

                BaseForm.ThreadSleep(20);//要休眠至少20ms用户才可以接着创建Table.

                // Checks again after the pause, so the table is created only if the file is really
                // there.
                if (File.Exists(dbNameOrNameFullPath))
                {
                    // Uses the path overload, since the full path is already known here.
                    string connectionString = GetConnectionString(dbNameOrNameFullPath);
                    
                    SqliteHelpForOrder.CreateTable(
                        connectionString, tableName);

                    //创建表成功之后要休眠至少20ms。
                    //否则集合函数。也许会引起SQLite Fatal Error: 1: SQL logic error or missing database

                    BaseForm.ThreadSleep(20);
                }
            }
        }


        /// <summary>
        /// Pooling lets the many short open/close cycles in this class reuse at most 100 pooled
        /// connections per connection string.
        /// </summary>
        private static String GetConnectionString(string dbNameOrNameFullPath)
        {
            return
                string.Concat(@"Version=3;Pooling=True;Max Pool Size=100;Data Source=",
                dbNameOrNameFullPath);
        }

        /// <summary>
        /// Same connection string as the path overload, but it resolves the path itself from the
        /// five routing arguments.
        /// </summary>
        private static String GetConnectionString(
            string tableName,
            DateTime dateTimeDayStart,
            string moXingName,
            string instrumentId,
            string userId
        )
        {
            string dbNameOrNameFullPath =
                  SqliteHelpForOrder.GetDbNameFullPath(
                    tableName,
                    dateTimeDayStart,
                    moXingName,
                    instrumentId,
                    userId
                );


            return
                string.Concat(@"Version=3;Pooling=True;Max Pool Size=100;Data Source=",
                dbNameOrNameFullPath);
        }

        
        
        private static String GetDbNameFullPath(
            string dbName
            , string userId
            , string tableName
        )
        {
            switch (tableName)
            {
                case tableNameForTradeSender:
                    return StringHelp.StringsCombine
            (
                ObrivexGetDirectoryForLogDataForUserForTradeForSender(
                    userId
                )
                    , dbName
            );

                case tableNameForPositionDetailSlTp:
                    return StringHelp.StringsCombine
                       (

                            ObrivexGetDirectoryForLogDataForUserForPositionDetailSlTp(
                                userId
                            )
                               , dbName
                       );


                // The default case also covers unknown table names, whose empty file name leaves
                // just the folder path.
                default:
                    return StringHelp.StringsCombine
                  (

                      ObrivexGetDirectoryForLogDataForUser(
                            userId
                       )
                          , dbName
                  );
            }

           
        }


        /// <summary>
        /// Single public entry for path resolution: it gets the file name first, then places it in
        /// the folder chosen for the table.
        /// </summary>
        public static String GetDbNameFullPath(
            string tableName,
            DateTime dateTimeDayStart,
            string moXingName,
            string instrumentId,
            string userId
        )
        {
            string dbName = GetDbName(tableName, dateTimeDayStart, moXingName, instrumentId);


            return GetDbNameFullPath(dbName, userId, tableName);


        }

        /// <summary>
        /// Runs InsertTrans on a thread-pool task and returns at once. The lambda captures the list
        /// references, so the caller must not change those lists until the task has read them, and
        /// any exception escaping InsertTrans goes unobserved by the caller.
        /// </summary>
        public static void InsertTransTpl(
            List<AccountSub>  accountSubList,
            List<OrderInsertAction> orderInsertActionList,
            List<OrderForSqlite> orderList,
            List<TradeForSqlite> tradeList,
            List<TradeForSqlite> senderList,
            List<CloseSourceForSqlite> closeSourceList,
            List<PositionDetailSlTpForSqlite> positionDetailSlTpList,
            string tableName,
            DateTime dateTimeDayStart,
            string moXingName,
            string instrumenId,
            string userId
        )
        {
            Task.Factory.StartNew(
                        () =>
                        {
                        InsertTrans(
                        accountSubList,
                        orderInsertActionList,
                        orderList,
                        tradeList,
                        senderList,
                        closeSourceList,
                        positionDetailSlTpList,
                        tableName,
                        dateTimeDayStart,
                        moXingName,
                        instrumenId,
                        userId
                        );

                        }
                        );
        }

        /// <summary>
        /// Inserts every item of the list that matches tableName into its table, creating the file
        /// and table first when the file is missing. Rows are written under one transaction, so a
        /// large batch is committed once instead of once per row.
        /// </summary>
        public static void InsertTrans(
            List<AccountSub>  accountSubList,
            List<OrderInsertAction> orderInsertActionList,
            List<OrderForSqlite> orderList,
            List<TradeForSqlite> tradeList,
            List<TradeForSqlite> senderList,
            List<CloseSourceForSqlite> closeSourceList,
            List<PositionDetailSlTpForSqlite> positionDetailSlTpList,
            string tableName,
            DateTime dateTimeDayStart,
            string moXingName,
            string instrumentId,
            string userId
        )
        {
            // This check happens before any connection is opened, because opening a connection on
            // a missing path would create an empty file without the table, and CreateDbAndTable
            // would then skip it.
            if (!File.Exists(
                GetDbNameFullPath(
                    tableName,
                    dateTimeDayStart,
                    moXingName,
                    instrumentId,
                    userId
                )
                    ))//创建表之后要休眠至少20ms。
            {
                CreateDbAndTable(
                    tableName,
                    dateTimeDayStart,
                    moXingName,
                    instrumentId,
                    userId
                    );
            }

            // The provider factory gives a connection with no connection string, so one is
            // assigned inside the try, where the finally block can still dispose the connection.
            SQLiteFactory factory = (SQLiteFactory)SQLiteFactory.Instance;


            SQLiteConnection conn = factory.CreateConnection() as SQLiteConnection;

            try
            {
                // Built from the same five arguments as the existence check above, so the insert
                // goes into the file that was checked or just created.
                conn.ConnectionString = GetConnectionString(
                    tableName,
                    dateTimeDayStart,
                    moXingName,
                    instrumentId,
                    userId
                    );

                // The one command object is shared by the table check and the inserts, so its text
                // is replaced in between.
                using (SQLiteCommand insertRngCmd = conn.CreateCommand())
                {
                // SetPassword must come before Open to take effect; with the empty password from
                // PasswordGet it is skipped.
                if (!string.IsNullOrEmpty(PasswordGet()))
                {
                    conn.SetPassword(PasswordGet());
                }
                conn.Open();


                // If the file exists but has no table, nothing is inserted and the lists are left
                // as they are.
                if (ExistBool(tableName, insertRngCmd))
                {
                    // ExistBool left its own query in CommandText, so the INSERT text must be set
                    // after that call, not before.
                    insertRngCmd.CommandText = 
                        SqliteHelpForOrder.GetCommandTextForInsert(tableName);

                    // SQLite transactions belong to the connection, so the inserts on this command
                    // run inside it even though the command is not given the transaction object.
                    SQLiteTransaction tx = conn.BeginTransaction();
                    try
                    {
                        // AddValue and its per-table helpers catch and log their own exceptions,
                        // so a failing row is skipped while the others stay in the transaction.
                        AddValue(insertRngCmd,
                    tableName,
                    accountSubList,
                            orderInsertActionList,
                            orderList,
                            tradeList,
                            senderList,
                            closeSourceList,
                            positionDetailSlTpList
                    );

                        // Because AddValue swallows row errors, the catch below is reached mainly
                        // when Commit itself fails.
                        tx.Commit();
                    }
                    catch (Exception eRr)
                    {
                        LogHelp.LogWriteByCurrentUserWithInitDir(eRr.Message);


                        // After the rollback, no row from the batch remains in the table.
                        tx.Rollback();
                        // The batch is written again with no transaction open, so each INSERT now
                        // commits on its own and rows that succeed stay even if later ones fail.
                        AddValue(insertRngCmd,
                                tableName,
                                accountSubList,
                                orderInsertActionList,
                                orderList,
                                tradeList,
                                senderList,
                                closeSourceList,
                                positionDetailSlTpList);
                    }

                }
                }
            }
            finally
            {
                // Disposing returns the connection to the pool and also covers failures from
                // setting the connection string or opening it.
                if (conn != null)
                    conn.Dispose();
            }
        }

        /// <summary>
        /// Routes to the value binder for tableName, passing it only the matching list. An unknown
        /// table name matches no case and inserts nothing.
        /// </summary>
        private static void AddValue(
                    SQLiteCommand insertRngCmd,
                                    string tableName,
                                    List<AccountSub> accountSubList,
                    List<OrderInsertAction> orderInsertActionList,
                    List<OrderForSqlite> orderList,
                    List<TradeForSqlite> tradeList,
                    List<TradeForSqlite> senderList,
                    List<CloseSourceForSqlite> closeSourceList,
                    List<PositionDetailSlTpForSqlite> positionDetailSlTpList
                    )
        {
            // Catches errors thrown outside the per-row handlers, for example when the chosen list
            // is null and the foreach cannot start.
            try
            {
                switch (tableName)
                {
                    case tableNameForAccountSub:
                        AddValueForAccountSub(
                     insertRngCmd,
                     accountSubList);
                        break;

                    case tableNameForOrderInsertAction:
                        AddValueForOrderInsertAction(
                    insertRngCmd,
                    orderInsertActionList);
                        break;

                    case tableNameForOrder:
                        AddValueForOrder(
                    insertRngCmd,
                    orderList);
                        break;

                    case tableNameForTrade:
                        AddValueForTrade(
                     insertRngCmd,
                     tradeList);
                        break;

                    case tableNameForTradeSender:
                        AddValueForSender(
                         insertRngCmd,
                         senderList);
                        break;
                    case tableNameForCloseSource:
                        AddValueForCloseSource(
                    insertRngCmd,
                    closeSourceList);
                        break;
                    case tableNameForPositionDetailSlTp:
                        AddValueForPositionDetailSlTp(
                            insertRngCmd,
                            positionDetailSlTpList
                            );
                        break;
                }


            }

            catch (Exception eRr)
            {
                LogHelp.LogWriteByCurrentUserWithInitDir(eRr.Message);
            }
        }

        private static string GetCommandTextForInsert(string tableName)
        {
            switch (tableName)
            {

                case tableNameForAccountSub:
                    return StringHelp.StringsCombine("insert into ",
                         tableName,
                        " (time,dateTime,userName,frontId,sessionId)"
                        + "Values(@time,@dateTime,@userName,@frontId,@sessionId)"
                        );

                // The index column is bracketed because INDEX is an SQL keyword, while its
                // parameter is written as plain @index.
                case tableNameForOrderInsertAction:
                    return StringHelp.StringsCombine("insert into ",
                         tableName,
                        " (time,dateTime,sender,frontId,sessionId,orderRef,[index],count,insertOrAction,instrumentId,direction,combOffsetFlag,limitPrice,volumeTotalOriginal,sl,tp,tradeDateForCloseOrder,tradeIDForCloseOrder,directionForCloseOrder)"
                        + "Values(@time,@dateTime,@sender,@frontId,@sessionId,@orderRef,@index,@count,@insertOrAction,@instrumentId,@direction,@combOffsetFlag,@limitPrice,@volumeTotalOriginal,@sl,@tp,@tradeDateForCloseOrder,@tradeIDForCloseOrder,@directionForCloseOrder)"
                        );

                // tableNameForOrder already contains the brackets, so the statement starts with
                // insert into [Order].
                case tableNameForOrder:
                    return StringHelp.StringsCombine("insert into ",
                         tableName,
                        " (time,dateTime,sender,frontId,sessionId,orderRef,orderSysID,instrumentId,direction,combOffsetFlag,limitPrice,volumeTotalOriginal,volumeTotal,volumeTraded,orderStatus,statusMsg,combHedgeFlag)"
                        + "Values(@time,@dateTime,@sender,@frontId,@sessionId,@orderRef,@orderSysID,@instrumentId,@direction,@combOffsetFlag,@limitPrice,@volumeTotalOriginal,@volumeTotal,@volumeTraded,@orderStatus,@statusMsg,@combHedgeFlag)"
                        );

                case tableNameForTrade:
                    return StringHelp.StringsCombine("insert into ",
                         tableName,
                        " (time,dateTime,sender,brokerID,investorID,instrumentID,orderRef,userID,exchangeID,tradeID,direction,orderSysID,participantID,clientID,tradingRole,exchangeInstID,offsetFlag,hedgeFlag,price,volume,"

                   + "tradeDate,tradeTime,tradeType,priceSource,traderID,orderLocalID,clearingPartID,businessUnit,sequenceNo,tradingDay,settlementID,brokerOrderSeq,"

                   + "tradeDateForCloseOrder,tradeIDForCloseOrder,directionForCloseOrder"
                        + ") Values(@time,@dateTime,@sender,@brokerID,@investorID,@instrumentID,@orderRef,@userID,@exchangeID,@tradeID,@direction,@orderSysID,@participantID,@clientID,@tradingRole,@exchangeInstID,@offsetFlag,@hedgeFlag,@price,@volume,"

                            + "@tradeDate,@tradeTime,@tradeType,@priceSource,@traderID,@orderLocalID,@clearingPartID,@businessUnit,@sequenceNo,@tradingDay,@settlementID,@brokerOrderSeq,"

                            + "@tradeDateForCloseOrder,@tradeIDForCloseOrder,@directionForCloseOrder"
                        + ")"
                        );


                case tableNameForTradeSender:
                    return StringHelp.StringsCombine("insert into ",
                         tableName,
                        " (time,dateTime,sender,brokerID,investorID,instrumentID,orderRef,userID,exchangeID,tradeID,direction,orderSysID,participantID,clientID,tradingRole,exchangeInstID,offsetFlag,hedgeFlag,price,volume,"

                   + "tradeDate,tradeTime,tradeType,priceSource,traderID,orderLocalID,clearingPartID,businessUnit,sequenceNo,tradingDay,settlementID,brokerOrderSeq,"

                   + "tradeDateForCloseOrder,tradeIDForCloseOrder,directionForCloseOrder"
                        + ") Values(@time,@dateTime,@sender,@brokerID,@investorID,@instrumentID,@orderRef,@userID,@exchangeID,@tradeID,@direction,@orderSysID,@participantID,@clientID,@tradingRole,@exchangeInstID,@offsetFlag,@hedgeFlag,@price,@volume,"

                            + "@tradeDate,@tradeTime,@tradeType,@priceSource,@traderID,@orderLocalID,@clearingPartID,@businessUnit,@sequenceNo,@tradingDay,@settlementID,@brokerOrderSeq,"

                            + "@tradeDateForCloseOrder,@tradeIDForCloseOrder,@directionForCloseOrder"
                        + ")"
                        );

                    
                case tableNameForCloseSource:
                    return StringHelp.StringsCombine("insert into ",
                         tableName,
                        " (time,dateTime,close,opens,sender,instrumentID)"
                        + "Values(@time,@dateTime,@close,@opens,@sender,@instrumentID)"
                        );

                // The four trailing columns may be NULL in storage, which is why Select guards
                // them with IsDBNull.
                case tableNameForPositionDetailSlTp:
                    return StringHelp.StringsCombine("insert into ",
                         tableName,
                        " (tradeDay,tradeId,direction,sender,instrumentId,sl,tp,orderKeyForSl,orderKeyForTp,dateTimeSetSl,dateTimeSetTp)"
                        + "Values(@tradeDay,@tradeId,@direction,@sender,@instrumentId,@sl,@tp,@orderKeyForSl,@orderKeyForTp,@dateTimeSetSl,@dateTimeSetTp)"
                        );
            }
            return "";
        }

        /// <summary>
        /// Binds and runs one INSERT per AccountSub item. Each row has its own try, so one failing
        /// item is logged and the loop goes on with the next.
        /// </summary>
        private static void AddValueForAccountSub(
        SQLiteCommand insertRngCmd,
        List<AccountSub> accountSubList
        )
        {
            foreach (
                var item in
                accountSubList
                )
            {
                try
                {
                            insertRngCmd.Parameters.AddWithValue("@time", item.time);
                   insertRngCmd.Parameters.AddWithValue("@dateTime", item.dateTime);
                   insertRngCmd.Parameters.AddWithValue("@userName", item.userName);
                   insertRngCmd.Parameters.AddWithValue("@frontId", item.frontId);
                   insertRngCmd.Parameters.AddWithValue("@sessionId", item.sessionId);
                   insertRngCmd.ExecuteNonQuery();
                }
                catch (Exception eRr)
                {
                    LogHelp.LogWriteByCurrentUserWithInitDir(eRr.Message);
                }
            }
        }


        /// <summary>
        /// Writes CloseSource rows, storing the opens list as a single semicolon-separated text
        /// that Select splits again on reading.
        /// </summary>
        private static void AddValueForCloseSource(
            SQLiteCommand insertRngCmd,
            List<CloseSourceForSqlite> closeSourcesList
        )
        {
            foreach (
                                var item in
                closeSourcesList
                                )
            {
                try
                {

                        // Joins the opens list with ';' between items: ["a","b","c"] becomes
                        // "a;b;c". An empty list stores "", which Select reads back as a list with
                        // one empty string.
                        string opens = "";

                        foreach (
                    var open in
                    item.opens)
                        {
                            // The separator test looks at the text built so far, not at the
                            // position in the list, so ["", "b"] becomes "b" instead of ";b". An
                            // item that itself contains ';' splits into more items when read back.
                            if (string.IsNullOrEmpty(opens))
                            {
                                opens += open;
                            }
                            else
                            {
                                opens += ";" + open;
                            }
                        }

                    
                        // Values are bound as parameters, so quotes in sender or instrumentID need
                        // no escaping here.
                        insertRngCmd.Parameters.AddWithValue("@time", item.time);
                        insertRngCmd.Parameters.AddWithValue("@dateTime", item.dateTime);
                        insertRngCmd.Parameters.AddWithValue("@close", item.close);
                        insertRngCmd.Parameters.AddWithValue("@opens", opens);
                        insertRngCmd.Parameters.AddWithValue("@sender", item.sender);
                        insertRngCmd.Parameters.AddWithValue("@instrumentID", item.instrumentID);

                        insertRngCmd.ExecuteNonQuery();
                   
                }
                catch (Exception eRr)
                {
                    LogHelp.LogWriteByCurrentUserWithInitDir(eRr.Message);
                }
            }
        }



        /// <summary>
        /// Binds and runs one INSERT per OrderInsertAction item. The nineteen parameters match the
        /// column list from GetCommandTextForInsert, and a failing row is logged and skipped.
        /// </summary>
        private static void AddValueForOrderInsertAction(
            SQLiteCommand insertRngCmd,
            List<OrderInsertAction> orderInsertActionList
        )
        {
            foreach (
            var item in
                orderInsertActionList
            )
            {
                try
                {

                    insertRngCmd.Parameters.AddWithValue("@time", item.time);
                    insertRngCmd.Parameters.AddWithValue("@dateTime", item.dateTime);
                    insertRngCmd.Parameters.AddWithValue("@sender", item.sender);
                    insertRngCmd.Parameters.AddWithValue("@frontId", item.frontId);
                    insertRngCmd.Parameters.AddWithValue("@sessionId", item.sessionId);
                    insertRngCmd.Parameters.AddWithValue("@orderRef", item.orderRef);
                    insertRngCmd.Parameters.AddWithValue("@index", item.index);
                    insertRngCmd.Parameters.AddWithValue("@count", item.count);
                    insertRngCmd.Parameters.AddWithValue("@insertOrAction", item.insertOrAction);

                    insertRngCmd.Parameters.AddWithValue("@instrumentId", item.instrumentId);
                    insertRngCmd.Parameters.AddWithValue("@direction", item.direction);
                    insertRngCmd.Parameters.AddWithValue("@combOffsetFlag", item.combOffsetFlag);
                    insertRngCmd.Parameters.AddWithValue("@limitPrice", item.limitPrice);
                    insertRngCmd.Parameters.AddWithValue("@volumeTotalOriginal", item.volumeTotalOriginal);
                    insertRngCmd.Parameters.AddWithValue("@sl", item.sl);
                    insertRngCmd.Parameters.AddWithValue("@tp", item.tp);

                    insertRngCmd.Parameters.AddWithValue("@tradeDateForCloseOrder", item.tradeDateForCloseOrder);

                    insertRngCmd.Parameters.AddWithValue("@tradeIDForCloseOrder", item.tradeIDForCloseOrder);
                    insertRngCmd.Parameters.AddWithValue("@directionForCloseOrder", item.directionForCloseOrder);
                    
                    insertRngCmd.ExecuteNonQuery();
                }
                catch (Exception eRr)
                {
                    LogHelp.LogWriteByCurrentUserWithInitDir(eRr.Message);
                }
            }
        }

        /// <summary>
        /// Same per-row pattern as the other binders, for the seventeen columns of the Order table.
        /// </summary>
        private static void AddValueForOrder(
            SQLiteCommand insertRngCmd,
            List<OrderForSqlite> orderList
        )
        {
            foreach (
            var item in
                orderList
            )
            {
                try
                {

                    insertRngCmd.Parameters.AddWithValue("@time", item.time);
                    insertRngCmd.Parameters.AddWithValue("@dateTime", item.dateTime);
                    insertRngCmd.Parameters.AddWithValue("@sender", item.sender);

                    insertRngCmd.Parameters.AddWithValue("@frontId", item.frontId);
                    insertRngCmd.Parameters.AddWithValue("@sessionId", item.sessionId);
                    insertRngCmd.Parameters.AddWithValue("@orderRef", item.orderRef);
                    insertRngCmd.Parameters.AddWithValue("@orderSysID", item.orderSysID);
                    insertRngCmd.Parameters.AddWithValue("@instrumentId", item.instrumentId);

                    insertRngCmd.Parameters.AddWithValue("@direction", item.direction);
                    insertRngCmd.Parameters.AddWithValue("@combOffsetFlag", item.combOffsetFlag);
                    insertRngCmd.Parameters.AddWithValue("@limitPrice", item.limitPrice);
                    insertRngCmd.Parameters.AddWithValue("@volumeTotalOriginal", item.volumeTotalOriginal);

                    insertRngCmd.Parameters.AddWithValue("@volumeTotal", item.volumeTotal);
                    insertRngCmd.Parameters.AddWithValue("@volumeTraded", item.volumeTraded);

                    insertRngCmd.Parameters.AddWithValue("@orderStatus", item.orderStatus);
                    insertRngCmd.Parameters.AddWithValue("@statusMsg", item.statusMsg);
                    insertRngCmd.Parameters.AddWithValue("@combHedgeFlag", item.combHedgeFlag);

                    insertRngCmd.ExecuteNonQuery();
                }
                catch (Exception eRr)
                {
                    LogHelp.LogWriteByCurrentUserWithInitDir(eRr.Message);
                }
            }
        }

        /// <summary>
        /// Trade and TradeSender have identical columns and parameter names, so the Trade rows
        /// reuse the sender binder.
        /// </summary>
        private static void AddValueForTrade(
            SQLiteCommand insertRngCmd,
            List<TradeForSqlite> tradeList
                
        )
        {

            AddValueForSender(
                insertRngCmd,
                tradeList
                )
                ;
        }

        /// <summary>
        /// Binds the 35 trade columns per item and runs the insert. A failing item, including one
        /// whose tradeID, direction or tradeDate is null (Trim then throws), is logged and skipped.
        /// </summary>
        private static void AddValueForSender(
            SQLiteCommand insertRngCmd,
            List<TradeForSqlite> tradeSenderList
        )
        {
            foreach (
            var item in
                tradeSenderList
            )
            {
                try
                {
                    insertRngCmd.Parameters.AddWithValue("@time", item.time);
                    insertRngCmd.Parameters.AddWithValue("@dateTime", item.dateTime);
                    insertRngCmd.Parameters.AddWithValue("@sender", item.sender);

                    insertRngCmd.Parameters.AddWithValue("@brokerID", item.brokerID);
                    insertRngCmd.Parameters.AddWithValue("@investorID", item.investorID);
                    insertRngCmd.Parameters.AddWithValue("@instrumentID", item.instrumentID);
                    insertRngCmd.Parameters.AddWithValue("@orderRef", item.orderRef);
                    insertRngCmd.Parameters.AddWithValue("@userID", item.userID);
                    insertRngCmd.Parameters.AddWithValue("@exchangeID", item.exchangeID);
                    // tradeID, direction and tradeDate are trimmed before storage, so lookups such
                    // as SelectCountForTradeSender match only when they are given trimmed values.
                    insertRngCmd.Parameters.AddWithValue("@tradeID", item.tradeID.Trim());
                    insertRngCmd.Parameters.AddWithValue("@direction", item.direction.Trim());
                    insertRngCmd.Parameters.AddWithValue("@orderSysID", item.orderSysID);
                    insertRngCmd.Parameters.AddWithValue("@participantID", item.participantID);

                    insertRngCmd.Parameters.AddWithValue("@clientID", item.clientID);
                    insertRngCmd.Parameters.AddWithValue("@tradingRole", item.tradingRole);
                    insertRngCmd.Parameters.AddWithValue("@exchangeInstID", item.exchangeInstID);
                    insertRngCmd.Parameters.AddWithValue("@offsetFlag", item.offsetFlag);
                    insertRngCmd.Parameters.AddWithValue("@hedgeFlag", item.hedgeFlag);
                    insertRngCmd.Parameters.AddWithValue("@price", item.price);
                    insertRngCmd.Parameters.AddWithValue("@volume", item.volume);
                    insertRngCmd.Parameters.AddWithValue("@tradeDate", item.tradeDate.Trim());
                    insertRngCmd.Parameters.AddWithValue("@tradeTime", item.tradeTime);
                    insertRngCmd.Parameters.AddWithValue("@tradeType", item.tradeType);
                    insertRngCmd.Parameters.AddWithValue("@priceSource", item.priceSource);

                    insertRngCmd.Parameters.AddWithValue("@traderID", item.traderID);
                    insertRngCmd.Parameters.AddWithValue("@orderLocalID", item.orderLocalID);
                    insertRngCmd.Parameters.AddWithValue("@clearingPartID", item.clearingPartID);
                    insertRngCmd.Parameters.AddWithValue("@businessUnit", item.businessUnit);
                    insertRngCmd.Parameters.AddWithValue("@sequenceNo", item.sequenceNo);
                    insertRngCmd.Parameters.AddWithValue("@tradingDay", item.tradingDay);
                    insertRngCmd.Parameters.AddWithValue("@settlementID", item.settlementID);
                    insertRngCmd.Parameters.AddWithValue("@brokerOrderSeq", item.brokerOrderSeq);

                    insertRngCmd.Parameters.AddWithValue("@tradeDateForCloseOrder", item.tradeDateForCloseOrder);
                    insertRngCmd.Parameters.AddWithValue("@tradeIDForCloseOrder", item.tradeIDForCloseOrder);
                    insertRngCmd.Parameters.AddWithValue("@directionForCloseOrder", item.directionForCloseOrder);

                    insertRngCmd.ExecuteNonQuery();
                }
                catch (Exception eRr)
                {
                    LogHelp.LogWriteByCurrentUserWithInitDir(eRr.Message);
                }
            }
        }

        /// <summary>
        /// Writes stop-loss/take-profit rows for position details. The orderKey and dateTimeSet
        /// values may be null, matching the nullable columns that Select checks.
        /// </summary>
        private static void AddValueForPositionDetailSlTp(
            SQLiteCommand insertRngCmd,
            List<PositionDetailSlTpForSqlite> positionDetailSlTpList
        )
        {
            foreach (
            var item in
                positionDetailSlTpList
            )
            {
                try
                {
                    insertRngCmd.Parameters.AddWithValue("@tradeDay", item.tradeDay);
                    insertRngCmd.Parameters.AddWithValue("@tradeId", item.tradeId);
                    insertRngCmd.Parameters.AddWithValue("@direction", item.direction);
                    insertRngCmd.Parameters.AddWithValue("@sender", item.sender);
                    insertRngCmd.Parameters.AddWithValue("@instrumentId", item.instrumentId);
                    insertRngCmd.Parameters.AddWithValue("@sl", item.sl);
                    insertRngCmd.Parameters.AddWithValue("@tp", item.tp);
                    insertRngCmd.Parameters.AddWithValue("@orderKeyForSl", item.orderKeyForSl);
                    insertRngCmd.Parameters.AddWithValue("@orderKeyForTp", item.orderKeyForTp);
                    insertRngCmd.Parameters.AddWithValue("@dateTimeSetSl", item.dateTimeSetSl);
                    insertRngCmd.Parameters.AddWithValue("@dateTimeSetTp", item.dateTimeSetTp);

                    insertRngCmd.ExecuteNonQuery();
                }
                catch (Exception eRr)
                {
                    LogHelp.LogWriteByCurrentUserWithInitDir(eRr.Message);
                }
            }
        }


        //执行:DELETE FROM Order WHERE time>=20190521 and time<=20190522

        #region 删除时间区间内的行
        public static void DeleteWhere(
            int timeStart, int timeEnd,
                    string tableName,
           DateTime dateTimeDayStart,
            string moXingName,
            string instrumenId,
            string userId
        )
        {
            // A missing file means there is nothing to delete; returning here also keeps a
            // connection from creating an empty file at that path.
            if (!File.Exists(
                GetDbNameFullPath(
                    tableName,
                    dateTimeDayStart,
                    moXingName,
                    instrumenId,
                    userId
                )
                    ))
            {
                return;
            }

            // Same open sequence as InsertTrans: factory connection, connection string, optional
            // password, open, then the table check on the shared command.
            DbProviderFactory factory =
                            System.Data.SQLite.SQLiteFactory.Instance;


            SQLiteConnection conn = factory.CreateConnection() as SQLiteConnection;

            try
            {
                conn.ConnectionString = GetConnectionString(
                    tableName,
                    dateTimeDayStart,
                    moXingName,
                    instrumenId,
                    userId
                    );

                using (SQLiteCommand insertRngCmd = conn.CreateCommand())
                {
                if (!string.IsNullOrEmpty(PasswordGet()))
                {
                    conn.SetPassword(PasswordGet());
                }
                conn.Open();


                if (
                    SqliteHelpForOrder.ExistBool(
                        tableName,
                       insertRngCmd
                        )
                    )
                {
                    // Both bounds are inclusive: with timeStart 100 and timeEnd 200, rows whose
                    // time is 100, 150 or 200 are removed. The bounds are ints turned to text, so
                    // they can only produce digits and a minus sign in the SQL.
                    insertRngCmd.CommandText = StringHelp.StringsCombine("DELETE FROM ", tableName, " WHERE time>=", timeStart.ToString(), " and time<=", timeEnd.ToString(), ";");



                    // The DELETE is a single statement, so the transaction mainly lets a failed
                    // Commit be rolled back and logged without reaching the caller.
                    SQLiteTransaction tx = conn.BeginTransaction();
                    try
                    {


                        insertRngCmd.ExecuteNonQuery();
                        tx.Commit();
                    }
                    catch (Exception eRr)
                    {
                        LogHelp.LogWriteByCurrentUserWithInitDir(eRr.Message);


                        // On failure the rows are left in place; unlike InsertTrans, the delete is
                        // not tried again.
                        tx.Rollback();
                    }

                }
                }
            }
            finally
            {
                if (conn != null)
                    conn.Dispose();
            }
        }
        #endregion


        /// <summary>
        /// Removes every row from the table while keeping the table and the file, so later inserts
        /// need no new CreateTable. A missing file or table is silently ignored.
        /// </summary>
        public static void Clear(
                     string tableName,
  DateTime dateTimeDayStart,
            string moXingName,
            string instrumenId,
            string userId
            )
        {
            // Returns before any connection opens, for the same reason as in DeleteWhere.
            if (!File.Exists(
                GetDbNameFullPath(
                    tableName,
                    dateTimeDayStart,
                    moXingName,
                    instrumenId,
                    userId
                )
                    ))
            {
                return;
            }

            DbProviderFactory factory =
                            System.Data.SQLite.SQLiteFactory.Instance;


            SQLiteConnection conn = factory.CreateConnection() as SQLiteConnection;

            try
            {
                conn.ConnectionString = GetConnectionString(
                    tableName,
                    dateTimeDayStart,
                    moXingName,
                    instrumenId,
                    userId
                    );

                using (SQLiteCommand insertRngCmd = conn.CreateCommand())
                {
                if (!string.IsNullOrEmpty(PasswordGet()))
                {
                    conn.SetPassword(PasswordGet());
                }
                conn.Open();


                if (SqliteHelpForOrder.ExistBool(tableName, insertRngCmd))
                {
                    // A DELETE with no WHERE empties the whole table in one statement.
                    insertRngCmd.CommandText = StringHelp.StringsCombine("DELETE FROM ", tableName, ";");

                    SQLiteTransaction tx = conn.BeginTransaction();
                    try
                    {


                        insertRngCmd.ExecuteNonQuery();
                        tx.Commit();
                    }
                    catch (Exception eRr)
                    {
                        LogHelp.LogWriteByCurrentUserWithInitDir(eRr.Message);


                        tx.Rollback();
                    }

                }
                }
            }
            finally
            {
                if (conn != null)
                    conn.Dispose();
            }
        }

        #region 查询全部
        /// <summary>
        /// 查询全部
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="moXingName"></param>
        /// <param name="instrumenId"></param>
        /// <param name="userId"></param>
        public static void SelectAllSort(
            List<AccountSub> accountSubList,
            List<OrderInsertAction> orderInsertActionList,
            List<OrderForSqlite> orderList,
            List<TradeForSqlite> tradeList,
            List<TradeForSqlite> senderList,
            List<CloseSourceForSqlite> closeSourceList,
            List<PositionDetailSlTpForSqlite> positionDetailSlTpList,
            string tableName,
            DateTime dateTimeDayStart,
            string moXingName,
            string instrumenId,
            string userId
            )
        {
            // Appends every row of the table to the matching list, sorted by time through
            // SelectSort; rows already in the list are kept.
            SelectSort(
                StringHelp.StringsCombine(
                    @"SELECT * FROM ",
                    tableName), 
                accountSubList, 
                orderInsertActionList, 
                orderList, 
                tradeList,
                senderList,
                closeSourceList,
                positionDetailSlTpList,
                tableName,
                dateTimeDayStart,
                moXingName,
                instrumenId,
                userId
                );

        }

        /// <summary>
        /// 查询全部
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="moXingName"></param>
        /// <param name="instrumenId"></param>
        /// <param name="userId"></param>
        public static void SelectAll(
            List<AccountSub> accountSubList,
            List<OrderInsertAction> orderInsertActionList,
            List<OrderForSqlite> orderList,
            List<TradeForSqlite> tradeList,
            List<TradeForSqlite> senderList,
            List<CloseSourceForSqlite> closeSourceList,
            List<PositionDetailSlTpForSqlite> positionDetailSlTpList,
            string tableName,
            DateTime dateTimeDayStart,
            string moXingName,
            string instrumenId,
            string userId
            )
        {
            // Reads every row of the table in SQLite's storage order, with no ORDER BY, appending
            // to the matching list.
            Select(
                StringHelp.StringsCombine(
                    @"SELECT * FROM ",
                    tableName), 
                accountSubList, 
                orderInsertActionList, 
                orderList, 
                tradeList,
                senderList,
                closeSourceList,
                positionDetailSlTpList,
                tableName,
                dateTimeDayStart,
                moXingName,
                instrumenId,
                userId
                );
        }
        #endregion

        #region 各种 Select

        public static void SelectLimit(
            int count,
            int offset,
            string commandText,
            List<AccountSub> accountSubList,
            List<OrderInsertAction> orderInsertActionList,
            List<OrderForSqlite> orderList,
            List<TradeForSqlite> tradeList,
            List<TradeForSqlite> senderList,
            List<CloseSourceForSqlite> closeSourceList,
            List<PositionDetailSlTpForSqlite> positionDetailSlTpList,
            string tableName,
            DateTime dateTimeDayStart,
            string moXingName,
            string instrumenId,
            string userId)
        {
            // With count 50 and offset 100 this runs SELECT * FROM <table> LIMIT 50 OFFSET 100,
            // skipping 100 rows and returning up to 50. Without ORDER BY, SQL does not fix which
            // rows those are. The commandText argument is not part of the query.
            Select(
                StringHelp.StringsCombine(
                    @"SELECT * FROM ",
                    tableName,
            @" LIMIT ", count.ToString(),
            @" OFFSET ", offset.ToString())
                    , accountSubList,
                orderInsertActionList,
                orderList,
                tradeList,
                senderList,
                closeSourceList,
                positionDetailSlTpList,
                tableName,
            dateTimeDayStart,
            moXingName,
            instrumenId,
            userId
            );

            return;
        }

        #region 时间之间的

        /// <summary>
        /// SelectWhereSort
        /// </summary>
        /// <param name="timeStart"></param>
        /// <param name="timeEnd"></param>
        /// <param name="tableName"></param>
        /// <param name="moXingName"></param>
        /// <param name="instrumenId"></param>
        /// <param name="userId"></param>
        public static void SelectWhereSort(
            
            uint timeStart, 
            uint timeEnd , 
            List<AccountSub> accountSubList,
            List<OrderInsertAction> orderInsertActionList,
            List<OrderForSqlite> orderList,
            List<TradeForSqlite> tradeList,
            List<TradeForSqlite> senderList,
            List<CloseSourceForSqlite> closeSourceList,
            List<PositionDetailSlTpForSqlite> positionDetailSlTpList,
            string tableName,
            DateTime dateTimeDayStart,
            string moXingName,
            string instrumenId,
            string userId
            )
        {
            // Builds a WHERE over the time column with both ends inclusive, then lets SelectSort
            // add the ordering. With timeStart 100 and timeEnd 200, rows with time from 100
            // through 200 are returned, oldest first.
            SelectSort(
                StringHelp.StringsCombine(
            @"SELECT * FROM ",
            tableName,
            @" WHERE time>=",
            timeStart.ToString()
            , 
            @" and time<=",
            timeEnd.ToString()
            ), 
            accountSubList,
            orderInsertActionList,
            orderList,
            tradeList,
            senderList,
            closeSourceList,
            positionDetailSlTpList,
            tableName,
            dateTimeDayStart,
            moXingName,
            instrumenId,
            userId
                );
        }
        #endregion


        

        /// <summary>
        /// 查询全db
        /// </summary>
        /// <param name="commandText">"SELECT * FROM StockItemSourceMethodResult_20190510 WHERE 1=1 and userID=10 and stockCode='SZ001918'"</param>
        private static void SelectSort(
            string commandText,
            List<AccountSub> accountSubList,
            List<OrderInsertAction> orderInsertActionList,
            List<OrderForSqlite> orderList,
            List<TradeForSqlite> tradeList,
            List<TradeForSqlite> senderList,
            List<CloseSourceForSqlite> closeSourceList,
            List<PositionDetailSlTpForSqlite> positionDetailSlTpList,
            string tableName,
            DateTime dateTimeDayStart,
            string moXingName,
            string instrumenId,
            string userId
            )
        {
            // Appends ORDER BY time, so commandText must not end in a semicolon or already contain
            // an ORDER BY, and the table must have a time column. PositionDetailSlTp has none, so
            // a sorted read of it is an SQL error that Select logs.
            Select(
                StringHelp.StringsCombine(
                commandText
                ,
                @"  ORDER BY time asc ;"),

                accountSubList,
            orderInsertActionList,
            orderList,
            tradeList,
                senderList,
                closeSourceList,
                positionDetailSlTpList,
                tableName,
            dateTimeDayStart,
            moXingName,
            instrumenId,
            userId
            );
        }
        #endregion
        /// <summary>
        ///  统计 TradeSender 中匹配的成交条数
        /// </summary>
        /// <param name="moXingName"></param>
        /// <param name="instrumenId"></param>
        /// <param name="userId"></param>
        /// <param name="tradeID"></param>
        /// <param name="tradeDate"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        private static int SelectCountForTradeSender(
            string moXingName,
            string instrumenId,
            string userId,
            string tradeID,
            string tradeDate,
            string direction
            )
        {
            // A fresh list is used, so the returned count covers only the rows found by this
            // query.
            List<TradeForSqlite> senderList = new List<TradeForSqlite>();

            // Quotes are doubled and nulls become empty strings before the values are placed
            // inside the quoted literals. DateTime.Now is passed only to fill the parameter, since
            // TradeSender file names do not depend on the day.
            Select(
                StringHelp.StringsCombine(
                @"SELECT * FROM TradeSender Where tradeID = '",
                (tradeID ?? "").Replace("'", "''")
                , @"' and tradeDate = '",
                (tradeDate ?? "").Replace("'", "''"),
               @"' and direction = '",
                (direction ?? "").Replace("'", "''"),
                @"';"
                )

                , null
            , null
            , null
            , null
            , senderList
            , null
            , null
            , tableNameForTradeSender
            , DateTime.Now
            , moXingName
            , instrumenId
            , userId
            );

            // senderList is created above and never set to null, so the count of matching rows is
            // returned. Zero means no match, a missing file or a read error.
            if (senderList != null)
            {
                return senderList.Count;
            }

            return 0;
        }


        #region 声明方法 Select
        /// <summary>
        /// Runs a ready SQL query and appends each row to the list matching tableName. The query
        /// must return the table's columns in CREATE order, because values are read by position. A
        /// missing file or table leaves the lists unchanged, and a read error keeps the rows added
        /// before it.
        /// </summary>
        private static void Select(
            string commandText,
            List<AccountSub> accountSubList,
            List<OrderInsertAction> orderInsertActionList,
            List<OrderForSqlite> orderList,
            List<TradeForSqlite> tradeList,
            List<TradeForSqlite> senderList,
            List<CloseSourceForSqlite> closeSourceList,
            List<PositionDetailSlTpForSqlite> positionDetailSlTpList,
            string tableName,
            DateTime dateTimeDayStart,
            string moXingName,
            string instrumenId,
            string userId
            )
        {


            // Returning on a missing file keeps the lists unchanged and avoids creating an empty
            // database file by opening it.
            if (!File.Exists(
                GetDbNameFullPath(
                    tableName,
                    dateTimeDayStart,
                    moXingName,
                    instrumenId,
                    userId
                )
                    ))
            {
                return;
            }

            DbProviderFactory factory =
                            System.Data.SQLite.SQLiteFactory.Instance;


            // The connection is created outside the try but configured inside it, so the finally
            // block disposes it on every path.
            SQLiteConnection conn = factory.CreateConnection() as SQLiteConnection;

            try
            {
                conn.ConnectionString = GetConnectionString(
                    tableName,
                    dateTimeDayStart,
                    moXingName,
                    instrumenId,
                    userId
                    );

                using (SQLiteCommand insertRngCmd = conn.CreateCommand())
                {
                if (!string.IsNullOrEmpty(PasswordGet()))
                {
                    conn.SetPassword(PasswordGet());
                }
                // Must stay before ExistBool, which runs its query on this connection.
                conn.Open();


                // ExistBool overwrites CommandText, so the query text is assigned only after the
                // check.
                if (SqliteHelpForOrder.ExistBool(tableName, insertRngCmd))
                {
                    insertRngCmd.CommandText = commandText;

                    try
                    {
                        // CloseConnection closes the connection when the reader closes; the
                        // finally block then disposes it in any case.
                        System.Data.Common.DbDataReader dR =
                            insertRngCmd.ExecuteReader(CommandBehavior.CloseConnection);

                        // Only the list for tableName is used, so it must not be null. A null list
                        // throws on the first Add, which the catch below logs.
                        switch (tableName)
                        {
                            case tableNameForAccountSub:
                        while (dR.Read())
                        {
                                    accountSubList.Add(new AccountSub());
                                    // time is stored as a 64-bit integer and cast to uint here, so
                                    // the values written must fit in an unsigned 32-bit number to
                                    // read back unchanged.
                                    accountSubList.Last().time = (uint)dR.GetInt64(0);
                                    accountSubList.Last().dateTime = dR.GetString(1);

                                    accountSubList.Last().userName = dR.GetString(2);
                                    accountSubList.Last().frontId = dR.GetInt64(3);
                                    accountSubList.Last().sessionId = dR.GetInt64(4);
                                    
                                }
                                break;

                            case tableNameForOrderInsertAction:
                                while (dR.Read())
                                {
                                    orderInsertActionList.Add(new OrderInsertAction());
                                    orderInsertActionList.Last().time = (uint)dR.GetInt64(0);
                                    orderInsertActionList.Last().dateTime = dR.GetString(1);
                                    orderInsertActionList.Last().sender = dR.GetString(2);
                                    orderInsertActionList.Last().frontId = dR.GetInt64(3);
                                    orderInsertActionList.Last().sessionId = dR.GetInt64(4);
                                    orderInsertActionList.Last().orderRef = dR.GetString(5);

                                    orderInsertActionList.Last().index = dR.GetInt64(6);
                                    orderInsertActionList.Last().count = dR.GetInt64(7);
                                    orderInsertActionList.Last().insertOrAction = dR.GetString(8);
                                    orderInsertActionList.Last().instrumentId = dR.GetString(9);

                                    orderInsertActionList.Last().direction = dR.GetString(10);
                                    orderInsertActionList.Last().combOffsetFlag = dR.GetString(11);
                                    // GetDouble, GetString and GetInt64 throw on NULL values, so a
                                    // NULL in an unguarded column ends the read at that row, and
                                    // the rows already added stay in the list.
                                    orderInsertActionList.Last().limitPrice = dR.GetDouble(12);
                                    orderInsertActionList.Last().volumeTotalOriginal = dR.GetInt64(13);
                                    orderInsertActionList.Last().sl = dR.GetDouble(14);
                                    orderInsertActionList.Last().tp = dR.GetDouble(15);

                                    orderInsertActionList.Last().tradeDateForCloseOrder = dR.GetString(16);

                                    orderInsertActionList.Last().tradeIDForCloseOrder = dR.GetString(17);

                                    orderInsertActionList.Last().directionForCloseOrder = dR.GetString(18);

                                }
                                break;

                            case tableNameForOrder:
                                while (dR.Read())
                                {
                                    orderList.Add(new OrderForSqlite());
                                    orderList.Last().time = (uint)dR.GetInt64(0);
                                    orderList.Last().dateTime = dR.GetString(1);
                                    orderList.Last().sender = dR.GetString(2);

                                    orderList.Last().frontId = dR.GetInt64(3);
                                    orderList.Last().sessionId = dR.GetInt64(4);
                                    orderList.Last().orderRef = dR.GetString(5);
                                    orderList.Last().orderSysID = dR.GetString(6);
                                    orderList.Last().instrumentId = dR.GetString(7);

                                    orderList.Last().direction = dR.GetString(8);
                                    orderList.Last().combOffsetFlag = dR.GetString(9);
                                    orderList.Last().limitPrice = dR.GetDouble(10);
                                    orderList.Last().volumeTotalOriginal = dR.GetInt64(11);

                                    orderList.Last().volumeTotal = dR.GetInt64(12);
                                    orderList.Last().volumeTraded = dR.GetInt64(13);

                                    orderList.Last().orderStatus = dR.GetString(14);
                                    orderList.Last().statusMsg = dR.GetString(15);
                                    orderList.Last().combHedgeFlag = dR.GetString(16);

                                }
                                break;

                            case tableNameForTrade:
                                while (dR.Read())
                                {

                                        // Trade and TradeSender rows have the same layout, so both
                                        // use DrReadForTrade.
                                        tradeList.Add(
                                            DrReadForTrade(dR)

                                        );
                                    


                                }
                                break;

                            case tableNameForTradeSender:
                                while (dR.Read())
                                {
                                    senderList.Add(
                                        DrReadForTrade(dR)

);
                                }
                                break;
                            case tableNameForCloseSource:
                                while (dR.Read())
                                {

                                    closeSourceList.Add(new CloseSourceForSqlite());
                                    closeSourceList.Last().time = (uint)dR.GetInt64(0);
                                    closeSourceList.Last().dateTime = dR.GetString(1);

                                    closeSourceList.Last().close = dR.GetString(2);
                                    // The semicolon-joined text written by AddValueForCloseSource
                                    // is split back into a list below.
                                    var opensStr = dR.GetString(3);



                                    // Split(';') on "a;b" gives ["a","b"], and on an empty string
                                    // gives a one-item list holding "", never an empty list.
                                    closeSourceList.Last().opens = opensStr.Split(';').ToList();
                                    closeSourceList.Last().sender = dR.GetString(4);
                                    closeSourceList.Last().instrumentID = dR.GetString(5);


                                }
                                break;

                            case tableNameForPositionDetailSlTp:
                                while (dR.Read())
                                {

                                    positionDetailSlTpList.Add(new PositionDetailSlTpForSqlite());
                                    positionDetailSlTpList.Last().tradeDay = dR.GetString(0);
                                    positionDetailSlTpList.Last().tradeId = dR.GetString(1);
                                    positionDetailSlTpList.Last().direction = dR.GetString(2);
                                    positionDetailSlTpList.Last().sender = dR.GetString(3);
                                    positionDetailSlTpList.Last().instrumentId = dR.GetString(4);
                                    positionDetailSlTpList.Last().sl = dR.GetDouble(5);
                                    positionDetailSlTpList.Last().tp = dR.GetDouble(6);
                                    // The last four columns are only copied when not NULL;
                                    // otherwise the new item keeps its default values for them.
                                    if(!dR.IsDBNull(7))
                                    {
                                        positionDetailSlTpList.Last().orderKeyForSl = dR.GetString(7);
                                    }
                                    if (!dR.IsDBNull(8))
                                    {
                                        positionDetailSlTpList.Last().orderKeyForTp = dR.GetString(8);
                                    }
                                    if (!dR.IsDBNull(9))
                                    {
                                        positionDetailSlTpList.Last().dateTimeSetSl = dR.GetString(9);
                                    }
                                    if (!dR.IsDBNull(10))
                                    {
                                        positionDetailSlTpList.Last().dateTimeSetTp = dR.GetString(10);
                                    }

                                }
                                break;
                        }

                    }
                    catch (Exception eRr)
                    {
                        // The exception is caught inside the using block, so the command and
                        // connection are still released normally.
                        LogHelp.LogWriteByCurrentUserWithInitDir(eRr.Message);
                        LogHelp.LogWriteByCurrentUserWithInitDir(eRr.Message);

                    }

                }
                }


            }
            finally
            {
                if (conn != null)
                    conn.Dispose();
            }


        }
        #endregion

        /// <summary>
        /// Returns true when sqlite_master lists a table of that name. The connection must already
        /// be open, and the command's previous text is replaced.
        /// </summary>
        private static bool ExistBool(
            string tableName,
            SQLiteCommand insertRngCmd
            )
        {
            bool isExistData = false;

            // Trim('[', ']') turns "[Order]" into "Order", the name sqlite_master stores; names
            // without brackets pass through unchanged.
            string sql = @"SELECT count(*) FROM sqlite_master WHERE type='table' AND name='" + tableName.Trim('[', ']') + @"';";
            insertRngCmd.CommandText = sql;

            // count(*) comes back as a 64-bit integer, and Convert.ToInt32 turns it into an int
            // for the test below.
            int resultRow = Convert.ToInt32(insertRngCmd.ExecuteScalar());

            if (resultRow > 0)
            {
                isExistData = true;
            }
            else
            {
                isExistData = false;
            }


            return isExistData;
        }



        /// <summary>
        /// Builds one TradeForSqlite from the current reader row by column position in the
        /// Trade/TradeSender layout. The reader must already be positioned on a row by Read.
        /// </summary>
        private static TradeForSqlite DrReadForTrade(System.Data.Common.DbDataReader dR)
        {
            var trade = new TradeForSqlite();
            // Column 0 is time, stored as an integer and narrowed to uint, as in the other
            // readers.
            trade.time = (uint)dR.GetInt64(0);
            trade.dateTime = dR.GetString(1);
            trade.sender = dR.GetString(2);

            trade.brokerID = dR.GetString(3);
            trade.investorID = dR.GetString(4);
            trade.instrumentID = dR.GetString(5);
            trade.orderRef = dR.GetString(6);
            trade.userID = dR.GetString(7);
            trade.exchangeID = dR.GetString(8);
            trade.tradeID = dR.GetString(9);
            trade.direction = dR.GetString(10);
            trade.orderSysID = dR.GetString(11);
            trade.participantID =dR.GetString(12);

            trade.clientID = dR.GetString(13);
            trade.tradingRole = dR.GetString(14);
            trade.exchangeInstID = dR.GetString(15);
            trade.offsetFlag = dR.GetString(16);
            trade.hedgeFlag = dR.GetString(17);
            trade.price = dR.GetDouble(18);
            trade.volume = dR.GetInt64(19);
            trade.tradeDate = dR.GetString(20);
            trade.tradeTime = dR.GetString(21);
            trade.tradeType = dR.GetString(22);

            trade.priceSource = dR.GetString(23);
            trade.orderLocalID = dR.GetString(25);
            trade.clearingPartID = dR.GetString(26);
            trade.sequenceNo = dR.GetInt64(28);
            trade.tradingDay = dR.GetString(29);
            trade.settlementID = dR.GetInt64(30);
            trade.brokerOrderSeq = dR.GetInt64(31);

            // The three close-order columns are only copied when present, so NULL values leave
            // those fields at their defaults instead of throwing.
            if (!dR.IsDBNull(32))
            {
                trade.tradeDateForCloseOrder = dR.GetString(32);
            }
            if (!dR.IsDBNull(33))
            {
                trade.tradeIDForCloseOrder = dR.GetString(33);
            }
            if (!dR.IsDBNull(34))
            {
                trade.directionForCloseOrder = dR.GetString(34);
            }

            return trade;
        }
        #endregion 追加 插入Order表
    }

}
