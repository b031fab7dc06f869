using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using Xunit;

namespace Tests.ObveLio
{
    // ObveLio ends itself (Process.Kill) on every path, so it runs as its own process from a copy of its folder,
    // its IpForUpdateClient pointed at the update-server stand-in hosted here on a free loopback port.
    public class UpdateTests
    {
        static readonly string[] programFiles = { "ObveLio.exe", "ObveLio.exe.config", "ICSharpCode.SharpZipLib.dll",
            "System.Memory.dll", "System.Buffers.dll", "System.Runtime.CompilerServices.Unsafe.dll",
            "System.Numerics.Vectors.dll", "System.Threading.Tasks.Extensions.dll" };

        static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "obvelio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string ServerFolder(string version)
        {
            string dir = NewFolder();
            File.WriteAllLines(Path.Combine(dir, "UpdateInfo.txt"), new[] { version, "note one" });
            File.WriteAllText(Path.Combine(dir, "a.txt"), "new a");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            var data = new byte[50000];
            new Random(3).NextBytes(data);
            File.WriteAllBytes(Path.Combine(dir, "sub", "b.bin"), data);
            return dir;
        }

        // Runs ObveLio against the address (its stdin kept open, as a console would) until it ends itself;
        // with pressYes under Xvfb (on a display numbered after the server's port, so that no other run takes it; no reset
        // when xdotool, its last client, leaves), pressing Enter at its Yes/No prompt (centred under the pointer) once the
        // pack is written.
        static string RunObveLio(string address, string dir, bool pressYes)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string name in programFiles)
                File.Copy(Path.Combine(bin, name), Path.Combine(dir, name));
            string config = Path.Combine(dir, "ObveLio.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("value=\"http://127.0.0.1:9001/Service1\"", "value=\"" + address + "\""));
            var start = pressYes
                ? new ProcessStartInfo("xvfb-run", "-n " + new Uri(address).Port + " -s '-noreset -screen 0 1280x1024x24' " +
                    "sh -c 'sleep 40 | mono ObveLio.exe & p=$!; while kill -0 $p 2>/dev/null; do sleep 1; " +
                    "[ -f updateOfUpdatePack.zip ] && xdotool key Return; done'")
                : new ProcessStartInfo("mono", "ObveLio.exe") { RedirectStandardInput = true };
            start.WorkingDirectory = dir;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (var process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEndAsync();
                bool ended = process.WaitForExit(60000);
                if (!ended)
                    process.Kill();
                Assert.True(ended, "ObveLio did not end by itself: " + output.Result);
                return output.Result;
            }
        }

        static string FreeAddress()
        {
            return "http://127.0.0.1:" + global::Tests.TalviBex.TalviBexHost.FreePort() + "/Service1";
        }

        static string RunAgainstServer(string version, bool pressYes, out string serverDir, out string dir)
        {
            serverDir = ServerFolder(version);
            dir = NewFolder();
            string address = FreeAddress();
            ServiceHost host = AutoUpdate.Program.Start(serverDir, address, 16000);
            try
            {
                return RunObveLio(address, dir, pressYes);
            }
            finally
            {
                host.Close();
            }
        }

        [Fact]
        public void NewerVersionArrivesWholeInChunksAndYesUnpacksItIntoTheProgramFolder()
        {
            string output = RunAgainstServer("1.0.0.1", true, out string serverDir, out string dir);

            Assert.Contains("开始更新!", output);
            Assert.Contains("主程序更新完毕", output);
            Assert.Equal("new a", File.ReadAllText(Path.Combine(dir, "a.txt")));
            Assert.Equal(File.ReadAllBytes(Path.Combine(serverDir, "sub", "b.bin")), File.ReadAllBytes(Path.Combine(dir, "sub", "b.bin")));
            Assert.False(File.Exists(Path.Combine(dir, "UpdateInfo.txt")));
        }

        [Fact]
        public void SameVersionDownloadsNothing()
        {
            string output = RunAgainstServer("1.0.0.0", false, out string serverDir, out string dir);

            Assert.Contains("note one", output);
            Assert.Contains("已经是最新版本，不需要更新!", output);
            Assert.False(File.Exists(Path.Combine(dir, "updateOfUpdatePack.zip")));
            Assert.False(File.Exists(Path.Combine(dir, "a.txt")));
        }

        [Fact]
        public void NoServerPrintsTheConnectErrorAndEnds()
        {
            string dir = NewFolder();

            string output = RunObveLio(FreeAddress(), dir, false);

            Assert.Contains("Connection refused", output);
            Assert.DoesNotContain("服务器上最新的程序版本", output);
            Assert.False(File.Exists(Path.Combine(dir, "updateOfUpdatePack.zip")));
        }
    }
}
