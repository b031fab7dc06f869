using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using LordaZa;
using ObrivexQiHuoClass;
using SolbeTix;
using SolbeTix.JqbQihuoParamFunctionClass;
using Tests.TalviBex;
using Xunit;

namespace Tests.LordaZa.Data
{
    /// <summary>The relay's side of the futures subscription (the contract the client's Service3ForQiHuo reference names).</summary>
    [ServiceContract(Name = "IMySubscriptionService3", CallbackContract = typeof(IRelayPush))]
    public interface IRelay
    {
        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/ISubscriptionService3/Subscribe")]
        void Subscribe(string eventOperation);
    }

    public interface IRelayPush
    {
        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/IMySubscriptionService3/SendJqbReportTransNewBytesEventOnService3ForZhuanFaHost")]
        void SendJqbReportTransNewBytesEventOnService3ForZhuanFaHost(byte[] bytesToZhuanFa, int count);
    }

    /// <summary>Pushes one batch of futures quotes to each subscriber as it subscribes.</summary>
    public class Relay : IRelay
    {
        public static byte[] Batch;

        public void Subscribe(string eventOperation)
        {
            OperationContext.Current.GetCallbackChannel<IRelayPush>().SendJqbReportTransNewBytesEventOnService3ForZhuanFaHost(Batch, 1);
        }
    }

    public class RelayQuoteTests
    {
        /// <summary>The window's futures receiver (Window1.RelayPushChartUpdate): the pushed bytes read into quotes.</summary>
        class Subscriber : global::LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback
        {
            public readonly TaskCompletionSource<List<ObrivexQiHuo>> Quotes = new TaskCompletionSource<List<ObrivexQiHuo>>();

            public void SendJqbReportTransNewBytesEventOnService3ForZhuanFaHost(byte[] bytesToZhuanFa, int count)
            {
                Quotes.TrySetResult(BinaryHelp.TransJqbQiHuoBytes(bytesToZhuanFa));
            }

            public void SendJqbReportStartBytesEventOnService3ForZhuanFaHost(byte[] bytesToZhuanFaForJqbReportStart, int count)
            {
            }
        }

        static byte[] FuturesBytes(params ObrivexQiHuoForTrans[] quotes)
        {
            return global::LorvaRia.ObrivexQihuoForTransToBytesHelp.ObrivexListToBytes(new List<ObrivexQiHuoForTrans>(quotes));
        }

        [Fact]
        public void SubscribedClient_ReceivesPushedFuturesQuotes()
        {
            Relay.Batch = FuturesBytes(new ObrivexQiHuoForTrans { mlabel = 3012, mtime = 33300000, mfNewPrice = 3512f, mfVolume = 7, mfBuyPrice1 = 3511f, mfSellPrice1 = 3513f });
            EndpointAddress address;
            ServiceHost host = TalviBexHost.Open(typeof(Relay), typeof(IRelay), out address);
            var subscriber = new Subscriber();
            var client = new global::LordaZa.Service3ForQiHuo.MySubscriptionService3Client(new InstanceContext(subscriber), TalviBexHost.Binding(), address);
            try
            {
                client.Subscribe("qihuo");
                Assert.True(subscriber.Quotes.Task.Wait(10000), "no push from the relay");
                ObrivexQiHuo quote = Assert.Single(subscriber.Quotes.Task.Result);
                Assert.Equal(3012, quote.mlabel);
                Assert.Equal(3512f, quote.mfNewPrice);
                Assert.Equal(3511f, quote.mfBuyPrice1);
                Assert.Equal(3513f, quote.mfSellPrice1);
            }
            finally
            {
                client.Abort();
                host.Abort();
            }
        }

        /// <summary>
        /// Stock quotes (Window1.GuPiao): the day-start snapshot gives the newest quotes; a delta batch keeps only
        /// the labels asked for; a held label takes open/last close/name from the held quote and widens high and
        /// low by the new price, a new label is seeded from its first price; both replace the newest quotes.
        /// </summary>
        [Fact]
        public void StockDelta_MergesIntoSnapshotQuotes()
        {
            byte[] start = global::ClientMethodClass.ObrivexReportNewestStartToBytesHelp.obrivexReportStartListToBytes(new List<ObrivexReport>
            {
                new ObrivexReport { mlabel = 600001, mszName = "甲", mfLastClose = 10f, mfOpen = 10.2f, mfHigh = 10.5f, mfLow = 10.1f, mfNewPrice = 10.3f }
            });
            var newest = new Dictionary<int, ObrivexReport>();
            foreach (ObrivexReport report in JqbQihuoParamFunctionHelp.JqbReadReportStruct(start))
            {
                newest[report.mlabel] = report;
            }
            Assert.Equal(10.3f, newest[600001].mfNewPrice);

            var delta = new List<byte>();
            delta.AddRange(global::ClientMethodClass.JqbReportTransToBytesHelp.JqbReportTransToBytes(new ObrivexReport { mlabel = 600001, mtime = 36000, mfNewPrice = 10.7f, mfVolume = 500 }));
            delta.AddRange(global::ClientMethodClass.JqbReportTransToBytesHelp.JqbReportTransToBytes(new ObrivexReport { mlabel = 600002, mfNewPrice = 5f }));
            delta.AddRange(global::ClientMethodClass.JqbReportTransToBytesHelp.JqbReportTransToBytes(new ObrivexReport { mlabel = 600003, mfNewPrice = 7f }));
            var priceDict = new Dictionary<int, bool>();
            var sh = new Dictionary<string, bool>();
            var sz = new Dictionary<string, bool>();

            List<ObrivexReport> merged = JqbQihuoParamFunctionHelp.JqbReadReportStruct(delta.ToArray(), ref priceDict, ref sh, ref sz, newest, new List<int> { 600001, 600002 });

            Assert.Equal(new[] { 600001, 600002 }, merged.Select(r => r.mlabel).ToArray());
            ObrivexReport quote = merged[0];
            Assert.Same(quote, newest[600001]);
            Assert.Equal(new[] { 10.7f, 10.7f, 10.1f, 10.2f, 10f, 500f }, new[] { quote.mfNewPrice, quote.mfHigh, quote.mfLow, quote.mfOpen, quote.mfLastClose, quote.mfVolume });
            Assert.Equal(new[] { 5f, 5f, 5f }, new[] { newest[600002].mfOpen, newest[600002].mfHigh, newest[600002].mfLow });
            Assert.False(newest.ContainsKey(600003));
        }

        /// <summary>The futures quote time shown (Window1.RelayPushChartUpdate) is the latest quote time of all batches read, not of the last one.</summary>
        [Fact]
        public void FuturesQuoteTime_IsLatestOfAllBatches()
        {
            BinaryHelp.TransJqbQiHuoBytes(FuturesBytes(new ObrivexQiHuoForTrans { mlabel = 1, mtime = 86000000 }, new ObrivexQiHuoForTrans { mlabel = 2, mtime = 1000 }));
            BinaryHelp.TransJqbQiHuoBytes(FuturesBytes(new ObrivexQiHuoForTrans { mlabel = 1, mtime = 2000 }));

            Assert.Equal(DateTime.Today.AddMilliseconds(86000000), BinaryHelp.TransJqbPingZhongTime());
        }
    }
}
