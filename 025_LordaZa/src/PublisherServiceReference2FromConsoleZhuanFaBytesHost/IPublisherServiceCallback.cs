namespace LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IPublisherServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, ProtectionLevel=System.Net.Security.ProtectionLevel.None, Action="http://www.samples.example/samples/2006/06/IPublisherService/SendJqbNewTransStruc" +
            "tForBytes")]
        void SendJqbNewTransStructForBytes(byte[] jqbNewTransStructComBytes);
    }
}
