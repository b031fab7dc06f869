using System.Collections.Generic;
using System.ServiceModel;
using RalneDex;
using RalneDex.ServiceForCloundTiGongClient;
using SolbeTix;
using Xunit;

namespace Tests.RalneDex
{
    [ServiceContract(Name = "IService1ForCloundPcManage")]
    public interface ICloudManager
    {
        [OperationContract]
        ObrivexLoginBoolAndTaskWorkingBiaoShi LoginAndSendInfoAndGetTaskWorkingBiaoShi(ObrivexMachineInfo obrivexSupperMachineInfo, string guid, string passwordForShouQuan);

        [OperationContract]
        List<List<CanShu>> RequestCanShuListList(string guid, string passwordForShouQuan, ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi, int countOfCanShuNeed);

        [OperationContract]
        bool SendJieGuo(string guid, string passwordForShouQuan, ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi, List<YouHuaReturnClass> youHuaReturnList);
    }

    /// <summary>A cloud manager holding one task for the machine that logs in with the right key.</summary>
    public class CloudManager : ICloudManager
    {
        public static List<YouHuaReturnClass> received;

        public ObrivexLoginBoolAndTaskWorkingBiaoShi LoginAndSendInfoAndGetTaskWorkingBiaoShi(ObrivexMachineInfo machine, string guid, string password)
        {
            return new ObrivexLoginBoolAndTaskWorkingBiaoShi
            {
                loginBool = password == "key",
                taskWorkingBiaoShi = machine.mac == "AA" ? new ObrivexTaskWorkingBiaoShi { guid = "task-" + guid, time = 7 } : null,
            };
        }

        public List<List<CanShu>> RequestCanShuListList(string guid, string password, ObrivexTaskWorkingBiaoShi task, int count)
        {
            var sets = new List<List<CanShu>>();
            for (int i = 0; i < count; i++)
            {
                sets.Add(new List<CanShu> { new CanShu { name = task.guid, valueCurrent = i.ToString() } });
            }
            return sets;
        }

        public bool SendJieGuo(string guid, string password, ObrivexTaskWorkingBiaoShi task, List<YouHuaReturnClass> results)
        {
            received = results;
            return task.time == 7;
        }
    }

    public class CloudManagerClientTests
    {
        [Fact]
        public void TheCloudManagerGivesTheTaskItsParameterSetsAndTakesTheResults()
        {
            string address = LocalServerClientTests.FreeAddress("Service1ForCloundPcManage");
            var host = new ServiceHost(typeof(CloudManager));
            host.AddServiceEndpoint(typeof(ICloudManager), new BasicHttpBinding(), address);
            host.Open();
            try
            {
                var client = new Service1ForCloundPcManageClient(new BasicHttpBinding(), new EndpointAddress(address));
                ObrivexLoginBoolAndTaskWorkingBiaoShi login = client.EndLoginAndSendInfoAndGetTaskWorkingBiaoShi(
                    client.BeginLoginAndSendInfoAndGetTaskWorkingBiaoShi(new ObrivexMachineInfo { mac = "AA" }, "g1", "key", null, null));
                Assert.True(login.loginBool);
                Assert.Equal("task-g1", login.taskWorkingBiaoShi.guid);

                List<List<CanShu>> sets = client.EndRequestCanShuListList(
                    client.BeginRequestCanShuListList("g1", "key", login.taskWorkingBiaoShi, 3, null, null));
                Assert.Equal(3, sets.Count);
                Assert.Equal("task-g1", sets[2][0].name);
                Assert.Equal("2", sets[2][0].valueCurrent);

                Assert.True(client.EndSendJieGuo(client.BeginSendJieGuo("g1", "key", login.taskWorkingBiaoShi,
                    new List<YouHuaReturnClass> { new YouHuaReturnClass { directoryName = "r1" } }, null, null)));
                Assert.Equal("r1", CloudManager.received[0].directoryName);

                ObrivexLoginBoolAndTaskWorkingBiaoShi other = client.EndLoginAndSendInfoAndGetTaskWorkingBiaoShi(
                    client.BeginLoginAndSendInfoAndGetTaskWorkingBiaoShi(new ObrivexMachineInfo { mac = "BB" }, "g2", "bad", null, null));
                Assert.False(other.loginBool);
                Assert.Null(other.taskWorkingBiaoShi);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
