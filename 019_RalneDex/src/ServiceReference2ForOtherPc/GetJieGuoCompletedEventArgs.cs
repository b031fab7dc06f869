namespace RalneDex.ServiceReference2ForOtherPc {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetJieGuoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetJieGuoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.Generic.List<YouHuaReturnClass> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<YouHuaReturnClass>)(this.results[0]));
            }
        }
    }
}
