namespace LordaZa.Service7History {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Service7ForHistoryDateClient : System.ServiceModel.ClientBase<IService7ForHistoryDate>, IService7ForHistoryDate {

        BeginOperationDelegate onBeginRequestHistoryDateDelegate;

        EndOperationDelegate onEndRequestHistoryDateDelegate;

        System.Threading.SendOrPostCallback onRequestHistoryDateCompletedDelegate;

        BeginOperationDelegate onBeginRequestHistoryDateListDelegate;

        EndOperationDelegate onEndRequestHistoryDateListDelegate;

        System.Threading.SendOrPostCallback onRequestHistoryDateListCompletedDelegate;

        BeginOperationDelegate onBeginRequestJqbReportNewestStartDelegate;

        EndOperationDelegate onEndRequestJqbReportNewestStartDelegate;

        System.Threading.SendOrPostCallback onRequestJqbReportNewestStartCompletedDelegate;

        BeginOperationDelegate onBeginRequestJqbReportByLabelListDelegate;

        EndOperationDelegate onEndRequestJqbReportByLabelListDelegate;

        System.Threading.SendOrPostCallback onRequestJqbReportByLabelListCompletedDelegate;

        public event System.EventHandler<RequestHistoryDateCompletedEventArgs> RequestHistoryDateCompleted;

        public event System.EventHandler<RequestHistoryDateListCompletedEventArgs> RequestHistoryDateListCompleted;

        public event System.EventHandler<RequestJqbReportNewestStartCompletedEventArgs> RequestJqbReportNewestStartCompleted;

        public event System.EventHandler<RequestJqbReportByLabelListCompletedEventArgs> RequestJqbReportByLabelListCompleted;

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
            byte[] result1 = this.EndRequestHistoryDate(result);
            return new object[] {
                    result1};
        }
        
