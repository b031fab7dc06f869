namespace RalneDex.ServiceReference1ForLocal {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Service1ForLocalClient : System.ServiceModel.ClientBase<RalneDex.ServiceReference1ForLocal.IService1ForLocal>, RalneDex.ServiceReference1ForLocal.IService1ForLocal {
        
        private BeginOperationDelegate onBeginDoWorkDelegate;
        
        private EndOperationDelegate onEndDoWorkDelegate;
        
        private System.Threading.SendOrPostCallback onDoWorkCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendDataBaseDelegate;
        
        private EndOperationDelegate onEndSendDataBaseDelegate;
        
        private System.Threading.SendOrPostCallback onSendDataBaseCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendDataBaseForTransPipeDelegate;
        
        private EndOperationDelegate onEndSendDataBaseForTransPipeDelegate;
        
        private System.Threading.SendOrPostCallback onSendDataBaseForTransPipeCompletedDelegate;
        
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
        
        public Service1ForLocalClient() {
        }
        
        public Service1ForLocalClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Service1ForLocalClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1ForLocalClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1ForLocalClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DoWorkCompleted;
        
        public event System.EventHandler<SendDataBaseCompletedEventArgs> SendDataBaseCompleted;
        
        public event System.EventHandler<SendDataBaseForTransPipeCompletedEventArgs> SendDataBaseForTransPipeCompleted;
        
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
            return ((IService1ForLocal)(this)).BeginDoWork(callback, asyncState);
        }
        
        private object[] OnEndDoWork(System.IAsyncResult result) {
            ((IService1ForLocal)(this)).EndDoWork(result);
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
        
        public bool SendDataBase(RalneDex.YouHuaDataBaseNeed youHuaDataBaseNeed, string diYu) {
            return base.Channel.SendDataBase(youHuaDataBaseNeed, diYu);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendDataBase(RalneDex.YouHuaDataBaseNeed youHuaDataBaseNeed, string diYu, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendDataBase(youHuaDataBaseNeed, diYu, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendDataBase(System.IAsyncResult result) {
            return base.Channel.EndSendDataBase(result);
        }
        
        private System.IAsyncResult OnBeginSendDataBase(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalneDex.YouHuaDataBaseNeed youHuaDataBaseNeed = ((RalneDex.YouHuaDataBaseNeed)(inValues[0]));
            string diYu = ((string)(inValues[1]));
            return ((IService1ForLocal)(this)).BeginSendDataBase(youHuaDataBaseNeed, diYu, callback, asyncState);
        }
        
        private object[] OnEndSendDataBase(System.IAsyncResult result) {
            bool retVal = ((IService1ForLocal)(this)).EndSendDataBase(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendDataBaseCompleted(object state) {
            if ((this.SendDataBaseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendDataBaseCompleted(this, new SendDataBaseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendDataBaseAsync(RalneDex.YouHuaDataBaseNeed youHuaDataBaseNeed, string diYu) {
            this.SendDataBaseAsync(youHuaDataBaseNeed, diYu, null);
        }
        
        public void SendDataBaseAsync(RalneDex.YouHuaDataBaseNeed youHuaDataBaseNeed, string diYu, object userState) {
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
                        youHuaDataBaseNeed,
                        diYu}, this.onEndSendDataBaseDelegate, this.onSendDataBaseCompletedDelegate, userState);
        }
        
        public bool SendDataBaseForTransPipe(RalneDex.YouHuaDataBaseNeedForTransPipe youHuaDataBaseNeedForTransPipe, string diYu) {
            return base.Channel.SendDataBaseForTransPipe(youHuaDataBaseNeedForTransPipe, diYu);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendDataBaseForTransPipe(RalneDex.YouHuaDataBaseNeedForTransPipe youHuaDataBaseNeedForTransPipe, string diYu, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendDataBaseForTransPipe(youHuaDataBaseNeedForTransPipe, diYu, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendDataBaseForTransPipe(System.IAsyncResult result) {
            return base.Channel.EndSendDataBaseForTransPipe(result);
        }
        
        private System.IAsyncResult OnBeginSendDataBaseForTransPipe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalneDex.YouHuaDataBaseNeedForTransPipe youHuaDataBaseNeedForTransPipe = ((RalneDex.YouHuaDataBaseNeedForTransPipe)(inValues[0]));
            string diYu = ((string)(inValues[1]));
            return ((IService1ForLocal)(this)).BeginSendDataBaseForTransPipe(youHuaDataBaseNeedForTransPipe, diYu, callback, asyncState);
        }
        
        private object[] OnEndSendDataBaseForTransPipe(System.IAsyncResult result) {
            bool retVal = ((IService1ForLocal)(this)).EndSendDataBaseForTransPipe(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendDataBaseForTransPipeCompleted(object state) {
            if ((this.SendDataBaseForTransPipeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendDataBaseForTransPipeCompleted(this, new SendDataBaseForTransPipeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendDataBaseForTransPipeAsync(RalneDex.YouHuaDataBaseNeedForTransPipe youHuaDataBaseNeedForTransPipe, string diYu) {
            this.SendDataBaseForTransPipeAsync(youHuaDataBaseNeedForTransPipe, diYu, null);
        }
        
        public void SendDataBaseForTransPipeAsync(RalneDex.YouHuaDataBaseNeedForTransPipe youHuaDataBaseNeedForTransPipe, string diYu, object userState) {
            if ((this.onBeginSendDataBaseForTransPipeDelegate == null)) {
                this.onBeginSendDataBaseForTransPipeDelegate = new BeginOperationDelegate(this.OnBeginSendDataBaseForTransPipe);
            }
            if ((this.onEndSendDataBaseForTransPipeDelegate == null)) {
                this.onEndSendDataBaseForTransPipeDelegate = new EndOperationDelegate(this.OnEndSendDataBaseForTransPipe);
            }
            if ((this.onSendDataBaseForTransPipeCompletedDelegate == null)) {
                this.onSendDataBaseForTransPipeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendDataBaseForTransPipeCompleted);
            }
            base.InvokeAsync(this.onBeginSendDataBaseForTransPipeDelegate, new object[] {
                        youHuaDataBaseNeedForTransPipe,
                        diYu}, this.onEndSendDataBaseForTransPipeDelegate, this.onSendDataBaseForTransPipeCompletedDelegate, userState);
        }
        
        public int GetCountForCanSheToCache() {
            return base.Channel.GetCountForCanSheToCache();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCountForCanSheToCache(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCountForCanSheToCache(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetCountForCanSheToCache(System.IAsyncResult result) {
            return base.Channel.EndGetCountForCanSheToCache(result);
        }
        
        private System.IAsyncResult OnBeginGetCountForCanSheToCache(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IService1ForLocal)(this)).BeginGetCountForCanSheToCache(callback, asyncState);
        }
        
        private object[] OnEndGetCountForCanSheToCache(System.IAsyncResult result) {
            int retVal = ((IService1ForLocal)(this)).EndGetCountForCanSheToCache(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCountForCanSheToCacheCompleted(object state) {
            if ((this.GetCountForCanSheToCacheCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCountForCanSheToCacheCompleted(this, new GetCountForCanSheToCacheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCountForCanSheToCacheAsync() {
            this.GetCountForCanSheToCacheAsync(null);
        }
        
        public void GetCountForCanSheToCacheAsync(object userState) {
            if ((this.onBeginGetCountForCanSheToCacheDelegate == null)) {
                this.onBeginGetCountForCanSheToCacheDelegate = new BeginOperationDelegate(this.OnBeginGetCountForCanSheToCache);
            }
            if ((this.onEndGetCountForCanSheToCacheDelegate == null)) {
                this.onEndGetCountForCanSheToCacheDelegate = new EndOperationDelegate(this.OnEndGetCountForCanSheToCache);
            }
            if ((this.onGetCountForCanSheToCacheCompletedDelegate == null)) {
                this.onGetCountForCanSheToCacheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCountForCanSheToCacheCompleted);
            }
            base.InvokeAsync(this.onBeginGetCountForCanSheToCacheDelegate, null, this.onEndGetCountForCanSheToCacheDelegate, this.onGetCountForCanSheToCacheCompletedDelegate, userState);
        }
        
        public bool SendCanShuListList(System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList) {
            return base.Channel.SendCanShuListList(canShuListList);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendCanShuListList(System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendCanShuListList(canShuListList, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendCanShuListList(System.IAsyncResult result) {
            return base.Channel.EndSendCanShuListList(result);
        }
        
        private System.IAsyncResult OnBeginSendCanShuListList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList = ((System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>>)(inValues[0]));
            return ((IService1ForLocal)(this)).BeginSendCanShuListList(canShuListList, callback, asyncState);
        }
        
        private object[] OnEndSendCanShuListList(System.IAsyncResult result) {
            bool retVal = ((IService1ForLocal)(this)).EndSendCanShuListList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendCanShuListListCompleted(object state) {
            if ((this.SendCanShuListListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendCanShuListListCompleted(this, new SendCanShuListListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendCanShuListListAsync(System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList) {
            this.SendCanShuListListAsync(canShuListList, null);
        }
        
        public void SendCanShuListListAsync(System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList, object userState) {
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
                        canShuListList}, this.onEndSendCanShuListListDelegate, this.onSendCanShuListListCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<RalneDex.YouHuaReturnClass> GetJieGuo() {
            return base.Channel.GetJieGuo();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetJieGuo(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetJieGuo(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<RalneDex.YouHuaReturnClass> EndGetJieGuo(System.IAsyncResult result) {
            return base.Channel.EndGetJieGuo(result);
        }
        
        private System.IAsyncResult OnBeginGetJieGuo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IService1ForLocal)(this)).BeginGetJieGuo(callback, asyncState);
        }
        
        private object[] OnEndGetJieGuo(System.IAsyncResult result) {
            System.Collections.Generic.List<RalneDex.YouHuaReturnClass> retVal = ((IService1ForLocal)(this)).EndGetJieGuo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetJieGuoCompleted(object state) {
            if ((this.GetJieGuoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetJieGuoCompleted(this, new GetJieGuoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetJieGuoAsync() {
            this.GetJieGuoAsync(null);
        }
        
        public void GetJieGuoAsync(object userState) {
            if ((this.onBeginGetJieGuoDelegate == null)) {
                this.onBeginGetJieGuoDelegate = new BeginOperationDelegate(this.OnBeginGetJieGuo);
            }
            if ((this.onEndGetJieGuoDelegate == null)) {
                this.onEndGetJieGuoDelegate = new EndOperationDelegate(this.OnEndGetJieGuo);
            }
            if ((this.onGetJieGuoCompletedDelegate == null)) {
                this.onGetJieGuoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetJieGuoCompleted);
            }
            base.InvokeAsync(this.onBeginGetJieGuoDelegate, null, this.onEndGetJieGuoDelegate, this.onGetJieGuoCompletedDelegate, userState);
        }
        
        public void SendEscOrClose() {
            base.Channel.SendEscOrClose();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendEscOrClose(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendEscOrClose(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendEscOrClose(System.IAsyncResult result) {
            base.Channel.EndSendEscOrClose(result);
        }
        
        private System.IAsyncResult OnBeginSendEscOrClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IService1ForLocal)(this)).BeginSendEscOrClose(callback, asyncState);
        }
        
        private object[] OnEndSendEscOrClose(System.IAsyncResult result) {
            ((IService1ForLocal)(this)).EndSendEscOrClose(result);
            return null;
        }
        
        private void OnSendEscOrCloseCompleted(object state) {
            if ((this.SendEscOrCloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendEscOrCloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendEscOrCloseAsync() {
            this.SendEscOrCloseAsync(null);
        }
        
        public void SendEscOrCloseAsync(object userState) {
            if ((this.onBeginSendEscOrCloseDelegate == null)) {
                this.onBeginSendEscOrCloseDelegate = new BeginOperationDelegate(this.OnBeginSendEscOrClose);
            }
            if ((this.onEndSendEscOrCloseDelegate == null)) {
                this.onEndSendEscOrCloseDelegate = new EndOperationDelegate(this.OnEndSendEscOrClose);
            }
            if ((this.onSendEscOrCloseCompletedDelegate == null)) {
                this.onSendEscOrCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendEscOrCloseCompleted);
            }
            base.InvokeAsync(this.onBeginSendEscOrCloseDelegate, null, this.onEndSendEscOrCloseDelegate, this.onSendEscOrCloseCompletedDelegate, userState);
        }
    }
}
