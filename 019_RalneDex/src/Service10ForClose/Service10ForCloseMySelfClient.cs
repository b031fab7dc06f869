namespace RalneDex.Service10ForClose {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Service10ForCloseMySelfClient : System.ServiceModel.ClientBase<IService10ForCloseMySelf>, IService10ForCloseMySelf {
        
        public Service10ForCloseMySelfClient() {
        }
        
        public Service10ForCloseMySelfClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public void CloseMoXingTestClient() {
            base.Channel.CloseMoXingTestClient();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCloseMoXingTestClient(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCloseMoXingTestClient(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCloseMoXingTestClient(System.IAsyncResult result) {
            base.Channel.EndCloseMoXingTestClient(result);
        }
    }
}
