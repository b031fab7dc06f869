namespace ObveLio.AutoUpdate {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AutoUpdate.IService1")]
    public interface IService1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ServerVer", ReplyAction="http://tempuri.org/IService1/ServerVerResponse")]
        string ServerVer();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService1/ServerVer", ReplyAction="http://tempuri.org/IService1/ServerVerResponse")]
        System.IAsyncResult BeginServerVer(System.AsyncCallback callback, object asyncState);
        
        string EndServerVer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/NewFiles", ReplyAction="http://tempuri.org/IService1/NewFilesResponse")]
        string[] NewFiles();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService1/NewFiles", ReplyAction="http://tempuri.org/IService1/NewFilesResponse")]
        System.IAsyncResult BeginNewFiles(System.AsyncCallback callback, object asyncState);
        
        string[] EndNewFiles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/AllFileSize", ReplyAction="http://tempuri.org/IService1/AllFileSizeResponse")]
        int AllFileSize();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService1/AllFileSize", ReplyAction="http://tempuri.org/IService1/AllFileSizeResponse")]
        System.IAsyncResult BeginAllFileSize(System.AsyncCallback callback, object asyncState);
        
        int EndAllFileSize(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetNewFile", ReplyAction="http://tempuri.org/IService1/GetNewFileResponse")]
        byte[] GetNewFile(string requestFileName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService1/GetNewFile", ReplyAction="http://tempuri.org/IService1/GetNewFileResponse")]
        System.IAsyncResult BeginGetNewFile(string requestFileName, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGetNewFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetUpdateShuoMing", ReplyAction="http://tempuri.org/IService1/GetUpdateShuoMingResponse")]
        string[] GetUpdateShuoMing();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService1/GetUpdateShuoMing", ReplyAction="http://tempuri.org/IService1/GetUpdateShuoMingResponse")]
        System.IAsyncResult BeginGetUpdateShuoMing(System.AsyncCallback callback, object asyncState);
        
        string[] EndGetUpdateShuoMing(System.IAsyncResult result);
    }
}
