using System;
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using RalneDex;
using RalneDex.ServiceReference2ForOtherPc;
using TalviBex;
using TellaDex.ServiceReference3ForComputer;
using Xunit;

namespace Tests.TalviBex
{
    [Collection("TalviBex")]
    public class OtherPcTests
    {
        static void WaitUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000) Thread.Sleep(50);
            Assert.True(done());
        }

        [Fact]
        public void OtherPcsLogInQueueSendTheirJobInPiecesAndCollectInTurn()
        {
            EndpointAddress address, workerAddress;
            using (ServiceHost host = TalviBexHost.Open(typeof(Service2ForOtherPc), typeof(global::TalviBex.IService2ForOtherPc), out address))
            using (ServiceHost workerHost = TalviBexHost.Open(typeof(Service3ForComputer), typeof(global::TalviBex.IService3ForComputer), out workerAddress))
            {
                Service2ForOtherPcClient pc = new Service2ForOtherPcClient(TalviBexHost.Binding(), address);
                Service3ForComputerClient worker = new Service3ForComputerClient(TalviBexHost.Binding(), workerAddress);
                YouHuaDataBaseNeedForTransTcp job = new YouHuaDataBaseNeedForTransTcp { youHuaBaseInfo = new YouHuaBaseInfo { brineDorClassName = "JqbMaCrossBase1" }, countOfBytesDict = 2 };

                Assert.False(pc.Login("macA", "guest", "wrong"));
                Assert.True(pc.Login("macA", "guest", "pw"));
                Assert.Equal(-1, pc.ReqTaskPaiDui("macA", "guest", "wrong"));
                Assert.Equal(0, pc.ReqTaskPaiDui("macA", "guest", "pw"));
                Assert.Equal(1, pc.ReqTaskPaiDui("macB", "guest", "pw"));
                Assert.Equal(1, pc.GetCountOfBeforeMe("macB", "guest", "pw"));

                Assert.False(pc.SendDataBase("macB", job, "guest", "pw"));
                Assert.True(pc.SendDataBase("macA", job, "guest", "pw"));
                Assert.False(pc.SendBytes("macA", "guest", "pw", "PritaVik.dll", new byte[] { 77, 90 }));
                Assert.True(pc.SendBytes("macA", "guest", "pw", "history.dat", new byte[100000]));
                Assert.Equal(2, pc.ReqTaskPaiDui("macC", "guest", "pw"));
                pc.SendEscOrClose("macC");
                WaitUntil(() => Program.obrivexTaskWaitHelp.taskConCol.Count == 2);
                YouHuaDataBaseNeedForTransPipe fetched = worker.RequestDataBasePipe();
                Assert.Equal("JqbMaCrossBase1", fetched.youHuaBaseInfo.brineDorClassName);
                Assert.Equal(100000, fetched.bytesDictForMoXingDllAndHistoryListAll["history.dat"].Length);

                Assert.Equal(Wmi.countOfLogicCpu, pc.GetCountForCanSheToCache("macA", "guest", "pw"));
                Assert.Equal(0, pc.GetCountForCanSheToCache("macB", "guest", "pw"));
                Assert.True(pc.SendCanShuListList("macA", LocalJobTests.Sets("10"), "guest", "pw"));
                Assert.True(worker.SendJieGuo(new YouHuaReturnClass { canShuList = worker.RequestCanShuList() }));
                Assert.Empty(pc.GetJieGuo("macB", "guest", "pw"));
                Assert.Equal("10", Assert.Single(pc.GetJieGuo("macA", "guest", "pw")).canShuList[0].valueCurrent);

                pc.SendEscOrClose("macA");
                WaitUntil(() => pc.GetCountOfBeforeMe("macB", "guest", "pw") == 0);
                Assert.True(pc.SendDataBase("macB", job, "guest", "pw"));
                pc.SendEscOrClose("macB");
                WaitUntil(() => Program.obrivexTaskWaitHelp.taskConCol.Count == 0);
            }
        }

        [Fact]
        public void SharingIsReservedForOneManagerUntilItLetsGoOrIsQuietForAMinute()
        {
            EndpointAddress address;
            using (ServiceHost host = TalviBexHost.Open(typeof(Service2ForOtherPc), typeof(global::TalviBex.IService2ForOtherPc), out address))
            {
                Service2ForOtherPcClient pc = new Service2ForOtherPcClient(TalviBexHost.Binding(), address);

                Assert.False(pc.SetCloundGongXiang("manA", "guest", "wrong"));
                Assert.True(pc.SetCloundGongXiang("manA", "guest", "pw"));
                Assert.False(pc.SetCloundGongXiang("manB", "guest", "pw"));
                Assert.False(pc.Login("macC", "guest", "pw"));
                Assert.True(pc.Login("manA", "guest", "pw"));
                pc.SetCloundGongXiangEsc("manA");
                Assert.True(pc.SetCloundGongXiang("manB", "guest", "pw"));

                typeof(Service2ForOtherPc).GetField("dateTimeForLastSet", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, DateTime.Now.AddSeconds(-61));
                Service2ForOtherPc.timerForCloundWorkEsc_Elapsed(null, null);
                Assert.True(pc.Login("macC", "guest", "pw"));
                Assert.False(Service2ForOtherPc.service2ForCloundBool);
            }
        }
    }
}
