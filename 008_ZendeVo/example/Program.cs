using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolbeTix;
using ObrivexOrder;
using ZendeVo;

namespace ZendeVoExample
{
    /// <summary>
    /// Loads the indicators and strategies found in the five plug-in folders beside this program,
    /// feeds the chosen ones the same bars and prints what they return. Arguments name the classes
    /// to run; without them two built indicators (029, 028) and one built strategy (018) run.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // The catalogue scan looks for the folders under the working folder.
            Directory.SetCurrentDirectory(baseDir);
            ClientData.ClientDataStoreBaseDir = baseDir;

            // The folder watcher takes its file pattern from the hidden string table, so this
            // example reads each folder's DLL bytes itself and hands them on as the watcher would.
            var folders = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(ObrivexConstForDirectory.directoryForZhiBiaoNeiZhiZhuTu, "ZhiBiao指标"),
                new KeyValuePair<string, string>(ObrivexConstForDirectory.directoryForZhiBiaoNeiZhiFuTu, "ZhiBiao指标"),
                new KeyValuePair<string, string>(ObrivexConstForDirectory.directoryForZhiBiaoDiy, "ZhiBiao指标"),
                new KeyValuePair<string, string>(ObrivexConstForDirectory.directoryForMoXingNeiZhi, "MoXing模型"),
                new KeyValuePair<string, string>(ObrivexConstForDirectory.directoryForMoXingDiy, "MoXing模型"),
            };
            var found = new List<KeyValuePair<Dictionary<string, byte[]>, ObrivexZhiBiaoMoXingInfoClass>>();
            foreach (var folder in folders)
            {
                string dir = Path.Combine(baseDir, folder.Key);
                if (!Directory.Exists(dir)) continue;
                var bytes = Directory.GetFiles(dir, "*.dll").ToDictionary(f => Path.GetFileName(f), f => File.ReadAllBytes(f));
                var infos = new List<ObrivexZhiBiaoMoXingInfoClass>();
                foreach (string f in Directory.GetFiles(dir, "*.dll"))
                {
                    var proxy = new JqbProxyClient();
                    if (proxy.LoadAssemblyFromBytesDict(bytes, f))
                        infos.AddRange(proxy.GetZhiBiaoMoXingInfoClass(folder.Value, f).Values);
                }
                Console.WriteLine(folder.Key + ": " + string.Join(", ", infos.Select(i => i.className)));
                found.AddRange(infos.Select(i => new KeyValuePair<Dictionary<string, byte[]>, ObrivexZhiBiaoMoXingInfoClass>(bytes, i)));
            }

            string[] classNames = args.Length > 0 ? args : new[] { "Ma_简单移动平均线", "Macd_指数平滑异向移动平均线", "JqbMaCrossBase1" };
            var chosen = classNames.SelectMany(n => found.Where(f => f.Value.className == n)).ToList();

            InputClassForDll input = Input();
            foreach (var f in chosen)
            {
                ObrivexZhiBiaoMoXingInfoClass info = f.Value;
                var run = new DllRunHighHelp(info.dllPath, info.nameSpace, info.className, info.methodName, f.Key);
                OutputClassForDll output = run.ZhiBaioMoXingSetValueAndJiSuan(info.nameSpace, info.className, info.methodName,
                    info.canShuDict.Values.ToList(), input);
                Console.WriteLine();
                Console.WriteLine(info.nameSpace + "." + info.className + " (" + info.methodName + ", " + Path.GetFileName(info.dllPath) + ")");
                Console.WriteLine("  parameters: " + string.Join(", ", info.canShuDict.Values.Select(c => c.name + "=" + c.valueDefaul)));
                for (int i = 0; output.QuXianList != null && i < output.QuXianList.Count; i++)
                {
                    Console.WriteLine("  line " + i + ", last 5: " + string.Join(" ", output.QuXianList[i].Skip(Math.Max(0, output.QuXianList[i].Count - 5)).Select(v => v.ToString("0.##"))));
                }
                if (output.ChuiZhiXianList != null)
                {
                    Console.WriteLine("  marks (bar:code): " + string.Join(" ", output.ChuiZhiXianList.Select((v, i) => new { v, i }).Where(m => m.v > 0).Select(m => m.i + ":" + m.v)));
                }
                Console.WriteLine("  debug: " + output.DebugStringOut);
            }
        }

        /// <summary>
        /// 120 one-minute bars: 40 down from 100, 40 up, 40 down again.
        /// </summary>
        private static InputClassForDll Input()
        {
            var closes = Enumerable.Range(0, 40).Select(i => 100f - i)
                .Concat(Enumerable.Range(0, 40).Select(i => 61f + i))
                .Concat(Enumerable.Range(0, 40).Select(i => 100f - i)).ToList();
            List<ObrivexHistory> bars = closes.Select((c, i) => new ObrivexHistory
            {
                mtime = 1600000000u + (uint)i * 60, mfOpen = c, mfHigh = c + 1, mfLow = c - 1, mfClose = c, mfVolume = 10, mfAmount = 10 * c
            }).ToList();
            return new InputClassForDll
            {
                Label = 800200, HistoryList = bars, HistoryListToday = bars, HistoryListBeforeToday = new List<ObrivexHistory>(),
                ZhouQi = 60, BuySell = new ObrivexBuySellClass(), PanKou = new BrineDorPanKou(),
                CtpZhangHaoClass = new ObrivexCtpZhangHaoClass(), NewBarBool = true
            };
        }
    }
}
