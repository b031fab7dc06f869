namespace TellaDex.ServiceReference3ForComputer {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RequestDataBaseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RequestDataBaseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RalneDex.YouHuaDataBaseNeed Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RalneDex.YouHuaDataBaseNeed)(this.results[0]));
            }
        }
    }
}
