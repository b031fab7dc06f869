/*
 * Converts price-bar records to and from a flat byte array with fixed offsets. Each bar fills one
 * block of sizeOfObrivexHistory bytes: the time is at offset 0, and open, high, low, close, volume
 * and amount follow in 4-byte steps up to offset 24. The single-record overloads build one block,
 * and the list and dictionary encoders lay those blocks end to end, so an encoded buffer is count
 * times the block size. Decoding goes through ObrivexBytesToHistoryList, and
 * ObrivexByesToHistoryDict keys that list by time. Byte order is whatever BitConverter uses on the
 * running machine, so the encoding and decoding sides must share it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using SolbeTix;


namespace ClientMethodClass
{
    public class ObrivexHistoryToBytesHelp
    {

        /// <summary>
        /// The block size is the marshaled unmanaged size of ObrivexHistory, not the 28 bytes the
        /// writers fill; if it is larger, the extra bytes of each block stay zero.
        /// </summary>
        public static int sizeOfObrivexHistory = Marshal.SizeOf(typeof(ObrivexHistory));

        public ObrivexHistoryToBytesHelp()
        { }

        /// <summary>
        /// Writes the same layout as the ObrivexHistory overload, so either type decodes with
        /// ObrivexBytesToHistoryList.
        /// </summary>
        public static byte[] ObrivexHistoryToBytes(ObrivexHistoryGuoDu obrivexHistoryGuoDu)
        {
            byte[] bytes = new byte[sizeOfObrivexHistory];
            BitConverter.GetBytes(obrivexHistoryGuoDu.mtime).CopyTo(bytes, 0);
            BitConverter.GetBytes(obrivexHistoryGuoDu.mfOpen).CopyTo(bytes, 4);
            BitConverter.GetBytes(obrivexHistoryGuoDu.mfHigh).CopyTo(bytes, 8);
            BitConverter.GetBytes(obrivexHistoryGuoDu.mfLow).CopyTo(bytes, 12);
            BitConverter.GetBytes(obrivexHistoryGuoDu.mfClose).CopyTo(bytes, 16);
            BitConverter.GetBytes(obrivexHistoryGuoDu.mfVolume).CopyTo(bytes, 20);
            BitConverter.GetBytes(obrivexHistoryGuoDu.mfAmount).CopyTo(bytes, 24);
            return bytes;
        }

        /// <summary>
        /// BitConverter.GetBytes picks its overload from each field's type, so the fixed 4-byte
        /// offsets hold only while every field stays 4 bytes wide.
        /// </summary>
        public static byte[] ObrivexHistoryToBytes(ObrivexHistory obrivexHistory)
        {
            byte[] bytes = new byte[sizeOfObrivexHistory];
            BitConverter.GetBytes(obrivexHistory.mtime).CopyTo(bytes, 0);
            BitConverter.GetBytes(obrivexHistory.mfOpen).CopyTo(bytes, 4);
            BitConverter.GetBytes(obrivexHistory.mfHigh).CopyTo(bytes, 8);
            BitConverter.GetBytes(obrivexHistory.mfLow).CopyTo(bytes, 12);
            BitConverter.GetBytes(obrivexHistory.mfClose).CopyTo(bytes, 16);
            BitConverter.GetBytes(obrivexHistory.mfVolume).CopyTo(bytes, 20);
            BitConverter.GetBytes(obrivexHistory.mfAmount).CopyTo(bytes, 24);
            return bytes;
        }

        public static byte[] ObrivexHistoryDictValueToBytes(Dictionary<uint, ObrivexHistory> obrivexHistoryDict)
        {
            // Blocks follow the dictionary's enumeration order, which the keys do not set; the
            // sortBool overload gives key order instead. An empty dictionary gives an empty array.
            byte[] bytesGet = new byte[obrivexHistoryDict.Count() * sizeOfObrivexHistory];
            int i = 0;
            foreach (KeyValuePair<uint, ObrivexHistory> pair in obrivexHistoryDict)
            {
                ObrivexHistoryToBytes(pair.Value).CopyTo(bytesGet, i);
                i += sizeOfObrivexHistory;
            }
            return bytesGet;
        }

        /// <summary>
        /// 选择true  按键升序   false  保持原顺序
        /// </summary>
        /// <param name="obrivexHistoryDict"></param>
        /// <param name="sortBool">选择true  按键升序   false  保持原顺序</param>
        /// <returns></returns>
        public static byte[] ObrivexHistoryDictValueToBytes(Dictionary<uint, ObrivexHistory> obrivexHistoryDict,bool sortBool)
        {
            // With false, no sorting happens and the bytes are the same as from the one-argument
            // overload.
            if (!sortBool)
            {
                return ObrivexHistoryDictValueToBytes(obrivexHistoryDict);
            }

            Dictionary<uint, ObrivexHistory> obrivexHistoryDictTemp = new Dictionary<uint, ObrivexHistory>();
            foreach (KeyValuePair<uint, ObrivexHistory> pair in obrivexHistoryDict)
            {
                obrivexHistoryDictTemp.Add(pair.Key, pair.Value);
            }

            // OrderBy sorts ascending by the uint key, and dictionary keys are unique, so each bar
            // appears once: keys 30, 10, 20 give blocks in the order 10, 20, 30.
            IOrderedEnumerable<KeyValuePair<uint, ObrivexHistory>> obrivexOrderByDCSRs3QueueDict =
                     obrivexHistoryDictTemp.OrderBy(pair => pair.Key);

            // The temporary copy holds the same entries, so the original count sizes the buffer
            // exactly.
            byte[] bytesGet = new byte[obrivexHistoryDict.Count() * sizeOfObrivexHistory];
            int i = 0;
            foreach (KeyValuePair<uint, ObrivexHistory> pair in obrivexOrderByDCSRs3QueueDict)
            {
                ObrivexHistoryToBytes(pair.Value).CopyTo(bytesGet, i);
                i += sizeOfObrivexHistory;
            }
            return bytesGet;
        }

        /// <summary>
        /// Keeps list order and duplicates; a list of 3 bars gives 3 * sizeOfObrivexHistory bytes.
        /// </summary>
        public static byte[] ObrivexHistoryListToBytes(List<ObrivexHistory> obrivexHistoryList)
        {
            byte[] bytesGet = new byte[obrivexHistoryList.Count * sizeOfObrivexHistory];
            int i = 0;
            foreach (ObrivexHistory obrivexHistory in obrivexHistoryList)
            {
                ObrivexHistoryToBytes(obrivexHistory).CopyTo(bytesGet, i);
                i = i + sizeOfObrivexHistory;
            }
            return bytesGet;
        }

        public static List<ObrivexHistory> ObrivexBytesToHistoryList(byte[] bytesGet)
        {
            // Integer division drops a trailing partial block: with a 28-byte block, 60 bytes
            // yield 2 bars and the last 4 bytes are ignored. An empty array gives an empty list.
            int count = bytesGet.Length / sizeOfObrivexHistory;
            List<ObrivexHistory> obrivexHistoryList = new List<ObrivexHistory>();
            int i = 0;
            for (int j = 0; j < count; j++)
            {
                // The record is added first and then filled through its list index, so the fields
                // are written into the object the list holds.
                obrivexHistoryList.Add(new ObrivexHistory());
                obrivexHistoryList[j].mtime = BitConverter.ToUInt32(bytesGet, i);
                // Steps by the field sizes (28 bytes total); if sizeOfObrivexHistory is larger, i
                // drifts from the block start after the first bar.
                i = i + sizeof(int);
                obrivexHistoryList[j].mfOpen = BitConverter.ToSingle(bytesGet, i);
                i = i + sizeof(float);
                obrivexHistoryList[j].mfHigh = BitConverter.ToSingle(bytesGet, i);
                i = i + sizeof(float);
                obrivexHistoryList[j].mfLow = BitConverter.ToSingle(bytesGet, i);
                i = i + sizeof(float);
                obrivexHistoryList[j].mfClose = BitConverter.ToSingle(bytesGet, i);
                i = i + sizeof(float);
                obrivexHistoryList[j].mfVolume = BitConverter.ToSingle(bytesGet, i);
                i = i + sizeof(float);
                obrivexHistoryList[j].mfAmount = BitConverter.ToSingle(bytesGet, i);
                i = i + sizeof(float);
            }
            return obrivexHistoryList;
        }

        public static Dictionary<uint, ObrivexHistory> ObrivexByesToHistoryDict(byte[] bytesGet)
        {
            // Keys by time; duplicate times in the bytes make ToDictionary throw, unlike
            // ObrivexReportListToDict which keeps the first.
            return ObrivexBytesToHistoryList(bytesGet).ToDictionary(item => item.mtime);
        }
    }
}
