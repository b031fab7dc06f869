using System.Collections.Generic;
using System.ServiceModel;
using RalneDex;
using RalneDex.ServiceReference1ForLocal;
using SolbeTix;
using TalviBex;
using TellaDex.ServiceReference3ForComputer;
using Xunit;

namespace Tests.TalviBex
{
    [Collection("TalviBex")]
    public class LocalJobTests
    {
        internal static List<List<CanShu>> Sets(params string[] values)
        {
            List<List<CanShu>> sets = new List<List<CanShu>>();
            foreach (string value in values)
            {
                sets.Add(new List<CanShu> { new CanShu { name = "N", type = "int", valueDefaul = "5", valueCurrent = value } });
            }
            return sets;
        }

        [Fact]
        public void LocalClientSendsAJobAWorkerWorksItAndTheClientCollectsAndCancels()
        {
            EndpointAddress localAddress, workerAddress;
            using (ServiceHost localHost = TalviBexHost.Open(typeof(Service1ForLocal), typeof(global::TalviBex.IService1ForLocal), out localAddress))
            using (ServiceHost workerHost = TalviBexHost.Open(typeof(Service3ForComputer), typeof(global::TalviBex.IService3ForComputer), out workerAddress))
            {
                Service1ForLocalClient local = new Service1ForLocalClient(TalviBexHost.Binding(), localAddress);
                Service3ForComputerClient worker = new Service3ForComputerClient(TalviBexHost.Binding(), workerAddress);
                YouHuaDataBaseNeed job = new YouHuaDataBaseNeed
                {
                    youHuaBaseInfo = new YouHuaBaseInfo { brineDorClassName = "JqbMaCrossBase1" },
                    historyListAll = new List<ObrivexHistory> { new ObrivexHistory { mtime = 1, mfClose = 10 }, new ObrivexHistory { mtime = 2, mfClose = 11 } },
                    bytesDictForMoXingDll = new Dictionary<string, byte[]> { { "PritaVik.dll", new byte[] { 77, 90 } } },
                };

                Assert.True(local.SendDataBase(job, "deGuo"));
                int free = local.GetCountForCanSheToCache();
                Assert.Equal(Wmi.countOfLogicCpu, free);
                Assert.True(local.SendCanShuListList(Sets("10", "20")));
                Assert.Equal(free - 2, local.GetCountForCanSheToCache());

                YouHuaDataBaseNeed fetched = worker.RequestDataBase();
                Assert.Equal("JqbMaCrossBase1", fetched.youHuaBaseInfo.brineDorClassName);
                Assert.Equal(11f, fetched.historyListAll[1].mfClose);
                Assert.Equal(new byte[] { 77, 90 }, fetched.bytesDictForMoXingDll["PritaVik.dll"]);
                List<CanShu> set = worker.RequestCanShuList();
                Assert.True(worker.SendJieGuo(new YouHuaReturnClass { youHuaBaseInfo = fetched.youHuaBaseInfo, canShuList = set }));

                List<YouHuaReturnClass> results = local.GetJieGuo();
                Assert.Equal(set[0].valueCurrent, Assert.Single(results).canShuList[0].valueCurrent);
                Assert.Empty(local.GetJieGuo());

                local.SendEscOrClose();
                Assert.Null(worker.RequestDataBase());
                Assert.Empty(worker.RequestCanShuList());
                Assert.Equal(free, local.GetCountForCanSheToCache());
            }
        }
    }
}
