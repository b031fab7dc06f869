namespace ObleTor.Service10ForCloseTiGongClient {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Service10ForCloseMySelfClient : System.ServiceModel.ClientBase<IService10ForCloseMySelf>, IService10ForCloseMySelf {
        
        private BeginOperationDelegate onBeginCloseMoXingTestClientDelegate;
        
        private EndOperationDelegate onEndCloseMoXingTestClientDelegate;
        
        private System.Threading.SendOrPostCallback onCloseMoXingTestClientCompletedDelegate;
        
        public Service10ForCloseMySelfClient() {
        }
        
        public Service10ForCloseMySelfClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Service10ForCloseMySelfClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service10ForCloseMySelfClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service10ForCloseMySelfClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseMoXingTestClientCompleted;
        
        public void CloseMoXingTestClient() {
            base.Channel.CloseMoXingTestClient();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCloseMoXingTestClient(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCloseMoXingTestClient(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCloseMoXingTestClient(System.IAsyncResult result) {
            base.Channel.EndCloseMoXingTestClient(result);
        }
        
        private System.IAsyncResult OnBeginCloseMoXingTestClient(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginCloseMoXingTestClient(callback, asyncState);
        }
        
        private object[] OnEndCloseMoXingTestClient(System.IAsyncResult result) {
            this.EndCloseMoXingTestClient(result);
            return null;
        }
        
        private void OnCloseMoXingTestClientCompleted(object state) {
            if ((this.CloseMoXingTestClientCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseMoXingTestClientCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseMoXingTestClientAsync() {
            this.CloseMoXingTestClientAsync(null);
        }
        
        public void CloseMoXingTestClientAsync(object userState) {
            if ((this.onBeginCloseMoXingTestClientDelegate == null)) {
                this.onBeginCloseMoXingTestClientDelegate = new BeginOperationDelegate(this.OnBeginCloseMoXingTestClient);
            }
            if ((this.onEndCloseMoXingTestClientDelegate == null)) {
                this.onEndCloseMoXingTestClientDelegate = new EndOperationDelegate(this.OnEndCloseMoXingTestClient);
            }
            if ((this.onCloseMoXingTestClientCompletedDelegate == null)) {
                this.onCloseMoXingTestClientCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseMoXingTestClientCompleted);
            }
            base.InvokeAsync(this.onBeginCloseMoXingTestClientDelegate, null, this.onEndCloseMoXingTestClientDelegate, this.onCloseMoXingTestClientCompletedDelegate, userState);
        }
    }
}
