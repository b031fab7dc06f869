/*
 * Keeps one SQLite file per integer label in a DB4DuiZhao folder under the application base
 * directory, each with a two-column table ZhuLiDuiZhaoBiao that pairs a jdXuHao number with a
 * zlXuHao number. The writers create the folder, file and table when they are missing, then run
 * one parameterised INSERT OR REPLACE per dictionary entry, either inside a transaction or on a
 * background task. The readers first check that the label's file exists, then build SQL text and
 * return the rows as a Dictionary keyed by jdXuHao, so a missing file gives an empty dictionary or
 * a count of zero. File names, create text and insert text are chosen by comparing the table name
 * with the literal ZhuLiDuiZhaoBiao. Errors are mostly shown in a MessageBox rather than returned
 * to the caller.
 */
using System;

namespace ZendeVo
{
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SQLite;
    using System.IO;
    using System.Threading.Tasks;
    using System.Windows;

    /// <summary>
    /// Every member is static, and the instance constructor sets no state.
    /// </summary>
    public class SqliteHelpForZhuLiDuiZhaoBiao
    {
        public SqliteHelpForZhuLiDuiZhaoBiao()
        {
        }

        private static int count = 0x3e8;
        /// <summary>
        /// This is read once, when the class is first used, and pathQianZhui is built from it at
        /// that time. Assigning this public field later does not move the database folder.
        /// </summary>
        public static string obrivexAppStartPath = AppDomain.CurrentDomain.BaseDirectory;
        private static string directoryForDb = ("DB4DuiZhao");
        /// <summary>
        /// Base directory plus folder plus trailing separator, so a file name can be appended
        /// directly, e.g. label 7 gives &lt;base&gt;\DB4DuiZhao\7.db.
        /// </summary>
        private static string pathQianZhui = Path.Combine(obrivexAppStartPath, directoryForDb) + Path.DirectorySeparatorChar;
        public const string tableNameForZhuLiDuiZhaoBiao = "ZhuLiDuiZhaoBiao";

