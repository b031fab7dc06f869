namespace LordaZa.IbLoginSer4 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IbLoginSer4.IMySubscriptionService", CallbackContract=typeof(LordaZa.IbLoginSer4.IMySubscriptionServiceCallback))]
    public interface IMySubscriptionService {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ISubscriptionService/Subscribe")]
        void Subscribe(string eventOperation);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, IsOneWay=true, Action="http://tempuri.org/ISubscriptionService/Subscribe")]
        System.IAsyncResult BeginSubscribe(string eventOperation, System.AsyncCallback callback, object asyncState);
        
        void EndSubscribe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ISubscriptionService/Unsubscribe")]
        void Unsubscribe(string eventOperation);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, IsOneWay=true, Action="http://tempuri.org/ISubscriptionService/Unsubscribe")]
        System.IAsyncResult BeginUnsubscribe(string eventOperation, System.AsyncCallback callback, object asyncState);
        
        void EndUnsubscribe(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IMySubscriptionServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IMySubscriptionService/LoginDisable")]
        void LoginDisable(string name);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, IsOneWay=true, Action="http://tempuri.org/IMySubscriptionService/LoginDisable")]
        System.IAsyncResult BeginLoginDisable(string name, System.AsyncCallback callback, object asyncState);
        
        void EndLoginDisable(System.IAsyncResult result);
    }
}
