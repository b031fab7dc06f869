namespace LordaZa.Service71ForQiHuoNew {
    using System.Collections.Generic;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Service71ForQiHuoNew.IService7ForHistoryDate")]
    public interface IService7ForHistoryDate {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDate", ReplyAction="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDateResponse")]
        byte[] RequestHistoryDate(int label, uint time, string tableName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDate", ReplyAction="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDateResponse")]
        System.IAsyncResult BeginRequestHistoryDate(int label, uint time, string tableName, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestHistoryDate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService7ForHistoryDate/RequestDuiZhaoBiaoNewest", ReplyAction="http://tempuri.org/IService7ForHistoryDate/RequestDuiZhaoBiaoNewestResponse")]
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<uint, uint>> RequestDuiZhaoBiaoNewest();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService7ForHistoryDate/RequestDuiZhaoBiaoNewest", ReplyAction="http://tempuri.org/IService7ForHistoryDate/RequestDuiZhaoBiaoNewestResponse")]
        System.IAsyncResult BeginRequestDuiZhaoBiaoNewest(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<uint, uint>> EndRequestDuiZhaoBiaoNewest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService7ForHistoryDate/LoginTest", ReplyAction="http://tempuri.org/IService7ForHistoryDate/LoginTestResponse")]
        string LoginTest();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService7ForHistoryDate/LoginTest", ReplyAction="http://tempuri.org/IService7ForHistoryDate/LoginTestResponse")]
        System.IAsyncResult BeginLoginTest(System.AsyncCallback callback, object asyncState);
        
        string EndLoginTest(System.IAsyncResult result);
    }
}
