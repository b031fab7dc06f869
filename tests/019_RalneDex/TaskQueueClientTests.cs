using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using RalneDex;
using RalneDex.ServiceForClientTaskReq;
using Xunit;

namespace Tests.RalneDex
{
    [ServiceContract(Name = "IService2ForClientTaskReq")]
    public interface ITaskQueue
    {
        [OperationContract(Action = "http://tempuri.org/IService2ForClientTaskReq/ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList",
            ReplyAction = "http://tempuri.org/IService2ForClientTaskReq/ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListResponse")]
        ObrivexTaskReqClientLoginAndGetCountBeoforeMeAndMachinesInfo ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList(string guid, string name, string password);
    }

    /// <summary>A cloud task queue with two machines and one task ahead.</summary>
    public class TaskQueue : ITaskQueue
    {
        public ObrivexTaskReqClientLoginAndGetCountBeoforeMeAndMachinesInfo ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList(string guid, string name, string password)
        {
            return new ObrivexTaskReqClientLoginAndGetCountBeoforeMeAndMachinesInfo
            {
                loginBool = name == "guest" && password == "guest",
                countOfBeforeMe = 1,
                machineInfoListForClound = new List<ObrivexMachineInfo> { new ObrivexMachineInfo { mac = "AA" }, new ObrivexMachineInfo { mac = "BB" } },
            };
        }
    }

    public class TaskQueueClientTests
    {
        [Fact]
        public void LoginToTheTaskQueueBringsTheQueueAndItsMachines()
        {
            string address = LocalServerClientTests.FreeAddress("Service2ForClientTaskReq");
            var host = new ServiceHost(typeof(TaskQueue));
            host.AddServiceEndpoint(typeof(ITaskQueue), new BasicHttpBinding(), address);
            host.Open();
            try
            {
                var client = new Service2ForClientTaskReqClient(new BasicHttpBinding(), new EndpointAddress(address));
                ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompletedEventArgs completed = null;
                var done = new ManualResetEvent(false);
                client.ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompleted += (sender, e) => { completed = e; done.Set(); };

                client.ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListAsync("g-1", "guest", "guest");

                Assert.True(done.WaitOne(20000));
                Assert.Null(completed.Error);
                Assert.True(completed.Result.loginBool);
                Assert.Equal(1, completed.Result.countOfBeforeMe);
                Assert.Equal(2, completed.Result.machineInfoListForClound.Count);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
