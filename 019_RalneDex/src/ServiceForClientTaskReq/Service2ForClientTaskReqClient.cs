namespace RalneDex.ServiceForClientTaskReq {
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Service2ForClientTaskReqClient : System.ServiceModel.ClientBase<IService2ForClientTaskReq>, IService2ForClientTaskReq {
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate onBeginDoWorkDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate onEndDoWorkDelegate;
        
        private System.Threading.SendOrPostCallback onDoWorkCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate onBeginGetWaiWangIpAndPortDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate onEndGetWaiWangIpAndPortDelegate;
        
        private System.Threading.SendOrPostCallback onGetWaiWangIpAndPortCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate onBeginObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate onEndObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListDelegate;
        
        private System.Threading.SendOrPostCallback onObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate onBeginReqTaskPaiDuiDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate onEndReqTaskPaiDuiDelegate;
        
        private System.Threading.SendOrPostCallback onReqTaskPaiDuiCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate onBeginSendDataBaseDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate onEndSendDataBaseDelegate;
        
        private System.Threading.SendOrPostCallback onSendDataBaseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate onBeginSendBytesDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate onEndSendBytesDelegate;
        
        private System.Threading.SendOrPostCallback onSendBytesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate onBeginGetCountForCanSheToCacheDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate onEndGetCountForCanSheToCacheDelegate;
        
        private System.Threading.SendOrPostCallback onGetCountForCanSheToCacheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate onBeginSendCanShuListListDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate onEndSendCanShuListListDelegate;
        
        private System.Threading.SendOrPostCallback onSendCanShuListListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate onBeginGetJieGuoDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate onEndGetJieGuoDelegate;
        
        private System.Threading.SendOrPostCallback onGetJieGuoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate onBeginSendEscOrCloseDelegate;
        
        private System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate onEndSendEscOrCloseDelegate;
        
        private System.Threading.SendOrPostCallback onSendEscOrCloseCompletedDelegate;
        
        public Service2ForClientTaskReqClient() {
        }
        
        public Service2ForClientTaskReqClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Service2ForClientTaskReqClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service2ForClientTaskReqClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service2ForClientTaskReqClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DoWorkCompleted;
        
        public event System.EventHandler<GetWaiWangIpAndPortCompletedEventArgs> GetWaiWangIpAndPortCompleted;
        
        public event System.EventHandler<ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompletedEventArgs> ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompleted;
        
        public event System.EventHandler<ReqTaskPaiDuiCompletedEventArgs> ReqTaskPaiDuiCompleted;
        
        public event System.EventHandler<SendDataBaseCompletedEventArgs> SendDataBaseCompleted;
        
        public event System.EventHandler<SendBytesCompletedEventArgs> SendBytesCompleted;
        
        public event System.EventHandler<GetCountForCanSheToCacheCompletedEventArgs> GetCountForCanSheToCacheCompleted;
        
        public event System.EventHandler<SendCanShuListListCompletedEventArgs> SendCanShuListListCompleted;
        
        public event System.EventHandler<GetJieGuoCompletedEventArgs> GetJieGuoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendEscOrCloseCompleted;
        
        public void DoWork() {
            base.Channel.DoWork();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDoWork(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDoWork(System.IAsyncResult result) {
            base.Channel.EndDoWork(result);
        }
        
        private System.IAsyncResult OnBeginDoWork(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IService2ForClientTaskReq)(this)).BeginDoWork(callback, asyncState);
        }
        
        private object[] OnEndDoWork(System.IAsyncResult result) {
            ((IService2ForClientTaskReq)(this)).EndDoWork(result);
            return null;
        }
        
        private void OnDoWorkCompleted(object state) {
            if ((this.DoWorkCompleted != null)) {
                System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs)(state));
                this.DoWorkCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DoWorkAsync() {
            this.DoWorkAsync(null);
        }
        
        public void DoWorkAsync(object userState) {
            if ((this.onBeginDoWorkDelegate == null)) {
                this.onBeginDoWorkDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate(this.OnBeginDoWork);
            }
            if ((this.onEndDoWorkDelegate == null)) {
                this.onEndDoWorkDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate(this.OnEndDoWork);
            }
            if ((this.onDoWorkCompletedDelegate == null)) {
                this.onDoWorkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDoWorkCompleted);
            }
            base.InvokeAsync(this.onBeginDoWorkDelegate, null, this.onEndDoWorkDelegate, this.onDoWorkCompletedDelegate, userState);
        }
        
        public string GetWaiWangIpAndPort(string name) {
            return base.Channel.GetWaiWangIpAndPort(name);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWaiWangIpAndPort(string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWaiWangIpAndPort(name, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetWaiWangIpAndPort(System.IAsyncResult result) {
            return base.Channel.EndGetWaiWangIpAndPort(result);
        }
        
        private System.IAsyncResult OnBeginGetWaiWangIpAndPort(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string name = ((string)(inValues[0]));
            return ((IService2ForClientTaskReq)(this)).BeginGetWaiWangIpAndPort(name, callback, asyncState);
        }
        
        private object[] OnEndGetWaiWangIpAndPort(System.IAsyncResult result) {
            string retVal = ((IService2ForClientTaskReq)(this)).EndGetWaiWangIpAndPort(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetWaiWangIpAndPortCompleted(object state) {
            if ((this.GetWaiWangIpAndPortCompleted != null)) {
                System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWaiWangIpAndPortCompleted(this, new GetWaiWangIpAndPortCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWaiWangIpAndPortAsync(string name) {
            this.GetWaiWangIpAndPortAsync(name, null);
        }
        
        public void GetWaiWangIpAndPortAsync(string name, object userState) {
            if ((this.onBeginGetWaiWangIpAndPortDelegate == null)) {
                this.onBeginGetWaiWangIpAndPortDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate(this.OnBeginGetWaiWangIpAndPort);
            }
            if ((this.onEndGetWaiWangIpAndPortDelegate == null)) {
                this.onEndGetWaiWangIpAndPortDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate(this.OnEndGetWaiWangIpAndPort);
            }
            if ((this.onGetWaiWangIpAndPortCompletedDelegate == null)) {
                this.onGetWaiWangIpAndPortCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWaiWangIpAndPortCompleted);
            }
            base.InvokeAsync(this.onBeginGetWaiWangIpAndPortDelegate, new object[] {
                        name}, this.onEndGetWaiWangIpAndPortDelegate, this.onGetWaiWangIpAndPortCompletedDelegate, userState);
        }
        
        public ObrivexTaskReqClientLoginAndGetCountBeoforeMeAndMachinesInfo ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList(string guid, string name, string password) {
            return base.Channel.ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList(guid, name, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList(string guid, string name, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList(guid, name, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ObrivexTaskReqClientLoginAndGetCountBeoforeMeAndMachinesInfo EndObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList(System.IAsyncResult result) {
            return base.Channel.EndObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList(result);
        }
        
        private System.IAsyncResult OnBeginObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string guid = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return ((IService2ForClientTaskReq)(this)).BeginObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList(guid, name, password, callback, asyncState);
        }
        
        private object[] OnEndObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList(System.IAsyncResult result) {
            ObrivexTaskReqClientLoginAndGetCountBeoforeMeAndMachinesInfo retVal = ((IService2ForClientTaskReq)(this)).EndObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompleted(object state) {
            if ((this.ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompleted != null)) {
                System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs)(state));
                this.ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompleted(this, new ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListAsync(string guid, string name, string password) {
            this.ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListAsync(guid, name, password, null);
        }
        
        public void ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListAsync(string guid, string name, string password, object userState) {
            if ((this.onBeginObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListDelegate == null)) {
                this.onBeginObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate(this.OnBeginObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList);
            }
            if ((this.onEndObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListDelegate == null)) {
                this.onEndObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate(this.OnEndObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList);
            }
            if ((this.onObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompletedDelegate == null)) {
                this.onObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompleted);
            }
            base.InvokeAsync(this.onBeginObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListDelegate, new object[] {
                        guid, name, password}, this.onEndObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListDelegate, this.onObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompletedDelegate, userState);
        }
        
        public int ReqTaskPaiDui(string guid, string name, string password) {
            return base.Channel.ReqTaskPaiDui(guid, name, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReqTaskPaiDui(string guid, string name, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReqTaskPaiDui(guid, name, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndReqTaskPaiDui(System.IAsyncResult result) {
            return base.Channel.EndReqTaskPaiDui(result);
        }
        
        private System.IAsyncResult OnBeginReqTaskPaiDui(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string guid = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return ((IService2ForClientTaskReq)(this)).BeginReqTaskPaiDui(guid, name, password, callback, asyncState);
        }
        
        private object[] OnEndReqTaskPaiDui(System.IAsyncResult result) {
            int retVal = ((IService2ForClientTaskReq)(this)).EndReqTaskPaiDui(result);
            return new object[] {
                    retVal};
        }
        
        private void OnReqTaskPaiDuiCompleted(object state) {
            if ((this.ReqTaskPaiDuiCompleted != null)) {
                System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs)(state));
                this.ReqTaskPaiDuiCompleted(this, new ReqTaskPaiDuiCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReqTaskPaiDuiAsync(string guid, string name, string password) {
            this.ReqTaskPaiDuiAsync(guid, name, password, null);
        }
        
        public void ReqTaskPaiDuiAsync(string guid, string name, string password, object userState) {
            if ((this.onBeginReqTaskPaiDuiDelegate == null)) {
                this.onBeginReqTaskPaiDuiDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate(this.OnBeginReqTaskPaiDui);
            }
            if ((this.onEndReqTaskPaiDuiDelegate == null)) {
                this.onEndReqTaskPaiDuiDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate(this.OnEndReqTaskPaiDui);
            }
            if ((this.onReqTaskPaiDuiCompletedDelegate == null)) {
                this.onReqTaskPaiDuiCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReqTaskPaiDuiCompleted);
            }
            base.InvokeAsync(this.onBeginReqTaskPaiDuiDelegate, new object[] {
                        guid, name, password}, this.onEndReqTaskPaiDuiDelegate, this.onReqTaskPaiDuiCompletedDelegate, userState);
        }
        
        public bool SendDataBase(string guid, YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp, string name, string password) {
            return base.Channel.SendDataBase(guid, youHuaDataBaseNeedForTransTcp, name, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendDataBase(string guid, YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp, string name, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendDataBase(guid, youHuaDataBaseNeedForTransTcp, name, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendDataBase(System.IAsyncResult result) {
            return base.Channel.EndSendDataBase(result);
        }
        
        private System.IAsyncResult OnBeginSendDataBase(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string guid = ((string)(inValues[0]));
            YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp = ((YouHuaDataBaseNeedForTransTcp)(inValues[1]));
            string name = ((string)(inValues[2]));
            string password = ((string)(inValues[3]));
            return ((IService2ForClientTaskReq)(this)).BeginSendDataBase(guid, youHuaDataBaseNeedForTransTcp, name, password, callback, asyncState);
        }
        
        private object[] OnEndSendDataBase(System.IAsyncResult result) {
            bool retVal = ((IService2ForClientTaskReq)(this)).EndSendDataBase(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendDataBaseCompleted(object state) {
            if ((this.SendDataBaseCompleted != null)) {
                System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs)(state));
                this.SendDataBaseCompleted(this, new SendDataBaseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendDataBaseAsync(string guid, YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp, string name, string password) {
            this.SendDataBaseAsync(guid, youHuaDataBaseNeedForTransTcp, name, password, null);
        }
        
        public void SendDataBaseAsync(string guid, YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp, string name, string password, object userState) {
            if ((this.onBeginSendDataBaseDelegate == null)) {
                this.onBeginSendDataBaseDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate(this.OnBeginSendDataBase);
            }
            if ((this.onEndSendDataBaseDelegate == null)) {
                this.onEndSendDataBaseDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate(this.OnEndSendDataBase);
            }
            if ((this.onSendDataBaseCompletedDelegate == null)) {
                this.onSendDataBaseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendDataBaseCompleted);
            }
            base.InvokeAsync(this.onBeginSendDataBaseDelegate, new object[] {
                        guid, youHuaDataBaseNeedForTransTcp, name, password}, this.onEndSendDataBaseDelegate, this.onSendDataBaseCompletedDelegate, userState);
        }
        
        public bool SendBytes(string guid, string name, string password, string fileNameName, byte[] bytes) {
            return base.Channel.SendBytes(guid, name, password, fileNameName, bytes);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendBytes(string guid, string name, string password, string fileNameName, byte[] bytes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendBytes(guid, name, password, fileNameName, bytes, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendBytes(System.IAsyncResult result) {
            return base.Channel.EndSendBytes(result);
        }
        
        private System.IAsyncResult OnBeginSendBytes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string guid = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            string fileNameName = ((string)(inValues[3]));
            byte[] bytes = ((byte[])(inValues[4]));
            return ((IService2ForClientTaskReq)(this)).BeginSendBytes(guid, name, password, fileNameName, bytes, callback, asyncState);
        }
        
        private object[] OnEndSendBytes(System.IAsyncResult result) {
            bool retVal = ((IService2ForClientTaskReq)(this)).EndSendBytes(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendBytesCompleted(object state) {
            if ((this.SendBytesCompleted != null)) {
                System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs)(state));
                this.SendBytesCompleted(this, new SendBytesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendBytesAsync(string guid, string name, string password, string fileNameName, byte[] bytes) {
            this.SendBytesAsync(guid, name, password, fileNameName, bytes, null);
        }
        
        public void SendBytesAsync(string guid, string name, string password, string fileNameName, byte[] bytes, object userState) {
            if ((this.onBeginSendBytesDelegate == null)) {
                this.onBeginSendBytesDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate(this.OnBeginSendBytes);
            }
            if ((this.onEndSendBytesDelegate == null)) {
                this.onEndSendBytesDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate(this.OnEndSendBytes);
            }
            if ((this.onSendBytesCompletedDelegate == null)) {
                this.onSendBytesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendBytesCompleted);
            }
            base.InvokeAsync(this.onBeginSendBytesDelegate, new object[] {
                        guid, name, password, fileNameName, bytes}, this.onEndSendBytesDelegate, this.onSendBytesCompletedDelegate, userState);
        }
        
        public int GetCountForCanSheToCache(string guid, string name, string password) {
            return base.Channel.GetCountForCanSheToCache(guid, name, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCountForCanSheToCache(string guid, string name, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCountForCanSheToCache(guid, name, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetCountForCanSheToCache(System.IAsyncResult result) {
            return base.Channel.EndGetCountForCanSheToCache(result);
        }
        
        private System.IAsyncResult OnBeginGetCountForCanSheToCache(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string guid = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return ((IService2ForClientTaskReq)(this)).BeginGetCountForCanSheToCache(guid, name, password, callback, asyncState);
        }
        
        private object[] OnEndGetCountForCanSheToCache(System.IAsyncResult result) {
            int retVal = ((IService2ForClientTaskReq)(this)).EndGetCountForCanSheToCache(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCountForCanSheToCacheCompleted(object state) {
            if ((this.GetCountForCanSheToCacheCompleted != null)) {
                System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCountForCanSheToCacheCompleted(this, new GetCountForCanSheToCacheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCountForCanSheToCacheAsync(string guid, string name, string password) {
            this.GetCountForCanSheToCacheAsync(guid, name, password, null);
        }
        
        public void GetCountForCanSheToCacheAsync(string guid, string name, string password, object userState) {
            if ((this.onBeginGetCountForCanSheToCacheDelegate == null)) {
                this.onBeginGetCountForCanSheToCacheDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate(this.OnBeginGetCountForCanSheToCache);
            }
            if ((this.onEndGetCountForCanSheToCacheDelegate == null)) {
                this.onEndGetCountForCanSheToCacheDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate(this.OnEndGetCountForCanSheToCache);
            }
            if ((this.onGetCountForCanSheToCacheCompletedDelegate == null)) {
                this.onGetCountForCanSheToCacheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCountForCanSheToCacheCompleted);
            }
            base.InvokeAsync(this.onBeginGetCountForCanSheToCacheDelegate, new object[] {
                        guid, name, password}, this.onEndGetCountForCanSheToCacheDelegate, this.onGetCountForCanSheToCacheCompletedDelegate, userState);
        }
        
        public bool SendCanShuListList(string guid, System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList, string name, string password) {
            return base.Channel.SendCanShuListList(guid, canShuListList, name, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendCanShuListList(string guid, System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList, string name, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendCanShuListList(guid, canShuListList, name, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendCanShuListList(System.IAsyncResult result) {
            return base.Channel.EndSendCanShuListList(result);
        }
        
        private System.IAsyncResult OnBeginSendCanShuListList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string guid = ((string)(inValues[0]));
            System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList = ((System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>>)(inValues[1]));
            string name = ((string)(inValues[2]));
            string password = ((string)(inValues[3]));
            return ((IService2ForClientTaskReq)(this)).BeginSendCanShuListList(guid, canShuListList, name, password, callback, asyncState);
        }
        
        private object[] OnEndSendCanShuListList(System.IAsyncResult result) {
            bool retVal = ((IService2ForClientTaskReq)(this)).EndSendCanShuListList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendCanShuListListCompleted(object state) {
            if ((this.SendCanShuListListCompleted != null)) {
                System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs)(state));
                this.SendCanShuListListCompleted(this, new SendCanShuListListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendCanShuListListAsync(string guid, System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList, string name, string password) {
            this.SendCanShuListListAsync(guid, canShuListList, name, password, null);
        }
        
        public void SendCanShuListListAsync(string guid, System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList, string name, string password, object userState) {
            if ((this.onBeginSendCanShuListListDelegate == null)) {
                this.onBeginSendCanShuListListDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate(this.OnBeginSendCanShuListList);
            }
            if ((this.onEndSendCanShuListListDelegate == null)) {
                this.onEndSendCanShuListListDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate(this.OnEndSendCanShuListList);
            }
            if ((this.onSendCanShuListListCompletedDelegate == null)) {
                this.onSendCanShuListListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendCanShuListListCompleted);
            }
            base.InvokeAsync(this.onBeginSendCanShuListListDelegate, new object[] {
                        guid, canShuListList, name, password}, this.onEndSendCanShuListListDelegate, this.onSendCanShuListListCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<YouHuaReturnClass> GetJieGuo(string guid, string name, string password) {
            return base.Channel.GetJieGuo(guid, name, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetJieGuo(string guid, string name, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetJieGuo(guid, name, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<YouHuaReturnClass> EndGetJieGuo(System.IAsyncResult result) {
            return base.Channel.EndGetJieGuo(result);
        }
        
        private System.IAsyncResult OnBeginGetJieGuo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string guid = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return ((IService2ForClientTaskReq)(this)).BeginGetJieGuo(guid, name, password, callback, asyncState);
        }
        
        private object[] OnEndGetJieGuo(System.IAsyncResult result) {
            System.Collections.Generic.List<YouHuaReturnClass> retVal = ((IService2ForClientTaskReq)(this)).EndGetJieGuo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetJieGuoCompleted(object state) {
            if ((this.GetJieGuoCompleted != null)) {
                System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs)(state));
                this.GetJieGuoCompleted(this, new GetJieGuoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetJieGuoAsync(string guid, string name, string password) {
            this.GetJieGuoAsync(guid, name, password, null);
        }
        
        public void GetJieGuoAsync(string guid, string name, string password, object userState) {
            if ((this.onBeginGetJieGuoDelegate == null)) {
                this.onBeginGetJieGuoDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate(this.OnBeginGetJieGuo);
            }
            if ((this.onEndGetJieGuoDelegate == null)) {
                this.onEndGetJieGuoDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate(this.OnEndGetJieGuo);
            }
            if ((this.onGetJieGuoCompletedDelegate == null)) {
                this.onGetJieGuoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetJieGuoCompleted);
            }
            base.InvokeAsync(this.onBeginGetJieGuoDelegate, new object[] {
                        guid, name, password}, this.onEndGetJieGuoDelegate, this.onGetJieGuoCompletedDelegate, userState);
        }
        
        public void SendEscOrClose(string guid) {
            base.Channel.SendEscOrClose(guid);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendEscOrClose(string guid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendEscOrClose(guid, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendEscOrClose(System.IAsyncResult result) {
            base.Channel.EndSendEscOrClose(result);
        }
        
        private System.IAsyncResult OnBeginSendEscOrClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string guid = ((string)(inValues[0]));
            return ((IService2ForClientTaskReq)(this)).BeginSendEscOrClose(guid, callback, asyncState);
        }
        
        private object[] OnEndSendEscOrClose(System.IAsyncResult result) {
            ((IService2ForClientTaskReq)(this)).EndSendEscOrClose(result);
            return null;
        }
        
        private void OnSendEscOrCloseCompleted(object state) {
            if ((this.SendEscOrCloseCompleted != null)) {
                System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService2ForClientTaskReq>.InvokeAsyncCompletedEventArgs)(state));
                this.SendEscOrCloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendEscOrCloseAsync(string guid) {
            this.SendEscOrCloseAsync(guid, null);
        }
        
        public void SendEscOrCloseAsync(string guid, object userState) {
            if ((this.onBeginSendEscOrCloseDelegate == null)) {
                this.onBeginSendEscOrCloseDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.BeginOperationDelegate(this.OnBeginSendEscOrClose);
            }
            if ((this.onEndSendEscOrCloseDelegate == null)) {
                this.onEndSendEscOrCloseDelegate = new System.ServiceModel.ClientBase<IService2ForClientTaskReq>.EndOperationDelegate(this.OnEndSendEscOrClose);
            }
            if ((this.onSendEscOrCloseCompletedDelegate == null)) {
                this.onSendEscOrCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendEscOrCloseCompleted);
            }
            base.InvokeAsync(this.onBeginSendEscOrCloseDelegate, new object[] {
                        guid}, this.onEndSendEscOrCloseDelegate, this.onSendEscOrCloseCompletedDelegate, userState);
        }
    }
}
