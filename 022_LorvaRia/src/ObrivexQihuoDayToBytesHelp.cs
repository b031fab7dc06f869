/*
 * Packs day records, each a time plus open, high, low, volume, limit prices, open interest,
 * settlement and close, into flat byte arrays of fixed-size records, and unpacks them again. On
 * the dictionary path, each inner dictionary is sorted by key and serialized. The bytes are then
 * stored in a Hashtable under a long key built from the outer dictionary key and a month-start
 * time. The list path writes records in list order with no sorting. The reader splits a buffer
 * into records by the shared record size and can also index them by time. Writers and reader must
 * agree on field order and width.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ObrivexQiHuoClass;

namespace LorvaRia
{
    /// <summary>
    /// All members are static and share no state; they are tied together only by the record layout
    /// and ObrivexConstForQihuo.sizeOfObrivexQihuoDay.
    /// </summary>
    public class ObrivexQihuoDayToBytesHelp
    {

        #region 123版
        /// <summary>
        /// 把dictionary转换为hashtable
        /// </summary>
        public static void ObrivexQihuoDayDictToHashtable(ref Hashtable hashtable, Dictionary<int, Dictionary<uint, ObrivexQiHuoDayClass>> obrivexQihuoDayDictThisMonth, uint timeThisMonthStart)
        {
            //时间由这两部分组成：月份 + 当月第一天的UNIX时间
            foreach (KeyValuePair<int, Dictionary<uint, ObrivexQiHuoDayClass>> pairInDict in obrivexQihuoDayDictThisMonth)
            {
                // Multiplying by 10000000000 leaves the low ten decimal digits for
                // timeThisMonthStart, so the parts don't overlap while that value stays below it.
                // For example, key 3 with start 1600000000 gives 31600000000. The cast to long
                // comes before the multiply, so the product is computed in 64-bit arithmetic, not
                // int.
                long mytimeA = ((long)(pairInDict.Key)) * 10000000000 + timeThisMonthStart;//时间由这两部分组成：月份 + 当月第一天的UNIX时间
                // Each outer entry's inner dictionary is serialized on its own, so one hashtable
                // value holds the key-sorted records for that outer key.
                byte[] btesGetThisDay = ObrivexQihuoDayDictValueToBytes(pairInDict.Value);

                // Hashtable keys here are boxed longs, so a later lookup must pass a long: a boxed
                // int of the same value does not match. An existing entry is overwritten rather
                // than passed to Add, which would throw on a duplicate key.
                if (!hashtable.ContainsKey(mytimeA))
                {
                    hashtable.Add(mytimeA, btesGetThisDay);
                }
                else
                {
                    hashtable[mytimeA] = btesGetThisDay;
                }
              
            }
          
        }



        /// <summary>
        /// 把一天的字典转换为字节数组
        /// </summary>
        public static byte[] ObrivexQihuoDayDictValueToBytes(Dictionary<uint, ObrivexQiHuoDayClass> obrivexQihuoDayDict)
        {
            // The records are copied into a separate dictionary before sorting; the input
            // dictionary is only read.
            Dictionary<uint, ObrivexQiHuoDayClass> dictTemp = new Dictionary<uint, ObrivexQiHuoDayClass>();

            foreach (KeyValuePair<uint, ObrivexQiHuoDayClass> pair in obrivexQihuoDayDict)
            {
                dictTemp.Add(pair.Key, pair.Value);
            }

            //排序
            var dictSortByTime = from pair in dictTemp orderby pair.Key ascending select pair;

            // The buffer is sized from the count alone, so it assumes each record writes exactly
            // sizeOfObrivexQihuoDay bytes; the ten 4-byte fields below total 40 bytes, and the
            // constant must match that.
            byte[] bytesOfDataSend = new byte[obrivexQihuoDayDict.Count * ObrivexConstForQihuo.sizeOfObrivexQihuoDay];

            // currentIndex grows by 4 after every field, so record n starts at byte n * 40 when
            // the size constant is 40; for example, the third record (n = 2) starts at byte 80.
            int currentIndex = 0;//当前写入位置
            // Enumerating the query runs the sort here, so records are written in ascending key
            // order whatever order the source dictionary enumerates in. An empty input gives a
            // zero-length array and the loop never runs.
            foreach (KeyValuePair<uint, ObrivexQiHuoDayClass> pair in dictSortByTime)
            {
                var tagForSend = pair.Value;
                // Field order here (time, open, high, low, volume, upper limit, lower limit, open
                // interest, settlement, close) must match the read order in
                // ObrivexBytesToHistoryList exactly.
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.mtime), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.mfOpen), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.mfHigh), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.mfLow), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.mfVolume), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.upperLimitPrice), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.lowerLimitPrice), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.openInterest), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.settlePrice), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.closePrice), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;

            }
            return bytesOfDataSend;
        }


        /// <summary>
        /// 把一天的时间列表转换为字节数组
        /// </summary>
        /// <param name="obrivexQihuoDayList"></param>
        public static byte[] ObrivexQihuoDayListToBytes(List<ObrivexQiHuoDayClass> obrivexQihuoDayList)
        {

            // This uses the same layout as the dictionary version, but records keep the list's
            // order and are not sorted, so a caller that needs time order must sort first. An
            // empty list gives a zero-length array.
            byte[] bytesOfDataSend = new byte[obrivexQihuoDayList.Count * ObrivexConstForQihuo.sizeOfObrivexQihuoDay];

            int currentIndex = 0;//当前写入位置
            foreach (ObrivexQiHuoDayClass tagForSend in obrivexQihuoDayList)
            {
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.mtime), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.mfOpen), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.mfHigh), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.mfLow), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.mfVolume), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.upperLimitPrice), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.lowerLimitPrice), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.openInterest), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.settlePrice), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;
                InsertBytesAndGetBytesFromSqlHelp.InsertBytesToByteArrayHelp(BitConverter.GetBytes(tagForSend.closePrice), bytesOfDataSend, currentIndex);
                currentIndex = currentIndex + 4;

            }
            return bytesOfDataSend;
        }


        /// <summary>
        /// 把一天的时间字节数组转换为列表
        /// </summary>
        /// <param name="bytesGet"></param>
        public static List<ObrivexQiHuoDayClass> ObrivexBytesToHistoryList(byte[] bytesGet)
        {
            // Integer division drops any trailing partial record. With a 40-byte record, 85 bytes
            // give tagNum 2 and the last 5 bytes are ignored; fewer than 40 bytes give an empty
            // list.
            int tagNum = bytesGet.Length / ObrivexConstForQihuo.sizeOfObrivexQihuoDay;

            List<ObrivexQiHuoDayClass> obrivexQihuoDayListCurrentDay = new List<ObrivexQiHuoDayClass>();
            int currentIndex = 0;//当前读取位置
            for (int i = 0; i < tagNum; i++)
            {
                // A fresh instance is appended and then filled through index i, which works
                // because the list grows by exactly one per iteration in step with i.
                obrivexQihuoDayListCurrentDay.Add(new ObrivexQiHuoDayClass());
                // Time is read as unsigned, volume and open interest as int and the price fields
                // as float, mirroring the types written.
                obrivexQihuoDayListCurrentDay[i].mtime = InsertBytesAndGetBytesFromSqlHelp.GetUintFromByteArrayHelp(bytesGet, currentIndex);
                currentIndex = currentIndex + 4;
                // BitConverter.ToSingle reads in the machine's byte order, the same order
                // BitConverter.GetBytes used when the record was written.
                obrivexQihuoDayListCurrentDay[i].mfOpen = BitConverter.ToSingle(bytesGet, currentIndex);
                currentIndex = currentIndex + 4;
                obrivexQihuoDayListCurrentDay[i].mfHigh = BitConverter.ToSingle(bytesGet, currentIndex);
                currentIndex = currentIndex + 4;
                obrivexQihuoDayListCurrentDay[i].mfLow = BitConverter.ToSingle(bytesGet, currentIndex);
                currentIndex = currentIndex + 4;
                // Volume is read as int, so its written field must be a 4-byte integer; reading it
                // with ToSingle instead would reinterpret the bits as a float.
                obrivexQihuoDayListCurrentDay[i].mfVolume = InsertBytesAndGetBytesFromSqlHelp.GetIntFromByteArrayHelp(bytesGet, currentIndex);
                currentIndex = currentIndex + 4;
                obrivexQihuoDayListCurrentDay[i].upperLimitPrice = BitConverter.ToSingle(bytesGet, currentIndex);
                currentIndex = currentIndex + 4;
                obrivexQihuoDayListCurrentDay[i].lowerLimitPrice = BitConverter.ToSingle(bytesGet, currentIndex);
                currentIndex = currentIndex + 4;

                obrivexQihuoDayListCurrentDay[i].openInterest = InsertBytesAndGetBytesFromSqlHelp.GetIntFromByteArrayHelp(bytesGet, currentIndex);
                currentIndex = currentIndex + 4;
                obrivexQihuoDayListCurrentDay[i].settlePrice = BitConverter.ToSingle(bytesGet, currentIndex);
                currentIndex = currentIndex + 4;
                obrivexQihuoDayListCurrentDay[i].closePrice = BitConverter.ToSingle(bytesGet, currentIndex);
                // After the last field, currentIndex equals (i + 1) times the record size, which
                // positions it at the start of the next record without a separate offset
                // calculation.
                currentIndex = currentIndex + 4;
            }

            return obrivexQihuoDayListCurrentDay;
        }


        /// <summary>
        /// 把字节数组转换为字典
        /// </summary>
        /// <param name="bytesGet"></param>
        public static Dictionary<uint, ObrivexQiHuoDayClass> ObrivexByesToHistoryDict(byte[] bytesGet)
        {
            // ToDictionary keys each record by mtime and throws ArgumentException if two records
            // share an mtime; an empty buffer yields an empty dictionary.
            return ObrivexBytesToHistoryList(bytesGet).ToDictionary(p => p.mtime);
        }

        #endregion


    }
}
