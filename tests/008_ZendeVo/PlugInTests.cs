using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using SolbeTix;
using ZendeVo;
using PritaVik;

namespace Tests.ZendeVo
{
    /// <summary>
    /// The plug-in path with the built strategies of 018 PritaVik and 017 TaldaZo: model folder,
    /// watcher, discovery in its own AppDomain, parameters and a run through DllRunHighHelp.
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

        private static readonly string pritaVik = typeof(JqbMaCrossBase1).Assembly.Location;
        private static readonly string taldaZo = typeof(global::TaldaZo.ObrivexMoXing1).Assembly.Location;

        /// <summary>
        /// The plug-ins' own libraries sit beside them in the folder, as deployed: the discovery
        /// domain resolves them from the folder's bytes.
        /// </summary>
        private static void CopyWithLibraries(string dll, string folder, string name)
        {
            File.Copy(dll, Path.Combine(folder, name), true);
            foreach (Type t in new[] { typeof(ObrivexHistory), typeof(global::EldeLio.VfClass) })
                File.Copy(t.Assembly.Location, Path.Combine(folder, Path.GetFileName(t.Assembly.Location)), true);
        }

        [Fact]
        public void ModelFolder_DiscoveredWithParameters_NewDllPickedUpByWatcher()
        {
            string folder = ModelFolder();
            File.Delete(Path.Combine(folder, "PlugInTwo.dll"));
            CopyWithLibraries(pritaVik, folder, "PlugInOne.dll");
            var watcher = new ObrivexFilesWatchersForDllsHelpForTestClient();
            watcher.FileWatchersInitAndDllBytesLoad();
            Assert.Contains("PlugInOne.dll", watcher.brineDorBytesLoadDictForMoXingDiy.assemblyDictionary.Keys);
            Assert.DoesNotContain("PlugInTwo.dll", watcher.brineDorBytesLoadDictForMoXingDiy.assemblyDictionary.Keys);

            var names = new List<string>();
            var infos = ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingGetDirectory(
                ObrivexConstForDirectory.directoryForMoXingDiy, indTeZheng, watcher, null, ref names);
            ObrivexZhiBiaoMoXingInfoClass info = infos[nameof(JqbMaCrossBase1)];
            Assert.Equal("PritaVik", info.nameSpace);
            Assert.Equal(indTeZheng, info.methodName);
            Assert.Equal("PritaVik", info.company);
            Assert.Equal(new[] { "periodShort", "periodLong", "volForOrderSend", "countOfOrderMax" }, info.canShuDict.Keys);
            Assert.Equal("Int32", info.canShuDict["periodLong"].type);
            Assert.Equal("30", info.canShuDict["periodLong"].valueDefaul);
            Assert.Contains(nameof(Demo1), infos.Keys);

            var changed = new ManualResetEventSlim();
            watcher.ChangeEvent += (s, e) => changed.Set();
            File.Copy(taldaZo, Path.Combine(folder, "PlugInTwo.dll"));
            Assert.True(changed.Wait(20000));
            Assert.Contains("PlugInTwo.dll", watcher.brineDorBytesLoadDictForMoXingDiy.assemblyDictionary.Keys);
        }

        [Fact]
        public void PlugIn_LoadedFromBytes_ParametersFromText_RunOnBars()
        {
            string folder = ModelFolder();
            string dll = Path.Combine(folder, "PlugInRun.dll");
            File.Copy(pritaVik, dll, true);
            var load = new BrineDorBytesLoadDict { directoryFullPath = folder };
            load.Load();
            Dictionary<string, byte[]> bytes = load.assemblyDictionary;

            // The optimisation form carries the values typed by the user as text.
            var youHua = new List<CanShuForYouHua>
            {
                new CanShuForYouHua { name = "periodShort", type = "Int32", valueDefaul = "5", valueCurrent = "2" },
                new CanShuForYouHua { name = "periodLong", type = "Int32", valueDefaul = "30", valueCurrent = "" },
            };
            var run = new DllRunHighHelp(dll, "PritaVik", nameof(JqbMaCrossBase1), indTeZheng, bytes);
            Assert.NotNull(run.Cli);
            OutputClassForDll output = run.ZhiBaioMoXingSetValueAndJiSuan("PritaVik", nameof(JqbMaCrossBase1), indTeZheng,
                CanShuHelp.ObrivexCanShuListGetFromYouHua(youHua), Tests.EldeLio.Bars.Input(Enumerable.Range(1, 40).Select(i => (float)i)));

            Assert.Equal("", output.DebugStringOut);
            Assert.Equal(40, output.QuXianList[0].Count);
            Assert.Equal(39.5f, output.QuXianList[0].Last());   // periodShort set to 2 from its text
            Assert.Equal(25.5f, output.QuXianList[1].Last());   // periodLong left at 30 (empty text)
            Assert.Equal(5, JqbMaCrossBase1.periodShort);       // the run used its own copy of the bytes
        }
    }
}
