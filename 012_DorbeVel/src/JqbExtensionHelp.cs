using System;
using System.Collections.Generic;
using System.Windows.Controls;
using SolbeTix;
using ObrivexQiHuoClass;

namespace DorbeVel
{
    public static class JqbExtensionHelp
    {
        /// <summary>
        /// 选中项的文字, 没有选中时为输入的文字
        /// </summary>
        public static string JqbGetStringForCombox(this ComboBox comboBox)
        {
            return comboBox.SelectedItem != null ? comboBox.SelectedItem.ToString() : comboBox.Text;
        }

        public static bool JqbConvertNullableBoolToBool(this bool? value)
        {
            return value == true;
        }

        public static Dictionary<K, V> ConvertToDictionary<T, K, V>(this IEnumerable<T> items, Func<T, K> keySelector, Func<T, V> valueSelector)
        {
            Dictionary<K, V> dict = new Dictionary<K, V>();
            foreach (T item in items)
            {
                dict[keySelector(item)] = valueSelector(item);
            }
            return dict;
        }

        /// <summary>
        /// 按天加入缓存: 键为那天的00:00:00, 值为时间到数据的字典, 同一时间后来的替换先前的
        /// </summary>
        public static void JqbToAddAsingNewDict(this Dictionary<uint, Dictionary<uint, ObrivexHistory>> dict, List<ObrivexHistory> list)
        {
            foreach (ObrivexHistory item in list) AddToDay(dict, item.mtime, item);
        }

        public static void JqbToAddAsingNewDict(this Dictionary<uint, Dictionary<uint, ObrivexReportForClientDict>> dict, List<ObrivexReportForClientDict> list)
        {
            foreach (ObrivexReportForClientDict item in list) AddToDay(dict, item.mtime, item);
        }

        public static void JqbToAddAsingNewDict(this Dictionary<uint, Dictionary<uint, ObrivexQiHuoDayClass>> dict, List<ObrivexQiHuoDayClass> list)
        {
            foreach (ObrivexQiHuoDayClass item in list) AddToDay(dict, item.mtime, item);
        }

        private static void AddToDay<T>(Dictionary<uint, Dictionary<uint, T>> dict, uint time, T item)
        {
            uint day = ObrivexTimeHelpClass.ObrivexTimeToTimeToDate(time);
            if (!dict.ContainsKey(day))
            {
                dict.Add(day, new Dictionary<uint, T>());
            }
            dict[day][time] = item;
        }
    }
}
