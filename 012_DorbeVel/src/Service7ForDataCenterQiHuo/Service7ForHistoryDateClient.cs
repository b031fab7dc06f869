namespace DorbeVel.Service7ForDataCenterQiHuo {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Service7ForHistoryDateClient : System.ServiceModel.ClientBase<DorbeVel.Service7ForDataCenterQiHuo.IService7ForHistoryDate>, DorbeVel.Service7ForDataCenterQiHuo.IService7ForHistoryDate {
        
        private System.ServiceModel.ClientBase<DorbeVel.Service7ForDataCenterQiHuo.IService7ForHistoryDate>.BeginOperationDelegate onBeginRequestHistoryDateDelegate;
        
        private System.ServiceModel.ClientBase<DorbeVel.Service7ForDataCenterQiHuo.IService7ForHistoryDate>.EndOperationDelegate onEndRequestHistoryDateDelegate;
        
        private System.Threading.SendOrPostCallback onRequestHistoryDateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<DorbeVel.Service7ForDataCenterQiHuo.IService7ForHistoryDate>.BeginOperationDelegate onBeginRequestDuiZhaoBiaoNewestDelegate;
        
        private System.ServiceModel.ClientBase<DorbeVel.Service7ForDataCenterQiHuo.IService7ForHistoryDate>.EndOperationDelegate onEndRequestDuiZhaoBiaoNewestDelegate;
        
        private System.Threading.SendOrPostCallback onRequestDuiZhaoBiaoNewestCompletedDelegate;
        
        private System.ServiceModel.ClientBase<DorbeVel.Service7ForDataCenterQiHuo.IService7ForHistoryDate>.BeginOperationDelegate onBeginLoginTestDelegate;
        
        private System.ServiceModel.ClientBase<DorbeVel.Service7ForDataCenterQiHuo.IService7ForHistoryDate>.EndOperationDelegate onEndLoginTestDelegate;
        
        private System.Threading.SendOrPostCallback onLoginTestCompletedDelegate;

        public Service7ForHistoryDateClient() {
        }

        public Service7ForHistoryDateClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public Service7ForHistoryDateClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public Service7ForHistoryDateClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public Service7ForHistoryDateClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public event System.EventHandler<RequestHistoryDateCompletedEventArgs> RequestHistoryDateCompleted;

        public event System.EventHandler<RequestDuiZhaoBiaoNewestCompletedEventArgs> RequestDuiZhaoBiaoNewestCompleted;

        public event System.EventHandler<LoginTestCompletedEventArgs> LoginTestCompleted;
        
        public byte[] RequestHistoryDate(int label, uint time, string tableName) {
            return base.Channel.RequestHistoryDate(label, time, tableName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestHistoryDate(int label, uint time, string tableName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestHistoryDate(label, time, tableName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndRequestHistoryDate(System.IAsyncResult result) {
            return base.Channel.EndRequestHistoryDate(result);
        }
        
        private System.IAsyncResult OnBeginRequestHistoryDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int label = ((int)(inValues[0]));
            uint time = ((uint)(inValues[1]));
            string tableName = ((string)(inValues[2]));
            return this.BeginRequestHistoryDate(label, time, tableName, callback, asyncState);
        }
        
        private object[] OnEndRequestHistoryDate(System.IAsyncResult result) {
            byte[] retVal = this.EndRequestHistoryDate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestHistoryDateCompleted(object state) {
            if ((this.RequestHistoryDateCompleted != null)) {
                DorbeVel.Service7ForDataCenterQiHuo.Service7ForHistoryDateClient.InvokeAsyncCompletedEventArgs e = ((DorbeVel.Service7ForDataCenterQiHuo.Service7ForHistoryDateClient.InvokeAsyncCompletedEventArgs)(state));
                this.RequestHistoryDateCompleted(this, new RequestHistoryDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestHistoryDateAsync(int label, uint time, string tableName) {
            this.RequestHistoryDateAsync(label, time, tableName, null);
        }
        
        public void RequestHistoryDateAsync(int label, uint time, string tableName, object userState) {
            if ((this.onBeginRequestHistoryDateDelegate == null)) {
                this.onBeginRequestHistoryDateDelegate = new System.ServiceModel.ClientBase<DorbeVel.Service7ForDataCenterQiHuo.IService7ForHistoryDate>.BeginOperationDelegate(this.OnBeginRequestHistoryDate);
            }
            if ((this.onEndRequestHistoryDateDelegate == null)) {
                this.onEndRequestHistoryDateDelegate = new System.ServiceModel.ClientBase<DorbeVel.Service7ForDataCenterQiHuo.IService7ForHistoryDate>.EndOperationDelegate(this.OnEndRequestHistoryDate);
            }
            if ((this.onRequestHistoryDateCompletedDelegate == null)) {
                this.onRequestHistoryDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestHistoryDateCompleted);
            }
            base.InvokeAsync(this.onBeginRequestHistoryDateDelegate, new object[] {
                        label,
                        time,
                        tableName}, this.onEndRequestHistoryDateDelegate, this.onRequestHistoryDateCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<uint, uint>> RequestDuiZhaoBiaoNewest() {
            return base.Channel.RequestDuiZhaoBiaoNewest();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestDuiZhaoBiaoNewest(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestDuiZhaoBiaoNewest(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<uint, uint>> EndRequestDuiZhaoBiaoNewest(System.IAsyncResult result) {
            return base.Channel.EndRequestDuiZhaoBiaoNewest(result);
        }
        
        private System.IAsyncResult OnBeginRequestDuiZhaoBiaoNewest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginRequestDuiZhaoBiaoNewest(callback, asyncState);
        }
        
        private object[] OnEndRequestDuiZhaoBiaoNewest(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<uint, uint>> retVal = this.EndRequestDuiZhaoBiaoNewest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestDuiZhaoBiaoNewestCompleted(object state) {
            if ((this.RequestDuiZhaoBiaoNewestCompleted != null)) {
                DorbeVel.Service7ForDataCenterQiHuo.Service7ForHistoryDateClient.InvokeAsyncCompletedEventArgs e = ((DorbeVel.Service7ForDataCenterQiHuo.Service7ForHistoryDateClient.InvokeAsyncCompletedEventArgs)(state));
                this.RequestDuiZhaoBiaoNewestCompleted(this, new RequestDuiZhaoBiaoNewestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestDuiZhaoBiaoNewestAsync() {
            this.RequestDuiZhaoBiaoNewestAsync(null);
        }
        
        public void RequestDuiZhaoBiaoNewestAsync(object userState) {
            if ((this.onBeginRequestDuiZhaoBiaoNewestDelegate == null)) {
                this.onBeginRequestDuiZhaoBiaoNewestDelegate = new System.ServiceModel.ClientBase<DorbeVel.Service7ForDataCenterQiHuo.IService7ForHistoryDate>.BeginOperationDelegate(this.OnBeginRequestDuiZhaoBiaoNewest);
            }
            if ((this.onEndRequestDuiZhaoBiaoNewestDelegate == null)) {
                this.onEndRequestDuiZhaoBiaoNewestDelegate = new System.ServiceModel.ClientBase<DorbeVel.Service7ForDataCenterQiHuo.IService7ForHistoryDate>.EndOperationDelegate(this.OnEndRequestDuiZhaoBiaoNewest);
            }
            if ((this.onRequestDuiZhaoBiaoNewestCompletedDelegate == null)) {
                this.onRequestDuiZhaoBiaoNewestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestDuiZhaoBiaoNewestCompleted);
            }
            base.InvokeAsync(this.onBeginRequestDuiZhaoBiaoNewestDelegate, null, this.onEndRequestDuiZhaoBiaoNewestDelegate, this.onRequestDuiZhaoBiaoNewestCompletedDelegate, userState);
        }
        
        public string LoginTest() {
            return base.Channel.LoginTest();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLoginTest(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoginTest(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndLoginTest(System.IAsyncResult result) {
            return base.Channel.EndLoginTest(result);
        }
        
        private System.IAsyncResult OnBeginLoginTest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginLoginTest(callback, asyncState);
        }
        
        private object[] OnEndLoginTest(System.IAsyncResult result) {
            string retVal = this.EndLoginTest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginTestCompleted(object state) {
            if ((this.LoginTestCompleted != null)) {
                DorbeVel.Service7ForDataCenterQiHuo.Service7ForHistoryDateClient.InvokeAsyncCompletedEventArgs e = ((DorbeVel.Service7ForDataCenterQiHuo.Service7ForHistoryDateClient.InvokeAsyncCompletedEventArgs)(state));
                this.LoginTestCompleted(this, new LoginTestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoginTestAsync() {
            this.LoginTestAsync(null);
        }
        
        public void LoginTestAsync(object userState) {
            if ((this.onBeginLoginTestDelegate == null)) {
                this.onBeginLoginTestDelegate = new System.ServiceModel.ClientBase<DorbeVel.Service7ForDataCenterQiHuo.IService7ForHistoryDate>.BeginOperationDelegate(this.OnBeginLoginTest);
            }
            if ((this.onEndLoginTestDelegate == null)) {
                this.onEndLoginTestDelegate = new System.ServiceModel.ClientBase<DorbeVel.Service7ForDataCenterQiHuo.IService7ForHistoryDate>.EndOperationDelegate(this.OnEndLoginTest);
            }
            if ((this.onLoginTestCompletedDelegate == null)) {
                this.onLoginTestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginTestCompleted);
            }
            base.InvokeAsync(this.onBeginLoginTestDelegate, null, this.onEndLoginTestDelegate, this.onLoginTestCompletedDelegate, userState);
        }
    }
}
