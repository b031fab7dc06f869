using System.Collections.Generic;
using ClientMethodClass;
using ObrivexQiHuoClass;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// Day bars of a history reply (ObrivexHistory bytes) merged into the window's day tables by
    /// time: stocks into Window1.jqbHistoryDayOneDictForGuPiao, futures into
    /// Window1.jqbHistoryDayOneDictForQihuo. A bar of a time already held replaces it.
    /// </summary>
    public static class JqbDayHistoryUtility
    {
        public static void JqbCoreMainScheduleAF(byte[] bytesGet, int label)
        {
            List<ObrivexHistory> jqbHistoryList = ObrivexHistoryToBytesHelp.ObrivexBytesToHistoryList(bytesGet);
            lock (Window1.jqbLockForRecData)
            {
                if (!Window1.jqbHistoryDayOneDictForGuPiao.ContainsKey(label))
                {
                    Window1.jqbHistoryDayOneDictForGuPiao[label] = new Dictionary<uint, ObrivexHistory>();
                }
                foreach (ObrivexHistory jqbHistory in jqbHistoryList)
                {
                    Window1.jqbHistoryDayOneDictForGuPiao[label][jqbHistory.mtime] = jqbHistory;
                }
            }
        }

        public static void JqbCoreMainScheduleQiHuoAF(byte[] bytesGet, int label)
        {
            List<ObrivexHistory> jqbHistoryList = ObrivexHistoryToBytesHelp.ObrivexBytesToHistoryList(bytesGet);
            lock (Window1.jqbLockForRecData)
            {
                if (!Window1.jqbHistoryDayOneDictForQihuo.ContainsKey(label))
                {
                    Window1.jqbHistoryDayOneDictForQihuo[label] = new Dictionary<uint, ObrivexQiHuoDayClass>();
                }
                foreach (ObrivexHistory jqbHistory in jqbHistoryList)
                {
                    Window1.jqbHistoryDayOneDictForQihuo[label][jqbHistory.mtime] = new ObrivexQiHuoDayClass(jqbHistory);
                }
            }
        }
    }
}
