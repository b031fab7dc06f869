/*
 * Declares a WCF service contract through which a caller pulls database objects and a flat list of
 * SolbeTix.CanShu. It pushes back one RalneDex.YouHuaReturnClass per call, using the same types as
 * IService1ForLocal.
 */
using System.Collections.Generic;

namespace TalviBex
{
    /// <summary>
    /// 置于电脑上的服务
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute()]
    public interface IService3ForComputer
    {

        [global::System.ServiceModel.OperationContractAttribute()]
        void DoWork();

        [global::System.ServiceModel.OperationContractAttribute()]
        RalneDex.YouHuaDataBaseNeed RequestDataBase();

        [global::System.ServiceModel.OperationContractAttribute()]
        RalneDex.YouHuaDataBaseNeedForTransPipe RequestDataBasePipe();



        [global::System.ServiceModel.OperationContractAttribute()]
        List<SolbeTix.CanShu> RequestCanShuList();

        [global::System.ServiceModel.OperationContractAttribute()]
        bool SendJieGuo(RalneDex.YouHuaReturnClass jieGuo);

    }
}
