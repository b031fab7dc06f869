namespace RalneDex.Service3ForSubDataBase {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MySubscriptionService3Client : System.ServiceModel.DuplexClientBase<IMySubscriptionService3>, IMySubscriptionService3 {
        
        private BeginOperationDelegate onBeginSubscribeDelegate;
        
        private EndOperationDelegate onEndSubscribeDelegate;
        
        private System.Threading.SendOrPostCallback onSubscribeCompletedDelegate;
        
        private BeginOperationDelegate onBeginUnsubscribeDelegate;
        
        private EndOperationDelegate onEndUnsubscribeDelegate;
        
        private System.Threading.SendOrPostCallback onUnsubscribeCompletedDelegate;
        
        public MySubscriptionService3Client(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public MySubscriptionService3Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public MySubscriptionService3Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SubscribeCompleted;
        
        public void Subscribe(string eventOperation, string guid, string passwordForShouQuan) {
            base.Channel.Subscribe(eventOperation, guid, passwordForShouQuan);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSubscribe(string eventOperation, string guid, string passwordForShouQuan, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSubscribe(eventOperation, guid, passwordForShouQuan, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSubscribe(System.IAsyncResult result) {
            base.Channel.EndSubscribe(result);
        }
        
        private System.IAsyncResult OnBeginSubscribe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IMySubscriptionService3)(this)).BeginSubscribe(((string)(inValues[0])), ((string)(inValues[1])), ((string)(inValues[2])), callback, asyncState);
        }
        
        private object[] OnEndSubscribe(System.IAsyncResult result) {
            ((IMySubscriptionService3)(this)).EndSubscribe(result);
            return null;
        }
        
        private void OnSubscribeCompleted(object state) {
            if ((this.SubscribeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SubscribeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SubscribeAsync(string eventOperation, string guid, string passwordForShouQuan) {
            this.SubscribeAsync(eventOperation, guid, passwordForShouQuan, null);
        }
        
        public void SubscribeAsync(string eventOperation, string guid, string passwordForShouQuan, object userState) {
            if ((this.onBeginSubscribeDelegate == null)) {
                this.onBeginSubscribeDelegate = new BeginOperationDelegate(this.OnBeginSubscribe);
            }
            if ((this.onEndSubscribeDelegate == null)) {
                this.onEndSubscribeDelegate = new EndOperationDelegate(this.OnEndSubscribe);
            }
            if ((this.onSubscribeCompletedDelegate == null)) {
                this.onSubscribeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSubscribeCompleted);
            }
            base.InvokeAsync(this.onBeginSubscribeDelegate, new object[] {
                        eventOperation,
                        guid,
                        passwordForShouQuan}, this.onEndSubscribeDelegate, this.onSubscribeCompletedDelegate, userState);
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UnsubscribeCompleted;
        
        public void Unsubscribe(string eventOperation, string guid, string passwordForShouQuan) {
            base.Channel.Unsubscribe(eventOperation, guid, passwordForShouQuan);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUnsubscribe(string eventOperation, string guid, string passwordForShouQuan, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnsubscribe(eventOperation, guid, passwordForShouQuan, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUnsubscribe(System.IAsyncResult result) {
            base.Channel.EndUnsubscribe(result);
        }
        
        private System.IAsyncResult OnBeginUnsubscribe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IMySubscriptionService3)(this)).BeginUnsubscribe(((string)(inValues[0])), ((string)(inValues[1])), ((string)(inValues[2])), callback, asyncState);
        }
        
        private object[] OnEndUnsubscribe(System.IAsyncResult result) {
            ((IMySubscriptionService3)(this)).EndUnsubscribe(result);
            return null;
        }
        
        private void OnUnsubscribeCompleted(object state) {
            if ((this.UnsubscribeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UnsubscribeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UnsubscribeAsync(string eventOperation, string guid, string passwordForShouQuan) {
            this.UnsubscribeAsync(eventOperation, guid, passwordForShouQuan, null);
        }
        
        public void UnsubscribeAsync(string eventOperation, string guid, string passwordForShouQuan, object userState) {
            if ((this.onBeginUnsubscribeDelegate == null)) {
                this.onBeginUnsubscribeDelegate = new BeginOperationDelegate(this.OnBeginUnsubscribe);
            }
            if ((this.onEndUnsubscribeDelegate == null)) {
                this.onEndUnsubscribeDelegate = new EndOperationDelegate(this.OnEndUnsubscribe);
            }
            if ((this.onUnsubscribeCompletedDelegate == null)) {
                this.onUnsubscribeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUnsubscribeCompleted);
            }
            base.InvokeAsync(this.onBeginUnsubscribeDelegate, new object[] {
                        eventOperation,
                        guid,
                        passwordForShouQuan}, this.onEndUnsubscribeDelegate, this.onUnsubscribeCompletedDelegate, userState);
        }
    }
}
