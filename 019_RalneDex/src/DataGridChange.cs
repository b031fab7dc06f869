using SolbeTix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace RalneDex
{
    public class YouHuaReturnListSortByDirectoryName
    {
        /// <summary>
        /// Keys are the integer after the last backslash of directoryName; a name whose last
        /// segment isn't a whole number makes int.Parse throw, and two results ending in the same
        /// number make Add throw.
        /// </summary>
        public static List<YouHuaReturnClass> YouHuaReturnListSort(List<YouHuaReturnClass> youHuaReturnListIn)
        {
            var dict = new Dictionary<int, YouHuaReturnClass > { };

            foreach (YouHuaReturnClass youHuaReturn in youHuaReturnListIn)
            {
                dict.Add(int.Parse(youHuaReturn.directoryName.Split('\\').Last()), youHuaReturn);
            }

            // Order comes from JqbDictSortByKey; only the values are kept.
            var dictAfterSory = ClientMethodClass.JqbDictHelp.JqbDictSortByKey(dict);

            var youHuaReturnList = dictAfterSory.Values.ToList();


            return youHuaReturnList;
        }
        /// <summary>
        /// Same keying and failure rules as YouHuaReturnListSort, returned in descending order.
        /// </summary>
        public static List<YouHuaReturnClass> YouHuaReturnListSortDes(List<YouHuaReturnClass> youHuaReturnListIn)
        {
            var dict = new Dictionary<int, YouHuaReturnClass> { };

            foreach (YouHuaReturnClass youHuaReturn in youHuaReturnListIn)
            {
                dict.Add(int.Parse(youHuaReturn.directoryName.Split('\\').Last()), youHuaReturn);
            }

            var dictAfterSory = ClientMethodClass.JqbDictHelp.JqbDictSortByKeyDes(dict);

            var youHuaReturnList = dictAfterSory.Values.ToList();


            return youHuaReturnList;
        }
    }
    public class DataGridChange
    {
        public DataGridChange()
        {

        }
        /// <summary>
        /// Flag read by the results table to know it needs refreshing.
        /// </summary>
        public static bool dataGridChangedBool = false;
        /// <summary>
        /// Shared across threads.
        /// </summary>
        public static BlockingCollection<YouHuaReturnClass> youHuaReutrnListCon = new BlockingCollection<YouHuaReturnClass> { };
        public static void YouHuaListConAdd(List<YouHuaReturnClass> youHuaReturnList)
        {
            foreach (YouHuaReturnClass num in youHuaReturnList)
            {
                youHuaReutrnListCon.Add(num);
            }
        }
    }
}
