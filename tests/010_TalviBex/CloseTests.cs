using System.Diagnostics;
using System.ServiceModel;
using System.Threading;
using TalviBex;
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
                    try { free = TalviBexHost.Channel<IService1ForLocal>(new EndpointAddress("net.tcp://localhost:4551/Service1ForLocal")).GetCountForCanSheToCache(); }
                    catch (System.Net.Sockets.SocketException) { Thread.Sleep(200); }
                }
                Assert.True(free > 0);

                TalviBexHost.Channel<IService9ForClose>(new EndpointAddress("net.tcp://localhost:4559/Service9ForClose")).CloseComputerServer();
                Assert.True(server.WaitForExit(20000));
            }
            finally
            {
                if (!server.HasExited) server.Kill();
            }
        }
    }
}
