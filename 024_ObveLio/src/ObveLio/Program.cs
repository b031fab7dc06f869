/*
 * Runs a console auto-update client against a WCF service, where each completion handler starts
 * the next asynchronous call: server version, total size, release notes, version comparison, file
 * list, then one download per file. A timer issues one file request every 100 ms, and finished
 * chunks are collected by request index in a shared dictionary under a lock. Once every chunk has
 * arrived, they are joined in index order into one buffer and written as a zip beside the
 * executable. If the user agrees, the listed processes are killed and the zip is extracted over
 * the startup directory. Static fields carry all state between callbacks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.AccessControl;
using System.Text;
using System.Threading;
using ObveLio;
using ObveLio.AutoUpdate;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Timers;
using System.Configuration;

namespace ObveLio
{
    public class Program
    {
        /// <summary>
        /// Downloaded chunks keyed by their request index, so out-of-order completions can still be
        /// joined in file-list order; StartUpdate swaps in a fresh dictionary.
        /// </summary>
        static Dictionary<int, byte[]> bytesDictForRec = new Dictionary<int, byte[]>();
        /// <summary>
        /// Lock object for bytesDictForRec; every add and the completeness check happen inside it.
        /// </summary>
        static readonly object bytesDictForRecLock = new object();

        static string mainAppProcessName = "RenravelChina";//主程序的进程名
        const string updatePack = "updateOfUpdatePack.zip";
        static string updateClient = Path.Combine(Directory.GetCurrentDirectory(), "updateOfUpdateClient.exe");
        /// <summary>
        /// Write offset into bytesRec while chunks are appended; it is static, so it keeps its
        /// value after a join.
        /// </summary>
        static int indexOfDes = 0;

        /// <summary>
        /// Where the joined download is written and later extracted from, beside the executable.
        /// </summary>
        static string updatePackFullName = Path.Combine(Application.StartupPath, updatePack);
        static Service1Client clientForUpdate;
        static string[] m_Files = null;
        /// <summary>
        /// Buffer sized to the server-reported total, which all chunks are copied into back to
        /// back.
        /// </summary>
        static byte[] bytesRec;
        static string m_strLocalVer;
        static string m_strServerVerNewest;//服务器上的版本
        static string m_strVerForSupportUpdate;
        static int m_AllFileSize;
        static int m_downingFileSize;//正在下载的文件大小（B），服务器发送来的包
        static int m_downedFileSize;//已经下载的文件大小（B）
        /// <summary>
        /// Builds the WCF client, wires every completion handler before any call is made, opens the
        /// channel and starts the chain with the server version request; the handlers issue each
        /// later request themselves.
        /// </summary>
        static void ClientInit()
        {
            // Fallback endpoint, replaced when the IpForUpdateClient app setting is non-blank.
            string ipForLocalDebug = "http://127.0.0.1:9001/Service1";
            string ipFromAppConfig = ConfigurationSettings.AppSettings["IpForUpdateClient"];
            if (!string.IsNullOrWhiteSpace(ipFromAppConfig))
            {
                ipForLocalDebug = ipFromAppConfig;
                Console.WriteLine(string.Format("已加载配置文件中的ip地址: {0}", ipForLocalDebug));
            }

            EndpointAddress address = new EndpointAddress(new Uri(ipForLocalDebug), EndpointIdentity.CreateDnsIdentity("localhost"), new AddressHeader[] { });
            string endpointName = "BasicHttpBinding_IService1";
            clientForUpdate = new Service1Client(endpointName, address);
            clientForUpdate.GetUpdateShuoMingCompleted += clientForUpdate_GetUpdateShuoMingCompleted;
            clientForUpdate.AllFileSizeCompleted += clientForUpdate_AllFileSizeCompleted;
            clientForUpdate.NewFilesCompleted += clientForUpdate_NewFilesCompleted;
            clientForUpdate.GetNewFileCompleted += clientForUpdate_GetNewFileCompleted;
            clientForUpdate.ServerVerCompleted += clientForUpdate_ServerVerCompleted;
            clientForUpdate.Open();

            clientForUpdate.ServerVerAsync();
        }

        /// <summary>
        /// On success stores the server version and asks for the total download size; on failure
        /// prints the inner exception message, waits 10 seconds and ends this process.
        /// </summary>
        static void clientForUpdate_ServerVerCompleted(object sender, ServerVerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                m_strServerVerNewest = e.Result;
                Console.WriteLine(string.Format("服务器上最新的程序版本是{0}", m_strServerVerNewest));
                clientForUpdate.AllFileSizeAsync();
                return;
            }
            Console.WriteLine(e.Error.InnerException.Message);
            Thread.Sleep(new TimeSpan(0, 0, 10));
            Process.GetCurrentProcess().Kill();
        }

        static void clientForUpdate_AllFileSizeCompleted(object sender, AllFileSizeCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                m_AllFileSize = e.Result;
                // Converts bytes to megabytes with a 1024000 divisor, rounded to two places:
                // 2048000 bytes prints 2Mb.
                double dobAllFileSizeMb = Math.Round(m_AllFileSize / 1024000.0, 2);
                Console.WriteLine(dobAllFileSizeMb.ToString() + "Mb");
                // Allocated here so the final join has a target whose length equals the total; the
                // zip written later is exactly this many bytes.
                bytesRec = new byte[m_AllFileSize];
                clientForUpdate.GetUpdateShuoMingAsync();
            }
            else
                Console.WriteLine(e.Error.InnerException.Message);
        }
        /// <summary>
        /// Prints the release notes, then compares local and server versions as numbers; a strictly
        /// newer server version starts the download, otherwise the process waits two seconds and
        /// kills itself.
        /// </summary>
        static void clientForUpdate_GetUpdateShuoMingCompleted(object sender, GetUpdateShuoMingCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                try
                {
                    string[] arrStrShuoming = e.Result.ToArray();
                    foreach (string item in arrStrShuoming)
                    {
                        Console.WriteLine(item);
                    }
                    string strLocalVer = "最新版本：";
                    {
                        float fltLocalVer = GetVerFloat(m_strLocalVer);
                        Console.WriteLine(strLocalVer + Convert.ToString(fltLocalVer));
                        string strServerVer = "当前版本：";
                        {
                            float fltServerVer = GetVerFloat(m_strServerVerNewest);
                            Console.WriteLine(strServerVer + Convert.ToString(fltServerVer));
                            if (GetVerFloat(m_strLocalVer) < GetVerFloat(m_strServerVerNewest))
                            {
                                Console.WriteLine("开始更新!");
                                StartUpdate();
                            }
                            else
                            {
                                Console.WriteLine("已经是最新版本，不需要更新!");
                                Thread.Sleep(2000);
                                Process.GetCurrentProcess().Kill();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            else
                Console.WriteLine(e.Error.InnerException.Message);
        }
        static void StartUpdate()
        {
            try
            {
                // A fresh dictionary means chunks from any earlier run cannot count toward
                // completion.
                bytesDictForRec = new Dictionary<int, byte[]>();
                clientForUpdate.NewFilesAsync();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Receives the list of file names and schedules one request per name on a 100 ms timer, in
        /// list order.
        /// </summary>
        static void clientForUpdate_NewFilesCompleted(object sender, NewFilesCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                m_Files = e.Result.ToArray();
                if (m_Files != null)
                {
                    int indexOfReq = 0;//只和服务器交互的时候需要
                    bool lastBool = false;//只和服务器交互的时候需要,false不是最后一次交互

                    var timerForDown = new System.Timers.Timer();
                    timerForDown.Interval = 100;
                    timerForDown.Elapsed += new ElapsedEventHandler
                    (
                        delegate(object sender2, ElapsedEventArgs e2)
                        {
                            // Every name except the last is sent with lastBool false; the last
                            // tick sends the final index with lastBool true and stops the timer.
                            // With three names, indexes 0 and 1 go out on two ticks and index 2 on
                            // the third.
                            if (indexOfReq < m_Files.Length - 1)
                            {
                                DownFile(m_Files[indexOfReq], lastBool, indexOfReq);
                                indexOfReq++;
                            }
                            else
                            {
                                timerForDown.Stop();
                                lastBool = true;
                                DownFile(m_Files[indexOfReq], lastBool, indexOfReq);
                            }
                        }
                    );
                    timerForDown.Start();
                }
            }
        }
        /// <summary>
        /// Stores each chunk under its request index and, once the count matches the file list,
        /// joins and saves them; an error result or missing user state drops the chunk without a
        /// message.
        /// </summary>
        static void clientForUpdate_GetNewFileCompleted(object sender, GetNewFileCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                    return;
                byte[] arrRecFile = e.Result;
                List<object> objs = e.UserState as List<object>;
                if (objs == null)
                    return;
                // The user state order must match DownFile: element 0 is the last flag, element 1
                // the index.
                bool lastBool = (bool)objs[0];
                int indexOfReq = (int)objs[1];
                // Completions arrive on pool threads, possibly at once.
                lock (bytesDictForRecLock)
                {
                    // A repeated index overwrites its earlier chunk instead of throwing, so it is
                    // not counted twice.
                    if (!bytesDictForRec.ContainsKey(indexOfReq))
                        bytesDictForRec.Add(indexOfReq, arrRecFile);
                    else
                        bytesDictForRec[indexOfReq] = arrRecFile;
                    // Completion is judged by count alone, and the join runs while the lock is
                    // still held.
                    if (bytesDictForRec.Count == m_Files.Length)
                        ObrivexAfterRecFinished();
                }
                // Progress percentage: 3 of 4 chunks prints 75.
                Console.WriteLine((int)Math.Round(100.0 * bytesDictForRec.Count() / m_Files.Length));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Sorts chunks by index, copies them end to end into bytesRec starting at indexOfDes,
        /// replaces any existing zip with the whole buffer, then asks the user whether to install
        /// now; No ends the process.
        /// </summary>
        static void ObrivexAfterRecFinished()
        {
            try
            {
                // Rebuilt in ascending key order so the copy loop reads chunks in file-list order.
                bytesDictForRec = ObrivexDictSortByKey<int, byte[]>(bytesDictForRec);
                foreach (KeyValuePair<int, byte[]> valuePair in bytesDictForRec)
                {
                    byte[] arrbyteTemp = valuePair.Value;
                    m_downingFileSize += arrbyteTemp.Length;

                    // Throws if the chunks together run past the size allocated earlier; the catch
                    // below only prints the message.
                    Buffer.BlockCopy(arrbyteTemp, 0, bytesRec, indexOfDes, arrbyteTemp.Length);
                    indexOfDes += arrbyteTemp.Length;
                }
                if (File.Exists(updatePackFullName))
                    File.Delete(updatePackFullName);
                // CreateNew fails when the file already exists, hence the delete just above.
                FileStream fileStream = new FileStream(updatePackFullName, FileMode.CreateNew);
                fileStream.Write(bytesRec, 0, bytesRec.Length);
                fileStream.Close();

                String msg;
                msg = "更新完成，尽快重启运行JcsChina获得新版本\r\n\r\n" +
                   "您还有2秒钟后点击是\r\n" +

               "点击：取消 可以过1个小时之后再尝试\r\n" +
                   "";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                System.Windows.Forms.MessageBoxIcon icon = MessageBoxIcon.Exclamation;
                System.Windows.Forms.DialogResult buttonPress = MessageBox.Show(msg, "重要提示", buttons, icon);

                if (buttonPress == System.Windows.Forms.DialogResult.Yes)
                {
                    StartSetup();
                }
                else
                {
                    Process.GetCurrentProcess().Kill();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Sends one asynchronous file request only while the channel is open; otherwise nothing is
        /// sent for that index, and exceptions are printed.
        /// </summary>
        private static void DownFile(string fileName, bool lastBool, int i)
        {
            try
            {
                if (clientForUpdate.State == CommunicationState.Opened)
                {
                    List<object> objs = new List<object>();
                    objs.Add(lastBool);
                    objs.Add(i);
                    clientForUpdate.GetNewFileAsync(fileName, objs);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Returns a new dictionary filled in ascending key order; the input dictionary is left as
        /// it was.
        /// </summary>
        public static Dictionary<K, T> ObrivexDictSortByKey<K, T>(Dictionary<K, T> dict)
        {
            Dictionary<K, T> newDic = new Dictionary<K, T>();
            IOrderedEnumerable<KeyValuePair<K, T>> ios = dict.OrderBy(pair => pair.Key);
            foreach (var item in ios)
            {
                newDic.Add(item.Key, item.Value);
            }
            return newDic;
        }

        /// <summary>
        /// Fetches the body of a public HTTP endpoint as UTF-8 text; any exception yields null.
        /// </summary>
        public static string GetIpChange()
        {
            try
            {
                string url = "http://pv.sohu.com/cityjson";
                var uri = new Uri(url);
                var wr = WebRequest.Create(uri);
                var s = wr.GetResponse().GetResponseStream();
                StreamReader sr = new StreamReader(s, Encoding.UTF8);
                var all = sr.ReadToEnd();
                return all;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Hard-coded local version, which GetVerFloat turns into 1000; ReadLine keeps the process
        /// alive while the asynchronous callbacks run.
        /// </summary>
        static void Main(string[] args)
        {
            m_strLocalVer = "1.0.0.0";
            ClientInit();
            Console.ReadLine();
        }

        /// <summary>
        /// Kills the listed processes first so their files can be overwritten, extracts the zip
        /// with an empty filter into the startup directory, waits two seconds and ends this
        /// process.
        /// </summary>
        static void StartSetup()
        {
            try
            {
                ObrivexKillMainProcess();

                FastZip fastZip = new FastZip();
                fastZip.ExtractZip(updatePackFullName, Application.StartupPath, "");

                Console.WriteLine("主程序更新完毕,2秒钟后执行");
                Thread.Sleep(2000);

                Process.GetCurrentProcess().Kill();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Kills every running process whose name matches the main app or any of the four other
        /// listed names, then waits two seconds for them to exit; any exception is swallowed.
        /// </summary>
        static void ObrivexKillMainProcess()
        {
            try
            {
                Process[] processArr = Process.GetProcesses();
                for (int i = 0; i < processArr.Length; i++)
                {
                    if (processArr[i].ProcessName == mainAppProcessName || processArr[i].ProcessName == "RenravelCloudUpdate" ||
                        processArr[i].ProcessName == "RenravelCloudUpdateForUat" || processArr[i].ProcessName == "RenravelCloudUpdateOfUpdate" ||
                        processArr[i].ProcessName == "RenravelCloudApp")
                        processArr[i].Kill();
                }
                Thread.Sleep(2000);
            }
            catch (Exception)
            {
            }
        }

        public static float GetVerFloat(string verString)
        {
            float verInt = 0;
            try
            {
                if (!string.IsNullOrWhiteSpace(verString))
                {
                    string[] verArr = verString.Split((new char[] { '.' }));
                    if (verArr.Length == 4)
                    {
                        verInt = ConvertStringToInt32(verArr[0]) * 1000 + ConvertStringToInt32(verArr[1]) * 100 + ConvertStringToInt32(verArr[2]) * 10 + ConvertStringToInt32(verArr[3]);
                    }
                }
            }
            catch (Exception)
            {
            }
            return verInt;
        }

        /// <summary>
        /// Returns 0 for text that is not a valid Int32, so "x" and "" both give 0.
        /// </summary>
        private static Int32 ConvertStringToInt32(string strings)
        {
            Int32 expectedInt;
            if (!Int32.TryParse(strings, out expectedInt))
            {
                return 0;
            }
            else
            {
                return expectedInt;
            }
        }
    }
}
