namespace RalneDex.ServiceForClientTaskReq {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObrivexTaskReqClientLoginAndGetCountBeoforeMeAndMachinesInfo Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ObrivexTaskReqClientLoginAndGetCountBeoforeMeAndMachinesInfo)(this.results[0]));
            }
        }
    }
}
