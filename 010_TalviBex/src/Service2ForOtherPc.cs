/*
 * A remotely called service lets another machine log in, queue for this machine, upload a database
 * object and named byte files into Cache, submit parameter batches and collect results. The
 * upload, parameter and result methods check both the name and password against Program.nameSet
 * and Program.passwordSet, and that the caller's mac is first in Program.obrivexTaskWaitHelp's
 * queue. The expected order is ReqTaskPaiDui, then SendDataBase, then SendBytes, then
 * SendCanShuListList and GetJieGuo, and finally SendEscOrClose. Three static fields let one
 * manager claim the machine: SetCloundGongXiang claims or renews, the timer handler releases it
 * after 60 seconds without a renewal, and SetCloundGongXiangEsc releases it at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RalneDex;
using SolbeTix;
using ClientMethodClass;
using System.Timers;

namespace TalviBex
{
    public class Service2ForOtherPc : IService2ForOtherPc
    {
        public Service2ForOtherPc() { }

        /// <summary>
        /// While true, CheckNameAndPasswordCorrect also requires the caller's mac to equal
        /// passwordForClound, so only the claiming machine can pass.
        /// </summary>
        public static bool service2ForCloundBool = false;//记录是否有电脑占有机器,false表示没有，true表示有
        /// <summary>
        /// Holds the macForManager value of the caller that claimed the machine, not a password;
        /// SetCloundGongXiang sets it.
        /// </summary>
        static private string passwordForClound = "";//记录谁占有机器
        /// <summary>
        /// Time of the last claim or renewal; timerForCloundWorkEsc_Elapsed measures the 60 second
        /// timeout from here.
        /// </summary>
        static private DateTime dateTimeForLastSet = DateTime.Now;
        public void DoWork()
        {
            ObrivexLogHelp.SaveLog2AndShowMessageAndEmail("开启服务成功" + DateTime.Now.ToString());
        }
        public ObrivexMachineInfo TestDuanKouOpenBool()
        {
            ObrivexLogHelp.SaveLog2AndShowMessageAndEmail("TestDuanKouOpenBool" + DateTime.Now.ToString());
            // Returns the shared static instance held by RalneDex.Program, so every caller sees
            // the same object.
            return RalneDex.Program.obrivexMachineInfo;
        }
        public bool Login(string macForLocal, string name, string password)
        {
            ObrivexLogHelp.SaveLog2AndShowMessageAndEmail("namepasswordForManager：" + " " + DateTime.Now.ToString());
            bool result = Service2ForOtherPc.CheckNameAndPasswordCorrect(name, password, macForLocal);
            return result;
        }
        /// <summary>
        /// Returns -1 on bad credentials; otherwise it returns ReqCountOfBeforeMe's count for this
        /// mac.
        /// </summary>
        public int GetCountOfBeforeMe(string macForLocal, string name, string password)
        {
            bool result = CheckNameAndPasswordCorrect(name, password, macForLocal);
            if (result)
            {
                return Program.obrivexTaskWaitHelp.ReqCountOfBeforeMe(macForLocal);
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Returns -1 on bad credentials; otherwise it returns whatever ObrivexReqTaskPaiDui gives
        /// for this mac.
        /// </summary>
        public int ReqTaskPaiDui(string macForLocal, string name, string password)
        {
            bool result = CheckNameAndPasswordCorrect(name, password, macForLocal);
            if (result)
            {
                return Program.obrivexTaskWaitHelp.ObrivexReqTaskPaiDui(macForLocal);
            }
            else
            {
                return -1;
            }
        }
        public bool SendDataBase(string macForLocal, YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp, string name, string password)
        {
            ObrivexLogHelp.SaveLog2AndShowMessageAndEmail("SendDataBase" + DateTime.Now.ToString() + "namepasswordForManager：" + name);
            bool result = CheckNameAndPasswordCorrect(name, password, macForLocal);
            if (result == true)
            {
                // Only the queue head may replace the cache. Clearing first discards files and
                // state left over from an earlier job.
                if (Program.obrivexTaskWaitHelp.ObrivexTaskConColFirstEqualBool(macForLocal) == true)
                {

                    Cache.ClearAllForWhole();//清除缓存中全部数据
                    // SendBytes later reads countOfBytesDict and the byte dictionary from this
                    // object, so this call has to come first.
                    Cache.youHuaDataBaseNeedForTransPipe = new YouHuaDataBaseNeedForTransPipe(youHuaDataBaseNeedForTransTcp);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Each call stores one named file; a name already present is ignored and the first bytes
        /// are kept. Returns true only once the dictionary holds countOfBytesDict entries. For
        /// example, with a count of 3, the first two distinct names return false and the third
        /// returns true.
        /// </summary>
        public bool SendBytes(string macForLocal, string name, string password, string fileNameName, byte[] bytes)
        {
            bool result = CheckNameAndPasswordCorrect(name, password, macForLocal);
            if (result == true)
            {
                if (Program.obrivexTaskWaitHelp.ObrivexTaskConColFirstEqualBool(macForLocal) == true)
                {
                    if (Cache.youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll.ContainsKey(fileNameName) == false)
                    {
                        Cache.youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll.Add(fileNameName, bytes);
                    }
                    if (Cache.youHuaDataBaseNeedForTransPipe.countOfBytesDict == Cache.youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll.Count)
                    {
                        ObrivexLogHelp.SaveLog2AndShowMessageAndEmail("SendBytes" + DateTime.Now.ToString());
                        foreach (KeyValuePair<string, byte[]> kValuePair in Cache.youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll)
                        {
                            string keyStr = kValuePair.Key;
                            // A backslash separates the file name from its byte length in each log
                            // line.
                            string judge = @"\";
                            ObrivexLogHelp.SaveLog2AndShowMessageAndEmail(keyStr + judge + kValuePair.Value.Length.ToString());
                        }
                        ObrivexLogHelp.SaveLog2AndShowMessage("接受完成");

                        ObrivexLogHelp.SaveLog2AndShowMessageAndEmail("TalviBex.Service2ForOtherPc.SendBytes" + "OK" + DateTime.Now.ToString());
                        return true;
                    }
                }

            }

            return false;
        }
        public int GetCountForCanSheToCache(string macForLocal, string name, string password)
        {
            bool result = CheckNameAndPasswordCorrect(name, password, macForLocal);
            if (result && Program.obrivexTaskWaitHelp.ObrivexTaskConColFirstEqualBool(macForLocal) == true)
            {
                // Free slots are the logical CPU count minus the parameter sets already held. For
                // example, 8 CPUs with 3 held gives 5, and 8 with 10 held gives -2, which is
                // returned as is.
                int countForCanShuDictCon = (int)(Wmi.countOfLogicCpu * 1f - ObrivexCanShuDictConHelp.canShuDictCon.Count);
                if (countForCanShuDictCon < 1 && ObrivexCanShuDictConHelp.canShuDictCon.Count < 1) countForCanShuDictCon = Wmi.countOfLogicCpu;
                return countForCanShuDictCon;
            }
            else
            {
                // 0 means a failed check, so the caller cannot tell this apart from having no free
                // slots.
                return 0;
            }
        }
        public bool SendCanShuListList(string macForLocal, List<List<CanShu>> canShuListList, string name, string password)
        {
            bool result = CheckNameAndPasswordCorrect(name, password, macForLocal);
            if (result && Program.obrivexTaskWaitHelp.ObrivexTaskConColFirstEqualBool(macForLocal) == true)//result为true表示用户名密码正确
            {
                // The whole batch goes to ObrivexCanShuDictConHelp; this method returns true as
                // soon as the batch is added.
                ObrivexCanShuDictConHelp.ObrivexCanShuListListAdd(canShuListList);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// An empty list comes back both on a failed check and when no results are ready, so the
        /// caller cannot tell the two cases apart.
        /// </summary>
        public List<YouHuaReturnClass> GetJieGuo(string macForLocal, string name, string password)
        {
            bool result = CheckNameAndPasswordCorrect(name, password, macForLocal);
            if (result && Program.obrivexTaskWaitHelp.ObrivexTaskConColFirstEqualBool(macForLocal) == true)
            {
                if (YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Count > 0)
                {
                    return YouHuaReturnClassDictConHelp.ObrivexGetYouHuaReturnListToSend();
                }
                else
                {
                    return new List<YouHuaReturnClass>();
                }
            }
            else
            {
                return new List<YouHuaReturnClass>();
            }


        }
        /// <summary>
        /// There is no credential check here. The cache is cleared only for the queue head, and
        /// closing runs on a background task, so the call returns without waiting for it.
        /// </summary>
        public void SendEscOrClose(string macForLocal)
        {
            if (Program.obrivexTaskWaitHelp.ObrivexTaskConColFirstEqualBool(macForLocal) == true)
            {
                Cache.ClearAllForWhole();
            }
            Task.Factory.StartNew(() =>
            {
                Program.obrivexTaskWaitHelp.ObrivexTaskFaQiZheZhuDongCloseTask(macForLocal);
            });
        }
        /// <summary>
        /// A null or empty name or password fails at once. Otherwise the name and password must
        /// match, and while the machine is claimed the mac must also match: if machine A holds the
        /// claim, machine B fails even with correct credentials.
        /// </summary>
        static public bool CheckNameAndPasswordCorrect(string name, string password, string macForLocal)
        {
            bool result;
            if (ObrivexStrHelp.CheckStringIsNullOrEmpty(name) || ObrivexStrHelp.CheckStringIsNullOrEmpty(password))
            {
                result = false;
                DateTime dateTime = DateTime.Now;
                ObrivexLogHelp.SaveLog2AndShowMessageAndEmail(dateTime.ToString() + "bian liang wei kong");
            }
            else
            {
                if (service2ForCloundBool)
                {

                    if (macForLocal == passwordForClound && name == Program.nameSet && password == Program.passwordSet)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    if (name == Program.nameSet && password == Program.passwordSet)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                // The name and password are passed through ObrivexHelpForString.ProceeForSHow
                // before they are logged.
                ObrivexLogHelp.SaveLog2AndShowMessageAndEmail(DateTime.Now + "namepasswordForManager：" + ObrivexHelpForString.ProceeForSHow(name) + " " + ObrivexHelpForString.ProceeForSHow(password) + "user_" + result.ToString());
            }


            return result;
        }
        public bool SetCloundGongXiang(string macForManager, string name, string password)
        {
            // The lock keeps two managers from claiming at the same moment and keeps a claim from
            // racing an explicit release.
            lock (Program.lockObj)
            {
                if (service2ForCloundBool == false)
                {
                    bool bl = CheckNameAndPasswordCorrect(name, password, macForManager);
                    if (bl)
                    {
                        // The timer starts with the claim; its handler releases the claim when no
                        // renewal arrives within 60 seconds.
                        Program.timerForCloundWorkEsc.Start();
                        dateTimeForLastSet = DateTime.Now;
                        service2ForCloundBool = true;
                        passwordForClound = macForManager;
                        ObrivexLogHelp.SaveLog2AndShowMessageAndEmail("password is " + macForManager + " " + DateTime.Now);
                        return true;
                    }
                    return false;
                }
                else if (passwordForClound == macForManager && CheckNameAndPasswordCorrect(name, password, macForManager))
                {
                    // When the same mac calls again with valid credentials, the claim is renewed
                    // by moving dateTimeForLastSet forward, so the next timer tick does not expire
                    // it.
                    Program.timerForCloundWorkEsc.Start();
                    dateTimeForLastSet = DateTime.Now;
                    ObrivexLogHelp.SaveLog2AndShowMessageAndEmail("reset dateTimeForLastSet" + macForManager);
                    return true;
                }
                else
                {
                    // Any other caller is refused while a claim is held.
                    ObrivexLogHelp.SaveLog2AndShowMessageAndEmail(macForManager + " false-1" + passwordForClound);
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs on each timer tick. If the last claim or renewal was more than 60 seconds ago, it
        /// drops the claim; for example, a claim made at 0 s and a tick at 65 s releases it.
        /// passwordForClound is left as is, but with the flag false it is no longer checked, and
        /// the next claim overwrites it.
        /// </summary>
        static public void timerForCloundWorkEsc_Elapsed(Object sender, ElapsedEventArgs e)
        {
            if ((DateTime.Now - dateTimeForLastSet).TotalSeconds > 60)
            {
                service2ForCloundBool = false;//把 service2ForCloundBool置为false,表示不是Clound了
                ObrivexLogHelp.SaveLog2AndShowMessageAndEmail("passwordForClound removeClound" + passwordForClound + " " + DateTime.Now);
                Program.timerForCloundWorkEsc.Stop();//停止定时器
            }
        }
        /// <summary>
        /// Only the machine holding the claim can release it early; calls from any other mac are
        /// silently ignored.
        /// </summary>
        public void SetCloundGongXiangEsc(string macForManager)
        {
            lock (Program.lockObj)
            {
                if (macForManager == passwordForClound && service2ForCloundBool)
                {
                    service2ForCloundBool = false;
                    Program.timerForCloundWorkEsc.Stop();
                    ObrivexLogHelp.SaveLog2AndShowMessageAndEmail("password is " + macForManager + " " + DateTime.Now);
                }
            }
        }
    }


}
