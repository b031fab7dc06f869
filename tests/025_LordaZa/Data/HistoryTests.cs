using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using SolbeTix;
using SolbeTix.JqbQihuoParamFunctionClass;
using Tests.TalviBex;
using Xunit;

namespace Tests.LordaZa.Data
{
    /// <summary>The data center's history service (the contract of the client's Service7 references).</summary>
    [ServiceContract(Name = "IService7ForHistoryDate")]
    public interface IHistoryCenter
    {
        [OperationContract(Action = "http://tempuri.org/IService7ForHistoryDate/RequestHistoryDate", ReplyAction = "http://tempuri.org/IService7ForHistoryDate/RequestHistoryDateResponse")]
        byte[] RequestHistoryDate(int label, uint time, string tableName);

        [OperationContract(Action = "http://tempuri.org/IService7ForHistoryDate/RequestJqbReportNewestStart", ReplyAction = "http://tempuri.org/IService7ForHistoryDate/RequestJqbReportNewestStartResponse")]
        byte[] RequestJqbReportNewestStart();
    }

    /// <summary>Answers a bar request with label, time and the table name's length; the snapshot with one quote.</summary>
    public class HistoryCenter : IHistoryCenter
    {
        public byte[] RequestHistoryDate(int label, uint time, string tableName)
        {
            return new[] { (byte)label, (byte)time, (byte)tableName.Length };
        }

        public byte[] RequestJqbReportNewestStart()
        {
            return global::ClientMethodClass.ObrivexReportNewestStartToBytesHelp.obrivexReportStartListToBytes(new List<ObrivexReport>
            {
                new ObrivexReport { mlabel = 600001, mszName = "甲", mfLastClose = 10f, mfNewPrice = 10.3f }
            });
        }
    }

    public class HistoryTests
    {
        /// <summary>
        /// A bar request of the futures history client (Window1.HistoryServiceRequest, Window1.FuturesHistoryReplies): the reply's bytes and the request's
        /// (period, show, base period) state come back together in the completed event.
        /// </summary>
        [Fact]
        public void HistoryRequest_CompletesWithBytesAndItsState()
        {
            EndpointAddress address;
            ServiceHost host = TalviBexHost.Open(typeof(HistoryCenter), typeof(IHistoryCenter), out address);
            var client = new global::LordaZa.Service7HistoryForQihuo.Service7ForHistoryDateClient(TalviBexHost.Binding(), address);
            var done = new TaskCompletionSource<global::LordaZa.Service7HistoryForQihuo.RequestHistoryDateCompletedEventArgs>();
            client.RequestHistoryDateCompleted += (s, e) => done.TrySetResult(e);
            try
            {
                var state = new List<object> { "M5", true, 1 };
                client.RequestHistoryDateAsync(7, 9, "Minute5", state);
                Assert.True(done.Task.Wait(10000), "no reply");
                Assert.Null(done.Task.Result.Error);
                Assert.Equal(new byte[] { 7, 9, 7 }, done.Task.Result.Result);
                Assert.Same(state, done.Task.Result.UserState);
            }
            finally
            {
                client.Abort();
                host.Abort();
            }
        }

        /// <summary>The day-start snapshot (Window1.QuoteStartRequests): requested from the stock history client, read into quotes.</summary>
        [Fact]
        public void DayStartSnapshot_ReadIntoQuotes()
        {
            EndpointAddress address;
            ServiceHost host = TalviBexHost.Open(typeof(HistoryCenter), typeof(IHistoryCenter), out address);
            var client = new global::LordaZa.Service7History.Service7ForHistoryDateClient(TalviBexHost.Binding(), address);
            var done = new TaskCompletionSource<global::LordaZa.Service7History.RequestJqbReportNewestStartCompletedEventArgs>();
            client.RequestJqbReportNewestStartCompleted += (s, e) => done.TrySetResult(e);
            try
            {
                client.RequestJqbReportNewestStartAsync();
                Assert.True(done.Task.Wait(10000), "no reply");
                ObrivexReport quote = Assert.Single(JqbQihuoParamFunctionHelp.JqbReadReportStruct(done.Task.Result.Result));
                Assert.Equal(600001, quote.mlabel);
                Assert.Equal(10.3f, quote.mfNewPrice);
                Assert.Equal(10f, quote.mfLastClose);
            }
            finally
            {
                client.Abort();
                host.Abort();
            }
        }
    }
}
