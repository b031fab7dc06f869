/*
 * Holds optimisation backtest results in a shared static ConcurrentDictionary keyed by each
 * result's parameter combination, filled while optimising and drained when results are sent. Every
 * add goes through ObrivexGetKeyForYouHuaReturnDict, so a second result with the same parameter
 * names and values replaces the first. Draining removes entries one at a time, taking whichever
 * comes first in the dictionary's enumeration, and collects them into a list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.Runtime;
using ClientMethodClass;
using SolbeTix;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.IO.Compression;
using System.Security.Cryptography;

using ICSharpCode.SharpZipLib;

namespace RalneDex
{
    public class YouHuaReturnClassDictConHelp
    {
        /// <summary>
        /// 优化策略，参数组合的回测结果字典
        /// 键值为回测数据参数组合的排列，便于按顺序发给客户端数据
        /// </summary>
        public static ConcurrentDictionary<string, YouHuaReturnClass> youHuaReturnDictCon = new ConcurrentDictionary<string, YouHuaReturnClass>();

        /// <summary>
        /// 获取字典键值
        /// </summary>
        /// <param name="canShuList"></param>
        /// <returns></returns>
        public static string ObrivexGetKeyForYouHuaReturnDict(List<CanShu> canShuList)
        {
            // The key joins name_value pairs with no separator between pairs, e.g. parameters a=1
            // and b=2 give a_1b_2; an empty list gives an empty key.
            string keyStr = "";
            foreach (CanShu canShu in canShuList)
            {
                keyStr += canShu.name + "_" + canShu.valueCurrent;
            }
            return keyStr;
        }

        /// <summary>
        /// 向回测结果字典中添加数据
        /// 优化的时候调用
        /// </summary>
        /// <param name="youHuaReturn"></param>
        public static void ObrivexYouHuaReturnDictConAdd(YouHuaReturnClass youHuaReturn)
        {
            ObrivexYouHuaReturnDictConAdd(youHuaReturn, youHuaReturnDictCon);
        }

        /// <summary>
        /// 向指定的回测结果字典中添加数据
        /// 优化的时候调用
        /// </summary>
        /// <param name="youHuaReturn"></param>
        /// <param name="youHuaReturnDictCon"></param>
        private static void ObrivexYouHuaReturnDictConAdd(YouHuaReturnClass youHuaReturn, ConcurrentDictionary<string, YouHuaReturnClass> youHuaReturnDictCon)
        {
            string keyStr = ObrivexGetKeyForYouHuaReturnDict(youHuaReturn.canShuList);
            // The update delegate ignores the stored value and returns the new result, so the
            // latest add for a key wins.
            youHuaReturnDictCon.AddOrUpdate(keyStr, youHuaReturn, (key, value) => youHuaReturn);
        }

        /// <summary>
        /// 将列表变为字典
        /// 向回测结果字典中添加数据
        /// 优化的时候调用
        /// </summary>
        /// <param name="youHuaReturnList"></param>
        public static void ObrivexYouHuaReturnListAdd(List<YouHuaReturnClass> youHuaReturnList)
        {
            foreach (var youHuaReturn in youHuaReturnList)
            {
                ObrivexYouHuaReturnDictConAdd(youHuaReturn);
            }
        }

        /// <summary>
        /// 移除回测结果字典中的第一项，并将值返回
        /// 发送回测结果数据的时候调用
        /// </summary>
        /// <returns></returns>
        public static YouHuaReturnClass ObrivexYouHuaReturnDictConRemoveFirst()
        {
            return ObrivexYouHuaReturnDictConRemoveFirst(youHuaReturnDictCon);
        }

        /// <summary>
        /// 移除指定的回测结果字典中的第一项，并将值返回
        /// 发送回测结果数据的时候调用
        /// </summary>
        /// <returns></returns>
        private static YouHuaReturnClass ObrivexYouHuaReturnDictConRemoveFirst(ConcurrentDictionary<string, YouHuaReturnClass> youHuaReturnDictCon)
        {
            YouHuaReturnClass youHuaReturn = new YouHuaReturnClass();
            bool tradeOk = false;  //表示是否成功移除字典里面的第一条数据

            // Count, First and TryRemove are separate steps, so another thread may take the key in
            // between; TryRemove then fails and the method falls back to a new empty result rather
            // than throwing.
            if (youHuaReturnDictCon.Count > 0)
            {
                string key = youHuaReturnDictCon.First().Key;
                tradeOk = youHuaReturnDictCon.TryRemove(key, out youHuaReturn);
            }

            // An empty dictionary and a lost race both return a fresh YouHuaReturnClass, so
            // callers can only tell them from a real result by inspecting the object.
            if (tradeOk == true) return youHuaReturn;
            else return new YouHuaReturnClass();

        }

        /// <summary>
        /// 获取优化回测结果数据列表
        /// </summary>
        /// <returns></returns>
        public static List<YouHuaReturnClass> ObrivexGetYouHuaReturnListToSend()
        {
            List<YouHuaReturnClass> youHuaReturnList = new List<YouHuaReturnClass>();
            // Count is read once before the loop, so the list always has that many items: entries
            // added meanwhile may be taken too, and if entries vanish concurrently the list is
            // padded with empty results.
            int countToSend = youHuaReturnDictCon.Count;
            for (int n = 0; n < countToSend; n++)
            {
                YouHuaReturnClass youHuaReturn = ObrivexYouHuaReturnDictConRemoveFirst();
                youHuaReturnList.Add(youHuaReturn);
            }

            return youHuaReturnList;
        }
    }
}
