namespace RalneDex.ServiceReference2ForOtherPc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference2ForOtherPc.IService2ForOtherPc")]
    public interface IService2ForOtherPc {
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForOtherPc/DoWorkResponse", Action="http://tempuri.org/IService2ForOtherPc/DoWork")]
        void DoWork();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForOtherPc/DoWorkResponse", Action="http://tempuri.org/IService2ForOtherPc/DoWork")]
        System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState);
        
        void EndDoWork(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForOtherPc/TestDuanKouOpenBoolResponse", Action="http://tempuri.org/IService2ForOtherPc/TestDuanKouOpenBool")]
        RalneDex.ObrivexMachineInfo TestDuanKouOpenBool();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForOtherPc/TestDuanKouOpenBoolResponse", Action="http://tempuri.org/IService2ForOtherPc/TestDuanKouOpenBool")]
        System.IAsyncResult BeginTestDuanKouOpenBool(System.AsyncCallback callback, object asyncState);
        
        RalneDex.ObrivexMachineInfo EndTestDuanKouOpenBool(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForOtherPc/LoginResponse", Action="http://tempuri.org/IService2ForOtherPc/Login")]
        bool Login(string macForLocal, string name, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForOtherPc/LoginResponse", Action="http://tempuri.org/IService2ForOtherPc/Login")]
        System.IAsyncResult BeginLogin(string macForLocal, string name, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForOtherPc/GetCountOfBeforeMeResponse", Action="http://tempuri.org/IService2ForOtherPc/GetCountOfBeforeMe")]
        int GetCountOfBeforeMe(string macForLocal, string name, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForOtherPc/GetCountOfBeforeMeResponse", Action="http://tempuri.org/IService2ForOtherPc/GetCountOfBeforeMe")]
        System.IAsyncResult BeginGetCountOfBeforeMe(string macForLocal, string name, string password, System.AsyncCallback callback, object asyncState);
        
        int EndGetCountOfBeforeMe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForOtherPc/ReqTaskPaiDuiResponse", Action="http://tempuri.org/IService2ForOtherPc/ReqTaskPaiDui")]
        int ReqTaskPaiDui(string macForLocal, string name, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForOtherPc/ReqTaskPaiDuiResponse", Action="http://tempuri.org/IService2ForOtherPc/ReqTaskPaiDui")]
        System.IAsyncResult BeginReqTaskPaiDui(string macForLocal, string name, string password, System.AsyncCallback callback, object asyncState);
        
        int EndReqTaskPaiDui(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForOtherPc/SendDataBaseResponse", Action="http://tempuri.org/IService2ForOtherPc/SendDataBase")]
        bool SendDataBase(string macForLocal, RalneDex.YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp, string name, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForOtherPc/SendDataBaseResponse", Action="http://tempuri.org/IService2ForOtherPc/SendDataBase")]
        System.IAsyncResult BeginSendDataBase(string macForLocal, RalneDex.YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp, string name, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndSendDataBase(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForOtherPc/SendBytesResponse", Action="http://tempuri.org/IService2ForOtherPc/SendBytes")]
        bool SendBytes(string macForLocal, string name, string password, string fileNameName, byte[] bytes);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForOtherPc/SendBytesResponse", Action="http://tempuri.org/IService2ForOtherPc/SendBytes")]
        System.IAsyncResult BeginSendBytes(string macForLocal, string name, string password, string fileNameName, byte[] bytes, System.AsyncCallback callback, object asyncState);
        
        bool EndSendBytes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForOtherPc/GetCountForCanSheToCacheResponse", Action="http://tempuri.org/IService2ForOtherPc/GetCountForCanSheToCache")]
        int GetCountForCanSheToCache(string macForLocal, string name, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForOtherPc/GetCountForCanSheToCacheResponse", Action="http://tempuri.org/IService2ForOtherPc/GetCountForCanSheToCache")]
        System.IAsyncResult BeginGetCountForCanSheToCache(string macForLocal, string name, string password, System.AsyncCallback callback, object asyncState);
        
        int EndGetCountForCanSheToCache(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForOtherPc/SendCanShuListListResponse", Action="http://tempuri.org/IService2ForOtherPc/SendCanShuListList")]
        bool SendCanShuListList(string macForLocal, System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList, string name, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForOtherPc/SendCanShuListListResponse", Action="http://tempuri.org/IService2ForOtherPc/SendCanShuListList")]
        System.IAsyncResult BeginSendCanShuListList(string macForLocal, System.Collections.Generic.List<System.Collections.Generic.List<SolbeTix.CanShu>> canShuListList, string name, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndSendCanShuListList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForOtherPc/GetJieGuoResponse", Action="http://tempuri.org/IService2ForOtherPc/GetJieGuo")]
        System.Collections.Generic.List<RalneDex.YouHuaReturnClass> GetJieGuo(string macForLocal, string name, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForOtherPc/GetJieGuoResponse", Action="http://tempuri.org/IService2ForOtherPc/GetJieGuo")]
        System.IAsyncResult BeginGetJieGuo(string macForLocal, string name, string password, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<RalneDex.YouHuaReturnClass> EndGetJieGuo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForOtherPc/SendEscOrCloseResponse", Action="http://tempuri.org/IService2ForOtherPc/SendEscOrClose")]
        void SendEscOrClose(string macForLocal);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForOtherPc/SendEscOrCloseResponse", Action="http://tempuri.org/IService2ForOtherPc/SendEscOrClose")]
        System.IAsyncResult BeginSendEscOrClose(string macForLocal, System.AsyncCallback callback, object asyncState);
        
        void EndSendEscOrClose(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForOtherPc/SetCloundGongXiangResponse", Action="http://tempuri.org/IService2ForOtherPc/SetCloundGongXiang")]
        bool SetCloundGongXiang(string macForManager, string name, string password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForOtherPc/SetCloundGongXiangResponse", Action="http://tempuri.org/IService2ForOtherPc/SetCloundGongXiang")]
        System.IAsyncResult BeginSetCloundGongXiang(string macForManager, string name, string password, System.AsyncCallback callback, object asyncState);
        
        bool EndSetCloundGongXiang(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(ReplyAction="http://tempuri.org/IService2ForOtherPc/SetCloundGongXiangEscResponse", Action="http://tempuri.org/IService2ForOtherPc/SetCloundGongXiangEsc")]
        void SetCloundGongXiangEsc(string macForManager);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/IService2ForOtherPc/SetCloundGongXiangEscResponse", Action="http://tempuri.org/IService2ForOtherPc/SetCloundGongXiangEsc")]
        System.IAsyncResult BeginSetCloundGongXiangEsc(string macForManager, System.AsyncCallback callback, object asyncState);
        
        void EndSetCloundGongXiangEsc(System.IAsyncResult result);
    }
}
