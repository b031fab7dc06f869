using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using ZendeVo;

namespace Tests.ZendeVo
{
    public class FileHelpTests
    {
        private static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "zendevo-files-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void Csv_WrittenWithAppendAndOwnSeparator_ReadsBackRowByRow()
        {
            string file = TempFile("a.csv");
            CSVHelp.WriteCSV(file, new List<string[]> { new[] { "IF", "3500" } });
            CSVHelp.WriteCSV(file, true, new List<string[]> { new[] { "rb", "4100" } });
            var rows = CSVHelp.ReadCSV(file);
            Assert.Equal(new[] { "IF", "3500" }, rows[0]);
            Assert.Equal(new[] { "rb", "4100" }, rows[1]);

            string tabbed = TempFile("b.txt");
            CSVHelp.WriteCSV(tabbed, false, new List<string[]> { new[] { "a,b", "c" } }, "\t");
            Assert.Equal(new[] { "a,b", "c" }, CSVHelp.ReadCSV(tabbed, "\t")[0]);
        }

        [Fact]
        public void TextFiles_Utf8AndDefault_RoundTripAndAppend()
        {
            string utf8 = TempFile("u.txt");
            StringWriteHelpUtf8.WriteString(utf8, new List<string> { "模型自定义" });
            StringWriteHelpUtf8.WriteString(utf8, true, new List<string> { "line2" });
            Assert.Equal(new List<string> { "模型自定义", "line2" }, StringWriteHelpUtf8.ReadString(utf8));

            string ansi = TempFile("d.txt");
            StringWriteHelpDefault.WriteString(ansi, new List<string> { "x", "y" });
            StringWriteHelpDefault.WriteString(ansi, new List<string> { "z" });
            Assert.Equal(new List<string> { "z" }, StringWriteHelpDefault.ReadString(ansi));
        }

        [Fact]
        public void LoadLog_AppendsOneTimedLinePerCall()
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"));
            string name = "test-" + Guid.NewGuid().ToString("N") + ".txt";
            ObrivexLogWriteTxtHelp.DllLoadLogWrite(name, "first");
            ObrivexLogWriteTxtHelp.DllLoadLogWrite(name, "second");
            string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", name));
            Assert.Equal(2, lines.Length);
            Assert.EndsWith(": first", lines[0]);
            Assert.EndsWith(": second", lines[1]);
        }

        [Fact]
        public void Watcher_FileHeldOpenForWriting_StillRaisesChangeEvent()
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"));
            string file = TempFile("held.log");
            var changed = new System.Threading.ManualResetEventSlim();
            var watcher = new ObrivexFileWthcher();
            watcher.Init(new List<string> { Path.GetDirectoryName(file) });
            watcher.ChangeEvent += (s, e) => changed.Set();
            using (var log = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                log.WriteByte(1);
                log.Flush();
                Assert.True(changed.Wait(5000));
            }
        }
    }
}
