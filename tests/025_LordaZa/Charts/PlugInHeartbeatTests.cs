using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using LordaZa;
using SolbeTix;
using ZendeVo;
using Xunit;

namespace Tests.LordaZa.Charts
{
    /// <summary>A plug-in of the test assembly: its heartbeat leaves the time in the domain's data.</summary>
    public class HeartbeatPlugIn : InterfaceForDll
    {
        public const string BeatKey = "Tests.LordaZa.Charts.HeartbeatPlugIn.OnTimer";

        public void OnTimer(DateTime dateTime) { AppDomain.CurrentDomain.SetData(BeatKey, dateTime); }
        public OutputClassForDll ZhiBiao指标(InputClassForDll inputClassForDll) { return null; }
        public OutputClassForDll MoXing模型(InputClassForDll inputClassForDll) { return null; }
        public void Exit() { }
        public void Init() { }
        public void OnCancelOrderFailed(Order order, string msg) { }
        public void OnOrder(Order order) { }
        public void OnOrderCanceled(Order order) { }
        public void OnOrderRejected(Order order) { }
        public void OnTrade(Trade trade) { }
    }

    public class PlugInHeartbeatTests
    {
        /// <summary>
        /// The plug-ins' heartbeat (TimerEvent, started once at window init on the window's runner table, Window1.WindowInit):
        /// a plug-in a chart loads later (Window1.PluginRunAndOrders adds its runner to the same table) gets OnTimer, and a runner whose
        /// class is no plug-in (Cli null) in front of it is passed over.
        /// </summary>
        [Fact]
        public void Heartbeat_ReachesPlugInsLoadedAfterStart_PassesOverNonPlugIns()
        {
            var runners = new Dictionary<string, Dictionary<int, DllRunHighHelp>>();
            new TimerEvent().TimerInit(runners);

            string dll = Path.Combine(Path.GetTempPath(), "HeartbeatPlugIn.dll");
            var bytes = new Dictionary<string, byte[]> { { "HeartbeatPlugIn.dll", File.ReadAllBytes(typeof(HeartbeatPlugIn).Assembly.Location) } };
            string ns = typeof(HeartbeatPlugIn).Namespace;
            DateTime start = DateTime.Now.AddSeconds(-1);
            runners["790321"] = new Dictionary<int, DllRunHighHelp>
            {
                { 0, new DllRunHighHelp(dll, ns, nameof(PlugInHeartbeatTests), "", bytes) },
                { 1, new DllRunHighHelp(dll, ns, nameof(HeartbeatPlugIn), "", bytes) },
            };
            Assert.Null(runners["790321"][0].Cli);

            object beat = null;
            for (int i = 0; i < 100 && beat == null; i++)
            {
                Thread.Sleep(100);
                beat = AppDomain.CurrentDomain.GetData(HeartbeatPlugIn.BeatKey);
            }
            Assert.NotNull(beat);
            Assert.True((DateTime)beat >= start);
        }
    }
}
