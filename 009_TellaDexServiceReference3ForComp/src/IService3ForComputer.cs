namespace TellaDex.ServiceReference3ForComputer {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference3ForComputer.IService3ForComputer")]
    public interface IService3ForComputer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService3ForComputer/DoWork", ReplyAction="http://tempuri.org/IService3ForComputer/DoWorkResponse")]
        void DoWork();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService3ForComputer/DoWork", ReplyAction="http://tempuri.org/IService3ForComputer/DoWorkResponse")]
        System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState);
        
        void EndDoWork(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService3ForComputer/RequestDataBase", ReplyAction="http://tempuri.org/IService3ForComputer/RequestDataBaseResponse")]
        RalneDex.YouHuaDataBaseNeed RequestDataBase();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService3ForComputer/RequestDataBase", ReplyAction="http://tempuri.org/IService3ForComputer/RequestDataBaseResponse")]
        System.IAsyncResult BeginRequestDataBase(System.AsyncCallback callback, object asyncState);
        
        RalneDex.YouHuaDataBaseNeed EndRequestDataBase(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService3ForComputer/RequestDataBasePipe", ReplyAction="http://tempuri.org/IService3ForComputer/RequestDataBasePipeResponse")]
        RalneDex.YouHuaDataBaseNeedForTransPipe RequestDataBasePipe();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService3ForComputer/RequestDataBasePipe", ReplyAction="http://tempuri.org/IService3ForComputer/RequestDataBasePipeResponse")]
        System.IAsyncResult BeginRequestDataBasePipe(System.AsyncCallback callback, object asyncState);
        
        RalneDex.YouHuaDataBaseNeedForTransPipe EndRequestDataBasePipe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService3ForComputer/RequestCanShuList", ReplyAction="http://tempuri.org/IService3ForComputer/RequestCanShuListResponse")]
        System.Collections.Generic.List<SolbeTix.CanShu> RequestCanShuList();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService3ForComputer/RequestCanShuList", ReplyAction="http://tempuri.org/IService3ForComputer/RequestCanShuListResponse")]
        System.IAsyncResult BeginRequestCanShuList(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<SolbeTix.CanShu> EndRequestCanShuList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService3ForComputer/SendJieGuo", ReplyAction="http://tempuri.org/IService3ForComputer/SendJieGuoResponse")]
        bool SendJieGuo(RalneDex.YouHuaReturnClass jieGuo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IService3ForComputer/SendJieGuo", ReplyAction="http://tempuri.org/IService3ForComputer/SendJieGuoResponse")]
        System.IAsyncResult BeginSendJieGuo(RalneDex.YouHuaReturnClass jieGuo, System.AsyncCallback callback, object asyncState);
        
        bool EndSendJieGuo(System.IAsyncResult result);
    }
}