        private void OnRequestHistoryDateCompleted(object state) {
            if ((this.RequestHistoryDateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestHistoryDateCompleted(this, new RequestHistoryDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestHistoryDateAsync(int label, uint time, string tableName) {
            this.RequestHistoryDateAsync(label, time, tableName, null);
        }
        
        public void RequestHistoryDateAsync(int label, uint time, string tableName, object userState) {
            if ((this.onBeginRequestHistoryDateDelegate == null)) {
                this.onBeginRequestHistoryDateDelegate = new BeginOperationDelegate(this.OnBeginRequestHistoryDate);
            }
            if ((this.onEndRequestHistoryDateDelegate == null)) {
                this.onEndRequestHistoryDateDelegate = new EndOperationDelegate(this.OnEndRequestHistoryDate);
            }
            if ((this.onRequestHistoryDateCompletedDelegate == null)) {
                this.onRequestHistoryDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestHistoryDateCompleted);
            }
            base.InvokeAsync(this.onBeginRequestHistoryDateDelegate, new object[] {
                        label,
                        time,
                        tableName}, this.onEndRequestHistoryDateDelegate, this.onRequestHistoryDateCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.Dictionary<int, byte[]> RequestHistoryDateList(System.Collections.Generic.List<int> obrivexRequestHistoryDataHelpClassList) {
            return base.Channel.RequestHistoryDateList(obrivexRequestHistoryDataHelpClassList);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestHistoryDateList(System.Collections.Generic.List<int> obrivexRequestHistoryDataHelpClassList, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestHistoryDateList(obrivexRequestHistoryDataHelpClassList, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<int, byte[]> EndRequestHistoryDateList(System.IAsyncResult result) {
            return base.Channel.EndRequestHistoryDateList(result);
        }
        
        private System.IAsyncResult OnBeginRequestHistoryDateList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<int> obrivexRequestHistoryDataHelpClassList = ((System.Collections.Generic.List<int>)(inValues[0]));
            return this.BeginRequestHistoryDateList(obrivexRequestHistoryDataHelpClassList, callback, asyncState);
        }
        
        private object[] OnEndRequestHistoryDateList(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<int, byte[]> result1 = this.EndRequestHistoryDateList(result);
            return new object[] {
                    result1};
        }
        
        private void OnRequestHistoryDateListCompleted(object state) {
            if ((this.RequestHistoryDateListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestHistoryDateListCompleted(this, new RequestHistoryDateListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestHistoryDateListAsync(System.Collections.Generic.List<int> obrivexRequestHistoryDataHelpClassList) {
            this.RequestHistoryDateListAsync(obrivexRequestHistoryDataHelpClassList, null);
        }
        
        public void RequestHistoryDateListAsync(System.Collections.Generic.List<int> obrivexRequestHistoryDataHelpClassList, object userState) {
            if ((this.onBeginRequestHistoryDateListDelegate == null)) {
                this.onBeginRequestHistoryDateListDelegate = new BeginOperationDelegate(this.OnBeginRequestHistoryDateList);
            }
            if ((this.onEndRequestHistoryDateListDelegate == null)) {
                this.onEndRequestHistoryDateListDelegate = new EndOperationDelegate(this.OnEndRequestHistoryDateList);
            }
            if ((this.onRequestHistoryDateListCompletedDelegate == null)) {
                this.onRequestHistoryDateListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestHistoryDateListCompleted);
            }
            base.InvokeAsync(this.onBeginRequestHistoryDateListDelegate, new object[] {
                        obrivexRequestHistoryDataHelpClassList}, this.onEndRequestHistoryDateListDelegate, this.onRequestHistoryDateListCompletedDelegate, userState);
        }
        
        public byte[] RequestJqbReportNewestStart() {
            return base.Channel.RequestJqbReportNewestStart();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestJqbReportNewestStart(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestJqbReportNewestStart(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndRequestJqbReportNewestStart(System.IAsyncResult result) {
            return base.Channel.EndRequestJqbReportNewestStart(result);
        }
        
        private System.IAsyncResult OnBeginRequestJqbReportNewestStart(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginRequestJqbReportNewestStart(callback, asyncState);
        }
        
        private object[] OnEndRequestJqbReportNewestStart(System.IAsyncResult result) {
            byte[] result1 = this.EndRequestJqbReportNewestStart(result);
            return new object[] {
                    result1};
        }
        
        private void OnRequestJqbReportNewestStartCompleted(object state) {
            if ((this.RequestJqbReportNewestStartCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestJqbReportNewestStartCompleted(this, new RequestJqbReportNewestStartCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestJqbReportNewestStartAsync() {
            this.RequestJqbReportNewestStartAsync(null);
        }
        
        public void RequestJqbReportNewestStartAsync(object userState) {
            if ((this.onBeginRequestJqbReportNewestStartDelegate == null)) {
                this.onBeginRequestJqbReportNewestStartDelegate = new BeginOperationDelegate(this.OnBeginRequestJqbReportNewestStart);
            }
            if ((this.onEndRequestJqbReportNewestStartDelegate == null)) {
                this.onEndRequestJqbReportNewestStartDelegate = new EndOperationDelegate(this.OnEndRequestJqbReportNewestStart);
            }
            if ((this.onRequestJqbReportNewestStartCompletedDelegate == null)) {
                this.onRequestJqbReportNewestStartCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestJqbReportNewestStartCompleted);
            }
            base.InvokeAsync(this.onBeginRequestJqbReportNewestStartDelegate, null, this.onEndRequestJqbReportNewestStartDelegate, this.onRequestJqbReportNewestStartCompletedDelegate, userState);
        }
        
        public byte[] RequestJqbReportByLabelList(System.Collections.Generic.List<int> labelList) {
            return base.Channel.RequestJqbReportByLabelList(labelList);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRequestJqbReportByLabelList(System.Collections.Generic.List<int> labelList, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestJqbReportByLabelList(labelList, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndRequestJqbReportByLabelList(System.IAsyncResult result) {
            return base.Channel.EndRequestJqbReportByLabelList(result);
        }
        
        private System.IAsyncResult OnBeginRequestJqbReportByLabelList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<int> labelList = ((System.Collections.Generic.List<int>)(inValues[0]));
            return this.BeginRequestJqbReportByLabelList(labelList, callback, asyncState);
        }
        
        private object[] OnEndRequestJqbReportByLabelList(System.IAsyncResult result) {
            byte[] result1 = this.EndRequestJqbReportByLabelList(result);
            return new object[] {
                    result1};
        }
        
        private void OnRequestJqbReportByLabelListCompleted(object state) {
            if ((this.RequestJqbReportByLabelListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RequestJqbReportByLabelListCompleted(this, new RequestJqbReportByLabelListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RequestJqbReportByLabelListAsync(System.Collections.Generic.List<int> labelList) {
            this.RequestJqbReportByLabelListAsync(labelList, null);
        }
        
        public void RequestJqbReportByLabelListAsync(System.Collections.Generic.List<int> labelList, object userState) {
            if ((this.onBeginRequestJqbReportByLabelListDelegate == null)) {
                this.onBeginRequestJqbReportByLabelListDelegate = new BeginOperationDelegate(this.OnBeginRequestJqbReportByLabelList);
            }
            if ((this.onEndRequestJqbReportByLabelListDelegate == null)) {
                this.onEndRequestJqbReportByLabelListDelegate = new EndOperationDelegate(this.OnEndRequestJqbReportByLabelList);
            }
            if ((this.onRequestJqbReportByLabelListCompletedDelegate == null)) {
                this.onRequestJqbReportByLabelListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestJqbReportByLabelListCompleted);
            }
            base.InvokeAsync(this.onBeginRequestJqbReportByLabelListDelegate, new object[] {
                        labelList}, this.onEndRequestJqbReportByLabelListDelegate, this.onRequestJqbReportByLabelListCompletedDelegate, userState);
        }
    }
}
