namespace RalneDex.Service9ForCloseComputerServer {
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class Service9ForCloseClient : System.ServiceModel.ClientBase<IService9ForClose>, IService9ForClose {
        private BeginOperationDelegate onBeginCloseComputerServerDelegate;
        
        private EndOperationDelegate onEndCloseComputerServerDelegate;
        
        private System.Threading.SendOrPostCallback onCloseComputerServerCompletedDelegate;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseComputerServerCompleted;

        public Service9ForCloseClient() {
        }
        
        public Service9ForCloseClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Service9ForCloseClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service9ForCloseClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service9ForCloseClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public void CloseComputerServer() {
            base.Channel.CloseComputerServer();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCloseComputerServer(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCloseComputerServer(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCloseComputerServer(System.IAsyncResult result) {
            base.Channel.EndCloseComputerServer(result);
        }

        private System.IAsyncResult OnBeginCloseComputerServer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IService9ForClose)(this)).BeginCloseComputerServer(callback, asyncState);
        }

        private object[] OnEndCloseComputerServer(System.IAsyncResult result) {
            ((IService9ForClose)(this)).EndCloseComputerServer(result);
            return null;
        }

        private void OnCloseComputerServerCompleted(object state) {
            if ((this.CloseComputerServerCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseComputerServerCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CloseComputerServerAsync() {
            this.CloseComputerServerAsync(null);
        }

        public void CloseComputerServerAsync(object userState) {
            if ((this.onBeginCloseComputerServerDelegate == null)) {
                this.onBeginCloseComputerServerDelegate = new BeginOperationDelegate(this.OnBeginCloseComputerServer);
            }
            if ((this.onEndCloseComputerServerDelegate == null)) {
                this.onEndCloseComputerServerDelegate = new EndOperationDelegate(this.OnEndCloseComputerServer);
            }
            if ((this.onCloseComputerServerCompletedDelegate == null)) {
                this.onCloseComputerServerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseComputerServerCompleted);
            }
            base.InvokeAsync(this.onBeginCloseComputerServerDelegate, null, this.onEndCloseComputerServerDelegate, this.onCloseComputerServerCompletedDelegate, userState);
        }
    }
}
