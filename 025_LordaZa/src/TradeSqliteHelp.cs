/*
 * Saves trades for one user into the trade table through SqliteHelpForOrder and reads back the
 * ones from the last 30 days. Writes and table creation are queued on background tasks and return
 * at once, and their exceptions are logged rather than thrown. Reading runs on the caller's
 * thread. Each trade is converted to a TradeForSqlite record before it is written.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using ObservableClass;
using MyLovePingZhongClass;
using SolbeTix;
using System.Threading.Tasks;

namespace LordaZa
{
    public class TradeSqliteHelp
    {
        /// <summary>
        /// sqlite数据存储
        /// </summary>
        public static void TradeWriteTpl(string userId, SolbeTix.CThostFtdcTradeFieldExtend trade)
        {
            TradeForSqlite tradeForSqlite = JqbCtpTradeFiledHelp.TradeToSender(trade);

            TradeWriteTpl(userId, tradeForSqlite);
        }

        static void TradeWriteTpl(string userId, TradeForSqlite tradeForSqlite)
        {
            // The caller does not wait for the insert, so failures show up only in the log.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    List<TradeForSqlite> listForTestingOfWrite = new List<TradeForSqlite>();

                    // InsertTrans takes lists for several kinds of record, so the trade is wrapped
                    // in a one-item list and the other slots are passed as null.
                    listForTestingOfWrite.Add(tradeForSqlite);

                    SqliteHelpForOrder.InsertTrans(null, null, null, listForTestingOfWrite, null, null, null, SqliteHelpForOrder.tableNameForTrade, DateTime.Now,
                        tradeForSqlite.sender, tradeForSqlite.instrumentID, userId);
                }
                catch (Exception ex)
                {
                    LogHelp.LogError(ex.ToString());
                }
            });

            return ;
        }


        /// <summary>
        /// 数据库写入
        /// </summary>
        public static void InitTpl(string userId)
        {            
            // Returns without waiting for the database and table to be created.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    SqliteHelpForOrder.CreateDbAndTable(SqliteHelpForOrder.tableNameForTrade, DateTime.Now, "", "", userId);
                }
                catch (Exception ex)
                {
                    LogHelp.LogError(ex.ToString());
                }
            });
        }

        /// <summary>
        /// 从sqlite数据库读取
        /// </summary>
        public static List<TradeForSqlite> ReadeFromSqlite(string userId)
        {
            List<TradeForSqlite> tradeForSqlite = new List<TradeForSqlite>();//接受sqlite里面的数据

            uint nowTime = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now);

            DateTime oneMonthDateTime = DateTime.Now;
            // The window starts 30 days before the current time and ends at it, with both ends in
            // the helper's uint time form.
            uint oneMonthAgoTime = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(oneMonthDateTime.AddDays(-30));

            SqliteHelpForOrder.SelectWhereSort(oneMonthAgoTime, nowTime, null, null, null, tradeForSqlite, null, null, null, SqliteHelpForOrder.tableNameForTrade, DateTime.Now, null, null, userId);

            return tradeForSqlite;
        }
    }
}
