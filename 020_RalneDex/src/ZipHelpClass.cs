/*
 * Wraps SharpZipLib's FastZip for zipping and unzipping whole directories, and GZipStream from
 * System.IO.Compression for turning a single file into a .gz beside it and back again.
 */
using System;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Management;

using System.IO.Compression;
using System.Security.Cryptography;

namespace RalneDex
{
    public class ZipHelpClass
    {
        /// <summary>
        /// One FastZip instance is shared by every call of both directory methods.
        /// </summary>
        private static FastZip zip = new FastZip();

        /// <summary>
        /// 压缩一个文件夹的方法
        /// </summary>
        /// <param name="zipFileName">压缩文件夹存储的地方，保存为什么文件名字</param>
        /// <param name="sourceDirectory">要压缩的文件夹路径</param>
        public static void CompressDir(string zipFileName, string sourceDirectory)
        {
            // The true argument makes it recurse into subdirectories of sourceDirectory; the empty
            // string is passed as the file filter.
            zip.CreateZip(zipFileName, sourceDirectory, true, "");
        }

        /// <summary>
        /// 解压文件夹的方法
        /// </summary>
        /// <param name="zipFileName">被压缩的文件夹</param>
        /// <param name="targetDirectory">解压文件存放的地方</param>
        public static void DecompressDir(string zipFileName, string targetDirectory)
        {
            zip.ExtractZip(zipFileName, targetDirectory, "");
        }

        #region GZip压缩函数
        public static void Compress(FileInfo fi)
        {
            using (FileStream inFile = fi.OpenRead())
            {
                // Hidden files and files already ending in .gz are skipped, so running it again on
                // its own output writes nothing; the source is still opened before this check.
                if ((File.GetAttributes(fi.FullName) & FileAttributes.Hidden) != FileAttributes.Hidden & fi.Extension != ".gz")
                {
                    // The output name appends .gz to the full path, e.g. report.txt becomes
                    // report.txt.gz, and File.Create overwrites any existing file of that name.
                    using (FileStream outFile = File.Create(fi.FullName + ".gz"))
                    {
                        using (GZipStream Compress = new GZipStream(outFile, CompressionMode.Compress))
                        {
                            inFile.CopyTo(Compress);
                            string format = ".cc";
                            string fileName = fi.Name;
                            long ii = fi.Length;
                            string originalLength = ii.ToString();
                            ii = outFile.Length;
                            Console.WriteLine(format, fileName, originalLength, ii.ToString());
                        }
                    }
                }
            }
        }
        #endregion

        #region GZip解压函数
        public static void Decompress(FileInfo fi)
        {
            using (FileStream inFile = fi.OpenRead())
            {
                string curFile = fi.FullName;
                // Only the last extension is removed: data.txt.gz yields data.txt, which
                // File.Create overwrites if it already exists.
                string origName = curFile.Remove(curFile.Length - fi.Extension.Length);

                using (FileStream outFile = File.Create(origName))
                {
                    using (GZipStream Decompress = new GZipStream(inFile, CompressionMode.Decompress))
                    {
                        Decompress.CopyTo(outFile);

                        Console.WriteLine("解压缩：", fi.Name);

                    }
                }
            }
        }
        #endregion
    }
}
