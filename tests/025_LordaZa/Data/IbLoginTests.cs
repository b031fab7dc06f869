using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using Tests.TalviBex;
using Xunit;

namespace Tests.LordaZa.Data
{
    /// <summary>The IB login manager: takes login notices (IbServerLoginMan) and tells the earlier sessions (IbLoginSer4).</summary>
    [ServiceContract(Name = "IRecSombodyLogined")]
    public interface ILoginNotice
    {
        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/IRecSombodyLogined/NotifyToGloabUserMangHostSomeBodyLogined")]
        void NotifyToGloabUserMangHostSomeBodyLogined(string userName, string eventName);
    }

    [ServiceContract(Name = "IMySubscriptionService", CallbackContract = typeof(ILoginDisable))]
    public interface ILoginSubscription
    {
        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/ISubscriptionService/Subscribe")]
        void Subscribe(string eventOperation);
    }

    public interface ILoginDisable
    {
        [OperationContract(IsOneWay = true, Action = "http://tempuri.org/IMySubscriptionService/LoginDisable")]
        void LoginDisable(string name);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class LoginManager : ILoginNotice, ILoginSubscription
    {
        readonly List<ILoginDisable> sessions = new List<ILoginDisable>();
        public readonly System.Threading.ManualResetEventSlim Subscribed = new System.Threading.ManualResetEventSlim();

        public void Subscribe(string eventOperation)
        {
            lock (sessions) sessions.Add(OperationContext.Current.GetCallbackChannel<ILoginDisable>());
            Subscribed.Set();
        }

        public void NotifyToGloabUserMangHostSomeBodyLogined(string userName, string eventName)
        {
            lock (sessions) sessions.ForEach(s => s.LoginDisable(userName));
        }
    }

    public class IbLoginTests
    {
        class Session : global::LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
        {
            public readonly TaskCompletionSource<string> Disabled = new TaskCompletionSource<string>();

            public void LoginDisable(string name) { Disabled.TrySetResult(name); }
            public System.IAsyncResult BeginLoginDisable(string name, System.AsyncCallback callback, object asyncState) { throw new System.NotSupportedException(); }
            public void EndLoginDisable(System.IAsyncResult result) { }
        }

        /// <summary>
        /// A second login of the same IB user: its notice (IbServerLoginManClass's client) makes the manager call
        /// the first session's LoginDisable ("logged in elsewhere").
        /// </summary>
        [Fact]
        public void LoginNotice_DisablesEarlierSession()
        {
            // Mono's net.tcp listens once per port: one port per endpoint.
            string sessions = "net.tcp://localhost:" + TalviBexHost.FreePort() + "/sessions", notices = "net.tcp://localhost:" + TalviBexHost.FreePort() + "/notice";
            var manager = new LoginManager();
            var host = new ServiceHost(manager);
            host.AddServiceEndpoint(typeof(ILoginNotice), TalviBexHost.Binding(), notices);
            host.AddServiceEndpoint(typeof(ILoginSubscription), TalviBexHost.Binding(), sessions);
            host.Open();
            var session = new Session();
            var subscription = new global::LordaZa.IbLoginSer4.MySubscriptionServiceClient(new InstanceContext(session), TalviBexHost.Binding(), new EndpointAddress(sessions));
            var notice = new global::LordaZa.IbServerLoginMan.RecSombodyLoginedClient(TalviBexHost.Binding(), new EndpointAddress(notices));
            try
            {
                subscription.Subscribe("LoginDisable");
                // Both calls are one-way on separate channels: the notice waits until the session is known.
                Assert.True(manager.Subscribed.Wait(10000), "no subscription");
                notice.NotifyToGloabUserMangHostSomeBodyLogined("ibuser", "LoginDisable");
                Assert.True(session.Disabled.Task.Wait(10000), "no LoginDisable callback");
                Assert.Equal("ibuser", session.Disabled.Task.Result);
            }
            finally
            {
                notice.Abort();
                subscription.Abort();
                host.Abort();
            }
        }
    }
}
