/*
 * Converts market report records to and from fixed 100-byte blocks, and keeps those blocks in a
 * keyed store so selected records can be sent in one buffer. JqbReportTransToBytes encodes one
 * ObrivexReport, and JqbReportTransToBytesDict keys the blocks by mlabel.
 * JqbReportTransBytesDictToHashtable merges the blocks into a caller-owned Hashtable, and
 * JqbRequestTransBytesByLabelList joins the blocks for requested labels into one buffer. The
 * JqbReportTransListGetFromBytes overloads and JqbReportTransGetFromBytes cut such buffers back
 * into JqbReportForTransNew objects. BitConverter uses the machine's byte order, so sender and
 * receiver must share the same endianness.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SolbeTix;
using JqbStrtctForTransNew;


namespace ClientMethodClass
{
    /// <summary>
    /// Holds no state; every member except the empty constructor is static, so callers use the
    /// methods without an instance.
    /// </summary>
    public class JqbReportTransToBytesHelp
    {
        public JqbReportTransToBytesHelp()
        { 
        }


        /// <summary>
        /// 将呈报数据转换成字节数组，用来传输（一条市场代码，对应一条呈报的内存块）
        /// </summary>
        /// <param name="jqbReportForTransNew">传输的市场分笔数据结构</param>
        /// <returns>返回字节数组</returns>
        public static byte[] JqbReportTransToBytes(ObrivexReport jqbReportForTransNew)
        {
            // The block is 25 slots of 4 bytes each (mlabel, mtime and 23 float-sized values), so
            // 25 × 4 = 100, and every field must serialize to exactly 4 bytes for these offsets to
            // hold.
            byte[] bytesForSend = new byte[100];
            // mlabel sits at offset 0 because the dictionary, the Hashtable merge and the filtered
            // decoder all read the label from the first four bytes of each block.
            BitConverter.GetBytes(jqbReportForTransNew.mlabel).CopyTo(bytesForSend, 0);
            BitConverter.GetBytes(jqbReportForTransNew.mtime).CopyTo(bytesForSend, 4);
            // Volume, amount and new price fill offsets 8, 12 and 16, ahead of the order-book
            // depth.
            BitConverter.GetBytes(jqbReportForTransNew.mfVolume).CopyTo(bytesForSend, 8);
            BitConverter.GetBytes(jqbReportForTransNew.mfAmount).CopyTo(bytesForSend, 12);
            BitConverter.GetBytes(jqbReportForTransNew.mfNewPrice).CopyTo(bytesForSend, 16);
            // The five buy prices occupy offsets 20 to 36, buy volumes 40 to 56, sell prices 60 to
            // 76 and sell volumes 80 to 96, each level 4 bytes after the previous one.
            BitConverter.GetBytes(jqbReportForTransNew.mfBuyPrice1).CopyTo(bytesForSend, 20);
            BitConverter.GetBytes(jqbReportForTransNew.mfBuyPrice2).CopyTo(bytesForSend, 24);
            BitConverter.GetBytes(jqbReportForTransNew.mfBuyPrice3).CopyTo(bytesForSend, 28);
            BitConverter.GetBytes(jqbReportForTransNew.mfBuyPrice4).CopyTo(bytesForSend, 32);
            BitConverter.GetBytes(jqbReportForTransNew.mfBuyPrice5).CopyTo(bytesForSend, 36);
            BitConverter.GetBytes(jqbReportForTransNew.mfBuyVolume1).CopyTo(bytesForSend, 40);
            BitConverter.GetBytes(jqbReportForTransNew.mfBuyVolume2).CopyTo(bytesForSend, 44);
            BitConverter.GetBytes(jqbReportForTransNew.mfBuyVolume3).CopyTo(bytesForSend, 48);
            BitConverter.GetBytes(jqbReportForTransNew.mfBuyVolume4).CopyTo(bytesForSend, 52);
            BitConverter.GetBytes(jqbReportForTransNew.mfBuyVolume5).CopyTo(bytesForSend, 56);
            BitConverter.GetBytes(jqbReportForTransNew.mfSellPrice1).CopyTo(bytesForSend, 60);
            BitConverter.GetBytes(jqbReportForTransNew.mfSellPrice2).CopyTo(bytesForSend, 64);
            BitConverter.GetBytes(jqbReportForTransNew.mfSellPrice3).CopyTo(bytesForSend, 68);
            BitConverter.GetBytes(jqbReportForTransNew.mfSellPrice4).CopyTo(bytesForSend, 72);
            BitConverter.GetBytes(jqbReportForTransNew.mfSellPrice5).CopyTo(bytesForSend, 76);
            BitConverter.GetBytes(jqbReportForTransNew.mfSellVolume1).CopyTo(bytesForSend, 80);
            BitConverter.GetBytes(jqbReportForTransNew.mfSellVolume2).CopyTo(bytesForSend, 84);
            BitConverter.GetBytes(jqbReportForTransNew.mfSellVolume3).CopyTo(bytesForSend, 88);
            BitConverter.GetBytes(jqbReportForTransNew.mfSellVolume4).CopyTo(bytesForSend, 92);
            BitConverter.GetBytes(jqbReportForTransNew.mfSellVolume5).CopyTo(bytesForSend, 96);

            // A new array is allocated per call, so the caller may keep or store it without it
            // being overwritten by later encodes.
            return bytesForSend;
        }


        /// <summary>
        /// 从传输的字节数组获得一个呈报实时数据
        /// </summary>
        /// <param name="bytesForSend">传输的字节数组（100个字节）</param>
        /// <returns></returns>
        public static JqbReportForTransNew JqbReportTransGetFromBytes(byte[] bytesForSend)
        {
            // Reads the same offsets that JqbReportTransToBytes writes; the input must hold at
            // least 100 bytes or BitConverter throws, and any bytes after offset 99 are ignored.
            JqbReportForTransNew jqbReportForTransNew = new JqbReportForTransNew();

            jqbReportForTransNew.mlabel = BitConverter.ToInt32(bytesForSend, 0);
            // mtime is read back as an unsigned 32-bit value, and mlabel as a signed one.
            jqbReportForTransNew.mtime = BitConverter.ToUInt32(bytesForSend, 4);
            // From offset 8 onward every slot is decoded as a 4-byte single.
            jqbReportForTransNew.mfVolume = BitConverter.ToSingle(bytesForSend, 8);
            jqbReportForTransNew.mfAmount = BitConverter.ToSingle(bytesForSend, 12);
            jqbReportForTransNew.mfNewPrice = BitConverter.ToSingle(bytesForSend, 16);
            jqbReportForTransNew.mfBuyPrice1 = BitConverter.ToSingle(bytesForSend, 20);
            jqbReportForTransNew.mfBuyPrice2 = BitConverter.ToSingle(bytesForSend, 24);
            jqbReportForTransNew.mfBuyPrice3 = BitConverter.ToSingle(bytesForSend, 28);
            jqbReportForTransNew.mfBuyPrice4 = BitConverter.ToSingle(bytesForSend, 32);
            jqbReportForTransNew.mfBuyPrice5 = BitConverter.ToSingle(bytesForSend, 36);
            jqbReportForTransNew.mfBuyVolume1 = BitConverter.ToSingle(bytesForSend, 40);
            jqbReportForTransNew.mfBuyVolume2 = BitConverter.ToSingle(bytesForSend, 44);
            jqbReportForTransNew.mfBuyVolume3 = BitConverter.ToSingle(bytesForSend, 48);
            jqbReportForTransNew.mfBuyVolume4 = BitConverter.ToSingle(bytesForSend, 52);
            jqbReportForTransNew.mfBuyVolume5 = BitConverter.ToSingle(bytesForSend, 56);
            jqbReportForTransNew.mfSellPrice1 = BitConverter.ToSingle(bytesForSend, 60);
            jqbReportForTransNew.mfSellPrice2 = BitConverter.ToSingle(bytesForSend, 64);
            jqbReportForTransNew.mfSellPrice3 = BitConverter.ToSingle(bytesForSend, 68);
            jqbReportForTransNew.mfSellPrice4 = BitConverter.ToSingle(bytesForSend, 72);
            jqbReportForTransNew.mfSellPrice5 = BitConverter.ToSingle(bytesForSend, 76);
            jqbReportForTransNew.mfSellVolume1 = BitConverter.ToSingle(bytesForSend, 80);
            jqbReportForTransNew.mfSellVolume2 = BitConverter.ToSingle(bytesForSend, 84);
            jqbReportForTransNew.mfSellVolume3 = BitConverter.ToSingle(bytesForSend, 88);
            jqbReportForTransNew.mfSellVolume4 = BitConverter.ToSingle(bytesForSend, 92);
            jqbReportForTransNew.mfSellVolume5 = BitConverter.ToSingle(bytesForSend, 96);

            return jqbReportForTransNew;
        }


        /// <summary>
        /// 将呈报数据列表转换成标签对应的内存块字典数据
        /// </summary>
        /// <param name="jqbReportForTransNewList">呈报数据列表</param>
        /// <returns> 返回带标签对应的内存块字典数据</returns>
        public static Dictionary<int, byte[]> JqbReportTransToBytesDict(List<ObrivexReport> jqbReportForTransNewList)
        {
            // Keys are the mlabel values, so each report in the list must carry a distinct label.
            Dictionary<int, byte[]> jqbReportTransToByteDict = new Dictionary<int, byte[]>();//存放带标签的数据字典，标签是市场代码

            foreach (ObrivexReport jqbReportForTransNew in jqbReportForTransNewList)
            {
                // Dictionary.Add throws ArgumentException on a repeated mlabel, which ends the
                // method without returning a partial dictionary.
                jqbReportTransToByteDict.Add(jqbReportForTransNew.mlabel, JqbReportTransToBytes(jqbReportForTransNew));
            }

            return jqbReportTransToByteDict;
        }


        /// <summary>
        /// 将带标签的内存块数据添加到哈希列表中
        /// </summary>
        /// <param name="hashtableForTransBytes">内存块数据哈希列表</param>
        /// <param name="jqbReportTransToBytesDict">呈报数据转换成标签对应的内存块字典数据</param>
        public static void JqbReportTransBytesDictToHashtable(ref Hashtable hashtableForTransBytes, Dictionary<int, byte[]> jqbReportTransToBytesDict)
        {
            //如果是添加新键的addrange,可能不是追加，替换了原来四个键，造成追加的不是原来四个，就会造成有的刷新 有的不刷新，所以将按照逐条判断
            foreach (KeyValuePair<int, byte[]> jqbReportTransToBytesOne in jqbReportTransToBytesDict)
            {
                // Labels already present get their block replaced in place, and new labels are
                // added; labels absent from this batch keep their earlier blocks, so the table
                // holds the latest block per label across calls.
                if (hashtableForTransBytes.Contains(jqbReportTransToBytesOne.Key))
                {
                    hashtableForTransBytes[jqbReportTransToBytesOne.Key] = jqbReportTransToBytesOne.Value;
                }
                else
                {
                   // The Hashtable passed in is modified directly, so changes are visible to every
                   // holder of that table.
                   hashtableForTransBytes.Add(jqbReportTransToBytesOne.Key,jqbReportTransToBytesOne.Value);
                }
            }

        }


        /// <summary>
        /// 从标签所对应的所有内存块按照顺序组合成字节数组，这样作是为了一次发送，减少函数调用次数
        /// </summary>
        /// <param name="labelList">市场代码列表</param>
        /// <param name="hashtableForTransBytes">市场代码对应的字节数据列表</param>
        /// <returns></returns>
        public static byte[] JqbRequestTransBytesByLabelList(List<int> labelList, Hashtable hashtableForTransBytes)
        {
            // Sized for the case where every requested label is found; the array is trimmed
            // afterward if some are missing.
            int byteSize = 100 * labelList.Count;
            byte[] bytesForJqbRT = new byte[byteSize];
            int index = 0;
            // Output order follows labelList, and a label listed twice is copied twice.
            foreach (int label in labelList)
            {
                // Labels with no stored block are skipped without leaving a gap. Example: for
                // labels [A, B, C] with B missing, 300 bytes are allocated, A is copied to offset
                // 0 and C to offset 100, and index ends at 200.
                if (hashtableForTransBytes.Contains(label))
                {
                    ((byte[])hashtableForTransBytes[label]).CopyTo(bytesForJqbRT, index);
                    index += 100;
                }
            }
            // When every label was found, index equals byteSize and no copy is made.
            if (index != byteSize)
            {
                // Shrinks to the filled length, so in the example above the result is 200 bytes;
                // if no label matched, the result is an empty array.
                Array.Resize<byte>(ref bytesForJqbRT, index);
            }

            return bytesForJqbRT;
        }


        /// <summary>
        /// 从传输的字节数组获得一个列表的呈报实时数据
        /// </summary>
        /// <param name="bytesForTrans">传输的字节数组（n*100个字节）</param>
        /// <returns></returns>
        public static List<JqbReportForTransNew> JqbReportTransListGetFromBytes(byte[] bytesForTrans)
        {
            List<JqbReportForTransNew> jqbReportForTransNewList = new List<JqbReportForTransNew>();

            // Integer division drops any trailing partial block; e.g. a 250-byte buffer yields 2
            // records and its last 50 bytes are ignored, and an empty buffer yields an empty list.
            int counts = bytesForTrans.Length / 100;
            for (int j = 0; j < counts; j++)
            {
                // The new element is added before its fields are set, so list index j always
                // matches block number j.
                jqbReportForTransNewList.Add(new JqbReportForTransNew());
                // Each block starts at a multiple of 100, and the field offsets inside it are the
                // same as in the single-record decoder.
                int index0 = 100 * j;
                jqbReportForTransNewList[j].mlabel = BitConverter.ToInt32(bytesForTrans, index0);
                jqbReportForTransNewList[j].mtime = BitConverter.ToUInt32(bytesForTrans, index0 + 4);
                jqbReportForTransNewList[j].mfVolume = BitConverter.ToSingle(bytesForTrans, index0 + 8);
                jqbReportForTransNewList[j].mfAmount = BitConverter.ToSingle(bytesForTrans, index0 + 12);
                jqbReportForTransNewList[j].mfNewPrice = BitConverter.ToSingle(bytesForTrans, index0 + 16);
                jqbReportForTransNewList[j].mfBuyPrice1 = BitConverter.ToSingle(bytesForTrans, index0 + 20);
                jqbReportForTransNewList[j].mfBuyPrice2 = BitConverter.ToSingle(bytesForTrans, index0 + 24);
                jqbReportForTransNewList[j].mfBuyPrice3 = BitConverter.ToSingle(bytesForTrans, index0 + 28);
                jqbReportForTransNewList[j].mfBuyPrice4 = BitConverter.ToSingle(bytesForTrans, index0 + 32);
                jqbReportForTransNewList[j].mfBuyPrice5 = BitConverter.ToSingle(bytesForTrans, index0 + 36);
                jqbReportForTransNewList[j].mfBuyVolume1 = BitConverter.ToSingle(bytesForTrans, index0 + 40);
                jqbReportForTransNewList[j].mfBuyVolume2 = BitConverter.ToSingle(bytesForTrans, index0 + 44);
                jqbReportForTransNewList[j].mfBuyVolume3 = BitConverter.ToSingle(bytesForTrans, index0 + 48);
                jqbReportForTransNewList[j].mfBuyVolume4 = BitConverter.ToSingle(bytesForTrans, index0 + 52);
                jqbReportForTransNewList[j].mfBuyVolume5 = BitConverter.ToSingle(bytesForTrans, index0 + 56);
                jqbReportForTransNewList[j].mfSellPrice1 = BitConverter.ToSingle(bytesForTrans, index0 + 60);
                jqbReportForTransNewList[j].mfSellPrice2 = BitConverter.ToSingle(bytesForTrans, index0 + 64);
                jqbReportForTransNewList[j].mfSellPrice3 = BitConverter.ToSingle(bytesForTrans, index0 + 68);
                jqbReportForTransNewList[j].mfSellPrice4 = BitConverter.ToSingle(bytesForTrans, index0 + 72);
                jqbReportForTransNewList[j].mfSellPrice5 = BitConverter.ToSingle(bytesForTrans, index0 + 76);
                jqbReportForTransNewList[j].mfSellVolume1 = BitConverter.ToSingle(bytesForTrans, index0 + 80);
                jqbReportForTransNewList[j].mfSellVolume2 = BitConverter.ToSingle(bytesForTrans, index0 + 84);
                jqbReportForTransNewList[j].mfSellVolume3 = BitConverter.ToSingle(bytesForTrans, index0 + 88);
                jqbReportForTransNewList[j].mfSellVolume4 = BitConverter.ToSingle(bytesForTrans, index0 + 92);
                // The last slot of each block starts at index0 + 96 and ends at index0 + 99, so no
                // block reads past its own 100 bytes.
                jqbReportForTransNewList[j].mfSellVolume5 = BitConverter.ToSingle(bytesForTrans, index0 + 96);
            }

            // Records come back in the order their blocks appear in the buffer.
            return jqbReportForTransNewList;
        }

        /// <summary>
        /// 从传输的字节数组获得一个呈报实时数据，只有需要的标签的呈报
        /// </summary>
        /// <param name="bytesForTrans">呈报传输的字节数组</param>
        /// <param name="labelNeedList">需要的列表</param>
        /// <returns></returns>
        public static List<JqbReportForTransNew> JqbReportTransListGetFromBytes(byte[] bytesForTrans, List<int> labelNeedList)
        {
            // Only blocks whose label is in labelNeedList are decoded; all others are skipped
            // after reading just their first four bytes.
            List<JqbReportForTransNew> jqbReportForTransNewList = new List<JqbReportForTransNew>();

            // As in the unfiltered overload, a trailing block shorter than 100 bytes is not read.
            int counts = bytesForTrans.Length / 100;
            for (int j = 0; j < counts; j++)
            {
                int index0 = 100 * j;
                // The label is read first so the filter can be applied before decoding the
                // remaining 96 bytes of the block.
                int mlabel = BitConverter.ToInt32(bytesForTrans, index0);
                // List.Contains scans labelNeedList, so each block costs time proportional to that
                // list's length; result order follows the buffer, not labelNeedList.
                if (labelNeedList.Contains(mlabel))
                {
                    jqbReportForTransNewList.Add(new JqbReportForTransNew());
                    // Last() is the element just added, so every assignment in this block fills
                    // the same new record.
                    jqbReportForTransNewList.Last().mlabel = mlabel;
                    jqbReportForTransNewList.Last().mtime = BitConverter.ToUInt32(bytesForTrans, index0 + 4);
                    jqbReportForTransNewList.Last().mfVolume = BitConverter.ToSingle(bytesForTrans, index0 + 8);
                    jqbReportForTransNewList.Last().mfAmount = BitConverter.ToSingle(bytesForTrans, index0 + 12);
                    jqbReportForTransNewList.Last().mfNewPrice = BitConverter.ToSingle(bytesForTrans, index0 + 16);
                    jqbReportForTransNewList.Last().mfBuyPrice1 = BitConverter.ToSingle(bytesForTrans, index0 + 20);
                    jqbReportForTransNewList.Last().mfBuyPrice2 = BitConverter.ToSingle(bytesForTrans, index0 + 24);
                    jqbReportForTransNewList.Last().mfBuyPrice3 = BitConverter.ToSingle(bytesForTrans, index0 + 28);
                    jqbReportForTransNewList.Last().mfBuyPrice4 = BitConverter.ToSingle(bytesForTrans, index0 + 32);
                    jqbReportForTransNewList.Last().mfBuyPrice5 = BitConverter.ToSingle(bytesForTrans, index0 + 36);
                    jqbReportForTransNewList.Last().mfBuyVolume1 = BitConverter.ToSingle(bytesForTrans, index0 + 40);
                    jqbReportForTransNewList.Last().mfBuyVolume2 = BitConverter.ToSingle(bytesForTrans, index0 + 44);
                    jqbReportForTransNewList.Last().mfBuyVolume3 = BitConverter.ToSingle(bytesForTrans, index0 + 48);
                    jqbReportForTransNewList.Last().mfBuyVolume4 = BitConverter.ToSingle(bytesForTrans, index0 + 52);
                    jqbReportForTransNewList.Last().mfBuyVolume5 = BitConverter.ToSingle(bytesForTrans, index0 + 56);
                    jqbReportForTransNewList.Last().mfSellPrice1 = BitConverter.ToSingle(bytesForTrans, index0 + 60);
                    jqbReportForTransNewList.Last().mfSellPrice2 = BitConverter.ToSingle(bytesForTrans, index0 + 64);
                    jqbReportForTransNewList.Last().mfSellPrice3 = BitConverter.ToSingle(bytesForTrans, index0 + 68);
                    jqbReportForTransNewList.Last().mfSellPrice4 = BitConverter.ToSingle(bytesForTrans, index0 + 72);
                    jqbReportForTransNewList.Last().mfSellPrice5 = BitConverter.ToSingle(bytesForTrans, index0 + 76);
                    jqbReportForTransNewList.Last().mfSellVolume1 = BitConverter.ToSingle(bytesForTrans, index0 + 80);
                    jqbReportForTransNewList.Last().mfSellVolume2 = BitConverter.ToSingle(bytesForTrans, index0 + 84);
                    jqbReportForTransNewList.Last().mfSellVolume3 = BitConverter.ToSingle(bytesForTrans, index0 + 88);
                    jqbReportForTransNewList.Last().mfSellVolume4 = BitConverter.ToSingle(bytesForTrans, index0 + 92);
                    jqbReportForTransNewList.Last().mfSellVolume5 = BitConverter.ToSingle(bytesForTrans, index0 + 96);
                }
            }

            // A label that appears in several blocks yields one record per block, and an empty
            // labelNeedList gives an empty list.
            return jqbReportForTransNewList;
        }
    }
}
