namespace RalneDex.ServiceForCloundTiGongClient {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Service1ForCloundPcManageClient : System.ServiceModel.ClientBase<IService1ForCloundPcManage>, IService1ForCloundPcManage {
        
        private System.ServiceModel.ClientBase<IService1ForCloundPcManage>.BeginOperationDelegate onBeginDoWorkDelegate;
        
        private System.ServiceModel.ClientBase<IService1ForCloundPcManage>.EndOperationDelegate onEndDoWorkDelegate;
        
        private System.Threading.SendOrPostCallback onDoWorkCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService1ForCloundPcManage>.BeginOperationDelegate onBeginLoginAndSendInfoAndGetTaskWorkingBiaoShiDelegate;
        
        private System.ServiceModel.ClientBase<IService1ForCloundPcManage>.EndOperationDelegate onEndLoginAndSendInfoAndGetTaskWorkingBiaoShiDelegate;
        
        private System.Threading.SendOrPostCallback onLoginAndSendInfoAndGetTaskWorkingBiaoShiCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService1ForCloundPcManage>.BeginOperationDelegate onBeginRequestCanShuListListDelegate;
        
        private System.ServiceModel.ClientBase<IService1ForCloundPcManage>.EndOperationDelegate onEndRequestCanShuListListDelegate;
        
        private System.Threading.SendOrPostCallback onRequestCanShuListListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService1ForCloundPcManage>.BeginOperationDelegate onBeginSendJieGuoDelegate;
        
        private System.ServiceModel.ClientBase<IService1ForCloundPcManage>.EndOperationDelegate onEndSendJieGuoDelegate;
        
        private System.Threading.SendOrPostCallback onSendJieGuoCompletedDelegate;
        
        public Service1ForCloundPcManageClient() {
        }
        
        public Service1ForCloundPcManageClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Service1ForCloundPcManageClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1ForCloundPcManageClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1ForCloundPcManageClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DoWorkCompleted;
        
        /// <remarks/>
        public event System.EventHandler<LoginAndSendInfoAndGetTaskWorkingBiaoShiCompletedEventArgs> LoginAndSendInfoAndGetTaskWorkingBiaoShiCompleted;
        
        /// <remarks/>
        public event System.EventHandler<RequestCanShuListListCompletedEventArgs> RequestCanShuListListCompleted;
        
        /// <remarks/>
        public event System.EventHandler<SendJieGuoCompletedEventArgs> SendJieGuoCompleted;
        
