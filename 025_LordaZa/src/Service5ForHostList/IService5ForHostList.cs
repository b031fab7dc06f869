namespace LordaZa.Service5ForHostList {
    using System.Collections.Generic;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Service5ForHostList.IService5ForHostList")]
    public interface IService5ForHostList {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IService5ForHostList/SendZhuanFaHostXinxiToZhuanFaHostsList")]
        void SendZhuanFaHostXinxiToZhuanFaHostsList(string baseAddressForSend);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, IsOneWay=true, Action="http://tempuri.org/IService5ForHostList/SendZhuanFaHostXinxiToZhuanFaHostsList")]
        System.IAsyncResult BeginSendZhuanFaHostXinxiToZhuanFaHostsList(string baseAddressForSend, System.AsyncCallback callback, object asyncState);
        
        void EndSendZhuanFaHostXinxiToZhuanFaHostsList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService5ForHostList/QingQiuGengXinZhuanfaHostsList", ReplyAction="http://tempuri.org/IService5ForHostList/QingQiuGengXinZhuanfaHostsListResponse")]
        System.Collections.Generic.List<string> QingQiuGengXinZhuanfaHostsList(System.DateTime dateTimeLastChangedInClient);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService5ForHostList/QingQiuGengXinZhuanfaHostsList", ReplyAction="http://tempuri.org/IService5ForHostList/QingQiuGengXinZhuanfaHostsListResponse")]
        System.IAsyncResult BeginQingQiuGengXinZhuanfaHostsList(System.DateTime dateTimeLastChangedInClient, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<string> EndQingQiuGengXinZhuanfaHostsList(System.IAsyncResult result);
    }
}
