/*
 * Stores market data for each contract label in its own SQLite files, one file per table kind,
 * under a DataBase folder next to the running program. Each file is named from the label plus a
 * table name and holds one table of that name. For example, label 600000 with MinuteOne gives
 * DataBase/600000MinuteOne.db. The table-name string steers every switch here: schema, file name,
 * insert and update text, parameter binding and the column-to-field mapping on read. Insert and
 * update paths create a missing file and table first; reads, counts and deletes return early
 * instead. Every operation opens its own connection, and most failures are written to the
 * exception log and swallowed.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SQLite;
using System.Data;
using System.IO;
using SolbeTix;
using ObrivexQiHuoClass;
using LorvaRia;

namespace ZendeVo
{
    /// <summary>
    /// Static helper with no instance state; the only shared state is the static path fields, which
    /// are fixed when the class is first used.
    /// </summary>
    public class SqliteHelp
    {
        /// <summary>
        /// These four names are used both as the SQL table name inside a file and as the suffix of
        /// that file's name, so renaming one changes both the schema lookup and which file on disk
        /// is opened.
        /// </summary>
        public const string tableNameForReport = "Report";
        public const string tableNameForMinuteOne = "MinuteOne";
        public const string tableNameForDayOneForGuPiao = "DayOneForGuPiao";
        public const string tableNameForDayOneForQiHuo = "DayOneForQiHuo";

        private static int count = 1000;

        /// <summary>
        /// 记录程序运行所在的目录
        /// </summary>
        public static string obrivexAppStartPath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 数据库文件夹
        /// </summary>
        private static string directoryForDb = "DataBase";

        /// <summary>
        /// 目录路径
        /// </summary>
        private static string pathQianZhui = Path.Combine(obrivexAppStartPath, directoryForDb) + Path.DirectorySeparatorChar;
        
        /// <summary>
        /// 创建一个新的 SQLite 数据库
        /// </summary>
        /// <param name="sqLiteName">创建sqLite名字</param>
        /// <returns>true:成功；false:失败</returns>
        private static bool CreatNewSQLite(string sqLiteName)
        {
            // SQLiteConnection.CreateFile writes a new empty database file at the given path. The
            // callers that must keep existing data test File.Exists before reaching this.
            try
            {
                SQLiteConnection.CreateFile(sqLiteName);
                return true;
            }
            catch (Exception ex)
            {
                // A failure is only logged and reported as false. The callers in this class ignore
                // the result, so a failed create shows up later as a failed open or CREATE TABLE.
                ObrivexLog.WriteExceptionLogFile(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 创建表
        /// </summary>
        /// <param name="connectionString">连接</param>
        /// <param name="tableName">表名字</param>
        /// <returns>true:成功；false:失败</returns>
        public static bool CreateTable(string connectionString, string tableName)
        {
            try
            {
                // A fresh connection is opened for each call, so this can run against a file
                // another thread is using without sharing a connection object.
                SQLiteConnection conn = new SQLiteConnection(connectionString);
                SQLiteCommand cmd = new SQLiteCommand();

                // Every schema makes mtime an INTEGER PRIMARY KEY, so a table holds at most one
                // row per time value, and a second insert with the same mtime fails on the key
                // constraint.
                switch (tableName)
                {
                    case tableNameForReport:
                        cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS Report (mtime INTEGER NOT NULL PRIMARY KEY ASC , mfNewPrice INTEGER ,mfVolume INTEGER, mfAmount INTEGER);");
                        break;
                    case tableNameForMinuteOne:
                        cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS MinuteOne (mtime INTEGER NOT NULL PRIMARY KEY ASC , mfOpen INTEGER , mfHigh INTEGER , mfLow INTEGER , mfClose INTEGER , mfVolume INTEGER , mfAmount INTEGER ); ");
                        break;
                    case tableNameForDayOneForGuPiao:
                        cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS DayOneForGuPiao (mtime INTEGER NOT NULL PRIMARY KEY ASC , mfOpen INTEGER , mfHigh INTEGER , mfLow INTEGER , mfClose INTEGER , mfVolume INTEGER , mfAmount INTEGER ); ");
                        break;
                    case tableNameForDayOneForQiHuo:
                        // The futures daily schema drops mfAmount and adds limit prices, open
                        // interest, settle price and closePrice, so it has 11 columns against 7
                        // for the other bar tables.
                        cmd = new SQLiteCommand("CREATE TABLE IF NOT EXISTS DayOneForQiHuo (mtime INTEGER NOT NULL PRIMARY KEY ASC , mfOpen INTEGER , mfHigh INTEGER , mfLow INTEGER , mfClose INTEGER , mfVolume INTEGER , upperLimitPrice INTEGER , lowerLimitPrice INTEGER , openInterest INTEGER , settlePrice INTEGER , closePrice INTEGER ); ");
                        break;
                    default:
                        break;
                }

                // The connection is opened only after the command has been chosen, and it is
                // attached just before execution, because a command without a connection cannot
                // run.
                conn.Open();
                cmd.Connection = conn;
                // IF NOT EXISTS makes the statement repeatable, so running it against a file that
                // already has the table changes nothing.
                cmd.ExecuteNonQuery();
                conn.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure in opening or executing is logged here, and false is returned to the
                // caller instead of throwing.
                ObrivexLog.WriteAndReadExceptionLogFile(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 在jqbAppStartPath有DataBase目录情况下，创建Report、MinuteOne和日线的sqlite数据库
        /// </summary>
        /// <param name="label">标签</param>
        /// <returns>true:成功；false:失败</returns>
        public static bool CreateDbAndTableForThree(int label)
        {
            try
            {
                // The folder must exist before any database file is created in it, because
                // creating a file in a missing directory throws.
                if (!Directory.Exists(pathQianZhui))
                {
                    Directory.CreateDirectory(pathQianZhui);
                }
                
                // The label's classification picks which daily-bar table is made. Report and
                // MinuteOne files are made for every label, so each label gets exactly three
                // files, e.g. a stock label gets Report, MinuteOne and DayOneForGuPiao.
                var isGPlabel = ObrivexLabelFenLeiHelp.ObrivexLabelIsGuPiaoPinZhongBool(label);
                SqliteHelp.CreateDbAndTable(label, SqliteHelp.tableNameForReport);
                SqliteHelp.CreateDbAndTable(label, SqliteHelp.tableNameForMinuteOne);
                if (isGPlabel)
                {
                    SqliteHelp.CreateDbAndTable(label, SqliteHelp.tableNameForDayOneForGuPiao);
                }
                else
                {
                    SqliteHelp.CreateDbAndTable(label, SqliteHelp.tableNameForDayOneForQiHuo);
                }
                // True is returned once the three calls finish. Their own failures are logged
                // inside the helpers and not passed back, so true shows only that no exception
                // reached this level.
                return true;

            }
            catch (Exception ex)
            {
                ObrivexLog.WriteExceptionLogFile(ex.ToString());
                return false;
            }
       }
        
        /// <summary>
        /// 在jqbAppStartPath有DataBase目录情况下，为某表创建sqlite数据库
        /// </summary>
        /// <param name="label">标签</param>
        /// <param name="dbNameFullPath">sqlite数据库目录连文件名</param>
        /// <param name="connectionString">数据库连接字符串</param>
        /// <param name="tableName">表名</param>
        private static void CreateDbAndTable(int label, out string dbNameFullPath, out string connectionString, string tableName)
        {
            // This overload hands back the path and connection string it built, and it calls
            // CreatNewSQLite without first checking whether the file exists.
            dbNameFullPath = GetDbNameFullPath(label, tableName);

            CreatNewSQLite(dbNameFullPath);

            connectionString = GetConnectionString(dbNameFullPath);

            SqliteHelp.CreateTable(connectionString, tableName);
        }

        /// <summary>
        /// 同上，数据库文件已存在时不再创建
        /// </summary>
        /// <param name="label">标签</param>
        /// <param name="tableName">表名</param>
        private static void CreateDbAndTable(int label, string tableName)
        {
            // Only the label and table name are needed here; the path is rebuilt from them the
            // same way every read and write does, so all callers land on the same file.
            var dbNameFullPath = GetDbNameFullPath(label, tableName);
            
            // When the file is already present, nothing is created or checked, so the table is
            // assumed to be in it.
            if (!File.Exists(dbNameFullPath))
            {
                CreatNewSQLite(dbNameFullPath);
                var connectionString = GetConnectionString(dbNameFullPath);
                SqliteHelp.CreateTable(connectionString, tableName);
            }
        }
        
        
        /// <summary>
        /// 获取数据库连接字符串
        /// </summary>
        /// <param name="dbNameOrNameFullPath">数据库连目录接文件名</param>
        /// <returns>数据库连接字符串</returns>
        private static string GetConnectionString(string dbNameOrNameFullPath)
        {
            // The connection string carries only the data source, so every other setting is left
            // at the provider's default.
            return "data source=" + dbNameOrNameFullPath;
        }

        /// <summary>
        /// 获取数据库连接字符串
        /// </summary>
        /// <param name="label">标签</param>
        /// <param name="tableName">表名字</param>
        /// <returns>数据库连接字符串</returns>
        private static string GetConnectionString(int label, string tableName)
        {
            // Builds the same string as the path overload, but derives the file from label and
            // table name, which keeps readers and writers on one naming rule.
            return "data source=" + GetDbNameFullPath(label, tableName);
        }

        /// <summary>
        /// 获取连接文件目录连文件名
        /// </summary>
        /// <param name="dbName">文件名</param>
        /// <returns>文件名带目录</returns>
        private static string GetDbNameFullPath(string dbName)
        {
            // pathQianZhui already ends with a directory separator, so plain concatenation gives a
            // valid path.
            return pathQianZhui + dbName;
        }

        private static string GetDbNameFullPath(int label, string tableName)
        {
            // For example, label 12 and tableNameForReport give the DataBase folder path followed
            // by 12Report.db.
            return pathQianZhui + GetDbName(label, tableName);
        }

        /// <summary>
        /// 根据合约号、表名，获取单个数据库文件名
        /// </summary>
        /// <param name="label">合约号</param>
        /// <param name="tableName">表名</param>
        /// <returns>数据库文件名</returns>
        private static string GetDbName(int label, string tableName)
        {
            // Each case joins the label's decimal text, the table name and .db, so labels 1 and 12
            // can never share a file for the same table.
            switch (tableName)
            {
                case tableNameForReport:
                    return label + tableNameForReport + ".db";
                case tableNameForMinuteOne:
                    return label + tableNameForMinuteOne + ".db";
                case tableNameForDayOneForGuPiao:
                    return label + tableNameForDayOneForGuPiao + ".db";
                case tableNameForDayOneForQiHuo:
                    return label + tableNameForDayOneForQiHuo + ".db";
                default: break;
            }
            // For a name outside the four constants the empty result makes the full path equal to
            // the DataBase folder itself.
            return "";
        }

        /// <summary>
        /// 插入事务模板
        /// </summary>
        /// <param name="label">合约号</param>
        /// <param name="tableName">插入表名</param>
        /// <param name="reportList">要插入的证券报价列表</param>
        /// <param name="minuteOneList">要插入的1分钟线列表</param>
        /// <param name="dayOneForGuPiaoList">要插入的股票日线列表</param>
        /// <param name="dayOneForQiHuoList">要插入的期货日线列表</param>
        public static void InsertTransTpl(int label, string tableName,
            List<ObrivexReportForClientDict> reportList,
            List<ObrivexHistory> minuteOneList,
            List<ObrivexHistory> dayOneForGuPiaoList,
            List<ObrivexQiHuoDayClass> dayOneForQiHuoList)
        {
            // The lambda captures the caller's list objects themselves, so those lists must not be
            // changed until the background insert has run. It calls Insert, which runs without an
            // explicit transaction.
            Action action = () => SqliteHelp.Insert(label, tableName, reportList, minuteOneList, dayOneForGuPiaoList, dayOneForQiHuoList);
            // The task is started and not awaited or returned, so this method comes back at once
            // and the caller gets no completion signal or error from the insert.
            Task.Factory.StartNew(action);
        }

        /// <summary>
        /// 插入-事务
        /// 在连接后，对表的插入操作，使用事务
        /// </summary>
        /// <param name="label">合约号</param>
        /// <param name="tableName">插入表名</param>
        /// <param name="reportList">要插入的证券报价列表</param>
        /// <param name="minuteOneList">要插入的1分钟线列表</param>
        /// <param name="dayOneForGuPiaoList">要插入的股票日线列表</param>
        /// <param name="dayOneForQiHuoList">要插入的期货日线列表</param>
        public static void InsertTrans(int label, string tableName,
            List<ObrivexReportForClientDict> reportList,
            List<ObrivexHistory> minuteOneList,
            List<ObrivexHistory> dayOneForGuPiaoList,
            List<ObrivexQiHuoDayClass> dayOneForQiHuoList)
        {
            // The file and its table are created on demand, so the first insert for a new label
            // works without a separate setup call.
            if (!File.Exists(GetDbNameFullPath(label, tableName)))
            {
                SqliteHelp.CreateDbAndTable(label, tableName);
            }
            // The factory yields an SQLiteConnection, which is why the command it creates can be
            // cast to SQLiteCommand below.
            System.Data.Common.DbProviderFactory factory = SQLiteFactory.Instance;
            using (System.Data.Common.DbConnection cnn = factory.CreateConnection())
            {
                cnn.ConnectionString = GetConnectionString(label, tableName);
                using (SQLiteCommand cmd = (SQLiteCommand)cnn.CreateCommand())
                {
                    // The insert text is set once; AddValue then runs the same command once per
                    // row with that row's values bound.
                    cmd.CommandText = GetCommandTextForInsert(tableName);

                    cnn.Open();

                    // All rows of this call run inside one transaction, so they are committed
                    // together in one step instead of one commit per row.
                    using (System.Data.Common.DbTransaction dbTrans = cnn.BeginTransaction())
                    {
                        try
                        {
                            // Per-row failures such as a duplicate mtime are caught and logged
                            // inside the row loop, so the commit still runs and the rows that
                            // failed are just absent.
                            AddValue(cmd, tableName, reportList, minuteOneList, dayOneForGuPiaoList, dayOneForQiHuoList);
                            dbTrans.Commit();
                        }
                        catch (Exception ex)
                        {
                            ObrivexLog.WriteAndReadExceptionLogFile(ex.ToString());
                            // After the rollback the same rows are written again on the same
                            // command with no transaction, so each row is then committed on its
                            // own.
                            dbTrans.Rollback();

                            //重试
                            AddValue(cmd, tableName, reportList, minuteOneList, dayOneForGuPiaoList, dayOneForQiHuoList);
                        }
                    }
                }
            }
        }

        
        /// <summary>
        /// 获取插入用sql字符串模板
        /// </summary>
        /// <param name="tableName">表名字</param>
        /// <returns>插入用sql字符串模板</returns>
        private static string GetCommandTextForInsert(string tableName)
        {
            // The "?" marks are positional, so each AddValueFor method must add its values in
            // exactly the column order written here.
            switch (tableName)
            {
                case tableNameForReport:
                    return "INSERT INTO " + tableName + " (mtime,mfNewPrice,mfVolume,mfAmount) VALUES(?,?,?,?)";
                case tableNameForMinuteOne:
                    return "INSERT INTO " + tableName + " (mtime,mfOpen,mfHigh,mfLow,mfClose,mfVolume,mfAmount) VALUES(?,?,?,?,?,?,?)";
                // The stock daily table has the same columns as MinuteOne, which lets the stock
                // daily binding reuse the minute binding.
                case tableNameForDayOneForGuPiao:
                    return "INSERT INTO " + tableName + " (mtime,mfOpen,mfHigh,mfLow,mfClose,mfVolume,mfAmount) VALUES(?,?,?,?,?,?,?)";
                case tableNameForDayOneForQiHuo:
                    // Eleven placeholders match the eleven columns of the futures daily schema;
                    // mfAmount is not stored for futures.
                    return "INSERT INTO " + tableName + " (mtime,mfOpen,mfHigh,mfLow,mfClose,mfVolume,upperLimitPrice,lowerLimitPrice,openInterest,settlePrice,closePrice) VALUES(?,?,?,?,?,?,?,?,?,?,?)";
                default: return "";
            }
        }
        
        
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="label">合约号</param>
        /// <param name="tableName">插入表名</param>
        /// <param name="reportList">要插入的证券报价列表</param>
        /// <param name="minuteOneList">要插入的1分钟线列表</param>
        /// <param name="dayOneForGuPiaoList">要插入的股票日线列表</param>
        /// <param name="dayOneForQiHuoList">要插入的期货日线列表</param>
        private static void Insert(int label, string tableName,
            List<ObrivexReportForClientDict> reportList,
            List<ObrivexHistory> minuteOneList,
            List<ObrivexHistory> dayOneForGuPiaoList,
            List<ObrivexQiHuoDayClass> dayOneForQiHuoList)
        {
            // Same flow as InsertTrans but with no transaction, so each row is committed as its
            // own statement as soon as it runs.
            if (!File.Exists(GetDbNameFullPath(label, tableName)))
            {
                SqliteHelp.CreateDbAndTable(label, tableName);
            }

            System.Data.Common.DbProviderFactory factory = SQLiteFactory.Instance;
            using (System.Data.Common.DbConnection cnn = factory.CreateConnection())
            {
                cnn.ConnectionString = GetConnectionString(label, tableName);
                using (SQLiteCommand cmd = (SQLiteCommand)cnn.CreateCommand())
                {
                    cmd.CommandText = GetCommandTextForInsert(tableName);

                    cnn.Open();

                    try
                    {
                        // UpdateTrans also calls this directly with a one-item list to add a daily
                        // bar it did not find.
                        AddValue(cmd, tableName, reportList, minuteOneList, dayOneForGuPiaoList, dayOneForQiHuoList);
                    }
                    catch (Exception ex)
                    {
                        ObrivexLog.WriteAndReadExceptionLogFile(ex.ToString());
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Only the list that matches tableName is read; the other three may be null, as
        /// UpdateTrans passes them. For example, tableName MinuteOne reads only minuteOneList.
        /// </summary>
        private static void AddValue(SQLiteCommand insertRngCmd,
            string tableName,
            List<ObrivexReportForClientDict> reportList,
             List<ObrivexHistory> minuteOneList,
           List<ObrivexHistory> dayOneForGuPiaoList,
           List<ObrivexQiHuoDayClass> dayOneForQiHuoList)
        {
            try
            {
                switch (tableName)
                {
                    case tableNameForReport:
                        AddValueForReport(insertRngCmd, reportList);
                        break;
                    case tableNameForMinuteOne:
                        AddValueForMinuteOne(insertRngCmd, minuteOneList);
                        break;
                    case tableNameForDayOneForGuPiao:
                        AddValueForDayOneForGuPiao(insertRngCmd, dayOneForGuPiaoList);
                        break;
                    case tableNameForDayOneForQiHuo:
                        AddValueForDayOneForQiHuo(insertRngCmd, dayOneForQiHuoList);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // A null list for the chosen table throws when the foreach starts; that error is
                // logged here and nothing is inserted.
                ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Each row binds four values in the order mtime, mfNewPrice, mfVolume, mfAmount, matching
        /// the Report insert text, then runs the command.
        /// </summary>
        private static void AddValueForReport(SQLiteCommand insertRngCmd, List<ObrivexReportForClientDict> obrivexReportForClientDictList)
        {
            foreach (var obrivexReportForClientDict in obrivexReportForClientDictList)
            {
                try
                {
                    // Insert some rows
                    insertRngCmd.Parameters.AddWithValue("mtime", obrivexReportForClientDict.mtime);
                    insertRngCmd.Parameters.AddWithValue("mfNewPrice", obrivexReportForClientDict.mfNewPrice);
                    insertRngCmd.Parameters.AddWithValue("mfVolume", obrivexReportForClientDict.mfVolume);
                    insertRngCmd.Parameters.AddWithValue("mfAmount", obrivexReportForClientDict.mfAmount);
                    // A failing row is logged and skipped, so one bad or duplicate row does not
                    // stop the rest of the list.
                    insertRngCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ObrivexLog.WriteExceptionLogFile(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Seven values are bound per row in the column order of the MinuteOne insert text; the
        /// same order serves the stock daily table.
        /// </summary>
        private static void AddValueForMinuteOne(SQLiteCommand insertRngCmd, List<ObrivexHistory> obrivexHistoryList)
        {
            foreach (var obrivexHistory in obrivexHistoryList)
            {
                try
                {
                    // Insert some rows
                    insertRngCmd.Parameters.AddWithValue("mtime", obrivexHistory.mtime);
                    insertRngCmd.Parameters.AddWithValue("mfOpen", obrivexHistory.mfOpen);
                    insertRngCmd.Parameters.AddWithValue("mfHigh", obrivexHistory.mfHigh);
                    insertRngCmd.Parameters.AddWithValue("mfLow", obrivexHistory.mfLow);
                    insertRngCmd.Parameters.AddWithValue("mfClose", obrivexHistory.mfClose);
                    insertRngCmd.Parameters.AddWithValue("mfVolume", obrivexHistory.mfVolume);
                    insertRngCmd.Parameters.AddWithValue("mfAmount", obrivexHistory.mfAmount);
                    // As with reports, each row runs on its own and a failure only logs and moves
                    // on to the next row.
                    insertRngCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ObrivexLog.WriteExceptionLogFile(ex.ToString());
                }
            }
        }

        private static void AddValueForDayOneForGuPiao(SQLiteCommand insertRngCmd, List<ObrivexHistory> obrivexHistoryList)
        {
            // Delegates to the minute binding because the stock daily table has the same seven
            // columns in the same order.
            AddValueForMinuteOne(insertRngCmd, obrivexHistoryList);
        }

        /// <summary>
        /// Binds eleven values per row in the order of the futures daily insert text.
        /// </summary>
        private static void AddValueForDayOneForQiHuo(SQLiteCommand insertRngCmd, List<ObrivexQiHuoDayClass> obrivexHistoryList)
        {
            foreach (ObrivexQiHuoDayClass obrivexHistory in obrivexHistoryList)
            {
                try
                {
                    // Insert some rows
                    insertRngCmd.Parameters.AddWithValue("mtime", obrivexHistory.mtime);
                    insertRngCmd.Parameters.AddWithValue("mfOpen", obrivexHistory.mfOpen);
                    insertRngCmd.Parameters.AddWithValue("mfHigh", obrivexHistory.mfHigh);
                    insertRngCmd.Parameters.AddWithValue("mfLow", obrivexHistory.mfLow);
                    // The table's mfClose column holds the close as well as closePrice.
                    insertRngCmd.Parameters.AddWithValue("mfClose", obrivexHistory.closePrice);
                    insertRngCmd.Parameters.AddWithValue("mfVolume", obrivexHistory.mfVolume);
                    insertRngCmd.Parameters.AddWithValue("upperLimitPrice", obrivexHistory.upperLimitPrice);
                    insertRngCmd.Parameters.AddWithValue("lowerLimitPrice", obrivexHistory.lowerLimitPrice);
                    insertRngCmd.Parameters.AddWithValue("openInterest", obrivexHistory.openInterest);
                    insertRngCmd.Parameters.AddWithValue("settlePrice", obrivexHistory.settlePrice);
                    insertRngCmd.Parameters.AddWithValue("closePrice", obrivexHistory.closePrice);
                    // Each row is run separately and any exception for it is logged before the
                    // loop moves on.
                    insertRngCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ObrivexLog.WriteExceptionLogFile(ex.ToString());
                }
            }
        }

        /// <summary>
        /// 根据合约号、时间范围、表名字来删除记录
        /// </summary>
        /// <param name="label">合约对象</param>
        /// <param name="tableName">表名字</param>
        public static void DeleteWhere(int label, int timeStart, int timeEnd, string tableName)
        {
            // A missing file means there is nothing to delete, so no file is created here.
            if (!File.Exists(GetDbNameFullPath(label, tableName)))
            {
                return;
            }
            System.Data.Common.DbProviderFactory factory = SQLiteFactory.Instance;
            using (System.Data.Common.DbConnection cnn = factory.CreateConnection())
            {
                cnn.ConnectionString = GetConnectionString(label, tableName);
                using (SQLiteCommand cmd = (SQLiteCommand)cnn.CreateCommand())
                {
                    // The bounds are inclusive and are written into the SQL text as numbers. For
                    // example, 100 and 200 on MinuteOne give "DELETE from MinuteOne where mtime >=
                    // 100 AND mtime <= 200". If timeStart is greater than timeEnd, no row matches.
                    cmd.CommandText = String.Concat("DELETE from ", tableName, " where mtime >= ", timeStart, " AND mtime <= ", timeEnd);
                    cnn.Open();
                    // The delete runs in a transaction, so a failure rolls back every removal in
                    // this range.
                    using (System.Data.Common.DbTransaction dbTrans = cnn.BeginTransaction())
                    {
                        try
                        {
                            cmd.ExecuteNonQuery();
                            dbTrans.Commit();
                        }
                        catch (Exception ex)
                        {
                            ObrivexLog.WriteAndReadExceptionLogFile(ex.ToString());
                            // The error is logged and not rethrown, so the caller cannot tell a
                            // failed delete from a successful one.
                            dbTrans.Rollback();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 仅仅更新和插入日线
        /// </summary>
        /// <param name="label">合约对象</param>
        /// <param name="tableName">表名</param>
        /// <param name="dayOneForGuPiao">股票日线</param>
        /// <param name="dayOneForQiHuo">期货日线</param>
        public static void UpdateTrans(int label, string tableName,
            ObrivexHistory dayOneForGuPiao,
            ObrivexQiHuoDayClass dayOneForQiHuo)
        {
            // Acts as an insert-or-update for one daily bar, keyed on its mtime. The argument
            // matching tableName must be non-null, because its mtime is read before any try block.
            if (!File.Exists(GetDbNameFullPath(label, tableName)))
            {
                SqliteHelp.CreateDbAndTable(label, tableName);
            }
            switch (tableName)
            {
                case tableNameForDayOneForGuPiao:
                    List<ObrivexHistory> obrivexHistoryList = new List<ObrivexHistory>();
                    // Passing the same value as start and end selects only the row with exactly
                    // this mtime; the result goes into the stock daily slot of SelectWhereSort.
                    SqliteHelp.SelectWhereSort(label, dayOneForGuPiao.mtime, dayOneForGuPiao.mtime, tableName, null, null, obrivexHistoryList, null);
                    //表示没找到,需要插入数据库
                    if (obrivexHistoryList.Count <= 0)
                    {
                        // No row at this mtime, so the bar is added through Insert as a one-item
                        // list, and the method returns without running an update.
                        List<ObrivexHistory> obrivexReportForClientDictTmpList = new List<ObrivexHistory>{dayOneForGuPiao};
                        Insert(label, tableName, null, null, obrivexReportForClientDictTmpList, null);
                        return;
                    }
                    // A row exists, so control falls through to the UPDATE below, which overwrites
                    // that row's values.
                    break;
                case tableNameForDayOneForQiHuo:
                    List<ObrivexQiHuoDayClass> obrivexQiHuoDayClassList = new List<ObrivexQiHuoDayClass>();
                    // Same lookup for futures; the result list is passed in the futures daily
                    // slot, the last argument.
                    SqliteHelp.SelectWhereSort(label, dayOneForQiHuo.mtime, dayOneForQiHuo.mtime, tableName, null, null, null, obrivexQiHuoDayClassList);
                    //表示没找到,需要插入数据库
                    if (obrivexQiHuoDayClassList.Count<=0)
                    {
                        // Missing futures bar: inserted as a one-item list, then the method
                        // returns.
                        List<ObrivexQiHuoDayClass> obrivexQiHuoDayClassTmpList = new List<ObrivexQiHuoDayClass> { dayOneForQiHuo };
                        Insert(label, tableName, null, null, null, obrivexQiHuoDayClassTmpList);
                        return;
                    }
                    break;
                default:
                    break;
            }
            
            System.Data.Common.DbProviderFactory factory = SQLiteFactory.Instance;
            using (System.Data.Common.DbConnection cnn = factory.CreateConnection())
            {
                cnn.ConnectionString = GetConnectionString(label, tableName);
                using (SQLiteCommand cmd = (SQLiteCommand)cnn.CreateCommand())
                {
                    // The update text comes from GetCommandTextForUpdate, which has text only for
                    // the two daily tables.
                    cmd.CommandText = GetCommandTextForUpdate(tableName);
                    cnn.Open();
                    // The single-row update runs in a transaction and is rolled back if the commit
                    // step throws.
                    using (System.Data.Common.DbTransaction dbTrans = cnn.BeginTransaction())
                    {
                        try
                        {
                            // Binding errors are logged inside AddValueForUpdate and not passed
                            // back, so the commit still runs after them.
                            AddValueForUpdate(cmd, tableName, dayOneForGuPiao, dayOneForQiHuo);
                            dbTrans.Commit();
                        }
                        catch (Exception ex)
                        {
                            ObrivexLog.WriteAndReadExceptionLogFile(ex.ToString());
                            dbTrans.Rollback();
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// 获取更新用sql字符串模板
        /// </summary>
        /// <param name="tableName">表名字</param>
        /// <returns>更新用sql字符串模板</returns>
        private static string GetCommandTextForUpdate(string tableName)
        {
            switch (tableName)
            {
                case tableNameForDayOneForGuPiao:
                    // Six value placeholders come first and the mtime key comes last, so the
                    // binder must add mtime after the values.
                    return "UPDATE " + tableName + " set mfOpen = ? , mfHigh = ? , mfLow = ? , mfClose = ? , mfVolume = ? , mfAmount = ? where mtime = ?";
                case tableNameForDayOneForQiHuo:
                    // Nine columns are set and mtime is the tenth, last placeholder; this text
                    // does not set mfClose.
                    return "UPDATE " + tableName + " set  mfOpen = ?, mfHigh = ?, mfLow = ?, mfVolume = ?, upperLimitPrice = ?, lowerLimitPrice = ?, openInterest = ?, settlePrice = ?, closePrice = ? where mtime = ?";
                default: return "";
            }
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="insertRngCmd"></param>
        /// <param name="tableName">更新表名</param>
        /// <param name="dayOneForGuPiao">要更新的股票日线</param>
        /// <param name="dayOneForQiHuo">要更新的期货日线</param>
        private static void AddValueForUpdate(SQLiteCommand insertRngCmd,
            string tableName,
             ObrivexHistory dayOneForGuPiao,
           ObrivexQiHuoDayClass dayOneForQiHuo)
        {
            try
            {
                // Dispatches to the binder that matches the table; only the argument for that
                // table is read, so the other may be null.
                switch (tableName)
                {
                    case tableNameForDayOneForGuPiao:
                        AddValueForDayOneUpdateGuPiao(insertRngCmd, dayOneForGuPiao);
                        break;
                    case tableNameForDayOneForQiHuo:
                        AddValueForDayOneUpdateQiHuo(insertRngCmd, dayOneForQiHuo);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Values are added in the order of the stock daily UPDATE text, with mtime last for the
        /// WHERE clause.
        /// </summary>
        private static void AddValueForDayOneUpdateGuPiao(SQLiteCommand insertRngCmd, ObrivexHistory history)
        {
            try
            {
                insertRngCmd.Parameters.AddWithValue("mfOpen", history.mfOpen);
                insertRngCmd.Parameters.AddWithValue("mfHigh", history.mfHigh);
                insertRngCmd.Parameters.AddWithValue("mfLow", history.mfLow);
                insertRngCmd.Parameters.AddWithValue("mfClose", history.mfClose);
                insertRngCmd.Parameters.AddWithValue("mfVolume", history.mfVolume);
                insertRngCmd.Parameters.AddWithValue("mfAmount", history.mfAmount);
                insertRngCmd.Parameters.AddWithValue("mtime", history.mtime);
                // The update changes at most one row, since mtime is the primary key.
                insertRngCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }


        /// <summary>
        /// Ten values are added in the order of the futures UPDATE text, with mtime last for the
        /// WHERE clause.
        /// </summary>
        private static void AddValueForDayOneUpdateQiHuo(SQLiteCommand insertRngCmd, ObrivexQiHuoDayClass history)
        {
            try
            {
                insertRngCmd.Parameters.AddWithValue("mfOpen", history.mfOpen);
                insertRngCmd.Parameters.AddWithValue("mfHigh", history.mfHigh);
                insertRngCmd.Parameters.AddWithValue("mfLow", history.mfLow);
                insertRngCmd.Parameters.AddWithValue("mfVolume", history.mfVolume);
                insertRngCmd.Parameters.AddWithValue("upperLimitPrice", history.upperLimitPrice);
                insertRngCmd.Parameters.AddWithValue("lowerLimitPrice", history.lowerLimitPrice);
                insertRngCmd.Parameters.AddWithValue("openInterest", history.openInterest);
                insertRngCmd.Parameters.AddWithValue("settlePrice", history.settlePrice);
                insertRngCmd.Parameters.AddWithValue("closePrice", history.closePrice);
                insertRngCmd.Parameters.AddWithValue("mtime", history.mtime);
                // A failure is logged here, so the caller's transaction still commits whatever ran
                // before it.
                insertRngCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        public static int SelectCount(int label, string tableName)
        {
            // This local count is separate from the static field of the same name.
            int count = 0;
            // A missing file counts as zero rows, and no file is created.
            if (!File.Exists(GetDbNameFullPath(label, tableName)))
            {
                return count;
            }
            System.Data.Common.DbProviderFactory factory = SQLiteFactory.Instance;
            using (System.Data.Common.DbConnection cnn = factory.CreateConnection())
            {
                cnn.ConnectionString = GetConnectionString(label, tableName);
                using (SQLiteCommand cmd = (SQLiteCommand)cnn.CreateCommand())
                {
                    cmd.CommandText = "SELECT COUNT(*) FROM " + tableName;
                    cnn.Open();
                    try
                    {
                        // COUNT(*) comes back from SQLite as a 64-bit value and is narrowed to int
                        // here.
                        count = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                    catch (Exception ex)
                    {
                        ObrivexLog.WriteAndReadExceptionLogFile(ex.ToString());
                        // Unlike the read methods, errors here are rethrown after logging, so
                        // SelectNewestItems fails with them.
                        throw;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="label"></param>
        /// <param name="tableName"></param>
        /// <param name="obrivexReportList"></param>
        /// <param name="minuteOneList"></param>
        /// <param name="dayOneForGuPiaoList"></param>
        /// <param name="dayOneForQiHuoList"></param>
        public static void SelectAllSort(int label, string tableName,
            List<ObrivexReportForClientDict> obrivexReportList,
            List<ObrivexHistory> minuteOneList,
            List<ObrivexHistory> dayOneForGuPiaoList,
            List<ObrivexQiHuoDayClass> dayOneForQiHuoList)
        {
            // Returns every row sorted by mtime, appended to the list that matches tableName.
            SqliteHelp.SelectSort(label, "SELECT * FROM " + tableName, tableName, obrivexReportList, minuteOneList, dayOneForGuPiaoList, dayOneForQiHuoList);
        }
     
        
        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="label"></param>
        /// <param name="tableName"></param>
        /// <param name="obrivexReportList"></param>
        /// <param name="minuteOneList"></param>
        /// <param name="dayOneForGuPiaoList"></param>
        /// <param name="dayOneForQiHuoList"></param>
        public static void SelectLimit(int label, int count, int offset, string tableName,
            List<ObrivexReportForClientDict> obrivexReportList,
            List<ObrivexHistory> minuteOneList,
            List<ObrivexHistory> dayOneForGuPiaoList,
            List<ObrivexQiHuoDayClass> dayOneForQiHuoList)
        {
            // Goes straight to Select, so no ORDER BY is added. For example, count 50 and offset
            // 100 return the 101st to 150th rows of the scan.
            SqliteHelp.Select(label, "SELECT * FROM " + tableName + " LIMIT " + count + " OFFSET " + offset, tableName, obrivexReportList, minuteOneList, dayOneForGuPiaoList, dayOneForQiHuoList);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="label"></param>
        /// <param name="tableName"></param>
        /// <param name="obrivexReportList"></param>
        /// <param name="minuteOneList"></param>
        /// <param name="dayOneForGuPiaoList"></param>
        /// <param name="dayOneForQiHuoList"></param>
        public static void SelectWhereSort(int label, uint timeStart, uint timeEnd, string tableName,
            List<ObrivexReportForClientDict> obrivexReportList,
            List<ObrivexHistory> minuteOneList,
            List<ObrivexHistory> dayOneForGuPiaoList,
            List<ObrivexQiHuoDayClass> dayOneForQiHuoList)
        {
            // Both bounds are inclusive, and the result is sorted by mtime through SelectSort.
            SqliteHelp.SelectSort(label, "SELECT * FROM " + tableName + " WHERE mtime >= " + timeStart + " AND mtime <= " + timeEnd, tableName, obrivexReportList, minuteOneList, dayOneForGuPiaoList, dayOneForQiHuoList);
        }

        /// <summary>
        /// 获取最新的count条记录
        /// </summary>
        /// <param name="label"></param>
        /// <param name="count"></param>
        /// <param name="tableName"></param>
        /// <param name="obrivexReportList"></param>
        /// <param name="minuteOneList"></param>
        /// <param name="dayOneForGuPiaoList"></param>
        /// <param name="dayOneForQiHuoList"></param>
        public static void SelectNewestItems(int label, int count, string tableName,
            List<ObrivexReportForClientDict> obrivexReportList,
            List<ObrivexHistory> minuteOneList,
            List<ObrivexHistory> dayOneForGuPiaoList,
            List<ObrivexQiHuoDayClass> dayOneForQiHuoList)
        {
            // The offset is the row total minus the wanted count. For example, 1000 rows and count
            // 300 give OFFSET 700, which returns the last 300 rows of the scan. If count is larger
            // than the total, the offset is negative, and SQLite treats a negative offset as zero,
            // so all rows come back.
            int tableCount = SqliteHelp.SelectCount(label, tableName);
            SqliteHelp.Select(label, "SELECT * FROM " + tableName + " LIMIT " + count + " OFFSET " + (tableCount - count), tableName, obrivexReportList, minuteOneList, dayOneForGuPiaoList, dayOneForQiHuoList);
        }

        /// <summary>
        /// 按条件查询，并且是按时间升序排序的
        /// </summary>
        /// <param name="label"></param>
        /// <param name="commandText"></param>
        /// <param name="tableName"></param>
        /// <param name="obrivexReportList"></param>
        /// <param name="minuteOneList"></param>
        /// <param name="dayOneForGuPiaoList"></param>
        /// <param name="dayOneForQiHuoList"></param>
        private static void SelectSort(int label, string commandText, string tableName,
           List<ObrivexReportForClientDict> obrivexReportList,
           List<ObrivexHistory> minuteOneList,
           List<ObrivexHistory> dayOneForGuPiaoList,
           List<ObrivexQiHuoDayClass> dayOneForQiHuoList)
        {
            // The ORDER BY is appended to the end of the text, so the commandText passed in must
            // not already end in ORDER BY or LIMIT.
            SqliteHelp.Select(label, commandText + " ORDER BY mtime", tableName, obrivexReportList, minuteOneList, dayOneForGuPiaoList, dayOneForQiHuoList);
        }

        /// <summary>
        ///按查询条件获取数据
        /// </summary>
        /// <param name="label"></param>
        /// <param name="commandText"></param>
        /// <param name="tableName"></param>
        /// <param name="obrivexReportList"></param>
        /// <param name="minuteOneList"></param>
        /// <param name="dayOneForGuPiaoList"></param>
        /// <param name="dayOneForQiHuoList"></param>
        private static void Select(int label, string commandText, string tableName,
            List<ObrivexReportForClientDict> obrivexReportList,
            List<ObrivexHistory> minuteOneList,
            List<ObrivexHistory> dayOneForGuPiaoList,
            List<ObrivexQiHuoDayClass> dayOneForQiHuoList)
        {
            // A missing file leaves the caller's lists unchanged, which UpdateTrans reads as not
            // found.
            if (!File.Exists(GetDbNameFullPath(label, tableName)))
            {//如果不存在数据库，则直接返回
                return;
            }
            System.Data.Common.DbProviderFactory factory = SQLiteFactory.Instance;
            using (System.Data.Common.DbConnection cnn = factory.CreateConnection())
            {
                cnn.ConnectionString = GetConnectionString(label, tableName);
                using (SQLiteCommand cmd = (SQLiteCommand)cnn.CreateCommand())
                {
                    cmd.CommandText = commandText;

                    cnn.Open();
                    try
                    {
                        // CommandBehavior.CloseConnection ties the connection's lifetime to the
                        // reader, and the using block around the connection also disposes it.
                        SQLiteDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                        // Rows are appended to the list matching tableName and existing items are
                        // kept. That list must be non-null, or the first row throws into the catch
                        // below.
                        switch (tableName)
                        {
                            case tableNameForReport:
                                while (rdr.Read())
                                {
                                    obrivexReportList.Add(new ObrivexReportForClientDict());
                                    // mtime is read as a 32-bit integer and cast to uint, and each
                                    // new object is filled in place through Last().
                                    obrivexReportList.Last().mtime = (uint)rdr.GetInt32(0);
                                    obrivexReportList.Last().mfNewPrice = rdr.GetFloat(1);
                                    obrivexReportList.Last().mfVolume = rdr.GetFloat(2);
                                    obrivexReportList.Last().mfAmount = rdr.GetFloat(3);
                                }
                                break;
                            case tableNameForMinuteOne:
                                while (rdr.Read())
                                {
                                    minuteOneList.Add(new ObrivexHistory());
                                    minuteOneList.Last().mtime = (uint)rdr.GetInt32(0);
                                    minuteOneList.Last().mfOpen = rdr.GetFloat(1);
                                    minuteOneList.Last().mfHigh = rdr.GetFloat(2);
                                    minuteOneList.Last().mfLow = rdr.GetFloat(3);
                                    minuteOneList.Last().mfClose = rdr.GetFloat(4);
                                    minuteOneList.Last().mfVolume = rdr.GetFloat(5);
                                    // Reading column 6 has its own try, so if it throws the row is
                                    // kept with mfAmount unset and reading continues.
                                    try
                                    {
                                        minuteOneList.Last().mfAmount = rdr.GetFloat(6);
                                    }
                                    catch (Exception ex)
                                    {
                                        ObrivexLog.WriteExceptionLogFile(ex.ToString());
                                    }
                                }
                                break;
                            case tableNameForDayOneForGuPiao:
                                // Here no column has its own try, so a failing read ends the loop;
                                // rows added before it stay in the list.
                                while (rdr.Read())
                                {
                                    dayOneForGuPiaoList.Add(new ObrivexHistory());
                                    dayOneForGuPiaoList.Last().mtime = (uint)rdr.GetInt32(0);
                                    dayOneForGuPiaoList.Last().mfOpen = rdr.GetFloat(1);
                                    dayOneForGuPiaoList.Last().mfHigh = rdr.GetFloat(2);
                                    dayOneForGuPiaoList.Last().mfLow = rdr.GetFloat(3);
                                    dayOneForGuPiaoList.Last().mfClose = rdr.GetFloat(4);
                                    dayOneForGuPiaoList.Last().mfVolume = rdr.GetFloat(5);
                                    dayOneForGuPiaoList.Last().mfAmount = rdr.GetFloat(6);
                                }
                                break;
                            case tableNameForDayOneForQiHuo:
                                while (rdr.Read())
                                {
                                    // Columns are read by position in the futures schema order, so
                                    // a schema change must move these indexes with it.
                                    dayOneForQiHuoList.Add(new ObrivexQiHuoDayClass());
                                    dayOneForQiHuoList.Last().mtime = (uint)rdr.GetInt32(0);
                                    dayOneForQiHuoList.Last().mfOpen = rdr.GetFloat(1);
                                    dayOneForQiHuoList.Last().mfHigh = rdr.GetFloat(2);
                                    dayOneForQiHuoList.Last().mfLow = rdr.GetFloat(3);
                                    // Column 4 is mfClose, the same close as closePrice. The
                                    // futures volume is stored as a number and read back as
                                    // float, then truncated to int.
                                    dayOneForQiHuoList.Last().mfVolume = (int)rdr.GetFloat(5);
                                    dayOneForQiHuoList.Last().upperLimitPrice = rdr.GetFloat(6);
                                    dayOneForQiHuoList.Last().lowerLimitPrice = rdr.GetFloat(7);
                                    // openInterest is the one futures field read as an integer;
                                    // the others after volume are read as float.
                                    dayOneForQiHuoList.Last().openInterest = rdr.GetInt32(8);
                                    dayOneForQiHuoList.Last().settlePrice = rdr.GetFloat(9);
                                    dayOneForQiHuoList.Last().closePrice = rdr.GetFloat(10);
                                }
                                break;
                            default: break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Read errors are logged and not rethrown, so the caller may get a partly
                        // filled list with no sign of the failure.
                        ObrivexLog.WriteExceptionLogFile(ex.ToString());
                    }
                }
            }
        }
    }
}