        /// <remarks/>
        public void DoWork() {
            base.Channel.DoWork();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDoWork(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDoWork(System.IAsyncResult result) {
            base.Channel.EndDoWork(result);
        }
        
        private System.IAsyncResult OnBeginDoWork(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginDoWork(callback, asyncState);
        }
        
        private object[] OnEndDoWork(System.IAsyncResult result) {
            this.EndDoWork(result);
            return null;
        }
        
        private void OnDoWorkCompleted(object state) {
            if ((this.DoWorkCompleted != null)) {
                System.ServiceModel.ClientBase<IService1ForCloundPcManage>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService1ForCloundPcManage>.InvokeAsyncCompletedEventArgs)(state));
                this.DoWorkCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DoWorkAsync() {
            this.DoWorkAsync(null);
        }
        
        /// <remarks/>
        public void DoWorkAsync(object userState) {
            if ((this.onBeginDoWorkDelegate == null)) {
                this.onBeginDoWorkDelegate = new System.ServiceModel.ClientBase<IService1ForCloundPcManage>.BeginOperationDelegate(this.OnBeginDoWork);
            }
            if ((this.onEndDoWorkDelegate == null)) {
                this.onEndDoWorkDelegate = new System.ServiceModel.ClientBase<IService1ForCloundPcManage>.EndOperationDelegate(this.OnEndDoWork);
            }
            if ((this.onDoWorkCompletedDelegate == null)) {
                this.onDoWorkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDoWorkCompleted);
            }
            base.InvokeAsync(this.onBeginDoWorkDelegate, null, this.onEndDoWorkDelegate, this.onDoWorkCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public ObrivexLoginBoolAndTaskWorkingBiaoShi LoginAndSendInfoAndGetTaskWorkingBiaoShi(ObrivexMachineInfo jqbSupperMachineInfo, string guid, string passwordForShouQuan) {
            return base.Channel.LoginAndSendInfoAndGetTaskWorkingBiaoShi(jqbSupperMachineInfo, guid, passwordForShouQuan);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLoginAndSendInfoAndGetTaskWorkingBiaoShi(ObrivexMachineInfo jqbSupperMachineInfo, string guid, string passwordForShouQuan, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoginAndSendInfoAndGetTaskWorkingBiaoShi(jqbSupperMachineInfo, guid, passwordForShouQuan, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ObrivexLoginBoolAndTaskWorkingBiaoShi EndLoginAndSendInfoAndGetTaskWorkingBiaoShi(System.IAsyncResult result) {
            return base.Channel.EndLoginAndSendInfoAndGetTaskWorkingBiaoShi(result);
        }
        
        private System.IAsyncResult OnBeginLoginAndSendInfoAndGetTaskWorkingBiaoShi(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ObrivexMachineInfo jqbSupperMachineInfo = ((ObrivexMachineInfo)(inValues[0]));
            string guid = ((string)(inValues[1]));
            string passwordForShouQuan = ((string)(inValues[2]));
            return this.BeginLoginAndSendInfoAndGetTaskWorkingBiaoShi(jqbSupperMachineInfo, guid, passwordForShouQuan, callback, asyncState);
        }
        
        private object[] OnEndLoginAndSendInfoAndGetTaskWorkingBiaoShi(System.IAsyncResult result) {
            ObrivexLoginBoolAndTaskWorkingBiaoShi retVal = this.EndLoginAndSendInfoAndGetTaskWorkingBiaoShi(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginAndSendInfoAndGetTaskWorkingBiaoShiCompleted(object state) {
            if ((this.LoginAndSendInfoAndGetTaskWorkingBiaoShiCompleted != null)) {
                System.ServiceModel.ClientBase<IService1ForCloundPcManage>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService1ForCloundPcManage>.InvokeAsyncCompletedEventArgs)(state));
                this.LoginAndSendInfoAndGetTaskWorkingBiaoShiCompleted(this, new LoginAndSendInfoAndGetTaskWorkingBiaoShiCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LoginAndSendInfoAndGetTaskWorkingBiaoShiAsync(ObrivexMachineInfo jqbSupperMachineInfo, string guid, string passwordForShouQuan) {
            this.LoginAndSendInfoAndGetTaskWorkingBiaoShiAsync(jqbSupperMachineInfo, guid, passwordForShouQuan, null);
        }
        
        /// <remarks/>
        public void LoginAndSendInfoAndGetTaskWorkingBiaoShiAsync(ObrivexMachineInfo jqbSupperMachineInfo, string guid, string passwordForShouQuan, object userState) {
            if ((this.onBeginLoginAndSendInfoAndGetTaskWorkingBiaoShiDelegate == null)) {
                this.onBeginLoginAndSendInfoAndGetTaskWorkingBiaoShiDelegate = new System.ServiceModel.ClientBase<IService1ForCloundPcManage>.BeginOperationDelegate(this.OnBeginLoginAndSendInfoAndGetTaskWorkingBiaoShi);
            }
            if ((this.onEndLoginAndSendInfoAndGetTaskWorkingBiaoShiDelegate == null)) {
                this.onEndLoginAndSendInfoAndGetTaskWorkingBiaoShiDelegate = new System.ServiceModel.ClientBase<IService1ForCloundPcManage>.EndOperationDelegate(this.OnEndLoginAndSendInfoAndGetTaskWorkingBiaoShi);
            }
            if ((this.onLoginAndSendInfoAndGetTaskWorkingBiaoShiCompletedDelegate == null)) {
                this.onLoginAndSendInfoAndGetTaskWorkingBiaoShiCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginAndSendInfoAndGetTaskWorkingBiaoShiCompleted);
            }
            base.InvokeAsync(this.onBeginLoginAndSendInfoAndGetTaskWorkingBiaoShiDelegate, new object[] {
                        jqbSupperMachineInfo,
                        guid,
                        passwordForShouQuan}, this.onEndLoginAndSendInfoAndGetTaskWorkingBiaoShiDelegate, this.onLoginAndSendInfoAndGetTaskWorkingBiaoShiCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> RequestCanShuListList(string guid, string passwordForShouQuan, ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi, int countOfCanShuNeed) {
            return base.Channel.RequestCanShuListList(guid, passwordForShouQuan, jqbTaskWorkingBiaoShi, countOfCanShuNeed);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestCanShuListList(string guid, string passwordForShouQuan, ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi, int countOfCanShuNeed, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestCanShuListList(guid, passwordForShouQuan, jqbTaskWorkingBiaoShi, countOfCanShuNeed, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> EndRequestCanShuListList(System.IAsyncResult result) {
            return base.Channel.EndRequestCanShuListList(result);
        }
        
        private System.IAsyncResult OnBeginRequestCanShuListList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string guid = ((string)(inValues[0]));
            string passwordForShouQuan = ((string)(inValues[1]));
            ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi = ((ObrivexTaskWorkingBiaoShi)(inValues[2]));
            int countOfCanShuNeed = ((int)(inValues[3]));
            return this.BeginRequestCanShuListList(guid, passwordForShouQuan, jqbTaskWorkingBiaoShi, countOfCanShuNeed, callback, asyncState);
        }
        
        private object[] OnEndRequestCanShuListList(System.IAsyncResult result) {
            System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> retVal = this.EndRequestCanShuListList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestCanShuListListCompleted(object state) {
            if ((this.RequestCanShuListListCompleted != null)) {
                System.ServiceModel.ClientBase<IService1ForCloundPcManage>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService1ForCloundPcManage>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestCanShuListListCompleted(this, new RequestCanShuListListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void RequestCanShuListListAsync(string guid, string passwordForShouQuan, ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi, int countOfCanShuNeed) {
            this.RequestCanShuListListAsync(guid, passwordForShouQuan, jqbTaskWorkingBiaoShi, countOfCanShuNeed, null);
        }
        
        /// <remarks/>
        public void RequestCanShuListListAsync(string guid, string passwordForShouQuan, ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi, int countOfCanShuNeed, object userState) {
            if ((this.onBeginRequestCanShuListListDelegate == null)) {
                this.onBeginRequestCanShuListListDelegate = new System.ServiceModel.ClientBase<IService1ForCloundPcManage>.BeginOperationDelegate(this.OnBeginRequestCanShuListList);
            }
            if ((this.onEndRequestCanShuListListDelegate == null)) {
                this.onEndRequestCanShuListListDelegate = new System.ServiceModel.ClientBase<IService1ForCloundPcManage>.EndOperationDelegate(this.OnEndRequestCanShuListList);
            }
            if ((this.onRequestCanShuListListCompletedDelegate == null)) {
                this.onRequestCanShuListListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestCanShuListListCompleted);
            }
            base.InvokeAsync(this.onBeginRequestCanShuListListDelegate, new object[] {
                        guid,
                        passwordForShouQuan,
                        jqbTaskWorkingBiaoShi,
                        countOfCanShuNeed}, this.onEndRequestCanShuListListDelegate, this.onRequestCanShuListListCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public bool SendJieGuo(string guid, string passwordForShouQuan, ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi, System.Collections.Generic.List<YouHuaReturnClass> youHuaReturnList) {
            return base.Channel.SendJieGuo(guid, passwordForShouQuan, jqbTaskWorkingBiaoShi, youHuaReturnList);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendJieGuo(string guid, string passwordForShouQuan, ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi, System.Collections.Generic.List<YouHuaReturnClass> youHuaReturnList, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendJieGuo(guid, passwordForShouQuan, jqbTaskWorkingBiaoShi, youHuaReturnList, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendJieGuo(System.IAsyncResult result) {
            return base.Channel.EndSendJieGuo(result);
        }
        
        private System.IAsyncResult OnBeginSendJieGuo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string guid = ((string)(inValues[0]));
            string passwordForShouQuan = ((string)(inValues[1]));
            ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi = ((ObrivexTaskWorkingBiaoShi)(inValues[2]));
            System.Collections.Generic.List<YouHuaReturnClass> youHuaReturnList = ((System.Collections.Generic.List<YouHuaReturnClass>)(inValues[3]));
            return this.BeginSendJieGuo(guid, passwordForShouQuan, jqbTaskWorkingBiaoShi, youHuaReturnList, callback, asyncState);
        }
        
        private object[] OnEndSendJieGuo(System.IAsyncResult result) {
            bool retVal = this.EndSendJieGuo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendJieGuoCompleted(object state) {
            if ((this.SendJieGuoCompleted != null)) {
                System.ServiceModel.ClientBase<IService1ForCloundPcManage>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService1ForCloundPcManage>.InvokeAsyncCompletedEventArgs)(state));
                this.SendJieGuoCompleted(this, new SendJieGuoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SendJieGuoAsync(string guid, string passwordForShouQuan, ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi, System.Collections.Generic.List<YouHuaReturnClass> youHuaReturnList) {
            this.SendJieGuoAsync(guid, passwordForShouQuan, jqbTaskWorkingBiaoShi, youHuaReturnList, null);
        }
        
        /// <remarks/>
        public void SendJieGuoAsync(string guid, string passwordForShouQuan, ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi, System.Collections.Generic.List<YouHuaReturnClass> youHuaReturnList, object userState) {
            if ((this.onBeginSendJieGuoDelegate == null)) {
                this.onBeginSendJieGuoDelegate = new System.ServiceModel.ClientBase<IService1ForCloundPcManage>.BeginOperationDelegate(this.OnBeginSendJieGuo);
            }
            if ((this.onEndSendJieGuoDelegate == null)) {
                this.onEndSendJieGuoDelegate = new System.ServiceModel.ClientBase<IService1ForCloundPcManage>.EndOperationDelegate(this.OnEndSendJieGuo);
            }
            if ((this.onSendJieGuoCompletedDelegate == null)) {
                this.onSendJieGuoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendJieGuoCompleted);
            }
            base.InvokeAsync(this.onBeginSendJieGuoDelegate, new object[] {
                        guid,
                        passwordForShouQuan,
                        jqbTaskWorkingBiaoShi,
                        youHuaReturnList}, this.onEndSendJieGuoDelegate, this.onSendJieGuoCompletedDelegate, userState);
        }
    }
}
