/*
 * Declares a WCF service contract with two request-reply operations, DoWork with no data and Add
 * taking two ints and returning one, bound by its configuration name to a client endpoint.
 */
namespace LordaZa.ServiceReference1 {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference1.IRequestDateService")]
    public interface IRequestDateService {
        
        /// <summary>
        /// DoWork returns void but is not one-way, so a caller still blocks until the
        /// DoWorkResponse reply arrives or the call faults.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRequestDateService/DoWork", ReplyAction="http://tempuri.org/IRequestDateService/DoWorkResponse")]
        void DoWork();
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRequestDateService/Add", ReplyAction="http://tempuri.org/IRequestDateService/AddResponse")]
        int Add(int a, int b);
    }
}
