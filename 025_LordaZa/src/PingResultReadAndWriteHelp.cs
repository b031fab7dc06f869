/*
 * Keeps the last ping result per server in a static dictionary and stores it in a CSV file under
 * the app's setting folder. `Read` loads the file into the dictionary and `InsertOrUpdate` records
 * new results. `WriteTpl` writes the whole dictionary back on a background task. Every entry is
 * keyed by group, name and exchange order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ObservableClass;

namespace LordaZa
{
    public class PingResultReadAndWriteHelp
    {
        /// <summary>
        /// Key is `StringHelp.StringJoin(group, chinese, exOrder)`, built the same way in `Read`
        /// and `InsertOrUpdate`.
        /// </summary>
        public static Dictionary<string, ServerSelectDataGridClass> pingResultDict = new Dictionary<string, ServerSelectDataGridClass>();
        static string fileNameForPingResult = Window1.jqbAppStartPath + @"setting\pingResult.txt";

        public static void Read()
        {
            if (File.Exists(fileNameForPingResult))
            {
                var list = ZendeVo.CSVHelp.ReadCSV(fileNameForPingResult);
                for (int i = 0; i < list.Count; i++)
                {
                    var arr = list[i];
                    // A row needs at least five columns: group, name, order, ping value, status;
                    // shorter rows are ignored.
                    if (arr.Length > 4)
                    {
                        string group = arr[0];
                        string chinese = arr[1];
                        int exOrder = Convert.ToInt32(arr[2]);
                        int value = Convert.ToInt32(arr[3]);
                        string status = arr[4];
                        var key = StringHelp.StringJoin(group, chinese, exOrder);

                        // When the file repeats a key, the first row wins, and entries already in
                        // memory are not overwritten.
                        if (!pingResultDict.ContainsKey(key))
                        {
                            ServerSelectDataGridClass serverSelectDataGridClassTmp =
                                new ServerSelectDataGridClass
                                {
                                    dataGroup = group,
                                    dataChinese = chinese,
                                    exOrder = exOrder,
                                    pingValue = value,
                                    status = status,
                                };

                            pingResultDict.Add(key, serverSelectDataGridClassTmp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the write on the thread pool so a caller on the UI thread doesn't wait on file I/O;
        /// errors are only logged.
        /// </summary>
        public static void WriteTpl()
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    Write();
                }
                catch (Exception ex)
                {
                    LogHelp.LogError(ex.ToString());
                }
            });
        }

        private static void Write()
        {
            try
            {
                List<string[]> listSave = new List<string[]>();
                // Keys are copied to a list first, so the loop works on a fixed key list.
                var list = pingResultDict.Keys.ToList();

                for (int i = 0; i < list.Count; i++)
                {
                    var key = list[i];
                    // Checks the key again, because the dictionary may have changed since the keys
                    // were copied.
                    if (pingResultDict.ContainsKey(key))
                    {
                        var serverSelectDataGridClassTmp = pingResultDict[key];
                        string[] arrTmp = new string[] { serverSelectDataGridClassTmp.dataGroup, serverSelectDataGridClassTmp.dataChinese, serverSelectDataGridClassTmp.exOrder.ToString(), serverSelectDataGridClassTmp.pingValue.ToString(), serverSelectDataGridClassTmp.status };

                        listSave.Add(arrTmp);
                    }
                }
                // The whole file is rewritten from the dictionary on each save.
                ZendeVo.CSVHelp.WriteCSV(fileNameForPingResult, listSave);
            }
            catch (IOException ex)
            {
                LogHelp.LogError(ex.ToString());
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }

        public static void InsertOrUpdate(ServerSelectDataGridClass server)
        {
            var key = StringHelp.StringJoin(server.dataGroup, server.dataChinese, server.exOrder);

            // An existing key has its entry replaced by this row object; a new key is added.
            if (!pingResultDict.ContainsKey(key))
            {
                pingResultDict.Add(key, server);
            }
            else
            {
                pingResultDict.Remove(key);
                pingResultDict.Add(key, server);
            }
        }
    }
}