        /// <summary>
        /// Shows the message and returns false if the file cannot be created. The callers in this
        /// class ignore the result and go straight on to build a connection.
        /// </summary>
        private static bool CreatNewSQLite(string sqLiteName)
        {
            try
            {
                SQLiteConnection.CreateFile(sqLiteName);
                return true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Only the ZhuLiDuiZhaoBiao name gets create-table SQL; any other name leaves the command
        /// with empty text. IF NOT EXISTS lets the call succeed on a file that already has the
        /// table. The column type contains INT, so SQLite gives it integer affinity and stores the
        /// uint values as 64-bit integers.
        /// </summary>
        public static bool CreateTable(string connectionString, string tableName)
        {
            try
            {
                SQLiteConnection connection = new SQLiteConnection(connectionString);
                SQLiteCommand command = new SQLiteCommand();
                if (tableName == "ZhuLiDuiZhaoBiao")
                {
                    command = new SQLiteCommand("create table if not EXISTS ZhuLiDuiZhaoBiao (jdXuHao UNSIGNED BigInt, zlXuHao UNSIGNED BigInt)");
                }
                command.Connection = connection;
                connection.Open();
                command.ExecuteNonQuery();
                connection.Close();
                return true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return false;
            }
        }

        /// <summary>
        /// The folder is created here because the CreateDbAndTable overloads do not create it.
        /// CreatNewSQLite and CreateTable report their own failures by message, so true here only
        /// means that folder creation and path building did not throw.
        /// </summary>
        public static bool CreateDbAndTableForThree(int label)
        {
            try
            {
                if (!Directory.Exists(pathQianZhui))
                {
                    Directory.CreateDirectory(pathQianZhui);
                }
                CreateDbAndTable(label, "ZhuLiDuiZhaoBiao");
                return true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Unlike the two-argument overload, this runs without checking whether the file exists,
        /// and it hands back the path and connection string it used.
        /// </summary>
        private static void CreateDbAndTable(int label, out string dbNameFullPath, out string connectionString, string tableName)
        {
            dbNameFullPath = GetDbNameFullPath(label, tableName);
            CreatNewSQLite(dbNameFullPath);
            connectionString = GetConnectionString(dbNameFullPath);
            CreateTable(connectionString, tableName);
        }

        /// <summary>
        /// Does nothing when the file already exists, so a file that is already present keeps its
        /// table and rows.
        /// </summary>
        private static void CreateDbAndTable(int label, string tableName)
        {
            string dbNameFullPath = GetDbNameFullPath(label, tableName);
            if (!File.Exists(dbNameFullPath))
            {
                CreatNewSQLite(dbNameFullPath);
                string connectionString = GetConnectionString(dbNameFullPath);
                CreateTable(connectionString, tableName);
            }
        }

        private static string GetConnectionString(string dbNameOrNameFullPath)
        {
            return "Data Source=" + dbNameOrNameFullPath;
        }

        private static string GetConnectionString(int label, string tableName)
        {
            return "Data Source=" + GetDbNameFullPath(label, tableName);
        }

        private static string GetDbNameFullPath(string dbName)
        {
            return (pathQianZhui + dbName);
        }

        private static string GetDbNameFullPath(int label, string tableName)
        {
            return (pathQianZhui + GetDbName(label, tableName));
        }

        /// <summary>
        /// Any other table name gives an empty file name, so the full path is the folder itself.
        /// File.Exists returns false for a directory, so the readers treat such a name as a missing
        /// database.
        /// </summary>
        private static string GetDbName(int label, string tableName)
        {
            if (tableName == "ZhuLiDuiZhaoBiao")
            {
                return (label.ToString() + ".db");
            }
            return "";
        }

        /// <summary>
        /// Starts Insert on a thread-pool task and returns at once. The task is discarded, so the
        /// caller cannot wait for it or observe its exceptions.
        /// </summary>
        public static void InsertTransTpl(int label, string tableName, Dictionary<uint, uint> obrivexZhuLiDuiZhaoBiaoDict)
        {
            Task.Factory.StartNew(() => Insert(label, tableName, obrivexZhuLiDuiZhaoBiaoDict));
        }

        /// <summary>
        /// Writes all pairs inside one transaction, so they commit together in a single write
        /// rather than one commit per row.
        /// </summary>
        public static void InsertTrans(int label, string tableName, Dictionary<uint, uint> obrivexZhuLiDuiZhaoBiaoDict)
        {
            if (!File.Exists(GetDbNameFullPath(label, tableName)))
            {
                CreateDbAndTable(label, tableName);
            }
            DbProviderFactory instance = SQLiteFactory.Instance;
            DbConnection connection = instance.CreateConnection();
            try
            {
                connection.ConnectionString = GetConnectionString(label, tableName);
                SQLiteCommand command = (SQLiteCommand)connection.CreateCommand();
                try
                {
                    // The text must be set before AddValue runs, because AddValue only binds the
                    // parameters and executes the command.
                    command.CommandText = GetCommandTextForInsert(tableName);
                    connection.Open();
                    // SQLite transactions belong to the connection, so each execution of the
                    // command falls inside this one even though command.Transaction is never
                    // assigned.
                    DbTransaction transaction = connection.BeginTransaction();
                    try
                    {
                        AddValue(command, tableName, obrivexZhuLiDuiZhaoBiaoDict);
                        transaction.Commit();
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message);
                        transaction.Rollback();
                        AddValue(command, tableName, obrivexZhuLiDuiZhaoBiaoDict);
                    }
                }
                finally
                {
                    if (command != null)
                    {
                        command.Dispose();
                    }
                }
            }
            finally
            {
                if (connection != null)
                {
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// The named parameters are filled for each row by AddValueForReport. The table as created
        /// has no key or unique column, so OR REPLACE never finds a conflict and every call appends
        /// new rows.
        /// </summary>
        private static string GetCommandTextForInsert(string tableName)
        {
            if (tableName == "ZhuLiDuiZhaoBiao")
            {
                return ("INSERT OR REPLACE INTO " + tableName + "(jdXuHao, zlXuHao) VALUES (@jdXuHao, @zlXuHao)");
            }
            return "";
        }

        /// <summary>
        /// Follows the same steps as InsertTrans but without an explicit transaction, so SQLite
        /// commits each row as it is executed.
        /// </summary>
        private static void Insert(int label, string tableName, Dictionary<uint, uint> obrivexZhuLiDuiZhaoBiaoDict)
        {
            if (!File.Exists(GetDbNameFullPath(label, tableName)))
            {
                CreateDbAndTable(label, tableName);
            }
            DbProviderFactory instance = SQLiteFactory.Instance;
            DbConnection connection = instance.CreateConnection();
            try
            {
                connection.ConnectionString = GetConnectionString(label, tableName);
                SQLiteCommand command = (SQLiteCommand)connection.CreateCommand();
                try
                {
                    command.CommandText = GetCommandTextForInsert(tableName);
                    connection.Open();
                    try
                    {
                        AddValue(command, tableName, obrivexZhuLiDuiZhaoBiaoDict);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message);
                        // The rethrow leaves through the finally blocks, so the command and
                        // connection are still disposed.
                        throw;
                    }
                }
                finally
                {
                    if (command != null)
                    {
                        command.Dispose();
                    }
                }
            }
            finally
            {
                if (connection != null)
                {
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// Dispatches by table name, and any other name executes nothing. Exceptions are shown and
        /// swallowed here, so the caller gets no exception from this call.
        /// </summary>
        private static void AddValue(SQLiteCommand insertRngCmd, string tableName, Dictionary<uint, uint> obrivexZhuLiDuiZhaoBiaoDict)
        {
            try
            {
                if (tableName == "ZhuLiDuiZhaoBiao")
                {
                    AddValueForReport(insertRngCmd, obrivexZhuLiDuiZhaoBiaoDict);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Executes the prepared insert once for each pair. A row that fails is shown and the loop
        /// moves on to the next pair, so one bad pair does not stop the others.
        /// </summary>
        private static void AddValueForReport(SQLiteCommand insertRngCmd, Dictionary<uint, uint> obrivexZhuLiDuiZhaoBiaoDict)
        {
            foreach (KeyValuePair<uint, uint> pair in obrivexZhuLiDuiZhaoBiaoDict)
            {
                try
                {
                    insertRngCmd.Parameters.AddWithValue("@jdXuHao", pair.Key);
                    insertRngCmd.Parameters.AddWithValue("@zlXuHao", pair.Value);
                    insertRngCmd.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// Deletes the rows whose jdXuHao lies in the inclusive range; for example, 10 and 20
        /// remove 10 through 20. Nothing happens when the label has no file. On error the delete is
        /// rolled back after the message is shown.
        /// </summary>
        public static void DeleteWhere(int label, int timeStart, int timeEnd, string tableName)
        {
            if (File.Exists(GetDbNameFullPath(label, tableName)))
            {
                DbProviderFactory instance = SQLiteFactory.Instance;
                DbConnection connection = instance.CreateConnection();
                try
                {
                    connection.ConnectionString = GetConnectionString(label, tableName);
                    SQLiteCommand command = (SQLiteCommand)connection.CreateCommand();
                    try
                    {
                        command.CommandText = string.Concat(new object[] { "DELETE FROM ", tableName, " WHERE jdXuHao BETWEEN @timeStart AND @timeEnd;" });
                        command.Parameters.AddWithValue("@timeStart", timeStart);
                        command.Parameters.AddWithValue("@timeEnd", timeEnd);
                        connection.Open();
                        DbTransaction transaction = connection.BeginTransaction();
                        try
                        {
                            command.ExecuteNonQuery();
                            transaction.Commit();
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show(exception.Message);
                            transaction.Rollback();
                        }
                    }
                    finally
                    {
                        if (command != null)
                        {
                            command.Dispose();
                        }
                    }
                }
                finally
                {
                    if (connection != null)
                    {
                        connection.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 without opening anything when the label has no file. ExecuteScalar yields the
        /// count as a 64-bit value, which Convert.ToInt32 narrows.
        /// </summary>
        public static int SelectCount(int label, string tableName)
        {
            int num = 0;
            if (!File.Exists(GetDbNameFullPath(label, tableName)))
            {
                return num;
            }
            DbProviderFactory instance = SQLiteFactory.Instance;
            DbConnection connection = instance.CreateConnection();
            try
            {
                connection.ConnectionString = GetConnectionString(label, tableName);
                SQLiteCommand command = (SQLiteCommand)connection.CreateCommand();
                try
                {
                    command.CommandText = "SELECT COUNT(*) FROM " + tableName;
                    connection.Open();
                    try
                    {
                        num = Convert.ToInt32(command.ExecuteScalar());
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message);
                        throw;
                    }
                }
                finally
                {
                    if (command != null)
                    {
                        command.Dispose();
                    }
                }
            }
            finally
            {
                if (connection != null)
                {
                    connection.Dispose();
                }
            }
            return num;
        }

        /// <summary>
        /// Reads every row sorted by zlXuHao. Because of the sort, a jdXuHao that appears more than
        /// once keeps the row with the smallest zlXuHao.
        /// </summary>
        public static Dictionary<uint, uint> SelectAllSort(int label, string tableName)
        {
            return SelectSort(label, "SELECT * FROM " + tableName, tableName);
        }

        public static Dictionary<uint, uint> SelectLimit(int label, int count, int offset, string tableName)
        {
            // The numbers are joined into the SQL text. For example, count 50 and offset 100 give
            // LIMIT 50 OFFSET 100, which is rows 101 to 150 in table order, since there is no
            // ORDER BY.
            return Select(label, "SELECT * FROM " + tableName + " LIMIT " + count + " OFFSET " + offset, tableName);
        }

        public static Dictionary<uint, uint> SelectWhereSort(int label, uint timeStart, uint timeEnd, string tableName)
        {
            // BETWEEN includes both ends. The bounds are written into the text as decimal digits,
            // and SelectSort then appends the ORDER BY after the WHERE clause.
            return SelectSort(label, "SELECT * FROM " + tableName + " WHERE jdXuHao BETWEEN " + timeStart + " AND " + timeEnd, tableName);
        }

        /// <summary>
        /// Takes the last count rows in table order by skipping the rest; for example, 1000 rows
        /// and count 50 give OFFSET 950. With fewer rows than count the offset is negative, which
        /// SQLite treats as zero, so all rows are returned. The count and the select run on
        /// separate connections.
        /// </summary>
        public static Dictionary<uint, uint> SelectNewestItems(int label, int count, string tableName)
        {
            int num = SelectCount(label, tableName);
            return Select(label, "SELECT * FROM " + tableName + " LIMIT " + count + " OFFSET " + (num - count), tableName);
        }

        /// <summary>
        /// Appends ORDER BY to the given text, so that text must not already contain ORDER BY,
        /// LIMIT or a trailing semicolon.
        /// </summary>
        private static Dictionary<uint, uint> SelectSort(int label, string commandText, string tableName) 
        {
            return Select(label, commandText + " ORDER BY zlXuHao ASC", tableName);
        }

        /// <summary>
        /// Returns an empty dictionary when the label has no file. If the query fails partway, the
        /// message is shown and the rows read so far are still returned.
        /// </summary>
        private static Dictionary<uint, uint> Select(int label, string commandText, string tableName)
        {
            Dictionary<uint, uint> obrivexZhuLiDuiZhaoBiaoDict = new Dictionary<uint, uint>();
            if (!File.Exists(GetDbNameFullPath(label, tableName)))
            {
                return obrivexZhuLiDuiZhaoBiaoDict;
            }
            DbProviderFactory instance = SQLiteFactory.Instance;
            DbConnection connection = instance.CreateConnection();
            try
            {
                connection.ConnectionString = GetConnectionString(label, tableName);
                SQLiteCommand command = (SQLiteCommand)connection.CreateCommand();
                try
                {
                    command.CommandText = commandText;
                    connection.Open();
                    try
                    {
                        // CloseConnection ties the connection's lifetime to the reader. The
                        // finally blocks below dispose the command and the connection in any case.
                        DbDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                        
                        // Rows are only read for the known table name, so any other name yields an
                        // empty dictionary.
                        if(tableName == tableNameForZhuLiDuiZhaoBiao)
                        {
                            uint jdXuHao;
                            while (reader.Read())
                            {
                                // Columns are read by position, so SELECT * depends on the table's
                                // column order, jdXuHao then zlXuHao. The values were written from
                                // uint, so narrowing from Int64 keeps them intact.
                                jdXuHao = (uint)reader.GetInt64(0);
                                // When two rows share a jdXuHao, the first one read wins. With the
                                // sorted queries, rows (5, 9) and (5, 3) arrive as (5, 3) first,
                                // so 5 maps to 3.
                                if (!obrivexZhuLiDuiZhaoBiaoDict.ContainsKey(jdXuHao))
                                {
                                    obrivexZhuLiDuiZhaoBiaoDict[jdXuHao] = (uint)reader.GetInt64(1);
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(exception.Message);
                    }
                }
                finally
                {
                    if (command != null)
                    {
                        command.Dispose();
                    }
                }
            }
            finally
            {
                if (connection != null)
                {
                    connection.Dispose();
                }
            }
            return obrivexZhuLiDuiZhaoBiaoDict;
        }
    }
}
