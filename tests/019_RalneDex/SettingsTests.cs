using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using RalneDex;
using SolbeTix;
using Xunit;

namespace Tests.RalneDex
{
    public class SettingsTests
    {
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ralnedex-set-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void SettingsSavedAsJsonLoadBackAsThePlainModelInfo()
        {
            var youHua = new ObrivexZhiBiaoMoXingInfoForYouHuaClass { className = "MaCross", nameSpace = "fenmemex" };
            youHua.canShuDict.Add("n", new CanShuForYouHua { name = "n", type = "int", valueDefaul = "5", valueCurrent = "8", valueDown = "1", valueUp = "20" });
            string dir = TempDir();

            // The settings button saves the optimisation info as the plain model info.
            global::ClientMethodClass.ClientMethodClass.SaveDataToJsonFile("jqbZhiBiaoMoXingINfo", "jqbZhiBiaoMoXingInfo00.json", (ObrivexZhiBiaoMoXingInfoClass)youHua, dir);
            object loaded = new object();
            string path = global::ClientMethodClass.ClientMethodClass.LoadFileFromJsonClass("jqbZhiBiaoMoXingINfo", "jqbZhiBiaoMoXingInfo00.json", ref loaded, dir);

            var info = Assert.IsType<ObrivexZhiBiaoMoXingInfoClass>(loaded);
            Assert.Equal(Path.Combine(dir, "jqbZhiBiaoMoXingInfo00.json"), path);
            Assert.Equal("MaCross", info.className);
            Assert.Equal("8", info.canShuDict["n"].valueCurrent);
            Assert.Equal("int", info.canShuDict["n"].type);
        }

        [Fact]
        public void CommissionRowsGoToTheLocalConfigByCode()
        {
            string config = Path.Combine(TempDir(), "JqbLocalConfig.dll.config");
            File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings><add key=\"8002\" value=\"old\" /></appSettings></configuration>");

            JqbAppConfigHelper.SetAppConfigValueForguanjiancic(config, new List<string[]>
            {
                new[] { "8002", "铜", "5", "5", "6", "6" },
                new[] { "8101", "豆粕", "1.5", "1.5", "2", "2" },
            });

            var settings = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = config }, ConfigurationUserLevel.None).AppSettings.Settings;
            Assert.Equal("铜,5,5,6,6", settings["8002"].Value);
            Assert.Equal("豆粕,1.5,1.5,2,2", settings["8101"].Value);
        }
    }
}
