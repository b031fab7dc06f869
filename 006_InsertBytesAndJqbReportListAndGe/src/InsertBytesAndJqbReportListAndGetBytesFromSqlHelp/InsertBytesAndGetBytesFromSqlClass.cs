/*
 * Stores and reads timestamped byte arrays in SQL Server tables for a Windows Forms program.
 * Inserts go through a shared static DataTable: InsertBytesSzToSql adds rows to it under a lock
 * and starts an asynchronous commit of a CommittableTransaction. The commit's callback, OnCommit,
 * bulk-copies the buffered rows over the shared connection myConn and clears them only if the
 * write succeeded. OpenConncetionAndStart must run first to define the two columns and open
 * myConn, and CloseConnection closes it at shutdown. The read, delete and command methods each
 * open their own connection, picked by the same selector index sqlLeiXin (0 to 3), and report
 * errors in message boxes instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using System.Windows.Forms;
using SolbeTix;

namespace InsertBytesAndJqbReportListAndGetBytesFromSqlHelp
{
    public class InsertBytesAndGetBytesFromSqlClass
    {
        //把List<ObrivexBytesSzForSaveClass>List集合，转换为DataTable再写入Sql,
        private static DataTable dataTableHistory = new DataTable(SqlTextResources.GetText(1644));
        private static int jqbDataTableRowsMaxCount = 4000;
        private static int jqbDataTableRowsCountTmp = 0;
        private static int jqbDataTablePacketYuMun = 0;
        /// <summary>
        /// Used only by the insert path and OnCommit. The other methods open a connection of their
        /// own.
        /// </summary>
        private static SqlConnection myConn;

        /// <summary>
        /// Width of the labelTime range for one integer label. For example, label 3 covers
        /// 30000000000 through 39999999999 in GetAllDateOfJqbBytesSzListFromTableNameAndLabel.
        /// </summary>
        public static Int64 TenBillion = 10000000000;
        //电脑应用程序启动时调用
        public static void OpenConncetionAndStart(int sqlLeiXin)
        {
            // Clearing the columns first lets this method run again without adding a second column
            // with the same name, which DataTable rejects. Columns are matched by position, so the
            // Int64 column must stay first and the byte[] column second.
            dataTableHistory.Columns.Clear();
            //添加第一列
            dataTableHistory.Columns.Add(SqlTextResources.GetText(650), typeof(Int64));
            //第二列
            dataTableHistory.Columns.Add(SqlTextResources.GetText(669), typeof(byte[]));

            OpenMyConn(sqlLeiXin);
        }

        private static void OpenMyConn(int sqlLeiXin)
        {
            // Selects one of four connection strings. Any other value leaves myConn as it was, and
            // if it is still null, the Open call below throws and the error is shown.
            switch (sqlLeiXin)
            {
                case 0:
                    myConn = new SqlConnection(SqlTextResources.GetText(108));
                    break;
                case 1:
                    myConn = new SqlConnection(SqlTextResources.GetText(246));
                    break;
                case 2:
                    myConn = new SqlConnection(SqlTextResources.GetText(384));
                    break;
                case 3:
                    myConn = new SqlConnection(SqlTextResources.GetText(698));
                    break;
            }
            try
            {
                // A failed open is only reported, so myConn may stay closed. InsertBytesSzToSql
                // opens it again when it finds it Closed.
                myConn.Open();
            }
            catch (System.Exception exception)
            {
                MessageBox.Show(ExceptionText.GetText(exception), SqlTextResources.GetText(528), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //电脑应用程序关闭时调用
        public static void CloseConnection()
        {
            // The null and state checks let this run when the connection was never created or
            // never opened.
            if (myConn != null && myConn.State == ConnectionState.Open)
            {
                myConn.Close(); 
            }
        }

        //把List<ObrivexBytesSzForSaveClass>List集合，转换为DataTable再写入Sql
        public static void InsertBytesSzToSql(List<ObrivexBytesSzForSaveClass> bytesSzList, string tableName, int sqlLeiXin)
        {
            // Any failure here, from opening the connection to queuing the commit, is shown in a
            // message box. Rows already added stay in the buffer for the next call.
            try
            {
                if (myConn == null)
                {
                    OpenMyConn(sqlLeiXin);
                }
                // Only a Closed state is retried here. Other states are passed on to the code
                // below as they are.
                if (myConn.State == ConnectionState.Closed)
                {
                    myConn.Open();
                }

                jqbDataTablePacketYuMun = bytesSzList.Count();

                lock (dataTableHistory)
                {
                    // Each item becomes one row. ItemArray is positional, so labelTime goes into
                    // column 0 and bytesSz into column 1, after any rows a failed earlier write
                    // left behind.
                    foreach (ObrivexBytesSzForSaveClass saveBytes in bytesSzList)
                    {
                        object[] jqbBytesSzArray = new object[2];
                        jqbBytesSzArray[0] = saveBytes.labelTime;
                        jqbBytesSzArray[1] = saveBytes.bytesSz;
                        DataRow row = dataTableHistory.NewRow();
                        row.ItemArray = jqbBytesSzArray;
                        dataTableHistory.Rows.Add(row);
                    }

                    // The new transaction is made ambient only while BeginCommit is called. The
                    // finally block puts the caller's ambient transaction back even if BeginCommit
                    // throws.
                    Transaction currentUnit = Transaction.Current;
                    // tableName travels as the async state and comes back as AsyncState in
                    // OnCommit. OnCommit takes the same lock, and Monitor locks are reentrant, so
                    // the rows added above are in the buffer whether the callback runs on this
                    // thread or waits on another.
                    CommittableTransaction ct = new CommittableTransaction();
                    Transaction.Current = ct;
                    try
                    {     
                        //开始异步回调函数
                        ct.BeginCommit(OnCommit, tableName);//tableName在以参数形式异步传出去，方便用完就优化掉，推荐使用这种方式向回掉函数传参，而不采用全局变量方式。
                    }
                    finally
                    {
                        Transaction.Current = currentUnit;
                    }
                }
            }
            catch (System.Exception exception)
            {  
                MessageBox.Show(SqlTextResources.GetText(852) + ExceptionText.GetText(exception));               
            }
        }
                
        //在事务提交前把当前的DataTable中这个表的数据写入到Sql库的历史表中。
        static private void OnCommit(IAsyncResult asy)
        {
            // TransactionException gets its own message below, apart from other failures.
            try
            {
                lock (dataTableHistory)
                {
                    // CommittableTransaction implements IAsyncResult. asy is cast back to it so
                    // EndCommit can finish the commit that BeginCommit started.
                    CommittableTransaction p_unit = asy as CommittableTransaction;
                    string p_tableName = (string)asy.AsyncState;

                    bool written = false;
                    // With no ColumnMappings set, SqlBulkCopy maps the DataTable columns to the
                    // destination by ordinal. Every buffered row goes in one WriteToServer call.
                    using (SqlBulkCopy sbc = new SqlBulkCopy(myConn))
                    {
                        sbc.DestinationTableName = p_tableName;
                        try
                        {
                            sbc.WriteToServer(dataTableHistory);
                            written = true;
                        }
                        catch (Exception exception)
                        {
                            // A failed write is reported. The rows are kept below, so the next
                            // call sends them again.
                            MessageBox.Show(SqlTextResources.GetText(905) + ExceptionText.GetText(exception.InnerException ?? exception));
                        }
                    }

                    // Rows are cleared after every successful write, so each call sends only the
                    // rows not yet written.
                    if (written)
                    {
                        dataTableHistory.Clear();
                    }

                    // Runs whether or not the bulk write succeeded. A commit failure raised here
                    // goes to the TransactionException handler.
                    p_unit.EndCommit(asy);
                }
            }
            catch (TransactionException exception)
            {
                MessageBox.Show(SqlTextResources.GetText(966) + ExceptionText.GetText(exception));
            }
            catch (System.Exception exception)
            {                
                MessageBox.Show(SqlTextResources.GetText(987) + ExceptionText.GetText(exception));
            }
        }

        /// <summary>
        /// Opens a separate connection and runs resource command 1020, with the table name passed
        /// as an NVarChar(50) parameter. What the command does to the table is set by that text.
        /// </summary>
        public static void TruncateTable(string tableName, int sqlLeiXin)
        {
            try
            {
                string connectionString = "";
                // An index outside 0 to 3 leaves the connection string empty. Open then throws,
                // and the catch below shows the error. The same applies to every method that
                // follows.
                switch (sqlLeiXin)
                {
                    case 0:
                        connectionString = SqlTextResources.GetText(108);
                        break;
                    case 1:
                        connectionString = SqlTextResources.GetText(246);
                        break;
                    case 2:
                        connectionString = SqlTextResources.GetText(384);
                        break;
                    case 3:
                        connectionString = SqlTextResources.GetText(698);
                        break;
                }
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    SqlCommand command = new SqlCommand();
                    command.Connection = connection;
                    command.CommandText = SqlTextResources.GetText(1020);
                    command.Parameters.Add(SqlTextResources.GetText(1079), SqlDbType.NVarChar, 50).Value = tableName;
                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }
            catch (System.Exception exception)
            {
                MessageBox.Show(ExceptionText.GetText(exception));           
            }
        }

        /// <summary>
        /// Runs resource command 1100 on its own connection, with no parameters.
        /// </summary>
        public static void LogClear(int sqlLeiXin)
        {
            try
            {
                string connectionString = "";
                switch (sqlLeiXin)
                {
                    case 0:
                        connectionString = SqlTextResources.GetText(108);
                        break;
                    case 1:
                        connectionString = SqlTextResources.GetText(246);
                        break;
                    case 2:
                        connectionString = SqlTextResources.GetText(384);
                        break;
                    case 3:
                        connectionString = SqlTextResources.GetText(698);
                        break;
                }
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    SqlCommand command = new SqlCommand();
                    command.Connection = connection;
                    command.CommandText = SqlTextResources.GetText(1100);
                    command.ExecuteNonQuery();
                    connection.Close();
                }
            }
            catch (System.Exception exception)
            {
                MessageBox.Show(ExceptionText.GetText(exception));
            }
        }

        /// <summary>
        /// Returns the scalar that resource command 1127 gives for the table name and labelTime.
        /// The starting empty array is always replaced: by null on error, on a database NULL, or
        /// when no row comes back (a null scalar casts to null), or otherwise by the bytes read.
        /// </summary>
        public static byte[] GetBytesFromTableNameAndLabelTime(string tableName, Int64 labelTime, int sqlLeiXin)
        {
            byte[] get = new byte[0];
            try
            {
                string connectionString = "";
                switch (sqlLeiXin)
                {
                    case 0:
                        connectionString = SqlTextResources.GetText(108);
                        break;
                    case 1:
                        connectionString = SqlTextResources.GetText(246);
                        break;
                    case 2:
                        connectionString = SqlTextResources.GetText(384);
                        break;
                    case 3:
                        connectionString = SqlTextResources.GetText(698);
                        break;
                }
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    SqlCommand command = new SqlCommand();
                    command.Connection = connection;
                    command.CommandText = SqlTextResources.GetText(1127);
                    command.Parameters.Add(SqlTextResources.GetText(1079), SqlDbType.NVarChar, 50).Value = tableName;
                    command.Parameters.Add(SqlTextResources.GetText(1250), SqlDbType.BigInt).Value = labelTime;

                    object result = command.ExecuteScalar();//从表中查询一行单字段记录，查完指针就没啦
                    if (result == DBNull.Value)
                    {
                        get = null;
                    }
                    else
                    {
                        // If the value is not a byte array, this cast throws and the catch returns
                        // null.
                        get = (byte[])result;
                    }

                    connection.Close();
                }
            }
            catch (System.Exception exception)
            {
                MessageBox.Show(ExceptionText.GetText(exception));
                get = null;
            }
            return get;
        }

        /// <summary>
        /// Returns every row whose labelTime falls between the two bounds passed to resource
        /// command 1271. A failure shows a message and returns the rows read before it.
        /// </summary>
        public static List<ObrivexBytesSzForSaveClass>
            GetAllDateOfJqbBytesSzListFromTableNameAndLabel(string tableName, int label, int sqlLeiXin)
        {
            List<ObrivexBytesSzForSaveClass> jqbBytesSzs = new List<ObrivexBytesSzForSaveClass>();

            try
            {
                string connectionString = "";
                switch (sqlLeiXin)
                {
                    case 0:
                        connectionString = SqlTextResources.GetText(108);
                        break;
                    case 1:
                        connectionString = SqlTextResources.GetText(246);
                        break;
                    case 2:
                        connectionString = SqlTextResources.GetText(384);
                        break;
                    case 3:
                        connectionString = SqlTextResources.GetText(698);
                        break;
                }
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    SqlCommand command = new SqlCommand();
                    command.Connection = connection;
                    command.CommandText = SqlTextResources.GetText(1271);
                    command.Parameters.Add(SqlTextResources.GetText(1079), SqlDbType.NVarChar, 50).Value = tableName;
                    // label is widened to Int64 before the multiplication, so large labels do not
                    // overflow int.
                    command.Parameters.Add(SqlTextResources.GetText(1459), SqlDbType.BigInt).Value = label * TenBillion;

                    // A positive label gets a span of exactly one TenBillion width, for example 2
                    // gives 20000000000 to 29999999999. A label of zero or less uses its own
                    // multiple as the lower bound and a fixed large upper bound.
                    if (label > 0)
                    {
                        command.Parameters.Add(SqlTextResources.GetText(1490), SqlDbType.BigInt).Value = label * TenBillion + 9999999999;
                    }
                    else
                    {
                        command.Parameters.Add(SqlTextResources.GetText(1490), SqlDbType.BigInt).Value = 912345699999999999;
                    }

                    // SequentialAccess requires the columns to be read in order and each blob read
                    // at rising offsets. That is why column 0 is read first and column 1 is read
                    // chunk by chunk.
                    SqlDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess); //此方式可以循环读取大文件不会爆内存

                    // Carries the length of the previous row's blob, used to size the chunks for
                    // the next row. It is 0 for the first row.
                    int dataLenth = 0;
                    while (reader.Read())
                    {
                        Int64 readerGetInt64 = reader.GetInt64(0); //读取时间序列

                        Int64 startIndex = 0;

                        // The chunk size is rounded up from the previous length. 0 gives 8192.
                        // 20000 gives 20000/8192 = 2 in integer division, and 2.8 rounds to 3, so
                        // 24576. 100000 gives 6 plus 0.8, rounding to 7, so 114688.
                        if (dataLenth < 8000)
                        {
                            dataLenth = 8192;
                        }
                        else if (dataLenth < 65536)
                        {
                            dataLenth = Convert.ToInt32(0.8 + dataLenth / 8192) * 8192;
                        }
                        else
                        {
                            dataLenth = Convert.ToInt32(0.8 + dataLenth / 16384) * 16384;
                        }

                        // buffer receives each chunk, and bytesSz collects them at increasing
                        // offsets.
                        byte[] buffer = new byte[dataLenth];
                        byte[] bytesSz = new byte[dataLenth];

                        // GetBytes returns the number of bytes it actually copied. A full chunk
                        // means more data may follow.
                        Int64 retval = reader.GetBytes(1, startIndex, buffer, 0, dataLenth);

                        // With 8192-byte chunks and a 20000-byte blob, two full reads land at 0
                        // and 8192. bytesSz doubles to 16384 and then to 32768, and the third read
                        // returns 3616, which ends the loop.
                        while (retval == dataLenth)
                        {
                            try
                            {
                                buffer.CopyTo(bytesSz, startIndex);//因为SqlDataReader加入了序列读取方式，所以必须以流方式连续读取，现在选择内存拷贝的方式解决读取接收不完整的问题。
                            }
                            catch (System.Exception exception2)
                            {
                                // A failed copy is only reported, and reading goes on with the
                                // next chunk.
                                MessageBox.Show(ExceptionText.GetText(exception2));
                            }

                            startIndex += dataLenth;

                            if (dataLenth + startIndex > bytesSz.Length)
                            {
                                System.Array.Resize(ref bytesSz, bytesSz.Length * 2);
                            }

                            retval = reader.GetBytes(1, startIndex, buffer, 0, dataLenth);
                        }

                        // For the 20000-byte example, buffer shrinks to 3616 bytes and is copied
                        // at offset 16384. An empty blob gives a zero-length buffer and, below, an
                        // empty array.
                        if (retval < dataLenth)
                        {//为了下面的Array.Resize的内存拷贝截取丢掉读取缓存内的残余数据
                            System.Array.Resize(ref buffer, (int)retval);
                        }

                        if (dataLenth + startIndex > bytesSz.Length)
                        {
                            System.Array.Resize(ref bytesSz, bytesSz.Length + dataLenth);
                        }
                        buffer.CopyTo(bytesSz, startIndex);

                        // Trims bytesSz to the bytes before the last chunk plus the last chunk,
                        // 16384 + 3616 = 20000 in the example.
                        System.Array.Resize(ref bytesSz, (int)(startIndex + retval));

                        jqbBytesSzs.Add(new ObrivexBytesSzForSaveClass());
                        jqbBytesSzs.Last().labelTime = readerGetInt64;
                        jqbBytesSzs.Last().bytesSz = bytesSz;

                        // The length of this row becomes the size hint for the next row's chunk
                        // size.
                        dataLenth = bytesSz.Length;
                    } //while

                    connection.Close();
                }
            }
            catch (System.Exception exception)
            {
                MessageBox.Show(ExceptionText.GetText(exception));
            }

            return jqbBytesSzs;
        }

        //删除指定表指定行记录
        public static bool DeleteRow(string tableName, Int64 labelTime, int sqlLeiXin)
        {
            // Returns true only when resource command 1517 reports at least one affected row. Zero
            // rows, a reported count of -1, or an error all give false.
            bool delete = false;
            try
            {
                string connectionString = "";
                switch (sqlLeiXin)
                {
                    case 0:
                        connectionString = SqlTextResources.GetText(108);
                        break;
                    case 1:
                        connectionString = SqlTextResources.GetText(246);
                        break;
                    case 2:
                        connectionString = SqlTextResources.GetText(384);
                        break;
                    case 3:
                        connectionString = SqlTextResources.GetText(698);
                        break;
                }
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    SqlCommand command = new SqlCommand();
                    command.Connection = connection;
                    command.CommandText = SqlTextResources.GetText(1517);
                    command.Parameters.Add(SqlTextResources.GetText(1079), SqlDbType.NVarChar, 50).Value = tableName;
                    command.Parameters.Add(SqlTextResources.GetText(1250), SqlDbType.BigInt).Value = labelTime;

                    if (command.ExecuteNonQuery() > 0)
                    {
                        delete = true;
                    }

                    connection.Close();
                }
            }
            catch (System.Exception exception)
            {
                MessageBox.Show(ExceptionText.GetText(exception));
            }
            return delete;
        }
    }
}
