namespace TellaDex.ServiceReference3ForComputer {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RequestDataBasePipeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RequestDataBasePipeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RalneDex.YouHuaDataBaseNeedForTransPipe Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RalneDex.YouHuaDataBaseNeedForTransPipe)(this.results[0]));
            }
        }
    }
}
