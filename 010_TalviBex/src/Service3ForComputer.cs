using System.Collections.Generic;
using RalneDex;
using SolbeTix;

namespace TalviBex
{
    /// <summary>
    /// The workers' service (TellaDex): a worker fetches the cached job in the form it was sent
    /// (null when there is none), takes one waiting parameter set at a time (empty when none
    /// waits) and returns each set's result for the sender to collect.
    /// </summary>
    public class Service3ForComputer : IService3ForComputer
    {
        public void DoWork()
        {
            ObrivexLogHelp.SaveLog2AndShowMessage("Service3ForComputer.DoWork");
        }
        public YouHuaDataBaseNeed RequestDataBase()
        {
            return Cache.youHuaDataBaseNeed;
        }
        public YouHuaDataBaseNeedForTransPipe RequestDataBasePipe()
        {
            return Cache.youHuaDataBaseNeedForTransPipe;
        }
        public List<CanShu> RequestCanShuList()
        {
            return ObrivexCanShuDictConHelp.ObrivexCanShuDictConRemoveFirst();
        }
        public bool SendJieGuo(YouHuaReturnClass jieGuo)
        {
            YouHuaReturnClassDictConHelp.ObrivexYouHuaReturnDictConAdd(jieGuo);
            return true;
        }
    }
}
