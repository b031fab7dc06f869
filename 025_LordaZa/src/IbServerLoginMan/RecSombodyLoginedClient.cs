namespace LordaZa.IbServerLoginMan
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough]
    public class RecSombodyLoginedClient : ClientBase<IRecSombodyLogined>, IRecSombodyLogined
    {
        private BeginOperationDelegate onBeginNotifyToGloabUserMangHostSomeBodyLoginedDelegate;
        private EndOperationDelegate onEndNotifyToGloabUserMangHostSomeBodyLoginedDelegate;
        private SendOrPostCallback onNotifyToGloabUserMangHostSomeBodyLoginedCompletedDelegate;

        public event EventHandler<AsyncCompletedEventArgs> NotifyToGloabUserMangHostSomeBodyLoginedCompleted;

        public RecSombodyLoginedClient()
        {
        }

        public RecSombodyLoginedClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public RecSombodyLoginedClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public RecSombodyLoginedClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public RecSombodyLoginedClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginNotifyToGloabUserMangHostSomeBodyLogined(string userName, string eventName, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginNotifyToGloabUserMangHostSomeBodyLogined(userName, eventName, callback, asyncState);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void EndNotifyToGloabUserMangHostSomeBodyLogined(IAsyncResult result)
        {
            base.Channel.EndNotifyToGloabUserMangHostSomeBodyLogined(result);
        }

        private IAsyncResult OnBeginNotifyToGloabUserMangHostSomeBodyLogined(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string userName = (string) inValues[0];
            string eventName = (string) inValues[1];
            return ((IRecSombodyLogined)this).BeginNotifyToGloabUserMangHostSomeBodyLogined(userName, eventName, callback, asyncState);
        }

        private object[] OnEndNotifyToGloabUserMangHostSomeBodyLogined(IAsyncResult result)
        {
            ((IRecSombodyLogined)this).EndNotifyToGloabUserMangHostSomeBodyLogined(result);
            return null;
        }

        private void OnNotifyToGloabUserMangHostSomeBodyLoginedCompleted(object state)
        {
            if (this.NotifyToGloabUserMangHostSomeBodyLoginedCompleted != null)
            {
                ClientBase<IRecSombodyLogined>.InvokeAsyncCompletedEventArgs arg = (ClientBase<IRecSombodyLogined>.InvokeAsyncCompletedEventArgs) state;
                this.NotifyToGloabUserMangHostSomeBodyLoginedCompleted(this, new AsyncCompletedEventArgs(arg.Error, arg.Cancelled, arg.UserState));
            }
        }

        public void NotifyToGloabUserMangHostSomeBodyLogined(string userName, string eventName)
        {
            base.Channel.NotifyToGloabUserMangHostSomeBodyLogined(userName, eventName);
        }

        public void NotifyToGloabUserMangHostSomeBodyLoginedAsync(string userName, string eventName)
        {
            this.NotifyToGloabUserMangHostSomeBodyLoginedAsync(userName, eventName, null);
        }

        public void NotifyToGloabUserMangHostSomeBodyLoginedAsync(string userName, string eventName, object userState)
        {
            if (this.onBeginNotifyToGloabUserMangHostSomeBodyLoginedDelegate == null)
            {
                this.onBeginNotifyToGloabUserMangHostSomeBodyLoginedDelegate = new BeginOperationDelegate(this.OnBeginNotifyToGloabUserMangHostSomeBodyLogined);
            }
            if (this.onEndNotifyToGloabUserMangHostSomeBodyLoginedDelegate == null)
            {
                this.onEndNotifyToGloabUserMangHostSomeBodyLoginedDelegate = new EndOperationDelegate(this.OnEndNotifyToGloabUserMangHostSomeBodyLogined);
            }
            if (this.onNotifyToGloabUserMangHostSomeBodyLoginedCompletedDelegate == null)
            {
                this.onNotifyToGloabUserMangHostSomeBodyLoginedCompletedDelegate = new SendOrPostCallback(this.OnNotifyToGloabUserMangHostSomeBodyLoginedCompleted);
            }
            base.InvokeAsync(this.onBeginNotifyToGloabUserMangHostSomeBodyLoginedDelegate, new object[] { userName, eventName }, this.onEndNotifyToGloabUserMangHostSomeBodyLoginedDelegate, this.onNotifyToGloabUserMangHostSomeBodyLoginedCompletedDelegate, userState);
        }
    }
}
