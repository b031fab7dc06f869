namespace LordaZa.IbServerLoginMan {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IbServerLoginMan.IRecSombodyLogined")]
    public interface IRecSombodyLogined {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IRecSombodyLogined/NotifyToGloabUserMangHostSomeBodyLogined")]
        void NotifyToGloabUserMangHostSomeBodyLogined(string userName, string eventName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, IsOneWay=true, Action="http://tempuri.org/IRecSombodyLogined/NotifyToGloabUserMangHostSomeBodyLogined")]
        System.IAsyncResult BeginNotifyToGloabUserMangHostSomeBodyLogined(string userName, string eventName, System.AsyncCallback callback, object asyncState);
        
        void EndNotifyToGloabUserMangHostSomeBodyLogined(System.IAsyncResult result);
    }
}
