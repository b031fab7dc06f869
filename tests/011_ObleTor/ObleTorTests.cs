using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using TalviBex;
using Tests.TalviBex;
using Xunit;

namespace Tests.ObleTor
{
    /// <summary>Receives RalneDex's close call in place of its window (WPF, which does not run here).</summary>
    public class CloseMySelf : global::RalneDex.IService10ForCloseMySelf
    {
        public static ManualResetEvent called = new ManualResetEvent(false);

        public void CloseMoXingTestClient()
        {
            called.Set();
        }
    }

    [Collection("TalviBex")]
    public class ObleTorTests
    {
        [Fact]
        public void ObleTorClosesTheServerAndTheClientNamedInItsArgumentsAndRunsUntilItsExitCommand()
        {
            global::RalneDex.Program.closeEvent.Reset();
            using (ServiceHost server = TalviBexHost.Open(typeof(Service9ForClose), typeof(IService9ForClose), new EndpointAddress("net.tcp://localhost:4559/Service9ForClose")))
            using (ServiceHost client = TalviBexHost.Open(typeof(CloseMySelf), typeof(global::RalneDex.IService10ForCloseMySelf), new EndpointAddress("net.tcp://localhost:4558/Service10ForCloseMySelf")))
            {
                Process tray = TalviBexHost.Start("ObleTor.exe", "TalviBex RalneDex 本机", true);
                try
                {
                    Assert.True(global::RalneDex.Program.closeEvent.WaitOne(20000));
                    Assert.True(CloseMySelf.called.WaitOne(20000));
                    Assert.False(tray.WaitForExit(1500));

                    // The exit command is in the hidden string table, so it reads as an empty line.
                    tray.StandardInput.WriteLine();
                    Assert.True(tray.WaitForExit(20000));
                    Assert.Equal(0, tray.ExitCode);
                }
                finally
                {
                    if (!tray.HasExited) tray.Kill();
                    global::RalneDex.Program.closeEvent.Reset();
                }
            }
        }
    }
}
