/*
 * Packs per-symbol daily history into a Hashtable, flushes today's minute and report hashtables
 * into SQL history tables, and reads single entries back unpacked. Labels join an integer id and a
 * Unix-seconds time as id * 10000000000 + seconds, so both parts fit in one long. Each flush reads
 * a count from bytes 4 to 7 of every stored value, turns it into a time span, unpacks the value,
 * writes the whole batch, then clears the table and calls a cleanup helper with the table's name.
 * Exceptions in the flushes are logged rather than rethrown.
 */
using System;
using System.Collections.Generic;
using SolbeTix;
using JqbStrtctForTransNew;
using System.IO.Compression;
using System.Collections;
using InsertBytesAndGetBytesFromSqlHelp;
using System.Runtime.InteropServices;
using Help;
using ToBytes;

namespace ClientMethodClass
{
    public class JqbServerGupiaoToBytesHelp
    {

        public static int sizeOfJqbHistory = Marshal.SizeOf(typeof(JqbHistory));

        public static void JqbGupiaoDayDictToHashtable(ref Hashtable hashtable,Dictionary<int,Dictionary<uint ,JqbHistory>> jqbQihuoDayDictThisMonth)
        {
            // Local midnight of today, converted to UTC and counted in seconds since the Unix
            // epoch.
            uint dayZero = Convert.ToUInt32((new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,0,0,0, DateTimeKind.Local).ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds);
            foreach (KeyValuePair<int, Dictionary<uint, JqbHistory>> jqbQihuoDayHashTableKeyValueThisMonth in jqbQihuoDayDictThisMonth)
            {
                // The cast to long comes before the multiply so that large ids do not overflow
                // int; for example, id 600000 with midnight 1700000000 gives 6000001700000000.
                long labTmp = (long)jqbQihuoDayHashTableKeyValueThisMonth.Key * 10000000000 + dayZero;
                byte[] bytesSz = ToBytesMyLib.StructToBytes(jqbQihuoDayHashTableKeyValueThisMonth.Value);
                // An existing label keeps its first value, so a later call for the same id on the
                // same day adds nothing.
                if (!hashtable.ContainsKey(labTmp))
                {
                    hashtable.Add(labTmp, bytesSz);
                }
            }

        }


        public static void MinuteOneHashtableInsertToSqlMinHistory(ref Hashtable hashTableMinuteOneToday,int sqlLeixin)
        {
            try
            {
                List<JqbBytesSzForSaveClass> listJqbBytesSz = new List<JqbBytesSzForSaveClass>();

                foreach (DictionaryEntry hashTableMinute in hashTableMinuteOneToday)
                {
                    // Each value must hold at least 8 bytes; a shorter one makes BitConverter
                    // throw, which is caught below and leaves the table uncleared.
                    uint cntGet = BitConverter.ToUInt32((byte[])hashTableMinute.Value, 4);

                    uint timeSpan = BytesLenSzForSqlHelp.HashGetTimeSpanFromCnt(cntGet);
                    JqbBytesSzForSaveClass jqbBytesSzForSaveClass = new JqbBytesSzForSaveClass();
                    // The key is unboxed as int, so a key stored as any other type throws
                    // InvalidCastException and aborts the whole flush.
                    jqbBytesSzForSaveClass.labelTime = (long)(int)(hashTableMinute.Key) * 10000000000 + timeSpan;
                    jqbBytesSzForSaveClass.bytesSz = BytesToLimit.BytesToIndexSplitUnZip((byte[])(hashTableMinute.Value));
                    listJqbBytesSz.Add(jqbBytesSzForSaveClass);
                }

                HelpStringToBytes.LogStringSendDefualt("MinHistory insert begin " + DateTime.Now.ToString());
                BytesLenSzForSqlHelp.ListSzToSqlForThreadLocal(listJqbBytesSz, "MinHistory", sqlLeixin);
                HelpStringToBytes.LogStringSendDefualt("MinHistory insert end " + DateTime.Now.ToString());
                // Clearing happens only after the insert call returns, so if the insert throws,
                // the entries stay for a later attempt.
                hashTableMinuteOneToday.Clear();
                BytesLenSzForSqlHelp.HashTableDelBytesForSubZero(hashTableMinuteOneToday, "MinuteOneToday");
            }
            catch (Exception ex)
            {
                HelpStringToBytes.LogStringSendDefualt(ex.ToString());
            }
        }

        public static void JqbReportTodayInsertIntoHistorySql(ref Hashtable hashTableJqbReportToday, int sqlLeixin)
        {

            try
            {
                // An empty table skips both the insert and the cleanup call, whereas the minute
                // flush runs them even when empty.
                if (hashTableJqbReportToday.Count > 0)
                {
                    List<JqbBytesSzForSaveClass> listJqbBytesSz = new List<JqbBytesSzForSaveClass>();

                    foreach (DictionaryEntry hashTableMinute in hashTableJqbReportToday)
                    {
                        uint cntGet = BitConverter.ToUInt32((byte[])hashTableMinute.Value, 4);

                        uint timeSpan = BytesLenSzForSqlHelp.HashGetTimeSpanFromCnt(cntGet);
                        JqbBytesSzForSaveClass jqbBytesSzForSaveClass = new JqbBytesSzForSaveClass();
                        jqbBytesSzForSaveClass.labelTime = (long)(int)(hashTableMinute.Key) * 10000000000 + timeSpan;
                        jqbBytesSzForSaveClass.bytesSz = BytesToLimit.BytesToIndexSplitUnZip((byte[])(hashTableMinute.Value));
                        listJqbBytesSz.Add(jqbBytesSzForSaveClass);
                    }
                    BytesLenSzForSqlHelp.ListSzToSqlForThreadLocal(listJqbBytesSz, "JqbReportHistory", sqlLeixin);

                    hashTableJqbReportToday.Clear();
                    BytesLenSzForSqlHelp.HashTableDelBytesForSubZero(hashTableJqbReportToday, "JqbReportToday");
                }
            }
            catch (Exception ex)
            {
                HelpStringToBytes.LogStringSendDefualt(ex.ToString());
            }
        }

        public static byte[] JqbServiceGetBytesFormHashToday(Hashtable hashTable, int label)
        {
            // Hashtable matches a boxed int here, so an entry stored under a long key with the
            // same value is not found and an empty array is returned.
            if (hashTable.ContainsKey(label))
            {
                return BytesToLimit.BytesToIndexSplitUnZip((byte[])hashTable[label]);
            }
            else { return new Byte[0]; }
        }


    }



}
