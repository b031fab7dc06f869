/*
 * Declares a WCF contract with one operation, CloseComputerServer, which takes no arguments and,
 * not being one-way, waits for a reply.
 */
namespace TalviBex
{
    /// <summary>
    /// 关闭服务使用的
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute()]
    public interface IService9ForClose
    {

        [global::System.ServiceModel.OperationContractAttribute()]
        void CloseComputerServer();
    }
}
