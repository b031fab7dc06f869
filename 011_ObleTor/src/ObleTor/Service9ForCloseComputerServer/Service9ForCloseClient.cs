namespace ObleTor.Service9ForCloseComputerServer {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Service9ForCloseClient : System.ServiceModel.ClientBase<IService9ForClose>, IService9ForClose {
        
        private System.ServiceModel.ClientBase<IService9ForClose>.BeginOperationDelegate onBeginCloseComputerServerDelegate;
        
        private System.ServiceModel.ClientBase<IService9ForClose>.EndOperationDelegate onEndCloseComputerServerDelegate;
        
        private System.Threading.SendOrPostCallback onCloseComputerServerCompletedDelegate;
        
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
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseComputerServerCompleted;
        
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
                System.ServiceModel.ClientBase<IService9ForClose>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService9ForClose>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseComputerServerCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseComputerServerAsync() {
            this.CloseComputerServerAsync(null);
        }
        
        public void CloseComputerServerAsync(object userState) {
            if ((this.onBeginCloseComputerServerDelegate == null)) {
                this.onBeginCloseComputerServerDelegate = new System.ServiceModel.ClientBase<IService9ForClose>.BeginOperationDelegate(this.OnBeginCloseComputerServer);
            }
            if ((this.onEndCloseComputerServerDelegate == null)) {
                this.onEndCloseComputerServerDelegate = new System.ServiceModel.ClientBase<IService9ForClose>.EndOperationDelegate(this.OnEndCloseComputerServer);
            }
            if ((this.onCloseComputerServerCompletedDelegate == null)) {
                this.onCloseComputerServerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseComputerServerCompleted);
            }
            base.InvokeAsync(this.onBeginCloseComputerServerDelegate, null, this.onEndCloseComputerServerDelegate, this.onCloseComputerServerCompletedDelegate, userState);
        }
    }
}
