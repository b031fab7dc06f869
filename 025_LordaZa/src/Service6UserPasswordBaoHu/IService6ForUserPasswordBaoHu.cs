namespace LordaZa.Service6UserPasswordBaoHu {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Service6UserPasswordBaoHu.IService6ForUserPasswordBaoHu")]
    public interface IService6ForUserPasswordBaoHu {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService6ForUserPasswordBaoHu/GetAuthStatus", ReplyAction="http://tempuri.org/IService6ForUserPasswordBaoHu/GetAuthStatusResponse")]
        string GetAuthStatus();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService6ForUserPasswordBaoHu/GetAuthStatus", ReplyAction="http://tempuri.org/IService6ForUserPasswordBaoHu/GetAuthStatusResponse")]
        System.IAsyncResult BeginGetAuthStatus(System.AsyncCallback callback, object asyncState);
        
        string EndGetAuthStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService6ForUserPasswordBaoHu/GetMembershipUserIsCreated", ReplyAction="http://tempuri.org/IService6ForUserPasswordBaoHu/GetMembershipUserIsCreatedResponse")]
        bool GetMembershipUserIsCreated(string userName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService6ForUserPasswordBaoHu/GetMembershipUserIsCreated", ReplyAction="http://tempuri.org/IService6ForUserPasswordBaoHu/GetMembershipUserIsCreatedRespon" +
            "se")]
        System.IAsyncResult BeginGetMembershipUserIsCreated(string userName, System.AsyncCallback callback, object asyncState);
        
        bool EndGetMembershipUserIsCreated(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService6ForUserPasswordBaoHu/ChangePasswordBool", ReplyAction="http://tempuri.org/IService6ForUserPasswordBaoHu/ChangePasswordBoolResponse")]
        bool ChangePasswordBool(string oldPassword, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService6ForUserPasswordBaoHu/ChangePasswordBool", ReplyAction="http://tempuri.org/IService6ForUserPasswordBaoHu/ChangePasswordBoolResponse")]
        System.IAsyncResult BeginChangePasswordBool(string oldPassword, string newPassword, System.AsyncCallback callback, object asyncState);
        
        bool EndChangePasswordBool(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService6ForUserPasswordBaoHu/ChangePasswordAnswer", ReplyAction="http://tempuri.org/IService6ForUserPasswordBaoHu/ChangePasswordAnswerResponse")]
        bool ChangePasswordAnswer(string password, string newAnswer);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService6ForUserPasswordBaoHu/ChangePasswordAnswer", ReplyAction="http://tempuri.org/IService6ForUserPasswordBaoHu/ChangePasswordAnswerResponse")]
        System.IAsyncResult BeginChangePasswordAnswer(string password, string newAnswer, System.AsyncCallback callback, object asyncState);
        
        bool EndChangePasswordAnswer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService6ForUserPasswordBaoHu/ResetPassword", ReplyAction="http://tempuri.org/IService6ForUserPasswordBaoHu/ResetPasswordResponse")]
        bool ResetPassword(string userName, string oldAnswer);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService6ForUserPasswordBaoHu/ResetPassword", ReplyAction="http://tempuri.org/IService6ForUserPasswordBaoHu/ResetPasswordResponse")]
        System.IAsyncResult BeginResetPassword(string userName, string oldAnswer, System.AsyncCallback callback, object asyncState);
        
        bool EndResetPassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService6ForUserPasswordBaoHu/CreateUserForCustom", ReplyAction="http://tempuri.org/IService6ForUserPasswordBaoHu/CreateUserForCustomResponse")]
        bool CreateUserForCustom(string userName, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService6ForUserPasswordBaoHu/CreateUserForCustom", ReplyAction="http://tempuri.org/IService6ForUserPasswordBaoHu/CreateUserForCustomResponse")]
        System.IAsyncResult BeginCreateUserForCustom(string userName, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndCreateUserForCustom(System.IAsyncResult result);
    }
}
