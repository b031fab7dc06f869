namespace RalneDex.ServiceReference2ForOtherPc {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Service2ForOtherPcClient : System.ServiceModel.ClientBase<IService2ForOtherPc>, IService2ForOtherPc {

        private BeginOperationDelegate onBeginDoWorkDelegate;

        private EndOperationDelegate onEndDoWorkDelegate;

        private System.Threading.SendOrPostCallback onDoWorkCompletedDelegate;

        private BeginOperationDelegate onBeginTestDuanKouOpenBoolDelegate;

        private EndOperationDelegate onEndTestDuanKouOpenBoolDelegate;

        private System.Threading.SendOrPostCallback onTestDuanKouOpenBoolCompletedDelegate;

        private BeginOperationDelegate onBeginLoginDelegate;

        private EndOperationDelegate onEndLoginDelegate;

        private System.Threading.SendOrPostCallback onLoginCompletedDelegate;

        private BeginOperationDelegate onBeginGetCountOfBeforeMeDelegate;

        private EndOperationDelegate onEndGetCountOfBeforeMeDelegate;

        private System.Threading.SendOrPostCallback onGetCountOfBeforeMeCompletedDelegate;

        private BeginOperationDelegate onBeginReqTaskPaiDuiDelegate;

        private EndOperationDelegate onEndReqTaskPaiDuiDelegate;

        private System.Threading.SendOrPostCallback onReqTaskPaiDuiCompletedDelegate;

        private BeginOperationDelegate onBeginSendDataBaseDelegate;

        private EndOperationDelegate onEndSendDataBaseDelegate;

        private System.Threading.SendOrPostCallback onSendDataBaseCompletedDelegate;

        private BeginOperationDelegate onBeginSendBytesDelegate;

        private EndOperationDelegate onEndSendBytesDelegate;

        private System.Threading.SendOrPostCallback onSendBytesCompletedDelegate;

        private BeginOperationDelegate onBeginGetCountForCanSheToCacheDelegate;

        private EndOperationDelegate onEndGetCountForCanSheToCacheDelegate;

        private System.Threading.SendOrPostCallback onGetCountForCanSheToCacheCompletedDelegate;

        private BeginOperationDelegate onBeginSendCanShuListListDelegate;

        private EndOperationDelegate onEndSendCanShuListListDelegate;

        private System.Threading.SendOrPostCallback onSendCanShuListListCompletedDelegate;

        private BeginOperationDelegate onBeginGetJieGuoDelegate;

        private EndOperationDelegate onEndGetJieGuoDelegate;

        private System.Threading.SendOrPostCallback onGetJieGuoCompletedDelegate;

        private BeginOperationDelegate onBeginSendEscOrCloseDelegate;

        private EndOperationDelegate onEndSendEscOrCloseDelegate;

        private System.Threading.SendOrPostCallback onSendEscOrCloseCompletedDelegate;

        private BeginOperationDelegate onBeginSetCloundGongXiangDelegate;

        private EndOperationDelegate onEndSetCloundGongXiangDelegate;

        private System.Threading.SendOrPostCallback onSetCloundGongXiangCompletedDelegate;

        private BeginOperationDelegate onBeginSetCloundGongXiangEscDelegate;

        private EndOperationDelegate onEndSetCloundGongXiangEscDelegate;

        private System.Threading.SendOrPostCallback onSetCloundGongXiangEscCompletedDelegate;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DoWorkCompleted;

        public event System.EventHandler<TestDuanKouOpenBoolCompletedEventArgs> TestDuanKouOpenBoolCompleted;

        public event System.EventHandler<LoginCompletedEventArgs> LoginCompleted;

        public event System.EventHandler<GetCountOfBeforeMeCompletedEventArgs> GetCountOfBeforeMeCompleted;

        public event System.EventHandler<ReqTaskPaiDuiCompletedEventArgs> ReqTaskPaiDuiCompleted;

        public event System.EventHandler<SendDataBaseCompletedEventArgs> SendDataBaseCompleted;

        public event System.EventHandler<SendBytesCompletedEventArgs> SendBytesCompleted;

        public event System.EventHandler<GetCountForCanSheToCacheCompletedEventArgs> GetCountForCanSheToCacheCompleted;

        public event System.EventHandler<SendCanShuListListCompletedEventArgs> SendCanShuListListCompleted;

        public event System.EventHandler<GetJieGuoCompletedEventArgs> GetJieGuoCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendEscOrCloseCompleted;

        public event System.EventHandler<SetCloundGongXiangCompletedEventArgs> SetCloundGongXiangCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetCloundGongXiangEscCompleted;

        public Service2ForOtherPcClient() {
        }

        public Service2ForOtherPcClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public Service2ForOtherPcClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public Service2ForOtherPcClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public Service2ForOtherPcClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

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
            return this.BeginDoWork(callback, asyncState);
        }

        private object[] OnEndDoWork(System.IAsyncResult result) {
            this.EndDoWork(result);
            return null;
        }

        private void OnDoWorkCompleted(object state) {
            if ((this.DoWorkCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DoWorkCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void DoWorkAsync() {
            this.DoWorkAsync(null);
        }

        public void DoWorkAsync(object userState) {
            if ((this.onBeginDoWorkDelegate == null)) {
                this.onBeginDoWorkDelegate = new BeginOperationDelegate(this.OnBeginDoWork);
            }
            if ((this.onEndDoWorkDelegate == null)) {
                this.onEndDoWorkDelegate = new EndOperationDelegate(this.OnEndDoWork);
            }
            if ((this.onDoWorkCompletedDelegate == null)) {
                this.onDoWorkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDoWorkCompleted);
            }
            base.InvokeAsync(this.onBeginDoWorkDelegate, null, this.onEndDoWorkDelegate, this.onDoWorkCompletedDelegate, userState);
        }

        public ObrivexMachineInfo TestDuanKouOpenBool() {
            return base.Channel.TestDuanKouOpenBool();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTestDuanKouOpenBool(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTestDuanKouOpenBool(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ObrivexMachineInfo EndTestDuanKouOpenBool(System.IAsyncResult result) {
            return base.Channel.EndTestDuanKouOpenBool(result);
        }

        private System.IAsyncResult OnBeginTestDuanKouOpenBool(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginTestDuanKouOpenBool(callback, asyncState);
        }

        private object[] OnEndTestDuanKouOpenBool(System.IAsyncResult result) {
            ObrivexMachineInfo retVal = this.EndTestDuanKouOpenBool(result);
            return new object[] {
                    retVal};
        }

        private void OnTestDuanKouOpenBoolCompleted(object state) {
            if ((this.TestDuanKouOpenBoolCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.TestDuanKouOpenBoolCompleted(this, new TestDuanKouOpenBoolCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void TestDuanKouOpenBoolAsync() {
            this.TestDuanKouOpenBoolAsync(null);
        }

        public void TestDuanKouOpenBoolAsync(object userState) {
            if ((this.onBeginTestDuanKouOpenBoolDelegate == null)) {
                this.onBeginTestDuanKouOpenBoolDelegate = new BeginOperationDelegate(this.OnBeginTestDuanKouOpenBool);
            }
            if ((this.onEndTestDuanKouOpenBoolDelegate == null)) {
                this.onEndTestDuanKouOpenBoolDelegate = new EndOperationDelegate(this.OnEndTestDuanKouOpenBool);
            }
            if ((this.onTestDuanKouOpenBoolCompletedDelegate == null)) {
                this.onTestDuanKouOpenBoolCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTestDuanKouOpenBoolCompleted);
            }
            base.InvokeAsync(this.onBeginTestDuanKouOpenBoolDelegate, null, this.onEndTestDuanKouOpenBoolDelegate, this.onTestDuanKouOpenBoolCompletedDelegate, userState);
        }

        public bool Login(string macForLocal, string name, string password) {
            return base.Channel.Login(macForLocal, name, password);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogin(string macForLocal, string name, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(macForLocal, name, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }

        private System.IAsyncResult OnBeginLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string macForLocal = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return this.BeginLogin(macForLocal, name, password, callback, asyncState);
        }

        private object[] OnEndLogin(System.IAsyncResult result) {
            bool retVal = this.EndLogin(result);
            return new object[] {
                    retVal};
        }

        private void OnLoginCompleted(object state) {
            if ((this.LoginCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoginCompleted(this, new LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LoginAsync(string macForLocal, string name, string password) {
            this.LoginAsync(macForLocal, name, password, null);
        }

        public void LoginAsync(string macForLocal, string name, string password, object userState) {
            if ((this.onBeginLoginDelegate == null)) {
                this.onBeginLoginDelegate = new BeginOperationDelegate(this.OnBeginLogin);
            }
            if ((this.onEndLoginDelegate == null)) {
                this.onEndLoginDelegate = new EndOperationDelegate(this.OnEndLogin);
            }
            if ((this.onLoginCompletedDelegate == null)) {
                this.onLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            base.InvokeAsync(this.onBeginLoginDelegate, new object[] {
                        macForLocal,
                        name,
                        password}, this.onEndLoginDelegate, this.onLoginCompletedDelegate, userState);
        }

        public int GetCountOfBeforeMe(string macForLocal, string name, string password) {
            return base.Channel.GetCountOfBeforeMe(macForLocal, name, password);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCountOfBeforeMe(string macForLocal, string name, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCountOfBeforeMe(macForLocal, name, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetCountOfBeforeMe(System.IAsyncResult result) {
            return base.Channel.EndGetCountOfBeforeMe(result);
        }

        private System.IAsyncResult OnBeginGetCountOfBeforeMe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string macForLocal = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return this.BeginGetCountOfBeforeMe(macForLocal, name, password, callback, asyncState);
        }

        private object[] OnEndGetCountOfBeforeMe(System.IAsyncResult result) {
            int retVal = this.EndGetCountOfBeforeMe(result);
            return new object[] {
                    retVal};
        }

        private void OnGetCountOfBeforeMeCompleted(object state) {
            if ((this.GetCountOfBeforeMeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCountOfBeforeMeCompleted(this, new GetCountOfBeforeMeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCountOfBeforeMeAsync(string macForLocal, string name, string password) {
            this.GetCountOfBeforeMeAsync(macForLocal, name, password, null);
        }

        public void GetCountOfBeforeMeAsync(string macForLocal, string name, string password, object userState) {
            if ((this.onBeginGetCountOfBeforeMeDelegate == null)) {
                this.onBeginGetCountOfBeforeMeDelegate = new BeginOperationDelegate(this.OnBeginGetCountOfBeforeMe);
            }
            if ((this.onEndGetCountOfBeforeMeDelegate == null)) {
                this.onEndGetCountOfBeforeMeDelegate = new EndOperationDelegate(this.OnEndGetCountOfBeforeMe);
            }
            if ((this.onGetCountOfBeforeMeCompletedDelegate == null)) {
                this.onGetCountOfBeforeMeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCountOfBeforeMeCompleted);
            }
            base.InvokeAsync(this.onBeginGetCountOfBeforeMeDelegate, new object[] {
                        macForLocal,
                        name,
                        password}, this.onEndGetCountOfBeforeMeDelegate, this.onGetCountOfBeforeMeCompletedDelegate, userState);
        }

        public int ReqTaskPaiDui(string macForLocal, string name, string password) {
            return base.Channel.ReqTaskPaiDui(macForLocal, name, password);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReqTaskPaiDui(string macForLocal, string name, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReqTaskPaiDui(macForLocal, name, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndReqTaskPaiDui(System.IAsyncResult result) {
            return base.Channel.EndReqTaskPaiDui(result);
        }

        private System.IAsyncResult OnBeginReqTaskPaiDui(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string macForLocal = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return this.BeginReqTaskPaiDui(macForLocal, name, password, callback, asyncState);
        }

        private object[] OnEndReqTaskPaiDui(System.IAsyncResult result) {
            int retVal = this.EndReqTaskPaiDui(result);
            return new object[] {
                    retVal};
        }

        private void OnReqTaskPaiDuiCompleted(object state) {
            if ((this.ReqTaskPaiDuiCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ReqTaskPaiDuiCompleted(this, new ReqTaskPaiDuiCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ReqTaskPaiDuiAsync(string macForLocal, string name, string password) {
            this.ReqTaskPaiDuiAsync(macForLocal, name, password, null);
        }

        public void ReqTaskPaiDuiAsync(string macForLocal, string name, string password, object userState) {
            if ((this.onBeginReqTaskPaiDuiDelegate == null)) {
                this.onBeginReqTaskPaiDuiDelegate = new BeginOperationDelegate(this.OnBeginReqTaskPaiDui);
            }
            if ((this.onEndReqTaskPaiDuiDelegate == null)) {
                this.onEndReqTaskPaiDuiDelegate = new EndOperationDelegate(this.OnEndReqTaskPaiDui);
            }
            if ((this.onReqTaskPaiDuiCompletedDelegate == null)) {
                this.onReqTaskPaiDuiCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReqTaskPaiDuiCompleted);
            }
            base.InvokeAsync(this.onBeginReqTaskPaiDuiDelegate, new object[] {
                        macForLocal,
                        name,
                        password}, this.onEndReqTaskPaiDuiDelegate, this.onReqTaskPaiDuiCompletedDelegate, userState);
        }

        public bool SendDataBase(string macForLocal, YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp, string name, string password) {
            return base.Channel.SendDataBase(macForLocal, youHuaDataBaseNeedForTransTcp, name, password);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendDataBase(string macForLocal, YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp, string name, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendDataBase(macForLocal, youHuaDataBaseNeedForTransTcp, name, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendDataBase(System.IAsyncResult result) {
            return base.Channel.EndSendDataBase(result);
        }

        private System.IAsyncResult OnBeginSendDataBase(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string macForLocal = ((string)(inValues[0]));
            YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp = ((YouHuaDataBaseNeedForTransTcp)(inValues[1]));
            string name = ((string)(inValues[2]));
            string password = ((string)(inValues[3]));
            return this.BeginSendDataBase(macForLocal, youHuaDataBaseNeedForTransTcp, name, password, callback, asyncState);
        }

        private object[] OnEndSendDataBase(System.IAsyncResult result) {
            bool retVal = this.EndSendDataBase(result);
            return new object[] {
                    retVal};
        }

        private void OnSendDataBaseCompleted(object state) {
            if ((this.SendDataBaseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendDataBaseCompleted(this, new SendDataBaseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SendDataBaseAsync(string macForLocal, YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp, string name, string password) {
            this.SendDataBaseAsync(macForLocal, youHuaDataBaseNeedForTransTcp, name, password, null);
        }

        public void SendDataBaseAsync(string macForLocal, YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp, string name, string password, object userState) {
            if ((this.onBeginSendDataBaseDelegate == null)) {
                this.onBeginSendDataBaseDelegate = new BeginOperationDelegate(this.OnBeginSendDataBase);
            }
            if ((this.onEndSendDataBaseDelegate == null)) {
                this.onEndSendDataBaseDelegate = new EndOperationDelegate(this.OnEndSendDataBase);
            }
            if ((this.onSendDataBaseCompletedDelegate == null)) {
                this.onSendDataBaseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendDataBaseCompleted);
            }
            base.InvokeAsync(this.onBeginSendDataBaseDelegate, new object[] {
                        macForLocal,
                        youHuaDataBaseNeedForTransTcp,
                        name,
                        password}, this.onEndSendDataBaseDelegate, this.onSendDataBaseCompletedDelegate, userState);
        }

        public bool SendBytes(string macForLocal, string name, string password, string fileNameName, byte[] bytes) {
            return base.Channel.SendBytes(macForLocal, name, password, fileNameName, bytes);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendBytes(string macForLocal, string name, string password, string fileNameName, byte[] bytes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendBytes(macForLocal, name, password, fileNameName, bytes, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendBytes(System.IAsyncResult result) {
            return base.Channel.EndSendBytes(result);
        }

        private System.IAsyncResult OnBeginSendBytes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string macForLocal = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            string fileNameName = ((string)(inValues[3]));
            byte[] bytes = ((byte[])(inValues[4]));
            return this.BeginSendBytes(macForLocal, name, password, fileNameName, bytes, callback, asyncState);
        }

        private object[] OnEndSendBytes(System.IAsyncResult result) {
            bool retVal = this.EndSendBytes(result);
            return new object[] {
                    retVal};
        }

        private void OnSendBytesCompleted(object state) {
            if ((this.SendBytesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendBytesCompleted(this, new SendBytesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SendBytesAsync(string macForLocal, string name, string password, string fileNameName, byte[] bytes) {
            this.SendBytesAsync(macForLocal, name, password, fileNameName, bytes, null);
        }

        public void SendBytesAsync(string macForLocal, string name, string password, string fileNameName, byte[] bytes, object userState) {
            if ((this.onBeginSendBytesDelegate == null)) {
                this.onBeginSendBytesDelegate = new BeginOperationDelegate(this.OnBeginSendBytes);
            }
            if ((this.onEndSendBytesDelegate == null)) {
                this.onEndSendBytesDelegate = new EndOperationDelegate(this.OnEndSendBytes);
            }
            if ((this.onSendBytesCompletedDelegate == null)) {
                this.onSendBytesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendBytesCompleted);
            }
            base.InvokeAsync(this.onBeginSendBytesDelegate, new object[] {
                        macForLocal,
                        name,
                        password,
                        fileNameName,
                        bytes}, this.onEndSendBytesDelegate, this.onSendBytesCompletedDelegate, userState);
        }

        public int GetCountForCanSheToCache(string macForLocal, string name, string password) {
            return base.Channel.GetCountForCanSheToCache(macForLocal, name, password);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCountForCanSheToCache(string macForLocal, string name, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCountForCanSheToCache(macForLocal, name, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetCountForCanSheToCache(System.IAsyncResult result) {
            return base.Channel.EndGetCountForCanSheToCache(result);
        }

        private System.IAsyncResult OnBeginGetCountForCanSheToCache(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string macForLocal = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return this.BeginGetCountForCanSheToCache(macForLocal, name, password, callback, asyncState);
        }

        private object[] OnEndGetCountForCanSheToCache(System.IAsyncResult result) {
            int retVal = this.EndGetCountForCanSheToCache(result);
            return new object[] {
                    retVal};
        }

        private void OnGetCountForCanSheToCacheCompleted(object state) {
            if ((this.GetCountForCanSheToCacheCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCountForCanSheToCacheCompleted(this, new GetCountForCanSheToCacheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetCountForCanSheToCacheAsync(string macForLocal, string name, string password) {
            this.GetCountForCanSheToCacheAsync(macForLocal, name, password, null);
        }

        public void GetCountForCanSheToCacheAsync(string macForLocal, string name, string password, object userState) {
            if ((this.onBeginGetCountForCanSheToCacheDelegate == null)) {
                this.onBeginGetCountForCanSheToCacheDelegate = new BeginOperationDelegate(this.OnBeginGetCountForCanSheToCache);
            }
            if ((this.onEndGetCountForCanSheToCacheDelegate == null)) {
                this.onEndGetCountForCanSheToCacheDelegate = new EndOperationDelegate(this.OnEndGetCountForCanSheToCache);
            }
            if ((this.onGetCountForCanSheToCacheCompletedDelegate == null)) {
                this.onGetCountForCanSheToCacheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCountForCanSheToCacheCompleted);
            }
            base.InvokeAsync(this.onBeginGetCountForCanSheToCacheDelegate, new object[] {
                        macForLocal,
                        name,
                        password}, this.onEndGetCountForCanSheToCacheDelegate, this.onGetCountForCanSheToCacheCompletedDelegate, userState);
        }

        public bool SendCanShuListList(string macForLocal, System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList, string name, string password) {
            return base.Channel.SendCanShuListList(macForLocal, canShuListList, name, password);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendCanShuListList(string macForLocal, System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList, string name, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendCanShuListList(macForLocal, canShuListList, name, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendCanShuListList(System.IAsyncResult result) {
            return base.Channel.EndSendCanShuListList(result);
        }

        private System.IAsyncResult OnBeginSendCanShuListList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string macForLocal = ((string)(inValues[0]));
            System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList = ((System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>>)(inValues[1]));
            string name = ((string)(inValues[2]));
            string password = ((string)(inValues[3]));
            return this.BeginSendCanShuListList(macForLocal, canShuListList, name, password, callback, asyncState);
        }

        private object[] OnEndSendCanShuListList(System.IAsyncResult result) {
            bool retVal = this.EndSendCanShuListList(result);
            return new object[] {
                    retVal};
        }

        private void OnSendCanShuListListCompleted(object state) {
            if ((this.SendCanShuListListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendCanShuListListCompleted(this, new SendCanShuListListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SendCanShuListListAsync(string macForLocal, System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList, string name, string password) {
            this.SendCanShuListListAsync(macForLocal, canShuListList, name, password, null);
        }

        public void SendCanShuListListAsync(string macForLocal, System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList, string name, string password, object userState) {
            if ((this.onBeginSendCanShuListListDelegate == null)) {
                this.onBeginSendCanShuListListDelegate = new BeginOperationDelegate(this.OnBeginSendCanShuListList);
            }
            if ((this.onEndSendCanShuListListDelegate == null)) {
                this.onEndSendCanShuListListDelegate = new EndOperationDelegate(this.OnEndSendCanShuListList);
            }
            if ((this.onSendCanShuListListCompletedDelegate == null)) {
                this.onSendCanShuListListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendCanShuListListCompleted);
            }
            base.InvokeAsync(this.onBeginSendCanShuListListDelegate, new object[] {
                        macForLocal,
                        canShuListList,
                        name,
                        password}, this.onEndSendCanShuListListDelegate, this.onSendCanShuListListCompletedDelegate, userState);
        }

        public System.Collections.Generic.List<YouHuaReturnClass> GetJieGuo(string macForLocal, string name, string password) {
            return base.Channel.GetJieGuo(macForLocal, name, password);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetJieGuo(string macForLocal, string name, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetJieGuo(macForLocal, name, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<YouHuaReturnClass> EndGetJieGuo(System.IAsyncResult result) {
            return base.Channel.EndGetJieGuo(result);
        }

        private System.IAsyncResult OnBeginGetJieGuo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string macForLocal = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return this.BeginGetJieGuo(macForLocal, name, password, callback, asyncState);
        }

        private object[] OnEndGetJieGuo(System.IAsyncResult result) {
            System.Collections.Generic.List<YouHuaReturnClass> retVal = this.EndGetJieGuo(result);
            return new object[] {
                    retVal};
        }

        private void OnGetJieGuoCompleted(object state) {
            if ((this.GetJieGuoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetJieGuoCompleted(this, new GetJieGuoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetJieGuoAsync(string macForLocal, string name, string password) {
            this.GetJieGuoAsync(macForLocal, name, password, null);
        }

        public void GetJieGuoAsync(string macForLocal, string name, string password, object userState) {
            if ((this.onBeginGetJieGuoDelegate == null)) {
                this.onBeginGetJieGuoDelegate = new BeginOperationDelegate(this.OnBeginGetJieGuo);
            }
            if ((this.onEndGetJieGuoDelegate == null)) {
                this.onEndGetJieGuoDelegate = new EndOperationDelegate(this.OnEndGetJieGuo);
            }
            if ((this.onGetJieGuoCompletedDelegate == null)) {
                this.onGetJieGuoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetJieGuoCompleted);
            }
            base.InvokeAsync(this.onBeginGetJieGuoDelegate, new object[] {
                        macForLocal,
                        name,
                        password}, this.onEndGetJieGuoDelegate, this.onGetJieGuoCompletedDelegate, userState);
        }

        public void SendEscOrClose(string macForLocal) {
            base.Channel.SendEscOrClose(macForLocal);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendEscOrClose(string macForLocal, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendEscOrClose(macForLocal, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendEscOrClose(System.IAsyncResult result) {
            base.Channel.EndSendEscOrClose(result);
        }

        private System.IAsyncResult OnBeginSendEscOrClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string macForLocal = ((string)(inValues[0]));
            return this.BeginSendEscOrClose(macForLocal, callback, asyncState);
        }

        private object[] OnEndSendEscOrClose(System.IAsyncResult result) {
            this.EndSendEscOrClose(result);
            return null;
        }

        private void OnSendEscOrCloseCompleted(object state) {
            if ((this.SendEscOrCloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendEscOrCloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SendEscOrCloseAsync(string macForLocal) {
            this.SendEscOrCloseAsync(macForLocal, null);
        }

        public void SendEscOrCloseAsync(string macForLocal, object userState) {
            if ((this.onBeginSendEscOrCloseDelegate == null)) {
                this.onBeginSendEscOrCloseDelegate = new BeginOperationDelegate(this.OnBeginSendEscOrClose);
            }
            if ((this.onEndSendEscOrCloseDelegate == null)) {
                this.onEndSendEscOrCloseDelegate = new EndOperationDelegate(this.OnEndSendEscOrClose);
            }
            if ((this.onSendEscOrCloseCompletedDelegate == null)) {
                this.onSendEscOrCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendEscOrCloseCompleted);
            }
            base.InvokeAsync(this.onBeginSendEscOrCloseDelegate, new object[] {
                        macForLocal}, this.onEndSendEscOrCloseDelegate, this.onSendEscOrCloseCompletedDelegate, userState);
        }

        public bool SetCloundGongXiang(string macForManager, string name, string password) {
            return base.Channel.SetCloundGongXiang(macForManager, name, password);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetCloundGongXiang(string macForManager, string name, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCloundGongXiang(macForManager, name, password, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSetCloundGongXiang(System.IAsyncResult result) {
            return base.Channel.EndSetCloundGongXiang(result);
        }

        private System.IAsyncResult OnBeginSetCloundGongXiang(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string macForManager = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            return this.BeginSetCloundGongXiang(macForManager, name, password, callback, asyncState);
        }

        private object[] OnEndSetCloundGongXiang(System.IAsyncResult result) {
            bool retVal = this.EndSetCloundGongXiang(result);
            return new object[] {
                    retVal};
        }

        private void OnSetCloundGongXiangCompleted(object state) {
            if ((this.SetCloundGongXiangCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetCloundGongXiangCompleted(this, new SetCloundGongXiangCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetCloundGongXiangAsync(string macForManager, string name, string password) {
            this.SetCloundGongXiangAsync(macForManager, name, password, null);
        }

        public void SetCloundGongXiangAsync(string macForManager, string name, string password, object userState) {
            if ((this.onBeginSetCloundGongXiangDelegate == null)) {
                this.onBeginSetCloundGongXiangDelegate = new BeginOperationDelegate(this.OnBeginSetCloundGongXiang);
            }
            if ((this.onEndSetCloundGongXiangDelegate == null)) {
                this.onEndSetCloundGongXiangDelegate = new EndOperationDelegate(this.OnEndSetCloundGongXiang);
            }
            if ((this.onSetCloundGongXiangCompletedDelegate == null)) {
                this.onSetCloundGongXiangCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCloundGongXiangCompleted);
            }
            base.InvokeAsync(this.onBeginSetCloundGongXiangDelegate, new object[] {
                        macForManager,
                        name,
                        password}, this.onEndSetCloundGongXiangDelegate, this.onSetCloundGongXiangCompletedDelegate, userState);
        }

        public void SetCloundGongXiangEsc(string macForManager) {
            base.Channel.SetCloundGongXiangEsc(macForManager);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetCloundGongXiangEsc(string macForManager, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCloundGongXiangEsc(macForManager, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetCloundGongXiangEsc(System.IAsyncResult result) {
            base.Channel.EndSetCloundGongXiangEsc(result);
        }

        private System.IAsyncResult OnBeginSetCloundGongXiangEsc(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string macForManager = ((string)(inValues[0]));
            return this.BeginSetCloundGongXiangEsc(macForManager, callback, asyncState);
        }

        private object[] OnEndSetCloundGongXiangEsc(System.IAsyncResult result) {
            this.EndSetCloundGongXiangEsc(result);
            return null;
        }

        private void OnSetCloundGongXiangEscCompleted(object state) {
            if ((this.SetCloundGongXiangEscCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetCloundGongXiangEscCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SetCloundGongXiangEscAsync(string macForManager) {
            this.SetCloundGongXiangEscAsync(macForManager, null);
        }

        public void SetCloundGongXiangEscAsync(string macForManager, object userState) {
            if ((this.onBeginSetCloundGongXiangEscDelegate == null)) {
                this.onBeginSetCloundGongXiangEscDelegate = new BeginOperationDelegate(this.OnBeginSetCloundGongXiangEsc);
            }
            if ((this.onEndSetCloundGongXiangEscDelegate == null)) {
                this.onEndSetCloundGongXiangEscDelegate = new EndOperationDelegate(this.OnEndSetCloundGongXiangEsc);
            }
            if ((this.onSetCloundGongXiangEscCompletedDelegate == null)) {
                this.onSetCloundGongXiangEscCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCloundGongXiangEscCompleted);
            }
            base.InvokeAsync(this.onBeginSetCloundGongXiangEscDelegate, new object[] {
                        macForManager}, this.onEndSetCloundGongXiangEscDelegate, this.onSetCloundGongXiangEscCompletedDelegate, userState);
        }
    }
}
