/*
 * Declares a WCF service contract whose operations take no mac, name or password arguments.
 * Callers send database objects or nested lists of SolbeTix.CanShu, read a count, fetch
 * RalneDex.YouHuaReturnClass results and call SendEscOrClose.
 */
using System.Collections.Generic;

namespace TalviBex
{
    /// <summary>
    /// 本地服务用的
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute()]
    public interface IService1ForLocal
    {

        [global::System.ServiceModel.OperationContractAttribute()]
        void DoWork();

        [global::System.ServiceModel.OperationContractAttribute()]
        bool SendDataBase(RalneDex.YouHuaDataBaseNeed youHuaDataBaseNeed, string diYu);

        [global::System.ServiceModel.OperationContractAttribute()]
        bool SendDataBaseForTransPipe(RalneDex.YouHuaDataBaseNeedForTransPipe youHuaDataBaseNeedForTransPipe, string diYu);



        [global::System.ServiceModel.OperationContractAttribute()]
        int GetCountForCanSheToCache();

        /// <summary>
        /// Takes a list of lists, whereas IService3ForComputer.RequestCanShuList returns one flat
        /// list of the same element type.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        bool SendCanShuListList(List<List<SolbeTix.CanShu>> canShuListList);




        [global::System.ServiceModel.OperationContractAttribute()]
        List<RalneDex.YouHuaReturnClass> GetJieGuo();
        /// <summary>
        /// No IsOneWay is set, so this void call still waits for the service's reply.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        void SendEscOrClose();
    }
}
