namespace LordaZa.Service7HistoryForQihuo {
    using System.Collections.Generic;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Service7HistoryForQihuo.IService7ForHistoryDate")]
    public interface IService7ForHistoryDate {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDate", ReplyAction="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDateResponse")]
        byte[] RequestHistoryDate(int label, uint time, string tableName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDate", ReplyAction="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDateResponse")]
        System.IAsyncResult BeginRequestHistoryDate(int label, uint time, string tableName, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestHistoryDate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDateList", ReplyAction="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDateListResponse")]
        System.Collections.Generic.Dictionary<int, byte[]> RequestHistoryDateList(System.Collections.Generic.List<int> jqbRequestHistoryDataHelpClassList);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDateList", ReplyAction="http://tempuri.org/IService7ForHistoryDate/RequestHistoryDateListResponse")]
        System.IAsyncResult BeginRequestHistoryDateList(System.Collections.Generic.List<int> jqbRequestHistoryDataHelpClassList, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<int, byte[]> EndRequestHistoryDateList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService7ForHistoryDate/RequestJqbReportNewestStart", ReplyAction="http://tempuri.org/IService7ForHistoryDate/RequestJqbReportNewestStartResponse")]
        byte[] RequestJqbReportNewestStart();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService7ForHistoryDate/RequestJqbReportNewestStart", ReplyAction="http://tempuri.org/IService7ForHistoryDate/RequestJqbReportNewestStartResponse" +
            "")]
        System.IAsyncResult BeginRequestJqbReportNewestStart(System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestJqbReportNewestStart(System.IAsyncResult result);
    }
}
