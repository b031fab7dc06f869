namespace ObleTor.Service10ForCloseTiGongClient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Service10ForCloseTiGongClient.IService10ForCloseMySelf")]
    public interface IService10ForCloseMySelf {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService10ForCloseMySelf/CloseMoXingTestClient", ReplyAction="http://tempuri.org/IService10ForCloseMySelf/CloseMoXingTestClientResponse")]
        void CloseMoXingTestClient();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService10ForCloseMySelf/CloseMoXingTestClient", ReplyAction="http://tempuri.org/IService10ForCloseMySelf/CloseMoXingTestClientResponse")]
        System.IAsyncResult BeginCloseMoXingTestClient(System.AsyncCallback callback, object asyncState);
        
        void EndCloseMoXingTestClient(System.IAsyncResult result);
    }
}
