/*
 * Keeps named values shared across the whole process in three static dictionaries: one for ints,
 * one for floats and one for lists of history records. Each kind has a Get that returns a fixed
 * sentinel for an absent key and a Set that adds or overwrites. Callers exchange state only
 * through agreed string keys, and nothing here locks or removes entries.
 */
using System;
using System.Collections.Generic;

namespace EldeLio
{
    public class GlobalVarHelp
    {
        /// <summary>
        /// 全局静态变量，整数型可用
        /// </summary>
        public static Dictionary<string, int> gvCacheDictInt32 = new Dictionary<string, int>(0);//节省内存，设置默认内存大小为0，应该可以自动扩容            
        /// <summary>
        /// 全局静态变量，浮点型可用
        /// </summary>
        public static Dictionary<string, float> gvCacheDictFloat = new Dictionary<string, float>(0);        
        /// <summary>
        /// 全局静态变量，历史数据型可用
        /// </summary>
        public static Dictionary<string, List<SolbeTix.ObrivexHistory>> gvCacheDictHistoryList = new Dictionary<string, List<SolbeTix.ObrivexHistory>>(0);        
        /// <summary>
        /// 读取静态变量，
        /// </summary>
        /// <param name="key">变量名，是字符串，唯一的，用于检索对应的数值的</param>
        public static int GetInt32(string key)
        {
            // A missing key yields Int32.MinValue, so a key that really holds that value looks the
            // same as an absent one.
            if (gvCacheDictInt32.ContainsKey(key))
                return gvCacheDictInt32[key];
            else
                return Int32.MinValue;//用整数最小值表达出错
        }
        /// <summary>
        /// 设置静态变量，
        /// </summary>
        /// <param name="key">变量名，是字符串，唯一的，用于检索对应的数值的</param>
        /// <param name="value">数值，整数型，可直接进行加减乘除操作</param>
        public static void SetInt32(string key, int value)
        {
            // Adds the key the first time and overwrites it afterwards, so Set never throws on a
            // duplicate key.
            if (!gvCacheDictInt32.ContainsKey(key))
                gvCacheDictInt32.Add(key, value);
            else
                gvCacheDictInt32[key] = value;
        }
        /// <summary>
        /// 读取静态变量，
        /// </summary>
        /// <param name="key">变量名，是字符串，唯一的，用于检索对应的数值的</param>
        public static float GetFloat(string key)
        {
            // A missing key yields NaN; test for it with float.IsNaN, since NaN compares unequal
            // to everything, itself included.
            if (gvCacheDictFloat.ContainsKey(key))
                return gvCacheDictFloat[key];
            else
                return float.NaN;//用浮点数无数值表达出错
        }
        /// <summary>
        /// 设置静态变量，
        /// </summary>
        /// <param name="key">变量名，是字符串，唯一的，用于检索对应的数值的</param>
        /// <param name="value">数值，浮点型，可直接进行加减乘除操作</param>
        public static void SetFloat(string key, float value)
        {
            if (!gvCacheDictFloat.ContainsKey(key))
                gvCacheDictFloat.Add(key, value);
            else
                gvCacheDictFloat[key] = value;
        }  
        /// <summary>
        /// 读取静态变量，
        /// </summary>
        /// <param name="key">变量名，是字符串，唯一的，用于检索对应的数值的</param>
        public static List<SolbeTix.ObrivexHistory> GetHistoryList(string key)
        {
            // The empty list is new on each call and is not stored, so items added to it are not
            // kept under the key.
            if (gvCacheDictHistoryList.ContainsKey(key))
                return gvCacheDictHistoryList[key];
            else
                return new List<SolbeTix.ObrivexHistory>();//传空列表，相应执行必须要判断
        }
        /// <summary>
        /// 设置静态变量，
        /// </summary>
        /// <param name="key">变量名，是字符串，唯一的，用于检索对应的数值的</param>
        /// <param name="value">历史数据列表</param>
        public static void SetHistoryList(string key, List<SolbeTix.ObrivexHistory> value)
        {
            // The dictionary keeps the list reference itself, so later changes the caller makes to
            // that list show up in GetHistoryList.
            if (!gvCacheDictHistoryList.ContainsKey(key))
                gvCacheDictHistoryList.Add(key, value);
            else
                gvCacheDictHistoryList[key] = value;
        }
    }
}
