/*
 * Compresses byte arrays with SharpZipLib's Deflater at best compression, restores them with its
 * Inflater, and applies both to dictionaries of named byte arrays. BytesDictCompressAndFenBao
 * compresses each entry and, when the result exceeds sizeOfPackMax, splits it into chunks keyed
 * name|index. BytesDictUnCompressAndHeBin groups such keys back by name, joins the chunks in index
 * order and inflates the result. Both sides use sizeOfPackMax for chunk lengths and offsets, so it
 * must hold the same value when splitting and joining or chunks land at the wrong offsets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip.Compression;
using System.IO;
using System.IO.Compression;
using ClientMethodClass;

namespace RalneDex
{
    /// <summary>
    /// 压缩类用的是SharpZipLib
    /// </summary>
    public class BytesZipHelper
    {
        /// <summary>
        /// 分包数据包大小
        /// </summary>
        public static int sizeOfPackMax = 4096;

        /// <summary>
        /// 压缩数据内容
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static byte[] Compress(byte[] input)
        {
            // Deflater and Inflater are both built with default settings, so Uncompress reads what
            // Compress writes; Finish marks the input as complete, without which the deflater
            // would keep waiting for more input and the loop below would not end.
            Deflater deflater = new Deflater();
            deflater.SetLevel(Deflater.BEST_COMPRESSION);
            deflater.SetInput(input);
            deflater.Finish();

            // The capacity is only a starting size; the stream grows as pieces of up to 4096
            // compressed bytes are written.
            MemoryStream stream = new MemoryStream(input.Length);
            byte[] buffer = new byte[4096];
            while (!deflater.IsFinished)
            {
                int count = deflater.Deflate(buffer);
                stream.Write(buffer, 0, count);
            }
            return stream.ToArray();
        }

        /// <summary>
        /// 解压缩数据
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static byte[] Uncompress(byte[] input)
        {
            ICSharpCode.SharpZipLib.Zip.Compression.Inflater inflater = new ICSharpCode.SharpZipLib.Zip.Compression.Inflater();
            // The whole compressed array is supplied at once, so the loop only has to drain output
            // into the stream.
            inflater.SetInput(input);
            MemoryStream stream = new MemoryStream(input.Length);
            byte[] buffer = new byte[4096];
            while (!inflater.IsFinished)
            {
                int count = inflater.Inflate(buffer);
                // A zero-byte step while the inflater still wants input means the data ended
                // before its end marker, and a preset dictionary is never supplied here; in both
                // cases the loop would otherwise spin forever.
                if (count == 0 && (inflater.IsNeedingInput || inflater.IsNeedingDictionary))
                {
                    throw new InvalidDataException("Compressed data is incomplete.");
                }
                stream.Write(buffer, 0, count);

            }

            return stream.ToArray();
        }

        /// <summary>
        /// 将压缩的字节数组字典
        /// </summary>
        /// <param name="bytesDictIn"></param>
        /// <returns></returns>
        public static Dictionary<string, byte[]> BytesDictCompress(Dictionary<string, byte[]> bytesDictIn)
        {
            // Keys are copied unchanged, so the output has one entry per input entry; an empty
            // dictionary yields an empty one.
            Dictionary<string, byte[]> bytesDictOut = new Dictionary<string, byte[]>();
            foreach (var fileInfo in bytesDictIn)
            {
                string fileNameOld = fileInfo.Key;
                byte[] bytesCom = Compress(fileInfo.Value);
                bytesDictOut.Add(fileNameOld, bytesCom);
            }

            return bytesDictOut;
        }

        /// <summary>
        /// 将解压的字节数组字典
        /// </summary>
        /// <param name="bytesDictIn"></param>
        /// <returns></returns>
        public static Dictionary<string, byte[]> BytesDictUnCompress(Dictionary<string, byte[]> bytesDictIn)
        {
            Dictionary<string, byte[]> bytesDictOut = new Dictionary<string, byte[]>();
            foreach (var fileInfo in bytesDictIn)
            {
                string fileNameOld = fileInfo.Key;
                byte[] bytesUnCom = Uncompress(fileInfo.Value);
                bytesDictOut.Add(fileNameOld, bytesUnCom);
            }

            return bytesDictOut;
        }

        /// <summary>
        /// 将压缩的字节数组字典，并且按4096分段的字节数组字典
        /// </summary>
        /// <param name="bytesDictIn"></param>
        /// <returns></returns>
        public static Dictionary<string, byte[]> BytesDictCompressAndFenBao(Dictionary<string, byte[]>bytesDictIn)
        {
            Dictionary<string, byte[]> bytesDictOut = new Dictionary<string, byte[]>();
            foreach (var fileInfo in bytesDictIn)
            {
                string fileNameOld = fileInfo.Key;
                byte[] bytesCom = Compress(fileInfo.Value);

                // Only results larger than one chunk are split; a result of 4096 bytes or less
                // keeps its plain key, which the joining side reads as chunk 0.
                if (bytesCom.Length > sizeOfPackMax)
                {
                    var tmpDic = BytesFenBaoToDict(fileNameOld, bytesCom);
                    foreach (var fenBaoInfo in tmpDic)
                    {
                        bytesDictOut.Add(fenBaoInfo.Key, fenBaoInfo.Value);
                    }
                }
                else
                {
                    bytesDictOut.Add(fileNameOld, bytesCom);
                }
            }

            return bytesDictOut;
            
        }

        /// <summary>
        /// 将一个较大文件的字节数组分包为多个4096字节大小的文件字典
        /// </summary>
        /// <param name="bytesCom"></param>
        /// <returns></returns>
        private static Dictionary<string, byte[]> BytesFenBaoToDict(string fileNameOld, byte[] bytesCom)
        {
            Dictionary<string, byte[]> bytesDictOut = new Dictionary<string, byte[]>();

            // Number of chunks rounded up, e.g. 10000 compressed bytes give ceil(10000 / 4096) = 3
            // chunks.
            int numCount = (int)Math.Ceiling(1d * bytesCom.Length / sizeOfPackMax);

            for (int nn = 0; nn < numCount; nn++)
            {
                int sizeCopy = sizeOfPackMax;
                // Only the last chunk may be shorter: for 10000 bytes it holds 10000 % 4096 = 1808
                // bytes; when the length is an exact multiple of 4096 it stays full size.
                if (nn == numCount - 1 && bytesCom.Length % sizeOfPackMax != 0) sizeCopy = bytesCom.Length % sizeOfPackMax;

                byte[] fileBytes1 = new byte[sizeCopy];
                Buffer.BlockCopy(bytesCom, nn * sizeOfPackMax, fileBytes1, 0, sizeCopy);

                // Keys become name|0, name|1 and so on, the form BytesDictUnCompressAndHeBin
                // splits on '|' to recover the name and index.
                bytesDictOut.Add(fileNameOld + "|" + nn, fileBytes1);
            }

            return bytesDictOut;
        }

        /// <summary>
        /// 将解压的字节数组字典，并且集合分段的字节数组字典
        /// </summary>
        /// <param name="bytesDictIn"></param>
        /// <returns></returns>
        public static Dictionary<string, byte[]> BytesDictUnCompressAndHeBin(Dictionary<string, byte[]>bytesDictIn)
        {
            Dictionary<string, byte[]> bytesDictOut = new Dictionary<string, byte[]>();
            Dictionary<string, Dictionary<int, byte[]>> tmpDict = new Dictionary<string, Dictionary<int, byte[]>>();
            foreach (var fileInfo in bytesDictIn)
            {
                string fileNameOld = "";
                int nn = 0;
                // A key without '|' is an unsplit file and counts as its only chunk, index 0; a
                // split key yields the name before the first '|' and an index parsed from the part
                // after it with ToInt.
                if (fileInfo.Key.Contains("|") == false)
                {
                    fileNameOld = fileInfo.Key;
                }
                else
                {
                    fileNameOld = fileInfo.Key.Split('|')[0];
                    nn = fileInfo.Key.Split('|')[1].ToInt();
                }
                
                if (tmpDict.ContainsKey(fileNameOld) == false)
                {
                    tmpDict.Add(fileNameOld, new Dictionary<int, byte[]>());
                }
                // Indexer assignment means a later entry with the same name and index replaces an
                // earlier one instead of throwing.
                tmpDict[fileNameOld][nn] = fileInfo.Value;
            }

            foreach (var fenBao in tmpDict)
            {
                // The chunks are passed through ObrivexDictSortByKey, and the copy loop writes the
                // kk-th entry at kk * 4096, so they must come out in index order.
                var fenBao2 = ClientMethodClass.ObrivexDictHelp.ObrivexDictSortByKey(fenBao.Value);
                // Total size assumes every chunk but the last is full: three chunks ending in 1808
                // bytes give 2 * 4096 + 1808 = 10000 bytes.
                byte[] bytesUnCom = new byte[(fenBao2.Count - 1) * sizeOfPackMax + fenBao2.Values.Last().Length];
                int kk = 0;
                foreach (var fenBao3 in fenBao2)
                {
                    int sizeCopy = sizeOfPackMax;
                    if (fenBao3.Key == fenBao2.Keys.Last()) sizeCopy = fenBao2.Values.Last().Length;

                    // Each chunk is copied whole; kk counts entries rather than reading keys, so
                    // offsets follow enumeration order.
                    Buffer.BlockCopy(fenBao3.Value, 0, bytesUnCom, kk * sizeOfPackMax, fenBao3.Value.Length);
                    kk++;
                }

                // Inflation runs only after all chunks of a name are joined, because the split was
                // made on the compressed bytes.
                bytesDictOut.Add(fenBao.Key, Uncompress(bytesUnCom));
            }

            return bytesDictOut;
        }
    }
}
