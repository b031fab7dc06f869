namespace LordaZa.Service3ForZhuanFaSbujectClient {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(CallbackContract=typeof(IMySubscriptionService3Callback), ConfigurationName="Service3ForZhuanFaSbujectClient.IMySubscriptionService3")]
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
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="http://tempuri.org/IMySubscriptionService3/SendJqbReportTransNewBytesEventOnService3Fo" +
            "rZhuanFaHost")]
        void SendJqbReportTransNewBytesEventOnService3ForZhuanFaHost(byte[] bytesToZhuanFa);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="http://tempuri.org/IMySubscriptionService3/SendJqbReportStartBytesEventOnService3F" +
            "orZhuanFaHost")]
        void SendJqbReportStartBytesEventOnService3ForZhuanFaHost(byte[] bytesToZhuanFaForJqbReportStart);
    }
}
