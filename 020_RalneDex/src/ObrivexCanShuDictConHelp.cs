/*
 * Keeps a process-wide, thread-safe pool of parameter lists waiting to be sent, keyed by a string
 * built from each parameter's name and current value. Lists go in through the add methods, where a
 * list whose key matches an existing one replaces it. Senders take lists back out one at a time or
 * in batches, and each taken list is removed from the pool. All methods are static and share the
 * single dictionary, so callers on different threads see the same pool.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

using SolbeTix;
using System.Collections.Concurrent; // 线程安全的数据结构


namespace RalneDex
{
    /// <summary>
    /// 操作参数字典塞子
    /// </summary>
    public class ObrivexCanShuDictConHelp
    {
        public ObrivexCanShuDictConHelp()
        {

        }
        /// <summary>
        /// Shared by every caller; each value is the list that produced its key, so the key and
        /// content stay in step unless the list is mutated after being added.
        /// </summary>
        public static ConcurrentDictionary<string, List<CanShu>> canShuDictCon = new ConcurrentDictionary<string, List<CanShu>>();

        /// <summary>
        /// 生成增量的key
        /// </summary>
        /// <param name="canShuList"></param>
        /// <returns></returns>
        public static string ObrivexGetKeyForCanShuDict(List<CanShu> canShuList)
        {
            // Pieces are joined with no separator between parameters, so names "a","b" with values
            // 1,2 give "a 1b 2"; an empty list yields an empty key, and all empty lists collapse
            // into one entry.
            string obrivexReStg = "";

            foreach(CanShu can in canShuList)
            {
                obrivexReStg += $"{can.name} {can.valueCurrent}";
            }
            return obrivexReStg;
        }



        //////////////////////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 放入塞对象中
        /// </summary>
        /// <param name="canShuList"></param>
        public static void ObrivexCanShuDictConAdd(List<CanShu> canShuList)
        {
            // Delegates to the overload below using the shared dictionary.
            ObrivexCanShuDictConAdd(canShuList, canShuDictCon);
        }
        private static void ObrivexCanShuDictConAdd(List<CanShu> canShuList, ConcurrentDictionary<string, List<CanShu>> canShuDictCon)
        {
            var key = ObrivexCanShuDictConHelp.ObrivexGetKeyForCanShuDict(canShuList); // 用参数名称和当前值

            // Indexer assignment adds or overwrites, so a list with the same names and values as
            // one already pending replaces it rather than queuing twice.
            canShuDictCon[key] = canShuList; // 原子操作，无锁
        }


        public static List<CanShu> ObrivexCanShuDictConRemoveFirst()
        {
            // Always returns a list, never null; an empty list means nothing was taken.
            return ObrivexCanShuDictConRemoveFirst(canShuDictCon);
        }
        /// <summary>
        /// 取出元素，放入List，发送
        /// </summary>
        /// <returns></returns>
        private static List<CanShu> ObrivexCanShuDictConRemoveFirst(ConcurrentDictionary<string, List<CanShu>> canShuDictCon)
        {
            List<CanShu> reCanShuList = new List<CanShu>();
            bool obrivexIsR = false;

            // Count, First and TryRemove are separate steps, so another thread may take the same
            // entry in between; TryRemove then returns false and the empty-list branch is used.
            if (canShuDictCon.Count > 0) // 其值不固定的
            {
                // ConcurrentDictionary promises no enumeration order, so "first" is whichever
                // entry it yields, not necessarily the oldest added.
                var first = canShuDictCon.First();
                obrivexIsR = canShuDictCon.TryRemove(first.Key, out reCanShuList); // 原子操作，无锁
            }
            
            if (obrivexIsR)
            {
                return reCanShuList;
            }
            else
            {
                return new List<CanShu>();
            }
        }




        /// <summary>
        /// 取出一个字典，里面是一个CanShuList
        /// </summary>
        /// <param name="countOfSend"></param>
        public static List<List<CanShu>> ObrivexGetCanShuListListToSend(int countOfSend)
        {
            List<List<CanShu>> canShuListList = new List<List<CanShu>>();
            // Always returns exactly countOfSend lists: with 3 requested and 1 pending, the result
            // holds that list plus two empty ones; zero or a negative count returns an empty outer
            // list.
            for (int i = 0; i < countOfSend; i++)
            {
                List<CanShu> canShuList = ObrivexCanShuDictConRemoveFirst();
                canShuListList.Add(canShuList);
            }    
            return canShuListList;
        }

        ///////////////////////////////////////////////////////////////
        ///////////////////////////////////////////////////////////////
        ///////////////////////////////////////////////////////////////
        /// <summary>
        /// 展示
        /// </summary>
        /// <returns></returns>
        public static string ToShow()
        {
            // The count is read before enumerating, so under concurrent adds or removes it can
            // differ from the number of entries listed after it.
            string showString = "待发送队列 队列长度为" + canShuDictCon.Count;
            int intI = 0;
            foreach(var canShuList in canShuDictCon)
            {
                showString += "第" + intI++ + "个元素的Key的为：" + canShuList.Key + "。内容：" + canShuList.Value.ToList().ToString();
            }
            return showString;
        }


        /////////////////////////////////////////////////////////////

        /// <summary>
        /// 收到的数据加到队列中
        /// </summary>
        /// <param name="canShuListList"></param>
        public static void ObrivexCanShuListListAdd(List<List<CanShu>> canShuListList)
        {
            foreach (List<CanShu> canShuList in canShuListList)
            {
                // Lists are added in order, so among duplicates in one batch the last one wins.
                ObrivexCanShuDictConAdd(canShuList);
            }
        }
    }
}
