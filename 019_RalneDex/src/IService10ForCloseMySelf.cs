/*
 * Declares a WCF service contract with a single parameterless operation, CloseMoXingTestClient.
 */
using System.Windows;
using System.Windows.Threading;

using System.ServiceModel;



namespace RalneDex
{
    //服务10定义，CloseMySelf
    [ServiceContract]
    public interface IService10ForCloseMySelf
    {
        /// <summary>
        /// Not marked one-way, so callers wait for the service's reply.
        /// </summary>
        [OperationContract]
        void CloseMoXingTestClient();
    }
}
