using RalneDex;

namespace TalviBex
{
    /// <summary>
    /// The job the server works on: its data in the form the sender used (plain from the local
    /// client, pipe form, or the tcp form filled file by file by other PCs), read by the workers;
    /// the parameter sets wait in ObrivexCanShuDictConHelp and the results in
    /// YouHuaReturnClassDictConHelp.
    /// </summary>
    public class Cache
    {
        public static YouHuaDataBaseNeed youHuaDataBaseNeed;
        public static YouHuaDataBaseNeedForTransPipe youHuaDataBaseNeedForTransPipe;

        /// <summary>
        /// 清除缓存中全部数据: the job, its waiting parameter sets and its uncollected results.
        /// </summary>
        public static void ClearAllForWhole()
        {
            youHuaDataBaseNeed = null;
            youHuaDataBaseNeedForTransPipe = null;
            ObrivexCanShuDictConHelp.canShuDictCon.Clear();
            YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Clear();
        }
    }
}
