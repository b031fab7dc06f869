/*
 * Declares a WCF service contract in which most operations carry a mac string together with a name
 * and password, so each call brings its own credentials. It covers login, queue counts, and
 * sending database objects, raw bytes and nested CanShu lists. It also covers fetching
 * RalneDex.YouHuaReturnClass results and two calls that take only a mac.
 */
using System.Collections.Generic;

namespace TalviBex
{
    /// <summary>
    /// 经过PC调用的
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute()]
    public interface IService2ForOtherPc
    {

        [global::System.ServiceModel.OperationContractAttribute()]
        void DoWork();

        [global::System.ServiceModel.OperationContractAttribute()]
        RalneDex.ObrivexMachineInfo TestDuanKouOpenBool();

        [global::System.ServiceModel.OperationContractAttribute()]
        bool Login(string macForLocal, string name, string password);







        [global::System.ServiceModel.OperationContractAttribute()]
        int GetCountOfBeforeMe(string macForLocal, string name, string password);

        [global::System.ServiceModel.OperationContractAttribute()]
        int ReqTaskPaiDui(string macForLocal, string name, string password);

        /// <summary>
        /// The payload sits between the mac and the name here and in SendCanShuListList, while
        /// SendBytes puts it after the password, so client proxies must keep each order.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        bool SendDataBase(string macForLocal, RalneDex.YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp, string name, string password);

        /// <summary>
        /// The whole array travels in one message, so its size is bounded by the binding's message
        /// limits.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        bool SendBytes(string macForLocal, string name, string password, string fileNameName, byte[] bytes);







        [global::System.ServiceModel.OperationContractAttribute()]
        int GetCountForCanSheToCache(string macForLocal, string name, string password);

        [global::System.ServiceModel.OperationContractAttribute()]
        bool SendCanShuListList(string macForLocal, List<List<SolbeTix.CanShu>> canShuListList, string name, string password);




        [global::System.ServiceModel.OperationContractAttribute()]
        List<RalneDex.YouHuaReturnClass> GetJieGuo(string macForLocal, string name, string password);

        /// <summary>
        /// Takes only the mac, with no name or password, as SetCloundGongXiangEsc does below.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        void SendEscOrClose(string macForLocal);






        [global::System.ServiceModel.OperationContractAttribute()]
        bool SetCloundGongXiang(string macForManager, string name, string password);

        [global::System.ServiceModel.OperationContractAttribute()]
        void SetCloundGongXiangEsc(string macForManager);
    }
}
