namespace LordaZa.PublisherServiceReference1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IPublisherServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="http://www.samples.example/samples/2006/06/IPublisherService/Notify")]
        void Notify();
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="http://www.samples.example/samples/2006/06/IPublisherService/NotifySZ")]
        void NotifySZ(int i);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="http://www.samples.example/samples/2006/06/IPublisherService/SendJqbStruct")]
        void SendJqbStruct(LordaZa.PublisherServiceReference1.JqbReport jqbReport);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="http://www.samples.example/samples/2006/06/IPublisherService/SendJqbStructMyCollection")]
        void SendJqbStructMyCollection(LordaZa.PublisherServiceReference1.MyCollectionOfJqbReport jqbReportStructMycollection);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="http://www.samples.example/samples/2006/06/IPublisherService/SendJqbLabelNameDic" +
            "tNewest")]
        void SendJqbLabelNameDictNewest(System.Collections.Generic.Dictionary<int, string> jqbLabelNameDictNewest);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="http://www.samples.example/samples/2006/06/IPublisherService/SendJqbBanKuaiFeiL" +
            "eiDict")]
        void SendJqbBanKuaiFeiLeiDict(System.Collections.Generic.Dictionary<string, LordaZa.PublisherServiceReference1.MyCollectionOfint> jqbBanKuaiFeiLeiDict);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="http://www.samples.example/samples/2006/06/IPublisherService/SendJqbBanKuaiFenL" +
            "eiDictOfDict")]
        void SendJqbBanKuaiFenLeiDictOfDict(System.Collections.Generic.Dictionary<string, LordaZa.PublisherServiceReference1.MyCollectionOfArrayOfKeyValueOfstringMyCollectionOfintE82P8ouD> jqbBanKuaiFenLeiDictOfDict);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="http://www.samples.example/samples/2006/06/IPublisherService/SendJqbCaiWuShuJu")]
        void SendJqbCaiWuShuJu(LordaZa.PublisherServiceReference1.MyCollectionOfMyCollectionOfstring jqbCaiWuOfMyCollection);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="http://www.samples.example/samples/2006/06/IPublisherService/SendJqbNewTransStruc" +
            "tForBytes")]
        void SendJqbNewTransStructForBytes(byte[] jqbNewTransStructComBytes);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="http://www.samples.example/samples/2006/06/IPublisherService/SendJqbNewTransStart" +
            "ForBytes")]
        void SendJqbNewTransStartForBytes(byte[] jqbNesTransStartForComBytes);
    }
}
