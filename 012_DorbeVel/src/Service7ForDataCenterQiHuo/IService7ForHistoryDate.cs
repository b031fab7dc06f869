namespace DorbeVel.Service7ForDataCenterQiHuo {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Service7ForDataCenterQiHuo.IService7ForHistoryDate")]
    public interface IService7ForHistoryDate {
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDateResponse", Action="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDate")]
        byte[] RequestHistoryDate(int label, uint time, string tableName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDateResponse", Action="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDate")]
        System.IAsyncResult BeginRequestHistoryDate(int label, uint time, string tableName, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestHistoryDate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService7ForHistoryDate/RequestDuiZhaoBiaoNewestResponse", Action="http://tempuri.org/IService7ForHistoryDate/RequestDuiZhaoBiaoNewest")]
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<uint, uint>> RequestDuiZhaoBiaoNewest();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService7ForHistoryDate/RequestDuiZhaoBiaoNewestResponse", Action="http://tempuri.org/IService7ForHistoryDate/RequestDuiZhaoBiaoNewest")]
        System.IAsyncResult BeginRequestDuiZhaoBiaoNewest(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<uint, uint>> EndRequestDuiZhaoBiaoNewest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService7ForHistoryDate/LoginTestResponse", Action="http://tempuri.org/IService7ForHistoryDate/LoginTest")]
        string LoginTest();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService7ForHistoryDate/LoginTestResponse", Action="http://tempuri.org/IService7ForHistoryDate/LoginTest")]
        System.IAsyncResult BeginLoginTest(System.AsyncCallback callback, object asyncState);
        
        string EndLoginTest(System.IAsyncResult result);
    }
}
