namespace ObleTor.Service9ForCloseComputerServer {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Service9ForCloseComputerServer.IService9ForClose")]
    public interface IService9ForClose {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService9ForClose/CloseComputerServer", ReplyAction="http://tempuri.org/IService9ForClose/CloseComputerServerResponse")]
        void CloseComputerServer();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService9ForClose/CloseComputerServer", ReplyAction="http://tempuri.org/IService9ForClose/CloseComputerServerResponse")]
        System.IAsyncResult BeginCloseComputerServer(System.AsyncCallback callback, object asyncState);
        
        void EndCloseComputerServer(System.IAsyncResult result);
    }
}
