#pragma warning disable 1591

namespace ObveLio.AutoUpdate {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Service1Client : System.ServiceModel.ClientBase<IService1>, IService1 {
        
        private System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate onBeginServerVerDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.EndOperationDelegate onEndServerVerDelegate;
        
        private System.Threading.SendOrPostCallback onServerVerCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate onBeginNewFilesDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.EndOperationDelegate onEndNewFilesDelegate;
        
        private System.Threading.SendOrPostCallback onNewFilesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate onBeginAllFileSizeDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.EndOperationDelegate onEndAllFileSizeDelegate;
        
        private System.Threading.SendOrPostCallback onAllFileSizeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate onBeginGetNewFileDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.EndOperationDelegate onEndGetNewFileDelegate;
        
        private System.Threading.SendOrPostCallback onGetNewFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate onBeginGetUpdateShuoMingDelegate;
        
        private System.ServiceModel.ClientBase<IService1>.EndOperationDelegate onEndGetUpdateShuoMingDelegate;
        
        private System.Threading.SendOrPostCallback onGetUpdateShuoMingCompletedDelegate;
        
        public Service1Client() {
        }
        
        public Service1Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Service1Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<ServerVerCompletedEventArgs> ServerVerCompleted;
        
        public event System.EventHandler<NewFilesCompletedEventArgs> NewFilesCompleted;
        
        public event System.EventHandler<AllFileSizeCompletedEventArgs> AllFileSizeCompleted;
        
        public event System.EventHandler<GetNewFileCompletedEventArgs> GetNewFileCompleted;
        
        public event System.EventHandler<GetUpdateShuoMingCompletedEventArgs> GetUpdateShuoMingCompleted;
        
