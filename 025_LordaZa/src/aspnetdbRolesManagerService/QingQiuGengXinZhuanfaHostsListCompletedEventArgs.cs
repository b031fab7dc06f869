namespace LordaZa.aspnetdbRolesManagerService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class QingQiuGengXinZhuanfaHostsListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public QingQiuGengXinZhuanfaHostsListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LordaZa.PublisherServiceReference1.MyCollectionOfstring Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((LordaZa.PublisherServiceReference1.MyCollectionOfstring)(this.results[0]));
            }
        }
    }
}
