/*
 * Builds new dictionaries whose entries are added in a chosen key order, and edits existing ones,
 * using plain loops and LINQ ordering. The sort helpers copy entries into a fresh Dictionary in
 * sorted sequence and never change their input. The nested-dictionary helpers reuse
 * JqbDictSortByKey, first on each inner dictionary and then on the outer one or on a flattened
 * result. JqbHistoryDataDictRemoveNotLove is the only method here that mutates its argument, and
 * Insert rebuilds a dictionary with one key placed at a given position.
 */
using SolbeTix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ClientMethodClass
{
    public class JqbDictHelp
    {
        /// <summary>
        /// Copies entries into a new dictionary in ascending key order, using the default comparer
        /// for K; the input is left untouched.
        /// </summary>
        public static Dictionary<K, T> JqbDictSortByKey<K, T>(Dictionary<K, T> dict)
        {
            Dictionary<K, T> dictOut = new Dictionary<K, T>();
            foreach (var item in dict.OrderBy(a => a.Key))
            {
                dictOut.Add(item.Key, item.Value);
            }

            return dictOut;
        }

        /// <summary>
        /// Mirror of JqbDictSortByKey that adds the entries in descending key order instead.
        /// </summary>
        public static Dictionary<K, T> JqbDictSortByKeyDes<K, T>(Dictionary<K, T> dict)
        {
            Dictionary<K, T> dictOut = new Dictionary<K, T>();
            foreach (var item in dict.OrderByDescending(a => a.Key))
            {
                dictOut.Add(item.Key, item.Value);
            }

            return dictOut;
        }

        /// <summary>
        /// 多个K，T 仅仅保留在myLoveDict存在的数据
        /// </summary>
        /// <param name="dict"></param>
        /// <param name="myLoveDict"></param>
        public static void JqbHistoryDataDictRemoveNotLove<K, T, T2>(ref Dictionary<K, T> dict, Dictionary<K, T2> myLoveDict)
        {
            // Keys to drop are gathered first because removing from dict while enumerating it
            // would throw InvalidOperationException. Afterwards dict keeps only keys that also
            // exist in myLoveDict, and the values of myLoveDict are ignored.
            List<K> keysOut = new List<K>();
            foreach (var item in dict)
            {
                if (!myLoveDict.ContainsKey(item.Key))
                {
                    keysOut.Add(item.Key);
                }
            }

            foreach (var item in keysOut)
            {
                if (dict.ContainsKey(item))
                {
                    dict.Remove(item);
                }
            }
        }

        /// <summary>
        ///m*n排序之 把里面的Dictionary按key排序
        /// </summary>
        /// <param name="dictIn"></param>
        /// <returns></returns>
        public static Dictionary<K, Dictionary<T, M>> JqbDictDictSortByKey<K, T, M>(Dictionary<K, Dictionary<T, M>> dictIn)
        {
            Dictionary<K, Dictionary<T, M>> dictOut = new Dictionary<K, Dictionary<T, M>>();
            foreach (var item in dictIn)
            {
                dictOut.Add(item.Key, JqbDictSortByKey(item.Value));
            }
            return JqbDictSortByKey(dictOut);
        }

        /// <summary>
        /// 把m*n层级的合并成每层m*1
        ///使用的时候给<T, M> 对换位置 去掉重复的
        /// </summary>
        /// <param name="dictIn"></param>
        /// <returns></returns>
        public static Dictionary<T, M> JqbDictDictToDictWithSorted<K, T, M>(Dictionary<K, Dictionary<T, M>> dictIn)
        {
            // Flattens every inner dictionary into one, so inner keys from different outer entries
            // collide.
            Dictionary<T, M> dictOut = new Dictionary<T, M>();

            foreach (var item in dictIn)
            {
                foreach (var innerPair in item.Value)
                {
                    // The first value seen for an inner key wins. For example, {1:{a:x}, 2:{a:y,
                    // b:z}} yields {a:x, b:z}.
                    if (!dictOut.ContainsKey(innerPair.Key))
                    {
                        dictOut.Add(innerPair.Key, innerPair.Value);
                    }
                }
            }

            // An empty result is returned as is, without going through the sort.
            if (dictOut.Count>0)
            {
                dictOut = JqbDictSortByKey(dictOut);
            }
            
            return dictOut;
        }

        /// <summary>
        /// 把key/value插入到指定位置，返回新的字典
        /// </summary>
        /// <typeparam name="K"></typeparam>
        /// <typeparam name="T"></typeparam>
        /// <param name="dict"></param>
        /// <returns></returns>
        public static Dictionary<K, T> Insert<K, T>(Dictionary<K, T> dict, K key, T value, int index)
        {
            // Every branch builds a new dictionary in which key holds the new value. If key
            // already exists, its old entry is dropped from its old position rather than
            // duplicated.
            Dictionary<K, T> dictOut = new Dictionary<K, T>();

            List<K> dictKeys = dict.Keys.ToList();
            
            // An index of 0 or less puts key first, followed by all other entries in their
            // existing order.
            if (index < 1)
            {
                dictOut.Add(key, value);

                for (int i = 0; i < dictKeys.Count; i++)
                {
                    if (!dictOut.ContainsKey(dictKeys[i]))
                    {
                        dictOut.Add(dictKeys[i], dict[dictKeys[i]]);
                    }
                }

                return dictOut;
            }

            // An index past the last position appends key at the end. indexNow skips the old slot
            // of key when dict already contains it.
            if (index > dict.Count - 1)
            {
                int indexNow = -1;
                if (dict.ContainsKey(key))
                {
                    indexNow = dictKeys.IndexOf(key);
                }

                for (int i = 0; i < dictKeys.Count; i++)
                {
                    if (!dictOut.ContainsKey(dictKeys[i]) && i != indexNow)
                    {
                        dictOut.Add(dictKeys[i], dict[dictKeys[i]]);
                    }
                }
                
                if (!dictOut.ContainsKey(key))
                {
                    dictOut.Add(key, value);
                }

                return dictOut;
            }
            else
            {
                int indexNow = -1;
                if (dict.ContainsKey(key))
                {
                    indexNow = dictKeys.IndexOf(key);
                }

                // Copies the entries before index, skipping the old slot of key. For example,
                // inserting (c, v, 1) into {a, b, c, d} gives indexNow = 2, and the result is {a,
                // c:v, b, d}.
                for (int i = 0; i < index; i++)
                {
                    if (i != indexNow)
                    {
                        dictOut.Add(dictKeys[i], dict[dictKeys[i]]);
                    }
                    
                }

                if (!dictOut.ContainsKey(key))
                {
                    dictOut.Add(key, value);
                }

                // Copies the remaining entries after the inserted key, again skipping the old slot
                // of key if it lies at or after index.
                for (int i = index; i < dictKeys.Count; i++)
                {
                    if (!dictOut.ContainsKey(dictKeys[i]) && i != indexNow)
                    {
                        dictOut.Add(dictKeys[i], dict[dictKeys[i]]);
                    }
                }

                return dictOut;
            }

           
            
        }
    }
}
