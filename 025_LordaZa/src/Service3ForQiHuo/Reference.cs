namespace LordaZa.Service3ForQiHuo {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Service3ForQiHuo.IMySubscriptionService3", CallbackContract=typeof(LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback))]
    public interface IMySubscriptionService3 {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign, Action="http://tempuri.org/ISubscriptionService3/Subscribe")]
        void Subscribe(string eventOperation);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign, Action="http://tempuri.org/ISubscriptionService3/Subscribe")]
        System.IAsyncResult BeginSubscribe(string eventOperation, System.AsyncCallback callback, object asyncState);
        
        void EndSubscribe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign, Action="http://tempuri.org/ISubscriptionService3/Unsubscribe")]
        void Unsubscribe(string eventOperation);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign, Action="http://tempuri.org/ISubscriptionService3/Unsubscribe")]
        System.IAsyncResult BeginUnsubscribe(string eventOperation, System.AsyncCallback callback, object asyncState);
        
        void EndUnsubscribe(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IMySubscriptionService3Callback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="http://tempuri.org/IMySubscriptionService3/SendJqbReportTransNewBytesEventOnS" +
            "ervice3ForZhuanFaHost")]
        void SendJqbReportTransNewBytesEventOnService3ForZhuanFaHost(byte[] bytesToZhuanFa, int count);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="http://tempuri.org/IMySubscriptionService3/SendJqbReportStartBytesEventOnSe" +
            "rvice3ForZhuanFaHost")]
        void SendJqbReportStartBytesEventOnService3ForZhuanFaHost(byte[] bytesToZhuanFaForJqbReportStart, int count);
    }
}
