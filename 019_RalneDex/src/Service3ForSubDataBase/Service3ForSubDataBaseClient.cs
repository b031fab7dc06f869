using System;

namespace RalneDex.Service3ForSubDataBase {
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="Service3ForSubDataBase.IMySubscriptionService3", CallbackContract=typeof(IMySubscriptionService3Callback))]
    public interface IMySubscriptionService3 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISubscriptionService3/Subscribe", IsOneWay=true)]
        void Subscribe(string eventOperation, string guid, string passwordForShouQuan);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISubscriptionService3/Subscribe", IsOneWay=true)]
        System.IAsyncResult BeginSubscribe(string eventOperation, string guid, string passwordForShouQuan, System.AsyncCallback callback, object asyncState);
        
        void EndSubscribe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISubscriptionService3/Unsubscribe", IsOneWay=true)]
        void Unsubscribe(string eventOperation, string guid, string passwordForShouQuan);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISubscriptionService3/Unsubscribe", IsOneWay=true)]
        System.IAsyncResult BeginUnsubscribe(string eventOperation, string guid, string passwordForShouQuan, System.AsyncCallback callback, object asyncState);
        
        void EndUnsubscribe(System.IAsyncResult result);
    }

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IMySubscriptionService3Callback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMySubscriptionService3/SendDataBase", IsOneWay=true)]
        void SendDataBase(YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMySubscriptionService3/SendDataBase", IsOneWay=true)]
        System.IAsyncResult BeginSendDataBase(YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp, System.AsyncCallback callback, object asyncState);
        
        void EndSendDataBase(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMySubscriptionService3/SendBytes", IsOneWay=true)]
        void SendBytes(string fileNameName, byte[] bytes);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMySubscriptionService3/SendBytes", IsOneWay=true)]
        System.IAsyncResult BeginSendBytes(string fileNameName, byte[] bytes, System.AsyncCallback callback, object asyncState);
        
        void EndSendBytes(System.IAsyncResult result);
    }

}
