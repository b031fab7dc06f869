/*
 * Turns per-key lists of client records (report rows, minute bars, day bars) into byte blobs, each
 * tagged with a combined key-and-time label, and passes them to JqbClientGetInsertForInstrctToSql
 * with a category constant and the caller's sql type. Minute bars are serialized inline; report
 * rows and day bars are serialized by adapter classes. The day method also changes its input: it
 * removes bars older than a one-year cutoff, groups them by week and inserts each week on its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SolbeTix;

namespace ClientMethodClass
{
    public class JqbClientGupiaoToBytesHelp
    {
        /// <summary>
        /// 客户端方法 者 报表数据
        /// </summary>
        public static void JqbClientReportListDataToSql(Dictionary<int, List<JqbReportForClientDict>> jqbReportForClientDictToday, int jqbSqlLeiXin)
        {
            // One blob per dictionary key; the whole list is inserted in a single call after the
            // loop.
            List<JqbBytesSzForSaveClass> dates = new List<JqbBytesSzForSaveClass>();
            foreach (var pair in jqbReportForClientDictToday)
            {
                var jqbReportForClientDictToday1 = pair;
                JqbBytesSzForSaveClass sumlv = new JqbBytesSzForSaveClass();
                // The int key is multiplied by a long literal, so the product is long and cannot
                // overflow int. The key fills the digits above 10^10 and the first record's mtime
                // the lower digits, e.g. key 600000 and mtime 1700000000 give 6000001700000000.
                // First() throws on an empty list, and this method has no catch, so the exception
                // reaches the caller and nothing is inserted.
                sumlv.labelTime = jqbReportForClientDictToday1.Key * 10000000000L + Convert.ToInt64(jqbReportForClientDictToday1.Value.First().mtime);
                // The adapter serializes the entire list for this key into one byte array.
                sumlv.bytesSz = DataAdapter.JqbClientDataAdapterReportForClient.JqbClientReportForClientFullToBytes(jqbReportForClientDictToday1.Value);
                dates.Add(sumlv);
            }
            JqbStrtctForTransNew.JqbClientGetdataFromClientHelpInsertIntoSql.JqbClientGetInsertForInstrctToSql(dates,
                SolbeTix.JqbConst.JqbClientReport, jqbSqlLeiXin);
        }

        /// <summary>
        /// 客户端方法 分钟其他
        /// </summary>
        public static void JqbClientMinuteOneDataToSql(Dictionary<int, List<JqbHistory>> jqbHistoryMinuteOneZhouQiDataDictOfListOfToday, int jqbSqlLeixin)
        {
            try
            {
                List<JqbBytesSzForSaveClass> dates = new List<JqbBytesSzForSaveClass>();
                foreach (var pair in jqbHistoryMinuteOneZhouQiDataDictOfListOfToday)
                {
                    var jqbHistoryMinuteOneZhouQiDataDictOfListOfToday1 = pair;
                    JqbBytesSzForSaveClass sumlv = new JqbBytesSzForSaveClass();
                    // Buffer size scales with the record count; the loop below advances the offset
                    // 28 bytes per record.
                    int size = JqbConst.sizeOfJqbHistory * jqbHistoryMinuteOneZhouQiDataDictOfListOfToday1.Value.Count;
                    byte[] bytes = new byte[size];
                    int i = 0;
                    sumlv.labelTime = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday1.Key * 10000000000L + Convert.ToInt64(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday1.Value.First().mtime);
                    foreach (var jqbHistory in jqbHistoryMinuteOneZhouQiDataDictOfListOfToday1.Value)
                    {
                        // Each field is copied as 4 bytes in machine byte order via BitConverter,
                        // in the fixed order time, open, high, low, close, volume, amount, with i
                        // moving forward by 4 after each field.
                        Array.Copy(BitConverter.GetBytes(jqbHistory.mtime), 0, bytes, i, 4);
                        i = i + 4;
                        Array.Copy(BitConverter.GetBytes(jqbHistory.mfOpen), 0, bytes, i, 4);
                        i = i + 4;
                        Array.Copy(BitConverter.GetBytes(jqbHistory.mfHigh), 0, bytes, i, 4);
                        i = i + 4;
                        Array.Copy(BitConverter.GetBytes(jqbHistory.mfLow), 0, bytes, i, 4);
                        i = i + 4;
                        Array.Copy(BitConverter.GetBytes(jqbHistory.mfClose), 0, bytes, i, 4);
                        i = i + 4;
                        Array.Copy(BitConverter.GetBytes(jqbHistory.mfVolume), 0, bytes, i, 4);
                        i = i + 4;
                        Array.Copy(BitConverter.GetBytes(jqbHistory.mfAmount), 0, bytes, i, 4);
                        i = i + 4;
                    }
                    sumlv.bytesSz = bytes;
                    dates.Add(sumlv);
                }
                JqbStrtctForTransNew.JqbClientGetdataFromClientHelpInsertIntoSql.JqbClientGetInsertForInstrctToSql(dates,
                    SolbeTix.JqbConst.JqbClientMinute, jqbSqlLeixin);
            }
            catch (Exception ex)
            {
                // Any failure, such as an empty list reaching First() or an error from the insert,
                // is only printed and not rethrown; a failure before the insert call means no blob
                // is stored.
                JqbPrint.JqbPrintAdd.JqbPrintStr(ex.Message);
            }
        }

        /// <summary>
        /// 客户端方法 者 日周期
        /// </summary>
        public static void JqbClientDayOneToSql(Dictionary<int, Dictionary<uint, JqbHistory>> jqbHistoryDayOneZhouQiDateDictOfList, int jqbSqlLeixin)
        {
            Dictionary<int, List<JqbHistory>> jqbHistoryDayOneZhouQiDateDictOfListTodayEx = new Dictionary<int, List<JqbHistory>>();
            //找到一年前
            DateTime dateTimeYi = DateTime.Now;
            // Cutoff is local midnight on the 1st of the current month one year back, as UTC
            // seconds since 1970; on 15 March it is 1 March of the previous year. Using day 1
            // means the date is always valid.
            uint mtimeFor = (uint)(new DateTime(dateTimeYi.Year - 1, dateTimeYi.Month, 1, 0, 0, 0).ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            foreach (var jqbHistoryOneStock in jqbHistoryDayOneZhouQiDateDictOfList)
            {
                List<JqbHistory> jqbHistoryDayOneZhouQiDateDictOfListTodayEx1 = new List<JqbHistory>();
                // Old bars are gathered first and removed afterwards, because removing from the
                // dictionary while enumerating its Values would throw.
                foreach (var jqbHistory in jqbHistoryDayOneZhouQiDateDictOfList[jqbHistoryOneStock.Key].Values)
                {
                    //原文前一年
                    if (jqbHistory.mtime < mtimeFor)
                    {
                        jqbHistoryDayOneZhouQiDateDictOfListTodayEx1.Add(jqbHistory);
                    }
                }
                foreach (var jqbHistoryDayOne in jqbHistoryDayOneZhouQiDateDictOfListTodayEx1)
                {
                    // Removal uses mtime as the dictionary key, so the caller's dictionary keeps
                    // only the bars at or after the cutoff.
                    jqbHistoryDayOneZhouQiDateDictOfList[jqbHistoryOneStock.Key].Remove(jqbHistoryDayOne.mtime);
                }
                // Every key gets an entry, even with an empty list; an empty list yields no weeks
                // and no insert.
                jqbHistoryDayOneZhouQiDateDictOfListTodayEx.Add(jqbHistoryOneStock.Key, jqbHistoryDayOneZhouQiDateDictOfListTodayEx1);
            }
            //早于一年前
            foreach (var pair in jqbHistoryDayOneZhouQiDateDictOfListTodayEx)
            {
                int label = pair.Key;
                //分为周
                Dictionary<uint, List<JqbHistory>> jqbHistoryZhouHistoryDict = new Dictionary<uint, List<JqbHistory>>();
                foreach (var jqbHistory in pair.Value)
                {
                    // The helper's week value is used as the grouping key, so bars that share it
                    // end up in one blob.
                    uint mfZhou = SolbeTix.JqbDateStringTimefromClientHelp.JqbClientFenXiZhouInformation(jqbHistory.mtime);
                    //new list
                    if (!jqbHistoryZhouHistoryDict.ContainsKey(mfZhou))
                    {
                        jqbHistoryZhouHistoryDict.Add(mfZhou, new List<JqbHistory>());
                        jqbHistoryZhouHistoryDict[mfZhou].Add(jqbHistory);
                    }
                    else
                    {
                        jqbHistoryZhouHistoryDict[mfZhou].Add(jqbHistory);
                    }
                }

                //存入
                foreach (var zhouRow in jqbHistoryZhouHistoryDict)
                {
                    List<JqbBytesSzForSaveClass> dates = new List<JqbBytesSzForSaveClass>();
                    // Keying by mtime lets a later bar with the same mtime replace an earlier one,
                    // so each time appears only once.
                    Dictionary<uint, JqbHistory> jqbHistoryZhouHistoryDictBijiao = new Dictionary<uint, JqbHistory>();
                    foreach (var jqbHistory in zhouRow.Value)
                    {
                        jqbHistoryZhouHistoryDictBijiao[jqbHistory.mtime] = jqbHistory;
                    }
                    // The bars are sorted by ascending mtime before they are serialized.
                    var jqbHistoryZhouHistoryDictBijiaoOrderBy = jqbHistoryZhouHistoryDictBijiao.OrderBy(row => { return row.Key; });
                    List<JqbHistory> jqbHistoryTemp = new List<JqbHistory>();
                    foreach (var jqbHistoryOneZhou in jqbHistoryZhouHistoryDictBijiaoOrderBy)
                    {
                        jqbHistoryTemp.Add(jqbHistoryOneZhou.Value);
                    }
                    JqbBytesSzForSaveClass sumlv = new JqbBytesSzForSaveClass();
                    // Unlike the other two methods, the low digits of the label hold the week
                    // value, not a bar time.
                    sumlv.labelTime = label * 10000000000L + Convert.ToInt64(zhouRow.Key);
                    sumlv.bytesSz = DataAdapter.JqbClientDataAdapterMessageBaoDate.JqbClientMinuteSanQJToBytes(jqbHistoryTemp);
                    dates.Add(sumlv);
                    // The insert runs once per week with a one-item list, so a failure partway
                    // leaves earlier weeks already inserted.
                    JqbStrtctForTransNew.JqbClientGetdataFromClientHelpInsertIntoSql.JqbClientGetInsertForInstrctToSql(dates,
                    SolbeTix.JqbConst.JqbClientZhouQi, jqbSqlLeixin);
                }
            }
        }
    }
}
