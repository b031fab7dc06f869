using System;
using System.ServiceModel;
using System.Threading;
using DorbeVel.Service7ForDataCenterQiHuo;
using Xunit;

namespace Tests.DorbeVel
{
    [ServiceContract(Name = "IService7ForHistoryDate")]
    public interface IDataCenter
    {
        [OperationContract(Action = "http://tempuri.org/IService7ForHistoryDate/RequestHistoryDate", ReplyAction = "http://tempuri.org/IService7ForHistoryDate/RequestHistoryDateResponse")]
        byte[] RequestHistoryDate(int label, uint time, string tableName);
    }

    public class DataCenter : IDataCenter
    {
        public byte[] RequestHistoryDate(int label, uint time, string tableName)
        {
            return new[] { (byte)label, (byte)time, (byte)tableName.Length };
        }
    }

    public class DataCenterClientTests
    {
        [Fact]
        public void DownloadRequestCompletesWithTheServersBytesAndTheRequestState()
        {
            string address = "http://localhost:" + global::Tests.TalviBex.TalviBexHost.FreePort() + "/Service7ForHistoryDate";
            var host = new ServiceHost(typeof(DataCenter));
            host.AddServiceEndpoint(typeof(IDataCenter), new BasicHttpBinding(), address);
            host.Open();
            try
            {
                var client = new Service7ForHistoryDateClient(new BasicHttpBinding(), new EndpointAddress(address));
                RequestHistoryDateCompletedEventArgs completed = null;
                var done = new ManualResetEvent(false);
                client.RequestHistoryDateCompleted += (sender, e) => { completed = e; done.Set(); };
                object state = new object();

                client.RequestHistoryDateAsync(7, 60u, "t_quote_agqian", state);

                Assert.True(done.WaitOne(20000));
                Assert.Null(completed.Error);
                Assert.Equal(new byte[] { 7, 60, 14 }, completed.Result);
                Assert.Same(state, completed.UserState);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
