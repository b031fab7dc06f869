using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using Xunit;

namespace Tests.TalviBex
{
    [Collection("TalviBex")]
    public class CloseTests
    {
        [Fact]
        public void TalviBexStartsOnItsConfiguredPortsAndClosesWhenAskedRemotely()
        {
            Process server = TalviBexHost.Start("TalviBex.exe", "", false);
            try
            {
                int free = -1;
                for (int i = 0; i < 100 && free < 0; i++)
                {
                    try { free = new global::RalneDex.ServiceReference1ForLocal.Service1ForLocalClient(TalviBexHost.Binding(), new EndpointAddress("net.tcp://localhost:4551/Service1ForLocal")).GetCountForCanSheToCache(); }
                    catch (System.Net.Sockets.SocketException) { Thread.Sleep(200); }
                }
                Assert.True(free > 0);

                new global::RalneDex.Service9ForCloseComputerServer.Service9ForCloseClient(TalviBexHost.Binding(), new EndpointAddress("net.tcp://localhost:4559/Service9ForClose")).CloseComputerServer();
                Assert.True(server.WaitForExit(20000));
            }
            finally
            {
                if (!server.HasExited) server.Kill();
            }
        }
    }
}
