/*
 * Buffers price-history and quote records in two static DataTables and bulk-copies them into a SQL
 * Server table named by the caller, over one shared static connection. OpenConncetionAndStart must
 * run first: it defines the columns whose order every row and the destination table must follow,
 * then opens the connection. Each insert call appends its list to the matching table under a lock.
 * It then starts an asynchronous commit of a new CommittableTransaction, whose completion callback
 * writes the whole table with SqlBulkCopy and empties it only if that write succeeded. Errors are
 * shown in message boxes rather than thrown to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using System.Diagnostics;

using InsertBytesAndJqbReportListAndGetBytesFromSqlHelp;

using SolbeTix;

using System.Windows.Forms;

using System.Transactions;

namespace InsertBytesAndJqbReportListAndGetBytesFromSqlHelp
{
    /// <summary>
    /// All state is static, so every instance and every caller share the same two buffers and the
    /// same connection; the constructor does nothing.
    /// </summary>
    public class InsertAndGetDataForDataWareClass
    {
        private static int jqbDataTablePacketYuMun;

        /// <summary>
        /// Single connection used by both insert paths and both commit callbacks; only OpenMyConn
        /// creates it and nothing resets it to null, so after CloseConnection the insert methods
        /// reopen this same object.
        /// </summary>
        private static SqlConnection myConn;

        public InsertAndGetDataForDataWareClass()
        {
        }

        /// <summary>
        /// Pending rows wait here until a commit callback writes them; each table is also the lock
        /// object for its own insert method and callback.
        /// </summary>
        private static DataTable dataTableForJqbHistory = new DataTable("jqbHistoryForDataWare");
        private static DataTable dataTableForJqbReport = new DataTable("jqbReportForDataWare");

        private static int jqbDataTableRowsMaxCount = 4000;

        private static int jqbDataTableRowsCountTmp = 0;

        public static long TenBillion = 10000000000L;

        /// <summary>
        /// Must be called before either insert method: those methods open the connection if needed
        /// but never add columns, and with no columns the ItemArray assignment throws, which they
        /// catch and show. Column order matters twice: it must match the order of values each
        /// insert builds, and SqlBulkCopy without column mappings matches destination columns by
        /// position.
        /// </summary>
        public static void OpenConncetionAndStart(int sqlLeiXin)
        {
            // Both tables' columns are cleared before they are added, so this can run again.
            dataTableForJqbHistory.Columns.Clear();

            dataTableForJqbHistory.Columns.Add("mlabel", typeof(int));
            dataTableForJqbHistory.Columns.Add("dateTime", typeof(DateTime));
            dataTableForJqbHistory.Columns.Add("mfOpen", typeof(float));
            dataTableForJqbHistory.Columns.Add("mfHigh", typeof(float));
            dataTableForJqbHistory.Columns.Add("mfLow", typeof(float));
            dataTableForJqbHistory.Columns.Add("mfClose", typeof(float));
            dataTableForJqbHistory.Columns.Add("mfVolume", typeof(float));
            dataTableForJqbHistory.Columns.Add("mfAmount", typeof(float));

            dataTableForJqbReport.Columns.Clear();
            dataTableForJqbReport.Columns.Add("mlabel", typeof(int));
            dataTableForJqbReport.Columns.Add("dateTime", typeof(DateTime));
            dataTableForJqbReport.Columns.Add("mfNewPrice", typeof(float));
            dataTableForJqbReport.Columns.Add("mfVolume", typeof(float));
            dataTableForJqbReport.Columns.Add("mfAmount", typeof(float));

            OpenMyConn(sqlLeiXin);
        }

        /// <summary>
        /// Chooses one of three connection strings by sqlLeiXin: 0 and 1 name remote servers, 2 the
        /// local machine. Any other value leaves myConn as it was, so if it was still null the Open
        /// call throws and that error lands in the message box. A failed open is only reported, so
        /// callers go on holding a connection that is not open.
        /// </summary>
        private static void OpenMyConn(int sqlLeiXin)
        {
            switch (sqlLeiXin)
            {
                case 0:
                    // Pooling=false means every Open builds a new physical connection rather than
                    // reusing a pooled one.
                    myConn = new SqlConnection("packet size=8000;integrated security=SSPI;" +
                        "persist security info=False;initial catalog=jqb_data;Pooling=false;Min Pool Size=0;Max Pool Size=200;Connection Lifetime=60;" +
                        "Data Source=203.0.113.10,1433;timeout=3600");
                    break;
                case 1:
                    myConn = new SqlConnection("packet size=8000;integrated security=SSPI;" +
                        "persist security info=False;initial catalog=jqb_data;Pooling=false;Min Pool Size=0;Max Pool Size=200;Connection Lifetime=60;" +
                        "Data Source=203.0.113.20;timeout=3600");
                    break;
                // 本机
                case 2:
                    myConn = new SqlConnection("packet size=8000;integrated security=SSPI;" +
                        "persist security info=False;initial catalog=jqb_data;Pooling=false;Min Pool Size=0;Max Pool Size=200;Connection Lifetime=60;" +
                        "Data Source=localhost;timeout=3600");
                    break;
            }
            try
            {
                myConn.Open();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "jqb_data数据库"+ "数据库"+"-InsertAndGetDataForDataWareClass.OpenMyConn-数据库打开失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Closes only an open connection and keeps the object, so a later insert sees State Closed
        /// and calls Open on it again.
        /// </summary>
        public static void CloseConnection()
        {
            if (myConn != null && myConn.State == ConnectionState.Open)
            {
                myConn.Close();
                MessageBox.Show("jqb_data数据库已经关闭");
            }
        }

        // 往数据库中插入价钱现成
        public static void InsertJqbHistoryListToSqlForDataWare(List<JqbHistorySaveForDataWare> jqbHistorySaveForDataWareList, string tableName, int sqlLeiXin)
        {
            try
            {
                // A missing connection is created and opened here; one that exists but is closed,
                // for instance after CloseConnection, is reopened with its existing connection
                // string.
                if (myConn == null)
                {
                    OpenMyConn(sqlLeiXin);
                }
                if (myConn.State == ConnectionState.Closed)
                {
                    myConn.Open();
                }

                // The lock keeps a commit callback on another thread from writing or clearing the
                // table while rows are appended. C# locks are reentrant, so if BeginCommit runs
                // the callback on this same thread while the lock is held, the callback still gets
                // in.
                lock (dataTableForJqbHistory)
                {
                    //向常规DataTable中添加新的记录

                    foreach (JqbHistorySaveForDataWare item in jqbHistorySaveForDataWareList)
                    {
                        // Values must follow the column order set in OpenConncetionAndStart. An
                        // empty list adds nothing but still starts a commit, whose callback then
                        // writes whatever rows are pending, possibly none.
                        object[] itemArray = { 
                                             item.mlabel, 
                                             item.dateTime,
                                             item.mfOpen,
                                               item.mfHigh,
                                               item.mfLow,
                                               item.mfClose,
                                               item.mfVolume,
                                               item.mfAmount
                                       };

                        DataRow drTmp = dataTableForJqbHistory.NewRow();

                        drTmp.ItemArray = itemArray;

                        // 将行添加到DataTable中
                        dataTableForJqbHistory.Rows.Add(drTmp);
                    }

                    // 开启事务
                    Transaction transaction = Transaction.Current;
                    // The ambient transaction is swapped for a new committable one only around
                    // BeginCommit, and the finally puts the caller's Transaction.Current back even
                    // if BeginCommit throws.
                    CommittableTransaction committable = new CommittableTransaction();
                    Transaction.Current = committable;
                    try
                    {
                        // tableName travels as the async state and is read back in the callback;
                        // the callback, not this method, does the bulk write, so rows may not yet
                        // be in the database when this method returns.
                        committable.BeginCommit(
                            new AsyncCallback(OnCommitForJqbHistoryDataWare), tableName);
                    }
                    finally
                    {
                        Transaction.Current = transaction;
                    }
                }
            }

            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // 完成提交后的处理
        private static void OnCommitForJqbHistoryDataWare(IAsyncResult asy)
        {
            // Runs when the commit started by InsertJqbHistoryListToSqlForDataWare completes.
            // CommittableTransaction implements IAsyncResult, so asy is cast back to the
            // transaction in order to finish it with EndCommit.
            try
            {
                lock (dataTableForJqbHistory)
                {
                    // 获得异步状态
                    CommittableTransaction tx = asy as CommittableTransaction;
                    string tableName = (string)asy.AsyncState;
                    // EndCommit runs inside the lock after the write; an exception from it, or
                    // from the bulk-copy setup outside the inner catch, goes to the outer message
                    // box.
                    bool written = false;

                    // 创建SqlBulkCopy对象，用于向指定的表批量插入行
                    SqlBulkCopy objBulk = new SqlBulkCopy(myConn);
                    try
                    {
                        // 指定操作的目标表名
                        objBulk.DestinationTableName = tableName;

                        // 向指定的表插入行
                        try
                        {
                            // On failure the rows are kept for the next batch and the error is
                            // shown to the user.
                            objBulk.WriteToServer(dataTableForJqbHistory);
                            // Example: if a write of 100 rows fails and the next call adds 50, the
                            // following callback sends all 150.
                            written = true;
                        }
                        catch (Exception ex1)
                        {
                            Debug.WriteLine(ex1.ToString());
                            MessageBox.Show(ex1.Message);
                        }
                    }
                    finally
                    {
                        if (objBulk != null)
                        {
                            // 关闭对象
                            objBulk.Close();
                        }
                    }
                    // 清除常规DataTable中的所有行
                    if (written)
                    {
                        // Holding the lock from WriteToServer through Clear stops new rows from
                        // arriving in between, so no row is cleared without having been written.
                        dataTableForJqbHistory.Clear();
                    }

                    // 提交事务
                    tx.EndCommit(asy);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        // 往数据库中插入报价现成
        public static void InsertJqbReportListToSqlForDataWare(List<ObrivexReportForDataWareSave> jqbReportToSaveForDataWareList, string tableName, int sqlLeiXin)
        {
            // Same flow as the history insert, for quote rows with five columns: connect if
            // needed, append under this table's lock, then start an asynchronous commit whose
            // callback bulk-writes the table.
            try
            {
                if (myConn == null)
                {
                    OpenMyConn(sqlLeiXin);
                }
                if (myConn.State == ConnectionState.Closed)
                {
                    myConn.Open();
                }

                lock (dataTableForJqbReport)
                {
                    //向常规DataTable中添加新的记录

                    foreach (ObrivexReportForDataWareSave item in jqbReportToSaveForDataWareList)
                    {
                        // Order must match mlabel, dateTime, mfNewPrice, mfVolume, mfAmount as
                        // added in OpenConncetionAndStart.
                        object[] itemArray = { 
                                             item.mlabel, 
                                             item.dateTime,
                                             item.mfNewPrice,
                                               item.mfVolume,
                                               item.mfAmount
                                       };

                        DataRow drTmp = dataTableForJqbReport.NewRow();

                        drTmp.ItemArray = itemArray;

                        // 将行添加到DataTable中
                        dataTableForJqbReport.Rows.Add(drTmp);
                    }

                    // 开启事务
                    Transaction transaction = Transaction.Current;
                    CommittableTransaction committable = new CommittableTransaction();
                    Transaction.Current = committable;
                    try
                    {
                        committable.BeginCommit(
                            new AsyncCallback(OnCommitForJqbReportDataWare), tableName);
                    }
                    finally
                    {
                        Transaction.Current = transaction;
                    }
                }
            }

            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // 完成提交后的处理
        private static void OnCommitForJqbReportDataWare(IAsyncResult asy)
        {
            // Counterpart of OnCommitForJqbHistoryDataWare for the quote table, locking
            // dataTableForJqbReport instead and writing through the same shared connection.
            try
            {
                lock (dataTableForJqbReport)
                {
                    // 获得异步状态
                    CommittableTransaction tx = asy as CommittableTransaction;
                    string tableName = (string)asy.AsyncState;
                    bool written = false;

                    // 创建SqlBulkCopy对象，用于向指定的表批量插入行
                    SqlBulkCopy objBulk = new SqlBulkCopy(myConn);
                    try
                    {
                        // 指定操作的目标表名
                        objBulk.DestinationTableName = tableName;

                        // 向指定的表插入行
                        try
                        {
                            // On failure the rows are kept for the next batch and the error is
                            // shown to the user.
                            objBulk.WriteToServer(dataTableForJqbReport);
                            written = true;
                        }
                        catch (Exception ex1)
                        {
                            Debug.WriteLine(ex1.ToString());
                            MessageBox.Show(ex1.Message);
                        }
                    }
                    finally
                    {
                        if (objBulk != null)
                        {
                            // 关闭对象
                            objBulk.Close();
                        }
                    }
                    // 清除常规DataTable中的所有行
                    if (written)
                    {
                        // Rows are dropped only after a successful write; on failure they stay and
                        // are sent again with the next batch.
                        dataTableForJqbReport.Clear();
                    }

                    // 提交事务
                    tx.EndCommit(asy);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
