using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using RalneDex;
using RalneDex.ServiceReference1ForLocal;
using Xunit;

namespace Tests.RalneDex
{
    [ServiceContract(Name = "IService1ForLocal")]
    public interface ILocalComputeServer
    {
        [OperationContract(Action = "http://tempuri.org/IService1ForLocal/SendDataBase", ReplyAction = "http://tempuri.org/IService1ForLocal/SendDataBaseResponse")]
        bool SendDataBase(YouHuaDataBaseNeed youHuaDataBaseNeed, string diYu);

        [OperationContract(Action = "http://tempuri.org/IService1ForLocal/GetJieGuo", ReplyAction = "http://tempuri.org/IService1ForLocal/GetJieGuoResponse")]
        List<YouHuaReturnClass> GetJieGuo();
    }

    /// <summary>A compute server that takes a task and returns one result for it.</summary>
    public class LocalComputeServer : ILocalComputeServer
    {
        static YouHuaDataBaseNeed task;

        public bool SendDataBase(YouHuaDataBaseNeed youHuaDataBaseNeed, string diYu)
        {
            task = youHuaDataBaseNeed;
            return diYu == DiYuClass.benJI && youHuaDataBaseNeed.bytesDictForMoXingDll.ContainsKey("Ma.dll");
        }

        public List<YouHuaReturnClass> GetJieGuo()
        {
            return new List<YouHuaReturnClass>
            {
                new YouHuaReturnClass { youHuaBaseInfo = task.youHuaBaseInfo, youHuaReturnZiDuan = new YouHuaReturnZiDuanClass { SummaryTrades交易总数 = 7 } },
            };
        }
    }

    public class LocalServerClientTests
    {
        /// <summary>An http address on a free loopback port.</summary>
        internal static string FreeAddress(string path)
        {
            return "http://localhost:" + global::Tests.TalviBex.TalviBexHost.FreePort() + "/" + path;
        }

        [Fact]
        public void TaskGoesToTheLocalServerAndItsResultsComeBack()
        {
            string address = FreeAddress("Service1ForLocal");
            var host = new ServiceHost(typeof(LocalComputeServer));
            host.AddServiceEndpoint(typeof(ILocalComputeServer), new BasicHttpBinding { MaxReceivedMessageSize = 1 << 20 }, address);
            host.Open();
            try
            {
                var client = new Service1ForLocalClient(new BasicHttpBinding { MaxReceivedMessageSize = 1 << 20 }, new EndpointAddress(address));
                SendDataBaseCompletedEventArgs sent = null;
                GetJieGuoCompletedEventArgs results = null;
                var done = new AutoResetEvent(false);
                client.SendDataBaseCompleted += (sender, e) => { sent = e; done.Set(); };
                client.GetJieGuoCompleted += (sender, e) => { results = e; done.Set(); };
                var need = new YouHuaDataBaseNeed
                {
                    youHuaBaseInfo = new YouHuaBaseInfo { label = 800213, nameToShow = "沪铜" },
                    bytesDictForMoXingDll = new Dictionary<string, byte[]> { { "Ma.dll", new byte[] { 1, 2 } } },
                };

                client.SendDataBaseAsync(need, DiYuClass.benJI);
                Assert.True(done.WaitOne(20000));
                Assert.Null(sent.Error);
                Assert.True(sent.Result);

                client.GetJieGuoAsync();
                Assert.True(done.WaitOne(20000));
                Assert.Null(results.Error);
                YouHuaReturnClass result = Assert.Single(results.Result);
                Assert.Equal(7, result.youHuaReturnZiDuan.SummaryTrades交易总数);
                Assert.Equal(800213, result.youHuaBaseInfo.label);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
