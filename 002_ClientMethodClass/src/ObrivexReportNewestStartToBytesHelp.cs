/*
 * Serializes quote records, either JqbReportNewestStart or ObrivexReport, into one byte message,
 * and parses that message back into JqbReportNewestStart objects. The message starts with a 4-byte
 * record count. Each record follows as ten 4-byte fields, a one-byte name length and the name
 * bytes in Encoding.Default. The dictionary overloads only flatten their values and pass them to
 * the list writers. ObrivexReportNewestStartBytesToList is the single reader for all of them, so
 * every writer and the reader must keep the same field order, widths and encoding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using SolbeTix; 
using JqbStrtctForTransNew;

namespace ClientMethodClass
{
    public class ObrivexReportNewestStartToBytesHelp
    {
        /// <summary>
        /// Marshal size of one JqbReportNewestStart, used only to size the first buffer in both
        /// list writers; the ObrivexReport overload uses it too, so that type's own layout is never
        /// measured.
        /// </summary>
        public static int sizeOfStructForObrivexReportNewestStart = Marshal.SizeOf(typeof(JqbReportNewestStart));//每个实体的长度，用于分配空间
        //合约jqb报价实体list转换为字节数组
        public static byte[] obrivexReportStartListToBytes(List<JqbReportNewestStart> obrivexReportListForSend)//合约数组转bytes
        {
            byte[] array;//要返回数组
            // The count is written before any record so the reader knows how many records to
            // parse; an empty list yields a 4-byte message holding 0.
            int recordCount = obrivexReportListForSend.Count;
            int sizeOfArray=recordCount * sizeOfStructForObrivexReportNewestStart;
            array = new byte[sizeOfArray + 4];
            //写个数报文
            int i = 4;//报文从第4个开始
            // BitConverter uses the machine's byte order, so the writer and the reader must run
            // with the same endianness for the count and every numeric field to decode correctly.
            BitConverter.GetBytes(recordCount).CopyTo(array, 0);
            Console.WriteLine("" + recordCount.ToString());
            for (int j = 0; j < obrivexReportListForSend.Count; j++)
            {
                // The field order here must match ObrivexReportNewestStartBytesToList exactly,
                // since the reader has no field tags.
                BitConverter.GetBytes(obrivexReportListForSend[j].mlabel).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mtime).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mfLastClose).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mfOpen).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mfHigh).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mfLow).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mfNewPrice).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mfVolume).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mfAmount).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].obrivexJslNeiPan).CopyTo(array, i);
                i = i + 4;
                // The name length is measured in encoded bytes, not characters, and stored as a
                // single byte that the reader uses to know how many bytes to decode.
                int iLengh = Encoding.Default.GetBytes(obrivexReportListForSend[j].mszName).Length;
                array[i] = (byte)iLengh;
                i++;
                Encoding.Default.GetBytes(obrivexReportListForSend[j].mszName).CopyTo(array, i);
                i = i + iLengh ;
            }
            // Sets the array length to the bytes actually written, since names vary in length; for
            // example, two records with 3- and 5-byte names give 4 + (40+1+3) + (40+1+5) = 94
            // bytes.
            Array.Resize<byte>(ref array, i);
            return array;
        }
        /// <summary>
        /// Writes the same layout as the JqbReportNewestStart overload and sizes the buffer by
        /// that type, so both share the same reader.
        /// </summary>
        public static byte[] obrivexReportStartListToBytes(List<ObrivexReport> obrivexReportListForSend)//合约数组转bytes
        {
            byte[] array;//要返回数组
            int recordCount = obrivexReportListForSend.Count;
            int sizeOfArray = recordCount * sizeOfStructForObrivexReportNewestStart;
            array = new byte[sizeOfArray + 4];
            //写个数报文
            int i = 4;//报文从第4个开始
            BitConverter.GetBytes(recordCount).CopyTo(array, 0);
            Console.WriteLine("" + recordCount.ToString());
            for (int j = 0; j < obrivexReportListForSend.Count; j++)
            {
                // Same per-record sequence as the JqbReportNewestStart overload; any change to
                // fields or order here must also be made there and in the reader.
                BitConverter.GetBytes(obrivexReportListForSend[j].mlabel).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mtime).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mfLastClose).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mfOpen).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mfHigh).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mfLow).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mfNewPrice).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mfVolume).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].mfAmount).CopyTo(array, i);
                i = i + 4;
                BitConverter.GetBytes(obrivexReportListForSend[j].obrivexJslNeiPan).CopyTo(array, i);
                i = i + 4;
                int iLengh = Encoding.Default.GetBytes(obrivexReportListForSend[j].mszName).Length;
                array[i] = (byte)iLengh; 
                i++;
                Encoding.Default.GetBytes(obrivexReportListForSend[j].mszName).CopyTo(array, i);
                i = i + iLengh ;
            }
            Array.Resize<byte>(ref array, i);
            return array;
        }

        public static byte[] obrivexReportStartDictToBytes(Dictionary<int, ObrivexReport> obrivexReportDict)//合约数组转bytes
        {           
            // Records are written in the dictionary's Values enumeration order and the int keys
            // are not written, so the reader returns a plain list without keys.
            return obrivexReportStartListToBytes(obrivexReportDict.Values.ToList<ObrivexReport>());
        }
        public static byte[] obrivexReportStartDictToBytes(Dictionary<int, JqbReportNewestStart> obrivexReportStartDict)//合约数组转bytes
        {
            // Same flattening as the ObrivexReport dictionary overload; only values are written,
            // in enumeration order.
            return obrivexReportStartListToBytes(obrivexReportStartDict.Values.ToList<JqbReportNewestStart>());
        }

                //字节数组转jqb报价实体list
        public static List < JqbReportNewestStart > ObrivexReportNewestStartBytesToList(byte[] bytesForSendStart)
        {
 	        List < JqbReportNewestStart > obrivexReportListForSend = new List<JqbReportNewestStart>();//要返回的实体的list
            // The count comes from the message itself; exactly that many records are read, in
            // message order, and any bytes after the last record are ignored.
            int iCount = BitConverter.ToInt32(bytesForSendStart, 0);//个数
            int i = 4;//报文从第4个开始
            for (int j = 0; j < iCount; j++)
            {
                // Each new record is appended and then filled through index j, which matches its
                // position because the list starts empty.
                obrivexReportListForSend.Add(new JqbReportNewestStart());
                obrivexReportListForSend[j].mlabel = BitConverter.ToInt32(bytesForSendStart, i);
                i = i + 4;
                // mtime and obrivexJslNeiPan are read as unsigned and mlabel as signed, each from
                // the 4-byte slot the writers fill in the same order.
                obrivexReportListForSend[j].mtime = BitConverter.ToUInt32(bytesForSendStart, i);
                i = i + 4;
                obrivexReportListForSend[j].mfLastClose = BitConverter.ToSingle(bytesForSendStart, i);
                i = i + 4;
                obrivexReportListForSend[j].mfOpen = BitConverter.ToSingle(bytesForSendStart, i);
                i = i + 4;
                obrivexReportListForSend[j].mfHigh = BitConverter.ToSingle(bytesForSendStart, i);
                i = i + 4;
                obrivexReportListForSend[j].mfLow = BitConverter.ToSingle(bytesForSendStart, i);
                i = i + 4;
                obrivexReportListForSend[j].mfNewPrice = BitConverter.ToSingle(bytesForSendStart, i);
                i = i + 4;
                obrivexReportListForSend[j].mfVolume = BitConverter.ToSingle(bytesForSendStart, i);
                i = i + 4;
                obrivexReportListForSend[j].mfAmount = BitConverter.ToSingle(bytesForSendStart, i);
                i = i + 4;
                obrivexReportListForSend[j].obrivexJslNeiPan = BitConverter.ToUInt32(bytesForSendStart, i);
                i = i + 4;
                // The length byte allows 0 to 255 name bytes; a zero length yields an empty
                // mszName, and the offset then moves straight to the next record.
                int iLengh = bytesForSendStart[i];
                i++;
                obrivexReportListForSend[j].mszName = Encoding.Default.GetString(bytesForSendStart, i, iLengh);
                i = i + iLengh;
            }
            return obrivexReportListForSend;
        }     
    }
}
