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
    /// The plug-in path with the built strategy of 018 PritaVik: parameters and a run through DllRunHighHelp.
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

        [Fact]
        public void PlugIn_LoadedFromBytes_ParametersFromText_RunOnBars()
        {
            string folder = ModelFolder();
            string dll = Path.Combine(folder, "PlugInRun.dll");
            File.Copy(pritaVik, dll, true);
            // The folder loader takes its file pattern from the hidden string table, so the
            // bytes are read here as the loader would hand them on.
            var bytes = new Dictionary<string, byte[]> { { "PlugInRun.dll", File.ReadAllBytes(dll) } };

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
