using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using SolbeTix;
using ZendeVo;

namespace Tests.ZendeVo
{
    /// <summary>
    /// A chart row's settings of a plug-in, copied from the catalogue entry on the row's first use
    /// (025's period chart registers each row's plug-in through this before it runs it).
    /// </summary>
    public class ZhiBiaoMoXingInfoDictTests
    {
        [Fact]
        public void DictDictAdd_EachCanvasOfAChartGetsItsOwnSlot()
        {
            var dict = new Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>>();
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictDictAdd(ref dict, "MACD", new ObrivexZhiBiaoMoXingInfoClass { className = "MACD", size = 3 });

            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictDictAdd(ref dict, "MACD", "IF1", 1);
            ObrivexZhiBiaoMoXingInfoClass row1 = ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexGetZhiBiaoMoXingInfoFromDictNotRef(dict, "MACD", "IF1", 1);
            row1.size = 9;
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictDictSetValue(ref dict, "MACD", row1, 1, "IF1");

            // A second row of the same chart with the same indicator.
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictDictAdd(ref dict, "MACD", "IF1", 2);
            ObrivexZhiBiaoMoXingInfoClass row2 = ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexGetZhiBiaoMoXingInfoFromDictNotRef(dict, "MACD", "IF1", 2);
            Assert.NotNull(row2);
            Assert.Equal("MACD", row2.className);
            Assert.Equal(3L, row2.size);

            // Adding again leaves a row's own settings as they are.
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictDictAdd(ref dict, "MACD", "IF1", 1);
            Assert.Equal(9L, ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexGetZhiBiaoMoXingInfoFromDictNotRef(dict, "MACD", "IF1", 1).size);
        }

        [Fact]
        public void CatalogueMerge_AModelFoundInAnotherFileDoesNotStopTheOthers()
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"));
            // Every known strategy of 018 (optimisation catalogue) and indicator of 029 (trading
            // catalogue) was last seen in another file.
            var forTest = new ObrivexFilesWatchersForDllsHelpForTestClient();
            forTest.brineDorBytesLoadDictForMoXingNeiZhi.assemblyDictionary = Folder(ObrivexConstForDirectory.directoryForMoXingNeiZhi, typeof(global::PritaVik.JqbMaCrossBase1));
            var names = new List<string>();
            var scanned = ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingGetDirectory(ObrivexConstForDirectory.directoryForMoXingNeiZhi, "MoXing模型", forTest, null, ref names);
            var catalogue = scanned.ToDictionary(kv => kv.Key, kv => new ObrivexZhiBiaoMoXingInfoForYouHuaClass(kv.Value) { dllPath = "old.dll" });
            names = new List<string>();
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictInitInitAndUpdateForTest(ObrivexConstForDirectory.directoryForMoXingNeiZhi, "MoXing模型", ref catalogue, "none.xml", forTest, ref names);
            Assert.True(catalogue.Count > 1);
            Assert.All(catalogue.Values, m => Assert.NotEqual("old.dll", m.dllPath));

            var forTrade = new ObrivexFilesWatchersForDllsHelpForTrade();
            forTrade.brineDorBytesLoadDictForZhiBiaoDiy.assemblyDictionary = Folder(ObrivexConstForDirectory.directoryForZhiBiaoDiy, typeof(JqbZhiBiaoNeiZhiZhuTu指标内置主图.Ma_简单移动平均线));
            names = new List<string>();
            var tradeCatalogue = new Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>>();
            foreach (var kv in ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingGetDirectory(ObrivexConstForDirectory.directoryForZhiBiaoDiy, "ZhiBiao指标", null, forTrade, ref names))
            {
                ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictDictAdd(ref tradeCatalogue, kv.Key, new ObrivexZhiBiaoMoXingInfoClass { dllPath = "old.dll" });
            }
            names = new List<string>();
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictInitInitAndUpdateForTrade(ObrivexConstForDirectory.directoryForZhiBiaoDiy, "ZhiBiao指标", ref tradeCatalogue, forTrade, ref names);
            Assert.True(tradeCatalogue.Count > 1);
            Assert.All(tradeCatalogue.Keys, k => Assert.NotEqual("old.dll", ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexGetZhiBiaoMoXingInfoFromDictNotRef(tradeCatalogue, k).dllPath));
        }

        [Fact]
        public void CatalogueMerge_ALibraryThatFailsToLoadLeavesTheCatalogueAsItWas()
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"));
            string folder = Path.Combine(Directory.GetCurrentDirectory(), ObrivexConstForDirectory.directoryForZhiBiaoNeiZhiFuTu);
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "Broken.dll"), new byte[] { 1, 2, 3 });
            var forTrade = new ObrivexFilesWatchersForDllsHelpForTrade();
            forTrade.brineDorBytesLoadDictForZhiBiaoNeiZhiFuTu.assemblyDictionary = new Dictionary<string, byte[]> { { "Broken.dll", new byte[] { 1, 2, 3 } } };
            var catalogue = new Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>>();
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictDictAdd(ref catalogue, "Kept", new ObrivexZhiBiaoMoXingInfoClass { className = "Kept" });
            var names = new List<string>();
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictInitInitAndUpdateForTrade(ObrivexConstForDirectory.directoryForZhiBiaoNeiZhiFuTu, "ZhiBiao指标", ref catalogue, forTrade, ref names);
            Assert.True(catalogue.ContainsKey("Kept"));
        }

        /// <summary>
        /// The plug-in folder under the working folder with a copy of the given type's library, and its bytes as the
        /// folder watcher holds them.
        /// </summary>
        private static Dictionary<string, byte[]> Folder(string name, Type plugIn)
        {
            string folder = Path.Combine(Directory.GetCurrentDirectory(), name);
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plugIn.Assembly.GetName().Name + ".dll"), Path.Combine(folder, "CatalogueMerge.dll"), true);
            // The library is copied from the test's folder (another test may have loaded the plug-in
            // from bytes); the scan's own domain starts in the test host's folder, so the libraries
            // the plug-in uses are handed over as bytes too.
            return Directory.GetFiles(folder, "*.dll").Concat(plugIn.Assembly.GetReferencedAssemblies().Select(a => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, a.Name + ".dll")).Where(File.Exists))
                .ToDictionary(f => Path.GetFileName(f), f => File.ReadAllBytes(f));
        }
    }
}
