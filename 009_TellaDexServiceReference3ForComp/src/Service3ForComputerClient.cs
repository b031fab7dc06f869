namespace TellaDex.ServiceReference3ForComputer {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Service3ForComputerClient : System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>, TellaDex.ServiceReference3ForComputer.IService3ForComputer {
        
        private System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.BeginOperationDelegate onBeginDoWorkDelegate;
        
        private System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.EndOperationDelegate onEndDoWorkDelegate;
        
        private System.Threading.SendOrPostCallback onDoWorkCompletedDelegate;
        
        private System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.BeginOperationDelegate onBeginRequestDataBaseDelegate;
        
        private System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.EndOperationDelegate onEndRequestDataBaseDelegate;
        
        private System.Threading.SendOrPostCallback onRequestDataBaseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.BeginOperationDelegate onBeginRequestDataBasePipeDelegate;
        
        private System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.EndOperationDelegate onEndRequestDataBasePipeDelegate;
        
        private System.Threading.SendOrPostCallback onRequestDataBasePipeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.BeginOperationDelegate onBeginRequestCanShuListDelegate;
        
        private System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.EndOperationDelegate onEndRequestCanShuListDelegate;
        
        private System.Threading.SendOrPostCallback onRequestCanShuListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.BeginOperationDelegate onBeginSendJieGuoDelegate;
        
        private System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.EndOperationDelegate onEndSendJieGuoDelegate;
        
        private System.Threading.SendOrPostCallback onSendJieGuoCompletedDelegate;
        public Service3ForComputerClient() {
        }
        
        public Service3ForComputerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Service3ForComputerClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service3ForComputerClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service3ForComputerClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DoWorkCompleted;
        
        public event System.EventHandler<RequestDataBaseCompletedEventArgs> RequestDataBaseCompleted;
        
        public event System.EventHandler<RequestDataBasePipeCompletedEventArgs> RequestDataBasePipeCompleted;
        
        public event System.EventHandler<RequestCanShuListCompletedEventArgs> RequestCanShuListCompleted;
        
        public event System.EventHandler<SendJieGuoCompletedEventArgs> SendJieGuoCompleted;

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
            return ((TellaDex.ServiceReference3ForComputer.IService3ForComputer)(this)).BeginDoWork(callback, asyncState);
        }
        
        private object[] OnEndDoWork(System.IAsyncResult result) {
            ((TellaDex.ServiceReference3ForComputer.IService3ForComputer)(this)).EndDoWork(result);
            return null;
        }
        
        private void OnDoWorkCompleted(object state) {
            if ((this.DoWorkCompleted != null)) {
                System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.InvokeAsyncCompletedEventArgs)(state));
                this.DoWorkCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DoWorkAsync() {
            this.DoWorkAsync(null);
        }
        
        public void DoWorkAsync(object userState) {
            if ((this.onBeginDoWorkDelegate == null)) {
                this.onBeginDoWorkDelegate = new System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.BeginOperationDelegate(this.OnBeginDoWork);
            }
            if ((this.onEndDoWorkDelegate == null)) {
                this.onEndDoWorkDelegate = new System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.EndOperationDelegate(this.OnEndDoWork);
            }
            if ((this.onDoWorkCompletedDelegate == null)) {
                this.onDoWorkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDoWorkCompleted);
            }
            base.InvokeAsync(this.onBeginDoWorkDelegate, null, this.onEndDoWorkDelegate, this.onDoWorkCompletedDelegate, userState);
        }
        
        public RalneDex.YouHuaDataBaseNeed RequestDataBase() {
            return base.Channel.RequestDataBase();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestDataBase(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestDataBase(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalneDex.YouHuaDataBaseNeed EndRequestDataBase(System.IAsyncResult result) {
            return base.Channel.EndRequestDataBase(result);
        }
        
        private System.IAsyncResult OnBeginRequestDataBase(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((TellaDex.ServiceReference3ForComputer.IService3ForComputer)(this)).BeginRequestDataBase(callback, asyncState);
        }
        
        private object[] OnEndRequestDataBase(System.IAsyncResult result) {
            RalneDex.YouHuaDataBaseNeed retVal = ((TellaDex.ServiceReference3ForComputer.IService3ForComputer)(this)).EndRequestDataBase(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestDataBaseCompleted(object state) {
            if ((this.RequestDataBaseCompleted != null)) {
                System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestDataBaseCompleted(this, new RequestDataBaseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestDataBaseAsync() {
            this.RequestDataBaseAsync(null);
        }
        
        public void RequestDataBaseAsync(object userState) {
            if ((this.onBeginRequestDataBaseDelegate == null)) {
                this.onBeginRequestDataBaseDelegate = new System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.BeginOperationDelegate(this.OnBeginRequestDataBase);
            }
            if ((this.onEndRequestDataBaseDelegate == null)) {
                this.onEndRequestDataBaseDelegate = new System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.EndOperationDelegate(this.OnEndRequestDataBase);
            }
            if ((this.onRequestDataBaseCompletedDelegate == null)) {
                this.onRequestDataBaseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestDataBaseCompleted);
            }
            base.InvokeAsync(this.onBeginRequestDataBaseDelegate, null, this.onEndRequestDataBaseDelegate, this.onRequestDataBaseCompletedDelegate, userState);
        }
        
        public RalneDex.YouHuaDataBaseNeedForTransPipe RequestDataBasePipe() {
            return base.Channel.RequestDataBasePipe();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestDataBasePipe(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestDataBasePipe(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RalneDex.YouHuaDataBaseNeedForTransPipe EndRequestDataBasePipe(System.IAsyncResult result) {
            return base.Channel.EndRequestDataBasePipe(result);
        }
        
        private System.IAsyncResult OnBeginRequestDataBasePipe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((TellaDex.ServiceReference3ForComputer.IService3ForComputer)(this)).BeginRequestDataBasePipe(callback, asyncState);
        }
        
        private object[] OnEndRequestDataBasePipe(System.IAsyncResult result) {
            RalneDex.YouHuaDataBaseNeedForTransPipe retVal = ((TellaDex.ServiceReference3ForComputer.IService3ForComputer)(this)).EndRequestDataBasePipe(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestDataBasePipeCompleted(object state) {
            if ((this.RequestDataBasePipeCompleted != null)) {
                System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestDataBasePipeCompleted(this, new RequestDataBasePipeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestDataBasePipeAsync() {
            this.RequestDataBasePipeAsync(null);
        }
        
        public void RequestDataBasePipeAsync(object userState) {
            if ((this.onBeginRequestDataBasePipeDelegate == null)) {
                this.onBeginRequestDataBasePipeDelegate = new System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.BeginOperationDelegate(this.OnBeginRequestDataBasePipe);
            }
            if ((this.onEndRequestDataBasePipeDelegate == null)) {
                this.onEndRequestDataBasePipeDelegate = new System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.EndOperationDelegate(this.OnEndRequestDataBasePipe);
            }
            if ((this.onRequestDataBasePipeCompletedDelegate == null)) {
                this.onRequestDataBasePipeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestDataBasePipeCompleted);
            }
            base.InvokeAsync(this.onBeginRequestDataBasePipeDelegate, null, this.onEndRequestDataBasePipeDelegate, this.onRequestDataBasePipeCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<SolbeTix.CanShu> RequestCanShuList() {
            return base.Channel.RequestCanShuList();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestCanShuList(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestCanShuList(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<SolbeTix.CanShu> EndRequestCanShuList(System.IAsyncResult result) {
            return base.Channel.EndRequestCanShuList(result);
        }
        
        private System.IAsyncResult OnBeginRequestCanShuList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((TellaDex.ServiceReference3ForComputer.IService3ForComputer)(this)).BeginRequestCanShuList(callback, asyncState);
        }
        
        private object[] OnEndRequestCanShuList(System.IAsyncResult result) {
            System.Collections.Generic.List<SolbeTix.CanShu> retVal = ((TellaDex.ServiceReference3ForComputer.IService3ForComputer)(this)).EndRequestCanShuList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestCanShuListCompleted(object state) {
            if ((this.RequestCanShuListCompleted != null)) {
                System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.InvokeAsyncCompletedEventArgs)(state));
                this.RequestCanShuListCompleted(this, new RequestCanShuListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestCanShuListAsync() {
            this.RequestCanShuListAsync(null);
        }
        
        public void RequestCanShuListAsync(object userState) {
            if ((this.onBeginRequestCanShuListDelegate == null)) {
                this.onBeginRequestCanShuListDelegate = new System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.BeginOperationDelegate(this.OnBeginRequestCanShuList);
            }
            if ((this.onEndRequestCanShuListDelegate == null)) {
                this.onEndRequestCanShuListDelegate = new System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.EndOperationDelegate(this.OnEndRequestCanShuList);
            }
            if ((this.onRequestCanShuListCompletedDelegate == null)) {
                this.onRequestCanShuListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestCanShuListCompleted);
            }
            base.InvokeAsync(this.onBeginRequestCanShuListDelegate, null, this.onEndRequestCanShuListDelegate, this.onRequestCanShuListCompletedDelegate, userState);
        }
        
        public bool SendJieGuo(RalneDex.YouHuaReturnClass jieGuo) {
            return base.Channel.SendJieGuo(jieGuo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendJieGuo(RalneDex.YouHuaReturnClass jieGuo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendJieGuo(jieGuo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndSendJieGuo(System.IAsyncResult result) {
            return base.Channel.EndSendJieGuo(result);
        }
        
        private System.IAsyncResult OnBeginSendJieGuo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RalneDex.YouHuaReturnClass jieGuo = ((RalneDex.YouHuaReturnClass)(inValues[0]));
            return ((TellaDex.ServiceReference3ForComputer.IService3ForComputer)(this)).BeginSendJieGuo(jieGuo, callback, asyncState);
        }
        
        private object[] OnEndSendJieGuo(System.IAsyncResult result) {
            bool retVal = ((TellaDex.ServiceReference3ForComputer.IService3ForComputer)(this)).EndSendJieGuo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendJieGuoCompleted(object state) {
            if ((this.SendJieGuoCompleted != null)) {
                System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.InvokeAsyncCompletedEventArgs)(state));
                this.SendJieGuoCompleted(this, new SendJieGuoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendJieGuoAsync(RalneDex.YouHuaReturnClass jieGuo) {
            this.SendJieGuoAsync(jieGuo, null);
        }
        
        public void SendJieGuoAsync(RalneDex.YouHuaReturnClass jieGuo, object userState) {
            if ((this.onBeginSendJieGuoDelegate == null)) {
                this.onBeginSendJieGuoDelegate = new System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.BeginOperationDelegate(this.OnBeginSendJieGuo);
            }
            if ((this.onEndSendJieGuoDelegate == null)) {
                this.onEndSendJieGuoDelegate = new System.ServiceModel.ClientBase<TellaDex.ServiceReference3ForComputer.IService3ForComputer>.EndOperationDelegate(this.OnEndSendJieGuo);
            }
            if ((this.onSendJieGuoCompletedDelegate == null)) {
                this.onSendJieGuoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendJieGuoCompleted);
            }
            base.InvokeAsync(this.onBeginSendJieGuoDelegate, new object[] {
                        jieGuo}, this.onEndSendJieGuoDelegate, this.onSendJieGuoCompletedDelegate, userState);
        }
    }
}
