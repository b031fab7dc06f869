using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using SolbeTix;
using ZendeVo;

namespace Tests.ZendeVo
{
    /// <summary>
    /// The plug-in path: model folder, watcher, discovery in its own AppDomain, parameters and a
    /// run through DllRunHighHelp.
    /// </summary>
    public class PlugInTests
    {
        private const string indTeZheng = "MoXing模型";

        private static string ModelFolder()
        {
            // The catalogue scan looks for the folder under the working folder.
            string folder = Path.Combine(Directory.GetCurrentDirectory(), ObrivexConstForDirectory.directoryForMoXingDiy);
            Directory.CreateDirectory(folder);
            Directory.CreateDirectory(Path.Combine(Directory.GetCurrentDirectory(), ObrivexConstForDirectory.directoryForMoXingNeiZhi));
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"));
            ClientData.ClientDataStoreBaseDir = Directory.GetCurrentDirectory();
            return folder;
        }

        private static List<ObrivexHistory> Bars(params float[] closes)
        {
            return closes.Select((c, i) => new ObrivexHistory { mtime = (uint)(60 * (i + 1)), mfOpen = c, mfHigh = c, mfLow = c, mfClose = c, mfVolume = 1 }).ToList();
        }

        [Fact]
        public void ModelFolder_DiscoveredWithParameters_NewDllPickedUpByWatcher()
        {
            string folder = ModelFolder();
            File.Delete(Path.Combine(folder, "PlugInTwo.dll"));
            File.Copy(PlugIn.DllPath, Path.Combine(folder, "PlugInOne.dll"), true);
            var watcher = new ObrivexFilesWatchersForDllsHelpForTestClient();
            watcher.FileWatchersInitAndDllBytesLoad();
            Assert.Contains("PlugInOne.dll", watcher.brineDorBytesLoadDictForMoXingDiy.assemblyDictionary.Keys);
            Assert.DoesNotContain("PlugInTwo.dll", watcher.brineDorBytesLoadDictForMoXingDiy.assemblyDictionary.Keys);

            var names = new List<string>();
            var infos = ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingGetDirectory(
                ObrivexConstForDirectory.directoryForMoXingDiy, indTeZheng, watcher, null, ref names);
            ObrivexZhiBiaoMoXingInfoClass info = infos[PlugIn.ClassName];
            Assert.Equal(PlugIn.NameSpace, info.nameSpace);
            Assert.Equal(indTeZheng, info.methodName);
            Assert.Equal("Int32", info.canShuDict["period"].type);
            Assert.Equal("3", info.canShuDict["period"].valueDefaul);
            Assert.Equal("Single", info.canShuDict["factor"].type);

            var changed = new ManualResetEventSlim();
            watcher.ChangeEvent += (s, e) => changed.Set();
            File.Copy(PlugIn.DllPath, Path.Combine(folder, "PlugInTwo.dll"));
            Assert.True(changed.Wait(20000));
            Assert.Contains("PlugInTwo.dll", watcher.brineDorBytesLoadDictForMoXingDiy.assemblyDictionary.Keys);
        }

        [Fact]
        public void PlugIn_LoadedFromBytes_ParametersFromText_RunOnBars()
        {
            string folder = ModelFolder();
            string dll = Path.Combine(folder, "PlugInRun.dll");
            File.Copy(PlugIn.DllPath, dll, true);
            var load = new BrineDorBytesLoadDict { directoryFullPath = folder };
            load.Load();
            Dictionary<string, byte[]> bytes = load.assemblyDictionary;

            // The optimisation form carries the values typed by the user as text.
            var youHua = new List<CanShuForYouHua>
            {
                new CanShuForYouHua { name = "period", type = "Int32", valueDefaul = "3", valueCurrent = "2" },
                new CanShuForYouHua { name = "factor", type = "Single", valueDefaul = "1", valueCurrent = "0.5" },
            };
            var run = new DllRunHighHelp(dll, PlugIn.NameSpace, PlugIn.ClassName, indTeZheng, bytes);
            Assert.NotNull(run.Cli);
            OutputClassForDll output = run.ZhiBaioMoXingSetValueAndJiSuan(PlugIn.NameSpace, PlugIn.ClassName, indTeZheng,
                CanShuHelp.ObrivexCanShuListGetFromYouHua(youHua), new InputClassForDll { HistoryList = Bars(10, 20, 30, 40) });

            Assert.Equal(new float[] { 5, 7.5f, 12.5f, 17.5f }, output.QuXianList[0]);
            // The copy in this test's own assembly is untouched: the plug-in ran from its bytes.
            Assert.Equal(3, PlugIn.period);
            Assert.Empty(run.JiSuan("A", new InputClassForDll { HistoryList = Bars(1) }).QuXianList ?? new List<List<float>>());
        }
    }

    /// <summary>
    /// A minimal strategy on 007's plug-in contract: a moving average of the closes times a
    /// factor, with its two parameters as public static fields.
    /// </summary>
    public class PlugIn : InterfaceForDll
    {
        public static int period = 3;
        public static float factor = 1;

        internal static string DllPath { get { return typeof(PlugIn).Assembly.Location; } }
        internal static string NameSpace { get { return typeof(PlugIn).Namespace; } }
        internal static string ClassName { get { return typeof(PlugIn).Name; } }

        public OutputClassForDll MoXing模型(InputClassForDll input)
        {
            var closes = input.HistoryList.Select(h => h.mfClose).ToList();
            var line = closes.Select((c, i) => closes.Skip(Math.Max(0, i - period + 1)).Take(Math.Min(period, i + 1)).Average() * factor).ToList();
            return new OutputClassForDll { QuXianList = new List<List<float>> { line } };
        }

        public OutputClassForDll ZhiBiao指标(InputClassForDll input) { return MoXing模型(input); }
        public void OnTimer(DateTime dateTime) { }
        public void Exit() { }
        public void Init() { }
        public void OnCancelOrderFailed(Order order, string msg) { }
        public void OnOrder(Order order) { }
        public void OnOrderCanceled(Order order) { }
        public void OnOrderRejected(Order order) { }
        public void OnTrade(Trade trade) { }
    }
}
