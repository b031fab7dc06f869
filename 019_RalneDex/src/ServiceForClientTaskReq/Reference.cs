namespace RalneDex.ServiceForClientTaskReq {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceForClientTaskReq.IService2ForClientTaskReq")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IService2ForClientTaskReq {
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForClientTaskReq/DoWorkResponse", Action="http://tempuri.org/IService2ForClientTaskReq/DoWork")]
        void DoWork();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForClientTaskReq/DoWorkResponse", Action="http://tempuri.org/IService2ForClientTaskReq/DoWork")]
        System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState);
        
        void EndDoWork(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForClientTaskReq/GetWaiWangIpAndPortResponse", Action="http://tempuri.org/IService2ForClientTaskReq/GetWaiWangIpAndPort")]
        string GetWaiWangIpAndPort(string name);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForClientTaskReq/GetWaiWangIpAndPortResponse", Action="http://tempuri.org/IService2ForClientTaskReq/GetWaiWangIpAndPort")]
        System.IAsyncResult BeginGetWaiWangIpAndPort(string name, System.AsyncCallback callback, object asyncState);
        
        string EndGetWaiWangIpAndPort(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForClientTaskReq/ObrivexTaskReqClientLoginAndGetCountBeforeM" +
            "eAndMachinesInfoListResponse", Action="http://tempuri.org/IService2ForClientTaskReq/ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMa" +
            "chinesInfoList")]
        RalneDex.ObrivexTaskReqClientLoginAndGetCountBeoforeMeAndMachinesInfo ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList(string guid, string name, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForClientTaskReq/ObrivexTaskReqClientLoginAndGetCountBeforeM" +
            "eAndMachinesInfoListResponse", Action="http://tempuri.org/IService2ForClientTaskReq/ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMa" +
            "chinesInfoList")]
        System.IAsyncResult BeginObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList(string guid, string name, string password, System.AsyncCallback callback, object asyncState);
        
        RalneDex.ObrivexTaskReqClientLoginAndGetCountBeoforeMeAndMachinesInfo EndObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForClientTaskReq/ReqTaskPaiDuiResponse", Action="http://tempuri.org/IService2ForClientTaskReq/ReqTaskPaiDui")]
        int ReqTaskPaiDui(string guid, string name, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForClientTaskReq/ReqTaskPaiDuiResponse", Action="http://tempuri.org/IService2ForClientTaskReq/ReqTaskPaiDui")]
        System.IAsyncResult BeginReqTaskPaiDui(string guid, string name, string password, System.AsyncCallback callback, object asyncState);
        
        int EndReqTaskPaiDui(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForClientTaskReq/SendDataBaseResponse", Action="http://tempuri.org/IService2ForClientTaskReq/SendDataBase")]
        bool SendDataBase(string guid, RalneDex.YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp, string name, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForClientTaskReq/SendDataBaseResponse", Action="http://tempuri.org/IService2ForClientTaskReq/SendDataBase")]
        System.IAsyncResult BeginSendDataBase(string guid, RalneDex.YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp, string name, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndSendDataBase(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForClientTaskReq/SendBytesResponse", Action="http://tempuri.org/IService2ForClientTaskReq/SendBytes")]
        bool SendBytes(string guid, string name, string password, string fileNameName, byte[] bytes);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForClientTaskReq/SendBytesResponse", Action="http://tempuri.org/IService2ForClientTaskReq/SendBytes")]
        System.IAsyncResult BeginSendBytes(string guid, string name, string password, string fileNameName, byte[] bytes, System.AsyncCallback callback, object asyncState);
        
        bool EndSendBytes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForClientTaskReq/GetCountForCanSheToCacheResponse", Action="http://tempuri.org/IService2ForClientTaskReq/GetCountForCanSheToCache")]
        int GetCountForCanSheToCache(string guid, string name, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForClientTaskReq/GetCountForCanSheToCacheResponse", Action="http://tempuri.org/IService2ForClientTaskReq/GetCountForCanSheToCache")]
        System.IAsyncResult BeginGetCountForCanSheToCache(string guid, string name, string password, System.AsyncCallback callback, object asyncState);
        
        int EndGetCountForCanSheToCache(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForClientTaskReq/SendCanShuListListResponse", Action="http://tempuri.org/IService2ForClientTaskReq/SendCanShuListList")]
        bool SendCanShuListList(string guid, System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList, string name, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForClientTaskReq/SendCanShuListListResponse", Action="http://tempuri.org/IService2ForClientTaskReq/SendCanShuListList")]
        System.IAsyncResult BeginSendCanShuListList(string guid, System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList, string name, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndSendCanShuListList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForClientTaskReq/GetJieGuoResponse", Action="http://tempuri.org/IService2ForClientTaskReq/GetJieGuo")]
        System.Collections.Generic.List<RalneDex.YouHuaReturnClass> GetJieGuo(string guid, string name, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForClientTaskReq/GetJieGuoResponse", Action="http://tempuri.org/IService2ForClientTaskReq/GetJieGuo")]
        System.IAsyncResult BeginGetJieGuo(string guid, string name, string password, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<RalneDex.YouHuaReturnClass> EndGetJieGuo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForClientTaskReq/SendEscOrCloseResponse", Action="http://tempuri.org/IService2ForClientTaskReq/SendEscOrClose")]
        void SendEscOrClose(string guid);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForClientTaskReq/SendEscOrCloseResponse", Action="http://tempuri.org/IService2ForClientTaskReq/SendEscOrClose")]
        System.IAsyncResult BeginSendEscOrClose(string guid, System.AsyncCallback callback, object asyncState);
        
        void EndSendEscOrClose(System.IAsyncResult result);
    }
}

namespace RalneDex.ServiceForCloundTiGongClient {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceForCloundTiGongClient.IService1ForCloundPcManage")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IService1ForCloundPcManage {
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService1ForCloundPcManage/DoWorkResponse", Action="http://tempuri.org/IService1ForCloundPcManage/DoWork")]
        void DoWork();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService1ForCloundPcManage/DoWorkResponse", Action="http://tempuri.org/IService1ForCloundPcManage/DoWork")]
        System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState);
        
        void EndDoWork(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService1ForCloundPcManage/LoginAndSendInfoAndGetTaskWorkingBiaoShiRes" +
            "ponse", Action="http://tempuri.org/IService1ForCloundPcManage/LoginAndSendInfoAndGetTaskWorkingBiaoShi")]
        RalneDex.ObrivexLoginBoolAndTaskWorkingBiaoShi LoginAndSendInfoAndGetTaskWorkingBiaoShi(RalneDex.ObrivexMachineInfo obrivexSupperMachineInfo, string guid, string passwordForShouQuan);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService1ForCloundPcManage/LoginAndSendInfoAndGetTaskWorkingBiaoShiRes" +
            "ponse", Action="http://tempuri.org/IService1ForCloundPcManage/LoginAndSendInfoAndGetTaskWorkingBiaoShi")]
        System.IAsyncResult BeginLoginAndSendInfoAndGetTaskWorkingBiaoShi(RalneDex.ObrivexMachineInfo obrivexSupperMachineInfo, string guid, string passwordForShouQuan, System.AsyncCallback callback, object asyncState);
        
        RalneDex.ObrivexLoginBoolAndTaskWorkingBiaoShi EndLoginAndSendInfoAndGetTaskWorkingBiaoShi(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService1ForCloundPcManage/RequestCanShuListListResponse", Action="http://tempuri.org/IService1ForCloundPcManage/RequestCanShuListList")]
        System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> RequestCanShuListList(string guid, string passwordForShouQuan, RalneDex.ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi, int countOfCanShuNeed);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService1ForCloundPcManage/RequestCanShuListListResponse", Action="http://tempuri.org/IService1ForCloundPcManage/RequestCanShuListList")]
        System.IAsyncResult BeginRequestCanShuListList(string guid, string passwordForShouQuan, RalneDex.ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi, int countOfCanShuNeed, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> EndRequestCanShuListList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService1ForCloundPcManage/SendJieGuoResponse", Action="http://tempuri.org/IService1ForCloundPcManage/SendJieGuo")]
        bool SendJieGuo(string guid, string passwordForShouQuan, RalneDex.ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi, System.Collections.Generic.List<RalneDex.YouHuaReturnClass> youHuaReturnList);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService1ForCloundPcManage/SendJieGuoResponse", Action="http://tempuri.org/IService1ForCloundPcManage/SendJieGuo")]
        System.IAsyncResult BeginSendJieGuo(string guid, string passwordForShouQuan, RalneDex.ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi, System.Collections.Generic.List<RalneDex.YouHuaReturnClass> youHuaReturnList, System.AsyncCallback callback, object asyncState);
        
        bool EndSendJieGuo(System.IAsyncResult result);
    }
}

namespace RalneDex.ServiceReference1ForLocal {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1ForLocal.IService1ForLocal")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IService1ForLocal {
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService1ForLocal/DoWorkResponse", Action="http://tempuri.org/IService1ForLocal/DoWork")]
        void DoWork();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService1ForLocal/DoWorkResponse", Action="http://tempuri.org/IService1ForLocal/DoWork")]
        System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState);
        
        void EndDoWork(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService1ForLocal/SendDataBaseResponse", Action="http://tempuri.org/IService1ForLocal/SendDataBase")]
        bool SendDataBase(RalneDex.YouHuaDataBaseNeed youHuaDataBaseNeed, string diYu);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService1ForLocal/SendDataBaseResponse", Action="http://tempuri.org/IService1ForLocal/SendDataBase")]
        System.IAsyncResult BeginSendDataBase(RalneDex.YouHuaDataBaseNeed youHuaDataBaseNeed, string diYu, System.AsyncCallback callback, object asyncState);
        
        bool EndSendDataBase(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService1ForLocal/SendDataBaseForTransPipeResponse", Action="http://tempuri.org/IService1ForLocal/SendDataBaseForTransPipe")]
        bool SendDataBaseForTransPipe(RalneDex.YouHuaDataBaseNeedForTransPipe youHuaDataBaseNeedForTransPipe, string diYu);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService1ForLocal/SendDataBaseForTransPipeResponse", Action="http://tempuri.org/IService1ForLocal/SendDataBaseForTransPipe")]
        System.IAsyncResult BeginSendDataBaseForTransPipe(RalneDex.YouHuaDataBaseNeedForTransPipe youHuaDataBaseNeedForTransPipe, string diYu, System.AsyncCallback callback, object asyncState);
        
        bool EndSendDataBaseForTransPipe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService1ForLocal/GetCountForCanSheToCacheResponse", Action="http://tempuri.org/IService1ForLocal/GetCountForCanSheToCache")]
        int GetCountForCanSheToCache();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService1ForLocal/GetCountForCanSheToCacheResponse", Action="http://tempuri.org/IService1ForLocal/GetCountForCanSheToCache")]
        System.IAsyncResult BeginGetCountForCanSheToCache(System.AsyncCallback callback, object asyncState);
        
        int EndGetCountForCanSheToCache(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService1ForLocal/SendCanShuListListResponse", Action="http://tempuri.org/IService1ForLocal/SendCanShuListList")]
        bool SendCanShuListList(System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService1ForLocal/SendCanShuListListResponse", Action="http://tempuri.org/IService1ForLocal/SendCanShuListList")]
        System.IAsyncResult BeginSendCanShuListList(System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList, System.AsyncCallback callback, object asyncState);
        
        bool EndSendCanShuListList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService1ForLocal/GetJieGuoResponse", Action="http://tempuri.org/IService1ForLocal/GetJieGuo")]
        System.Collections.Generic.List<RalneDex.YouHuaReturnClass> GetJieGuo();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService1ForLocal/GetJieGuoResponse", Action="http://tempuri.org/IService1ForLocal/GetJieGuo")]
        System.IAsyncResult BeginGetJieGuo(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<RalneDex.YouHuaReturnClass> EndGetJieGuo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService1ForLocal/SendEscOrCloseResponse", Action="http://tempuri.org/IService1ForLocal/SendEscOrClose")]
        void SendEscOrClose();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService1ForLocal/SendEscOrCloseResponse", Action="http://tempuri.org/IService1ForLocal/SendEscOrClose")]
        System.IAsyncResult BeginSendEscOrClose(System.AsyncCallback callback, object asyncState);
        
        void EndSendEscOrClose(System.IAsyncResult result);
    }
}