        public string ServerVer() {
            return base.Channel.ServerVer();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginServerVer(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginServerVer(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndServerVer(System.IAsyncResult result) {
            return base.Channel.EndServerVer(result);
        }
        
        private System.IAsyncResult OnBeginServerVer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginServerVer(callback, asyncState);
        }
        
        private object[] OnEndServerVer(System.IAsyncResult result) {
            string retVal = this.EndServerVer(result);
            return new object[] {
                    retVal};
        }
        
        private void OnServerVerCompleted(object state) {
            if ((this.ServerVerCompleted != null)) {
                System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs)(state));
                this.ServerVerCompleted(this, new ServerVerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ServerVerAsync() {
            this.ServerVerAsync(null);
        }
        
        public void ServerVerAsync(object userState) {
            if ((this.onBeginServerVerDelegate == null)) {
                this.onBeginServerVerDelegate = new System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate(this.OnBeginServerVer);
            }
            if ((this.onEndServerVerDelegate == null)) {
                this.onEndServerVerDelegate = new System.ServiceModel.ClientBase<IService1>.EndOperationDelegate(this.OnEndServerVer);
            }
            if ((this.onServerVerCompletedDelegate == null)) {
                this.onServerVerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnServerVerCompleted);
            }
            base.InvokeAsync(this.onBeginServerVerDelegate, null, this.onEndServerVerDelegate, this.onServerVerCompletedDelegate, userState);
        }
        
        public string[] NewFiles() {
            return base.Channel.NewFiles();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginNewFiles(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginNewFiles(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndNewFiles(System.IAsyncResult result) {
            return base.Channel.EndNewFiles(result);
        }
        
        private System.IAsyncResult OnBeginNewFiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginNewFiles(callback, asyncState);
        }
        
        private object[] OnEndNewFiles(System.IAsyncResult result) {
            string[] retVal = this.EndNewFiles(result);
            return new object[] {
                    retVal};
        }
        
        private void OnNewFilesCompleted(object state) {
            if ((this.NewFilesCompleted != null)) {
                System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs)(state));
                this.NewFilesCompleted(this, new NewFilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void NewFilesAsync() {
            this.NewFilesAsync(null);
        }
        
        public void NewFilesAsync(object userState) {
            if ((this.onBeginNewFilesDelegate == null)) {
                this.onBeginNewFilesDelegate = new System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate(this.OnBeginNewFiles);
            }
            if ((this.onEndNewFilesDelegate == null)) {
                this.onEndNewFilesDelegate = new System.ServiceModel.ClientBase<IService1>.EndOperationDelegate(this.OnEndNewFiles);
            }
            if ((this.onNewFilesCompletedDelegate == null)) {
                this.onNewFilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNewFilesCompleted);
            }
            base.InvokeAsync(this.onBeginNewFilesDelegate, null, this.onEndNewFilesDelegate, this.onNewFilesCompletedDelegate, userState);
        }
        
        public int AllFileSize() {
            return base.Channel.AllFileSize();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAllFileSize(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAllFileSize(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndAllFileSize(System.IAsyncResult result) {
            return base.Channel.EndAllFileSize(result);
        }
        
        private System.IAsyncResult OnBeginAllFileSize(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginAllFileSize(callback, asyncState);
        }
        
        private object[] OnEndAllFileSize(System.IAsyncResult result) {
            int retVal = this.EndAllFileSize(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAllFileSizeCompleted(object state) {
            if ((this.AllFileSizeCompleted != null)) {
                System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs)(state));
                this.AllFileSizeCompleted(this, new AllFileSizeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AllFileSizeAsync() {
            this.AllFileSizeAsync(null);
        }
        
        public void AllFileSizeAsync(object userState) {
            if ((this.onBeginAllFileSizeDelegate == null)) {
                this.onBeginAllFileSizeDelegate = new System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate(this.OnBeginAllFileSize);
            }
            if ((this.onEndAllFileSizeDelegate == null)) {
                this.onEndAllFileSizeDelegate = new System.ServiceModel.ClientBase<IService1>.EndOperationDelegate(this.OnEndAllFileSize);
            }
            if ((this.onAllFileSizeCompletedDelegate == null)) {
                this.onAllFileSizeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAllFileSizeCompleted);
            }
            base.InvokeAsync(this.onBeginAllFileSizeDelegate, null, this.onEndAllFileSizeDelegate, this.onAllFileSizeCompletedDelegate, userState);
        }
        
        public byte[] GetNewFile(string requestFileName) {
            return base.Channel.GetNewFile(requestFileName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNewFile(string requestFileName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNewFile(requestFileName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndGetNewFile(System.IAsyncResult result) {
            return base.Channel.EndGetNewFile(result);
        }
        
        private System.IAsyncResult OnBeginGetNewFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string requestFileName = ((string)(inValues[0]));
            return this.BeginGetNewFile(requestFileName, callback, asyncState);
        }
        
        private object[] OnEndGetNewFile(System.IAsyncResult result) {
            byte[] retVal = this.EndGetNewFile(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetNewFileCompleted(object state) {
            if ((this.GetNewFileCompleted != null)) {
                System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNewFileCompleted(this, new GetNewFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetNewFileAsync(string requestFileName) {
            this.GetNewFileAsync(requestFileName, null);
        }
        
        public void GetNewFileAsync(string requestFileName, object userState) {
            if ((this.onBeginGetNewFileDelegate == null)) {
                this.onBeginGetNewFileDelegate = new System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate(this.OnBeginGetNewFile);
            }
            if ((this.onEndGetNewFileDelegate == null)) {
                this.onEndGetNewFileDelegate = new System.ServiceModel.ClientBase<IService1>.EndOperationDelegate(this.OnEndGetNewFile);
            }
            if ((this.onGetNewFileCompletedDelegate == null)) {
                this.onGetNewFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNewFileCompleted);
            }
            base.InvokeAsync(this.onBeginGetNewFileDelegate, new object[] {
                        requestFileName}, this.onEndGetNewFileDelegate, this.onGetNewFileCompletedDelegate, userState);
        }
        
        public string[] GetUpdateShuoMing() {
            return base.Channel.GetUpdateShuoMing();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUpdateShuoMing(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUpdateShuoMing(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetUpdateShuoMing(System.IAsyncResult result) {
            return base.Channel.EndGetUpdateShuoMing(result);
        }
        
        private System.IAsyncResult OnBeginGetUpdateShuoMing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetUpdateShuoMing(callback, asyncState);
        }
        
        private object[] OnEndGetUpdateShuoMing(System.IAsyncResult result) {
            string[] retVal = this.EndGetUpdateShuoMing(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUpdateShuoMingCompleted(object state) {
            if ((this.GetUpdateShuoMingCompleted != null)) {
                System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IService1>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUpdateShuoMingCompleted(this, new GetUpdateShuoMingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUpdateShuoMingAsync() {
            this.GetUpdateShuoMingAsync(null);
        }
        
        public void GetUpdateShuoMingAsync(object userState) {
            if ((this.onBeginGetUpdateShuoMingDelegate == null)) {
                this.onBeginGetUpdateShuoMingDelegate = new System.ServiceModel.ClientBase<IService1>.BeginOperationDelegate(this.OnBeginGetUpdateShuoMing);
            }
            if ((this.onEndGetUpdateShuoMingDelegate == null)) {
                this.onEndGetUpdateShuoMingDelegate = new System.ServiceModel.ClientBase<IService1>.EndOperationDelegate(this.OnEndGetUpdateShuoMing);
            }
            if ((this.onGetUpdateShuoMingCompletedDelegate == null)) {
                this.onGetUpdateShuoMingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUpdateShuoMingCompleted);
            }
            base.InvokeAsync(this.onBeginGetUpdateShuoMingDelegate, null, this.onEndGetUpdateShuoMingDelegate, this.onGetUpdateShuoMingCompletedDelegate, userState);
        }
    }
}

#pragma warning restore 1591
