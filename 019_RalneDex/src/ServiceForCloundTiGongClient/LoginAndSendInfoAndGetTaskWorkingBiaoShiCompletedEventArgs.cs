namespace RalneDex.ServiceForCloundTiGongClient {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LoginAndSendInfoAndGetTaskWorkingBiaoShiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public LoginAndSendInfoAndGetTaskWorkingBiaoShiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObrivexLoginBoolAndTaskWorkingBiaoShi Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ObrivexLoginBoolAndTaskWorkingBiaoShi)(this.results[0]));
            }
        }
    }
}
