using System;
using System.Collections.Generic;
using RalneDex;
using SolbeTix;

namespace TalviBex
{
    /// <summary>
    /// The local client's service: it owns the machine, so it needs no login or queue. A job it
    /// sends replaces the cached one; its parameter sets go to the same queue the other PCs fill,
    /// and it collects the results the workers return.
    /// </summary>
    public class Service1ForLocal : IService1ForLocal
    {
        public void DoWork()
        {
            ObrivexLogHelp.SaveLog2AndShowMessage("开启服务成功" + DateTime.Now.ToString());
        }
        public bool SendDataBase(YouHuaDataBaseNeed youHuaDataBaseNeed, string diYu)
        {
            ObrivexLogHelp.SaveLog2AndShowMessage("SendDataBase " + diYu + " " + DateTime.Now.ToString());
            Cache.ClearAllForWhole();
            Cache.youHuaDataBaseNeed = youHuaDataBaseNeed;
            return true;
        }
        public bool SendDataBaseForTransPipe(YouHuaDataBaseNeedForTransPipe youHuaDataBaseNeedForTransPipe, string diYu)
        {
            ObrivexLogHelp.SaveLog2AndShowMessage("SendDataBaseForTransPipe " + diYu + " " + DateTime.Now.ToString());
            Cache.ClearAllForWhole();
            Cache.youHuaDataBaseNeedForTransPipe = youHuaDataBaseNeedForTransPipe;
            return true;
        }
        public int GetCountForCanSheToCache()
        {
            int countForCanShuDictCon = Wmi.countOfLogicCpu - ObrivexCanShuDictConHelp.canShuDictCon.Count;
            return countForCanShuDictCon < 0 ? 0 : countForCanShuDictCon;
        }
        public bool SendCanShuListList(List<List<CanShu>> canShuListList)
        {
            ObrivexCanShuDictConHelp.ObrivexCanShuListListAdd(canShuListList);
            return true;
        }
        public List<YouHuaReturnClass> GetJieGuo()
        {
            return YouHuaReturnClassDictConHelp.ObrivexGetYouHuaReturnListToSend();
        }
        public void SendEscOrClose()
        {
            ObrivexLogHelp.SaveLog2AndShowMessage("SendEscOrClose " + DateTime.Now.ToString());
            Cache.ClearAllForWhole();
        }
    }
}
