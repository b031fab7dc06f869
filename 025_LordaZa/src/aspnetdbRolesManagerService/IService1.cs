namespace LordaZa.aspnetdbRolesManagerService {
    using System.ServiceModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="aspnetdbRolesManagerService.IService1")]
    public interface IService1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetAuthStatus", ReplyAction="http://tempuri.org/IService1/GetAuthStatusResponse")]
        string GetAuthStatus();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService1/GetAuthStatus", ReplyAction="http://tempuri.org/IService1/GetAuthStatusResponse")]
        System.IAsyncResult BeginGetAuthStatus(System.AsyncCallback callback, object asyncState);
        
        string EndGetAuthStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetMembershipUserIsCreated", ReplyAction="http://tempuri.org/IService1/GetMembershipUserIsCreatedResponse")]
        bool GetMembershipUserIsCreated(string userName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService1/GetMembershipUserIsCreated", ReplyAction="http://tempuri.org/IService1/GetMembershipUserIsCreatedResponse")]
        System.IAsyncResult BeginGetMembershipUserIsCreated(string userName, System.AsyncCallback callback, object asyncState);
        
        bool EndGetMembershipUserIsCreated(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ChangePasswordBool", ReplyAction="http://tempuri.org/IService1/ChangePasswordBoolResponse")]
        bool ChangePasswordBool(string oldPassword, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService1/ChangePasswordBool", ReplyAction="http://tempuri.org/IService1/ChangePasswordBoolResponse")]
        System.IAsyncResult BeginChangePasswordBool(string oldPassword, string newPassword, System.AsyncCallback callback, object asyncState);
        
        bool EndChangePasswordBool(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ChangePasswordAnswer", ReplyAction="http://tempuri.org/IService1/ChangePasswordAnswerResponse")]
        bool ChangePasswordAnswer(string password, string newAnswer);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService1/ChangePasswordAnswer", ReplyAction="http://tempuri.org/IService1/ChangePasswordAnswerResponse")]
        System.IAsyncResult BeginChangePasswordAnswer(string password, string newAnswer, System.AsyncCallback callback, object asyncState);
        
        bool EndChangePasswordAnswer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ResetPassword", ReplyAction="http://tempuri.org/IService1/ResetPasswordResponse")]
        bool ResetPassword(string userName, string oldAnswer);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService1/ResetPassword", ReplyAction="http://tempuri.org/IService1/ResetPasswordResponse")]
        System.IAsyncResult BeginResetPassword(string userName, string oldAnswer, System.AsyncCallback callback, object asyncState);
        
        bool EndResetPassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IService1/SendZhuanFaHostXinxiToZhuanFaHostsList")]
        void SendZhuanFaHostXinxiToZhuanFaHostsList(string baseAddressForSend);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, IsOneWay=true, Action="http://tempuri.org/IService1/SendZhuanFaHostXinxiToZhuanFaHostsList")]
        System.IAsyncResult BeginSendZhuanFaHostXinxiToZhuanFaHostsList(string baseAddressForSend, System.AsyncCallback callback, object asyncState);
        
        void EndSendZhuanFaHostXinxiToZhuanFaHostsList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/QingQiuGengXinZhuanfaHostsList", ReplyAction="http://tempuri.org/IService1/QingQiuGengXinZhuanfaHostsListResponse")]
        LordaZa.PublisherServiceReference1.MyCollectionOfstring QingQiuGengXinZhuanfaHostsList(System.DateTime dateTimeLastChangedInClient);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService1/QingQiuGengXinZhuanfaHostsList", ReplyAction="http://tempuri.org/IService1/QingQiuGengXinZhuanfaHostsListResponse")]
        System.IAsyncResult BeginQingQiuGengXinZhuanfaHostsList(System.DateTime dateTimeLastChangedInClient, System.AsyncCallback callback, object asyncState);
        
        LordaZa.PublisherServiceReference1.MyCollectionOfstring EndQingQiuGengXinZhuanfaHostsList(System.IAsyncResult result);
    }
}
