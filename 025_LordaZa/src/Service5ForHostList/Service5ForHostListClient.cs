namespace LordaZa.Service5ForHostList {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class Service5ForHostListClient : System.ServiceModel.ClientBase<LordaZa.Service5ForHostList.IService5ForHostList>, LordaZa.Service5ForHostList.IService5ForHostList {
        
        private System.ServiceModel.ClientBase<LordaZa.Service5ForHostList.IService5ForHostList>.BeginOperationDelegate onBeginSendZhuanFaHostXinxiToZhuanFaHostsListDelegate;
        
        private System.ServiceModel.ClientBase<LordaZa.Service5ForHostList.IService5ForHostList>.EndOperationDelegate onEndSendZhuanFaHostXinxiToZhuanFaHostsListDelegate;
        
        private System.Threading.SendOrPostCallback onSendZhuanFaHostXinxiToZhuanFaHostsListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<LordaZa.Service5ForHostList.IService5ForHostList>.BeginOperationDelegate onBeginQingQiuGengXinZhuanfaHostsListDelegate;
        
        private System.ServiceModel.ClientBase<LordaZa.Service5ForHostList.IService5ForHostList>.EndOperationDelegate onEndQingQiuGengXinZhuanfaHostsListDelegate;
        
        private System.Threading.SendOrPostCallback onQingQiuGengXinZhuanfaHostsListCompletedDelegate;
        
        public Service5ForHostListClient() {
        }
        
        public Service5ForHostListClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Service5ForHostListClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service5ForHostListClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service5ForHostListClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendZhuanFaHostXinxiToZhuanFaHostsListCompleted;
        
        public event System.EventHandler<QingQiuGengXinZhuanfaHostsListCompletedEventArgs> QingQiuGengXinZhuanfaHostsListCompleted;
        
        public void SendZhuanFaHostXinxiToZhuanFaHostsList(string baseAddressForSend) {
            base.Channel.SendZhuanFaHostXinxiToZhuanFaHostsList(baseAddressForSend);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendZhuanFaHostXinxiToZhuanFaHostsList(string baseAddressForSend, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendZhuanFaHostXinxiToZhuanFaHostsList(baseAddressForSend, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendZhuanFaHostXinxiToZhuanFaHostsList(System.IAsyncResult result) {
            base.Channel.EndSendZhuanFaHostXinxiToZhuanFaHostsList(result);
        }
        
        private System.IAsyncResult OnBeginSendZhuanFaHostXinxiToZhuanFaHostsList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string baseAddressForSend = ((string)(inValues[0]));
            return this.BeginSendZhuanFaHostXinxiToZhuanFaHostsList(baseAddressForSend, callback, asyncState);
        }
        
        private object[] OnEndSendZhuanFaHostXinxiToZhuanFaHostsList(System.IAsyncResult result) {
            this.EndSendZhuanFaHostXinxiToZhuanFaHostsList(result);
            return null;
        }
        
        private void OnSendZhuanFaHostXinxiToZhuanFaHostsListCompleted(object state) {
            if ((this.SendZhuanFaHostXinxiToZhuanFaHostsListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendZhuanFaHostXinxiToZhuanFaHostsListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendZhuanFaHostXinxiToZhuanFaHostsListAsync(string baseAddressForSend) {
            this.SendZhuanFaHostXinxiToZhuanFaHostsListAsync(baseAddressForSend, null);
        }
        
        public void SendZhuanFaHostXinxiToZhuanFaHostsListAsync(string baseAddressForSend, object userState) {
            if ((this.onBeginSendZhuanFaHostXinxiToZhuanFaHostsListDelegate == null)) {
                this.onBeginSendZhuanFaHostXinxiToZhuanFaHostsListDelegate = new BeginOperationDelegate(this.OnBeginSendZhuanFaHostXinxiToZhuanFaHostsList);
            }
            if ((this.onEndSendZhuanFaHostXinxiToZhuanFaHostsListDelegate == null)) {
                this.onEndSendZhuanFaHostXinxiToZhuanFaHostsListDelegate = new EndOperationDelegate(this.OnEndSendZhuanFaHostXinxiToZhuanFaHostsList);
            }
            if ((this.onSendZhuanFaHostXinxiToZhuanFaHostsListCompletedDelegate == null)) {
                this.onSendZhuanFaHostXinxiToZhuanFaHostsListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendZhuanFaHostXinxiToZhuanFaHostsListCompleted);
            }
            base.InvokeAsync(this.onBeginSendZhuanFaHostXinxiToZhuanFaHostsListDelegate, new object[] {
                        baseAddressForSend}, this.onEndSendZhuanFaHostXinxiToZhuanFaHostsListDelegate, this.onSendZhuanFaHostXinxiToZhuanFaHostsListCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<string> QingQiuGengXinZhuanfaHostsList(System.DateTime dateTimeLastChangedInClient) {
            return base.Channel.QingQiuGengXinZhuanfaHostsList(dateTimeLastChangedInClient);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginQingQiuGengXinZhuanfaHostsList(System.DateTime dateTimeLastChangedInClient, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginQingQiuGengXinZhuanfaHostsList(dateTimeLastChangedInClient, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<string> EndQingQiuGengXinZhuanfaHostsList(System.IAsyncResult result) {
            return base.Channel.EndQingQiuGengXinZhuanfaHostsList(result);
        }
        
        private System.IAsyncResult OnBeginQingQiuGengXinZhuanfaHostsList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.DateTime dateTimeLastChangedInClient = ((System.DateTime)(inValues[0]));
            return this.BeginQingQiuGengXinZhuanfaHostsList(dateTimeLastChangedInClient, callback, asyncState);
        }
        
        private object[] OnEndQingQiuGengXinZhuanfaHostsList(System.IAsyncResult result) {
            System.Collections.Generic.List<string> retVal = this.EndQingQiuGengXinZhuanfaHostsList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnQingQiuGengXinZhuanfaHostsListCompleted(object state) {
            if ((this.QingQiuGengXinZhuanfaHostsListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.QingQiuGengXinZhuanfaHostsListCompleted(this, new QingQiuGengXinZhuanfaHostsListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void QingQiuGengXinZhuanfaHostsListAsync(System.DateTime dateTimeLastChangedInClient) {
            this.QingQiuGengXinZhuanfaHostsListAsync(dateTimeLastChangedInClient, null);
        }
        
        public void QingQiuGengXinZhuanfaHostsListAsync(System.DateTime dateTimeLastChangedInClient, object userState) {
            if ((this.onBeginQingQiuGengXinZhuanfaHostsListDelegate == null)) {
                this.onBeginQingQiuGengXinZhuanfaHostsListDelegate = new BeginOperationDelegate(this.OnBeginQingQiuGengXinZhuanfaHostsList);
            }
            if ((this.onEndQingQiuGengXinZhuanfaHostsListDelegate == null)) {
                this.onEndQingQiuGengXinZhuanfaHostsListDelegate = new EndOperationDelegate(this.OnEndQingQiuGengXinZhuanfaHostsList);
            }
            if ((this.onQingQiuGengXinZhuanfaHostsListCompletedDelegate == null)) {
                this.onQingQiuGengXinZhuanfaHostsListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnQingQiuGengXinZhuanfaHostsListCompleted);
            }
            base.InvokeAsync(this.onBeginQingQiuGengXinZhuanfaHostsListDelegate, new object[] {
                        dateTimeLastChangedInClient}, this.onEndQingQiuGengXinZhuanfaHostsListDelegate, this.onQingQiuGengXinZhuanfaHostsListCompletedDelegate, userState);
        }
    }
}
