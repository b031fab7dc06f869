/*
 * Writes and reads several in-memory market-data dictionaries as flat binary files, with one
 * writer and one reader for each dictionary shape. Each writer walks its dictionary once to work
 * out the exact byte total, allocates one array, and fills it with BitConverter output in the
 * machine's byte order. It then writes that array to a freshly created file, and the paired reader
 * loads the whole file into memory and walks it with a running offset. Keyed files start with a
 * 4-byte entry count, then hold, per entry, a key, a 4-byte record count and fixed-size records
 * produced by ObrivexReportToBytesHelp or ObrivexHistoryToBytesHelp. The financial file has no
 * header and is a plain run of 32-byte records. Nothing in the bytes identifies the layout, so a
 * file can only be read by the reader paired with its writer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using JqbStrtctForTransNew;

namespace ClientMethodClass
{
    /// <summary>
    /// The constructor holds no state, and every method is static, so callers use the class name
    /// directly.
    /// </summary>
    public class JqbClientDictSerHelp
    {
        /// <summary>
        /// 用于369板块客户端序列化和反序列化本地字典数据序列化和反序列化用
        /// </summary>
        public JqbClientDictSerHelp()
        { }

        /// <summary>
        /// 历史分笔数据的序列化函数，仅供历史分笔数据推送时
        /// </summary>
        /// <param name="jqbReportForClientDictBeforeToday">昨日之前八天外的的所有数据，如果不够八天则取所有</param>
        /// <param name="file">客户端序列化清盘时清单序列化的保存的文件</param>
        public static void JqbSeriJqbReportForClientDictToBytes(Dictionary<long, List<SolbeTix.ObrivexReportForClientDict>> jqbReportForClientDictBeforeToday,  string file)
        {
            // Worked size: two keys with lists of 3 and 5 reports give 4 + 2 × (8 + 4) + (3 + 5) ×
            // 16 = 156 bytes. An empty dictionary yields a 4-byte file holding a zero count.
            int bytesLength = 4;//key的数量

            foreach (var item in jqbReportForClientDictBeforeToday)
            { 
                // The key is a long, so it takes 8 bytes, unlike the int-keyed overload below,
                // which writes 4. The reader must therefore use ToInt64 at this position.
                bytesLength += 8;
                bytesLength += 4;
                // Sixteen must equal the size of each record that
                // ObrivexReportToBytesHelp.ObrivexReportForClientListToBytes emits. The offset below advances by
                // this figure, not by the returned array length.
                bytesLength += item.Value.Count * 16;
            }
            // The array is sized exactly, so every CopyTo below must fit inside it. A helper that
            // returned more than Count × 16 bytes would make CopyTo throw.
            byte[] bytes = new byte[bytesLength];
            //记录relationCode的数量
            BitConverter.GetBytes(jqbReportForClientDictBeforeToday.Count).CopyTo(bytes, 0);
            // sum is the write cursor, and after each entry it points at the start of the next
            // key.
            int sum = 4;//实际写入的位数
            foreach (var item in jqbReportForClientDictBeforeToday)
            {
                BitConverter.GetBytes(item.Key).CopyTo(bytes, sum);
                sum += 8;
                BitConverter.GetBytes(item.Value.Count).CopyTo(bytes, sum);
                sum += 4;
                // An empty list contributes only its key and a zero count, and sum then moves by
                // 0.
                ObrivexReportToBytesHelp.ObrivexReportForClientListToBytes(item.Value).CopyTo(bytes, sum);
                sum += item.Value.Count*16;
            }
            // The file is removed and recreated, so afterwards it holds exactly bytesLength bytes,
            // whatever it held before.
            if (File.Exists(file))
                File.Delete(file);
            var bytesWriter = File.Create(file);
            bytesWriter.Write(bytes, 0, bytesLength);
            bytesWriter.Flush();
            bytesWriter.Close();
        }

        /// <summary>
        /// 历史分笔数据的反序列化函数，仅供历史分笔数据推送时
        /// </summary>
        /// <param name="jqbReportForClientDictBeforeToday">昨日之前八天外的的所有数据，如果不够八天则取所有，反序列化得到的数据</param>
        /// <param name="file">客户端序列化清盘时清单序列化的保存的文件</param>
        public static void JqbDesJqbReportForClientDictFromBytes(ref Dictionary<long, List<SolbeTix.ObrivexReportForClientDict>> jqbReportForClientDictBeforeToday, string file)
        {
            // Only this reader catches exceptions. A missing, short or corrupt file is reported on
            // the console, and the dictionary keeps whatever entries were added before the
            // failure, with no error reaching the caller.
            try
            {
                var bytesReader = File.OpenRead(file);//打开文件流
                byte[] bytes = new byte[bytesReader.Length];
                // The whole file goes into one buffer, and the cast to int limits the length that
                // can be handled.
                bytesReader.Read(bytes, 0, (int)bytesReader.Length);//全部读出
                bytesReader.Close();
                // The first four bytes are the entry count written by the long-keyed writer, and
                // the loop trusts this count rather than the file length.
                var relationCodeCount = BitConverter.ToInt32(bytes, 0);
                int realIndex = 4;//实际读取的位数
                for(int i=0;i<relationCodeCount;i++)
                {
                    // Reads the 8-byte long key, matching the writer that uses long keys.
                    long LongTime = BitConverter.ToInt64(bytes, realIndex);
                    realIndex += 8;
                    int count = BitConverter.ToInt32(bytes, realIndex);
                    realIndex += 4;
                    // Each report occupies 16 bytes, so a count of 3 copies 48 bytes and moves
                    // realIndex 48 bytes on.
                    byte[] temp = new byte[count * 16];
                    Array.Copy(bytes, realIndex, temp, 0, temp.Length);
                    realIndex += temp.Length;
                    // Entries are added to the caller's dictionary, which must be non-null. A key
                    // already present makes Add throw, and the catch below then reports it.
                    jqbReportForClientDictBeforeToday.Add(LongTime, ObrivexReportToBytesHelp.ObrivexBytesToReportForClientDictList(temp));
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

        }

        /// <summary>
        /// 历史分笔数据的序列化函数，仅供历史分笔数据推送时
        /// </summary>
        /// <param name="jqbReportForClientDictToday">当天数据的字典</param>
        /// <param name="file">客户端序列化清盘时清单序列化的保存的文件</param>
        public static void JqbSeriJqbReportForClientDictToBytes(Dictionary<int, List<SolbeTix.ObrivexReportForClientDict>> jqbReportForClientDictToday, string file)
        {
            // Same layout as the long-keyed writer except that each key takes 4 bytes. For
            // example, two keys with 3 and 5 reports give 4 + 2 × (4 + 4) + 8 × 16 = 148 bytes.
            int bytesLength = 4;//key的数量

            foreach (var item in jqbReportForClientDictToday)
            {
                bytesLength += 4;
                bytesLength += 4;
                bytesLength += item.Value.Count * 16;
            }
            byte[] bytes = new byte[bytesLength];
            //记录relationCode的数量
            BitConverter.GetBytes(jqbReportForClientDictToday.Count).CopyTo(bytes, 0);
            int sum = 4;//实际写入的位数
            foreach (var item in jqbReportForClientDictToday)
            {
                // The int key is written in 4 bytes, and the matching reader uses ToInt32 for it.
                BitConverter.GetBytes(item.Key).CopyTo(bytes, sum);
                sum += 4;
                BitConverter.GetBytes(item.Value.Count).CopyTo(bytes, sum);
                sum += 4;
                ObrivexReportToBytesHelp.ObrivexReportForClientListToBytes(item.Value).CopyTo(bytes, sum);
                sum += item.Value.Count * 16;
            }
            if (File.Exists(file))
                File.Delete(file);
            var bytesWriter = File.Create(file);
            bytesWriter.Write(bytes, 0, bytesLength);
            bytesWriter.Flush();
            bytesWriter.Close();
        }

        /// <summary>
        /// 历史分笔数据的反序列化函数，仅供历史分笔数据推送时
        /// </summary>
        /// <param name="jqbReportForClientDictToday">当日数据收集字典，序列化后的字节数组反序列化后得到的数据</param>
        /// <param name="file">客户端序列化清盘时清单序列化的保存的文件</param>
        public static void JqbDesJqbReportForClientDictFromBytes(ref Dictionary<int, List<SolbeTix.ObrivexReportForClientDict>> jqbReportForClientDictToday, string file)
        {
                // Unlike the long-keyed reader, this one has no try block, so file errors,
                // truncated data and duplicate keys propagate to the caller.
                var bytesReader = File.OpenRead(file);//打开文件流
                byte[] bytes = new byte[bytesReader.Length];
                bytesReader.Read(bytes, 0, (int)bytesReader.Length);//全部读出
                bytesReader.Close();
                var relationCodeCount = BitConverter.ToInt32(bytes, 0);
                int realIndex = 4;//实际读取的位数
                for (int i = 0; i < relationCodeCount; i++)
                {
                    // Reads the 4-byte int key, matching the int-keyed writer above.
                    int relationCode = BitConverter.ToInt32(bytes, realIndex);
                    realIndex += 4;
                    int count = BitConverter.ToInt32(bytes, realIndex);
                    realIndex += 4;
                    byte[] temp = new byte[count * 16];
                    Array.Copy(bytes, realIndex, temp, 0, temp.Length);
                    realIndex += temp.Length;
                    // Adds to the caller's non-null dictionary, and a key already present makes
                    // Add throw.
                    jqbReportForClientDictToday.Add(relationCode, ObrivexReportToBytesHelp.ObrivexBytesToReportForClientDictList(temp));
                }
        }

        /// <summary>
        /// 分钟的K线数据的序列化函数，仅供K线数据推送用
        /// </summary>
        /// <param name="jqbHistoryMinuteOne">1分钟的字典数据</param>
        /// <param name="fileName"></param>
        public static void JqbSeriHistoryMinuteOneDictToBytes(Dictionary<int, List<SolbeTix.ObrivexHistory>> jqbHistoryMinuteOne, string fileName)
        {
            // Records are 28 bytes here. For example, two keys holding 10 and 0 bars give 4 + 2 ×
            // 8 + 10 × 28 = 300 bytes.
            int bytesLength = 4;//key的数量
            foreach (var item in jqbHistoryMinuteOne)
            {
                bytesLength += 4;
                bytesLength += 4;
                // Twenty-eight must equal the record size produced by
                // ObrivexHistoryToBytesHelp.ObrivexHistoryListToBytes and read by
                // ObrivexHistoryToBytesHelp.ObrivexBytesToHistoryList.
                bytesLength += item.Value.Count * 28;
            }
            // The array is exactly sized, so the helper's output for each list must not exceed
            // Count × 28 bytes.
            byte[] bytes = new byte[bytesLength];
            //记录relationCode的数量
            BitConverter.GetBytes(jqbHistoryMinuteOne.Count).CopyTo(bytes, 0);
            int sum = 4;//实际写入的位数
            foreach (var item in jqbHistoryMinuteOne)
            {
                BitConverter.GetBytes(item.Key).CopyTo(bytes, sum);
                sum += 4;
                BitConverter.GetBytes(item.Value.Count).CopyTo(bytes, sum);
                sum += 4;
                // Uses the list helper, whereas the day-bar writer below uses a dictionary helper
                // with the same 28-byte record size.
                ObrivexHistoryToBytesHelp.ObrivexHistoryListToBytes(item.Value).CopyTo(bytes, sum);
                sum += item.Value.Count * 28;
            }
            if (File.Exists(fileName))
                File.Delete(fileName);
            var bytesWriter = File.Create(fileName);
            bytesWriter.Write(bytes, 0, bytesLength);
            bytesWriter.Flush();
            bytesWriter.Close();
        }

        /// <summary>
        /// 分钟的K线数据的反序列化函数，仅供分钟K线数据推送用
        /// </summary>
        /// <param name="jqbHistoryMinuteOne">反序列化后1分钟的字典数据</param>
        /// <param name="fileName"></param>
        public static void JqbDesHistoryMinuteOneDictFormBytes(ref Dictionary<int, List<SolbeTix.ObrivexHistory>> jqbHistoryMinuteOne, string fileName)
        {
            // Reads files written by JqbSeriHistoryMinuteOneDictToBytes, and any exception
            // propagates to the caller.
            var bytesReader = File.OpenRead(fileName);//打开文件流
            byte[] bytes = new byte[bytesReader.Length];
            bytesReader.Read(bytes, 0, (int)bytesReader.Length);//全部读出
            bytesReader.Close();
            var relationCodeCount = BitConverter.ToInt32(bytes, 0);
            int realIndex = 4;//实际读取的位数
            for (int i = 0; i < relationCodeCount; i++)
            {
                int relationCode = BitConverter.ToInt32(bytes, realIndex);
                realIndex += 4;
                int count = BitConverter.ToInt32(bytes, realIndex);
                realIndex += 4;
                // count × 28 must match the writer's record size; a count of 10, for example,
                // copies 280 bytes.
                byte[] temp = new byte[count * 28];
                Array.Copy(bytes, realIndex, temp, 0, temp.Length);
                realIndex += temp.Length;
                // A key already present in the caller's dictionary makes Add throw.
                jqbHistoryMinuteOne.Add(relationCode, ObrivexHistoryToBytesHelp.ObrivexBytesToHistoryList(temp));
            }
        }

        /// <summary>
        /// 日K线数据的序列化函数，仅供日K线数据推送用
        /// </summary>
        /// <param name="jqbHistoryDayOneDictForGuPiao"></param>
        /// <param name="file"></param>
        public static void JqbSeriHistoryDayForGuPiaoDictToBytes(Dictionary<int, Dictionary<uint, SolbeTix.ObrivexHistory>> jqbHistoryDayOneDictForGuPiao,  string file)
        {
            // The inner value is a dictionary keyed by uint. Only its Count is written here, and
            // each entry takes 28 bytes, as laid out by ObrivexHistoryDictValueToBytes. Any key bytes
            // must fall inside those 28.
            int bytesLength = 4;//key的数量
            // Same outer layout as the minute-bar file: an int key, an int count, then Count × 28
            // bytes for each inner dictionary.
            foreach (var item in jqbHistoryDayOneDictForGuPiao)
            {
                bytesLength += 4;
                bytesLength += 4;
                bytesLength += item.Value.Count * 28;
            }
            byte[] bytes = new byte[bytesLength];
            //记录relationCode的数量
            BitConverter.GetBytes(jqbHistoryDayOneDictForGuPiao.Count).CopyTo(bytes, 0);
            int sum = 4;//实际写入的位数
            foreach (var item in jqbHistoryDayOneDictForGuPiao)
            {
                // Only the outer int key is written at this position.
                BitConverter.GetBytes(item.Key).CopyTo(bytes, sum);
                sum += 4;
                BitConverter.GetBytes(item.Value.Count).CopyTo(bytes, sum);
                sum += 4;
                // sum advances by the fixed 28 × Count, not by the length of the returned array.
                ObrivexHistoryToBytesHelp.ObrivexHistoryDictValueToBytes(item.Value).CopyTo(bytes, sum);
                sum += item.Value.Count * 28;
            }
            if (File.Exists(file))
                File.Delete(file);
            var bytesWriter = File.Create(file);
            bytesWriter.Write(bytes, 0, bytesLength);
            bytesWriter.Flush();
            bytesWriter.Close();
        }

        /// <summary>
        /// 日K线数据的反序列化函数，仅供日K线数据推送用
        /// </summary>
        /// <param name="jqbHistoryDayOneDictForGuPiao"></param>
        /// <param name="file"></param>
        public static void JqbDesHistoryDayForGuPiaoDictFromBytes(ref Dictionary<int, Dictionary<uint, SolbeTix.ObrivexHistory>> jqbHistoryDayOneDictForGuPiao, string file)
        {
            // Reads files written by JqbSeriHistoryDayForGuPiaoDictToBytes, and exceptions are not
            // caught here.
            var bytesReader = File.OpenRead(file);//打开文件流
            byte[] bytes = new byte[bytesReader.Length];
            bytesReader.Read(bytes, 0, (int)bytesReader.Length);//全部读出
            bytesReader.Close();
            var relationCodeCount = BitConverter.ToInt32(bytes, 0);
            int realIndex = 4;//实际读取的位数
            for (int i = 0; i < relationCodeCount; i++)
            {
                int relationCode = BitConverter.ToInt32(bytes, realIndex);
                realIndex += 4;
                int count = BitConverter.ToInt32(bytes, realIndex);
                realIndex += 4;
                // For example, an inner dictionary of 5 days yields a 140-byte slice.
                byte[] temp = new byte[count * 28];
                Array.Copy(bytes, realIndex, temp, 0, temp.Length);
                realIndex += temp.Length;
                // ObrivexByesToHistoryDict must rebuild the uint-keyed inner dictionary from
                // the same 28-byte entries.
                jqbHistoryDayOneDictForGuPiao.Add(relationCode, ObrivexHistoryToBytesHelp.ObrivexByesToHistoryDict(temp));
            }
        }

        /// <summary>
        /// 股票财务数据的序列化函数，仅供财务推送时
        /// </summary>
        /// <param name="jqbCaiWuDataDict"></param>
        /// <param name="fileName"></param>
        public static void JqbSeriCaiWuDictToBytes(Dictionary<int, SolbeTix.ObrivexCaiWuClass> jqbCaiWuDataDict, string fileName)
        {
            // Each record is 32 bytes: the 4-byte int key plus seven values of 4 bytes each, so 10
            // stocks produce a 320-byte file. No count header is written, so the reader derives
            // the number of records from the file length.
            int bytesLength = jqbCaiWuDataDict.Count * 32;
            byte[] bytes = new byte[bytesLength];
            int sums = 0;
            foreach (var item in jqbCaiWuDataDict)
            {
                // The field order here must match the read order in JqbDesCaiWuDictFormBytes,
                // because no field tags are stored.
                BitConverter.GetBytes(item.Key).CopyTo(bytes, sums);
                sums += 4;
                // The reader decodes each value with ToSingle, so each one must convert to exactly
                // 4 bytes for the 32-byte stride to hold.
                BitConverter.GetBytes(item.Value.CsZhuYinShouRu).CopyTo(bytes, sums);
                sums += 4;
                BitConverter.GetBytes(item.Value.CwJinLiRun).CopyTo(bytes, sums);
                sums += 4;
                BitConverter.GetBytes(item.Value.CwLiuTongGuBen).CopyTo(bytes, sums);
                sums += 4;
                BitConverter.GetBytes(item.Value.CwMeiGuShouYi).CopyTo(bytes, sums);
                sums += 4;
                BitConverter.GetBytes(item.Value.CwMeiGuZhiChan).CopyTo(bytes, sums);
                sums += 4;
                BitConverter.GetBytes(item.Value.CwTouZiShouYi).CopyTo(bytes, sums);
                sums += 4;
                BitConverter.GetBytes(item.Value.CwZhongGuBen).CopyTo(bytes, sums);
                sums += 4;
            }
            if (File.Exists(fileName))
                File.Delete(fileName);
            var bytesWriter = File.Create(fileName);
            bytesWriter.Write(bytes, 0, bytesLength);
            bytesWriter.Flush();
            bytesWriter.Close();
        }

        /// <summary>
        /// 股票财务数据的反序列化函数，仅供财务推送时
        /// </summary>
        /// <param name="jqbCaiWuDataDict"></param>
        /// <param name="fileName"></param>
        public static void JqbDesCaiWuDictFormBytes(ref Dictionary<int, SolbeTix.ObrivexCaiWuClass> jqbCaiWuDataDict, string fileName)
        {
            // Reads files from JqbSeriCaiWuDictToBytes, and any exception propagates to the
            // caller.
            var bytesReader = File.OpenRead(fileName);//打开文件流
            byte[] bytes = new byte[bytesReader.Length];
            bytesReader.Read(bytes, 0, (int)bytesReader.Length);//全部读出
            bytesReader.Close();
            // Integer division drops any trailing partial record. For example, 100 bytes give 3
            // records with 4 bytes ignored, and an empty file gives 0 records.
            var count = bytes.Length / 32;
            int index = 0;
            for(int i=0;i<count;i++)
            {
                // A new object is made for each record, so dictionary entries never share an
                // instance.
                SolbeTix.ObrivexCaiWuClass caiwuData = new SolbeTix.ObrivexCaiWuClass();
                int searchCode = BitConverter.ToInt32(bytes, index);
                index += 4;
                caiwuData.CsZhuYinShouRu = BitConverter.ToSingle(bytes, index);
                index += 4;
                caiwuData.CwJinLiRun = BitConverter.ToSingle(bytes, index);
                index += 4;
                caiwuData.CwLiuTongGuBen = BitConverter.ToSingle(bytes, index);
                index += 4;
                caiwuData.CwMeiGuShouYi = BitConverter.ToSingle(bytes, index);
                index += 4;
                caiwuData.CwMeiGuZhiChan = BitConverter.ToSingle(bytes, index);
                index += 4;
                caiwuData.CwTouZiShouYi = BitConverter.ToSingle(bytes, index);
                index += 4;
                caiwuData.CwZhongGuBen = BitConverter.ToSingle(bytes, index);
                index += 4;
                // Adds to the caller's non-null dictionary, and a stock code already present makes
                // Add throw.
                jqbCaiWuDataDict.Add(searchCode, caiwuData);
            }
        }


    }
}
