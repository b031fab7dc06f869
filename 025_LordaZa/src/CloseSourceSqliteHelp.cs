/*
 * Stores and reads back CloseSourceForSqlite records in SQLite through SqliteHelpForOrder, filed
 * per user under the system type "CloseSource". InitTpl and WriteTpl hand their work to a
 * thread-pool task and return at once, so callers never wait and never see an exception; failures
 * only reach the error log. ReadeFromSqlite runs on the calling thread and returns the records
 * found for the last 30 days.
 */
using SolbeTix;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LordaZa
{
    public class CloseSourceSqliteHelp
    {
        public CloseSourceSqliteHelp()
        {
        }
        /// <summary>
        /// Returns as soon as the task is scheduled, so table creation may still be running when
        /// the caller moves on; the current time is passed along as the update time.
        /// </summary>
        public static void InitTpl(string userId)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    var systemTypeString = "CloseSource";
                    var updateTime =System.DateTime.Now;
                    SqliteHelpForOrder.CreateDbAndTable(systemTypeString, updateTime, null, null, userId);
                }
                catch (Exception e)
                {
                    LogHelp.LogError(e.ToString());
                }
            }); ;
            
        }
        public static void WriteTpl(string userId,CloseSourceForSqlite closeSource)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    var systemTypeString = "CloseSource";
                    var updateTime =System.DateTime.Now;
                    // InsertTrans takes lists, so the single record is wrapped in a one-item list
                    // and passed in the slot used for this record type, with every other list slot
                    // null.
                    var listTuoZhuaiForSqlite = new List<CloseSourceForSqlite>();
                    listTuoZhuaiForSqlite.Add(closeSource);
                    SqliteHelpForOrder.InsertTrans(null, null, null, null, null, listTuoZhuaiForSqlite, null, systemTypeString, updateTime, null, null, userId);

                }
                catch (Exception e)
                {
                    LogHelp.LogError(e.ToString());
                }
            });
        }
        public static List<CloseSourceForSqlite> ReadeFromSqlite(string userId)
        {
            var jsonList = new List<CloseSourceForSqlite>();
            // The window runs from 30 days before now up to now, with both ends converted by
            // ConvertDateTimeToTime; jsonList starts empty and SelectWhereSort fills it, so it is
            // returned as is.
            var endDate =ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now);
            var startDate = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now.AddDays(-30));
            SqliteHelpForOrder.SelectWhereSort(startDate, endDate, null,
                  null, null, null,
                    null, jsonList, null, "CloseSource", DateTime.Now,
                     null, null, userId);
            return jsonList;
        }
    }
}
