namespace RalneDex.ServiceReference2ForOtherPc {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TestDuanKouOpenBoolCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public TestDuanKouOpenBoolCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObrivexMachineInfo Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ObrivexMachineInfo)(this.results[0]));
            }
        }
    }
}
