using System.Collections.Generic;

namespace LordaZa
{
    /// <summary>
    /// Tables of a key and its list of values (e.g. the CTP server addresses of a broker).
    /// </summary>
    public static class DictionaryListExtensions
    {
        /// <summary>
        /// Adds the values under the key: a new key gets the list, a key already there gets the
        /// values appended to its list (so a repeated key never throws).
        /// </summary>
        public static void AddRangeReplicate<TKey, TValue>(this Dictionary<TKey, List<TValue>> dict, TKey key, List<TValue> values)
        {
            List<TValue> list;
            if (dict.TryGetValue(key, out list))
            {
                list.AddRange(values);
            }
            else
            {
                dict.Add(key, values);
            }
        }

        /// <summary>
        /// Puts the value under the key: added when the key is new, replacing the old value otherwise.
        /// </summary>
        public static void JqbTryAddOrReplace<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, TValue value)
        {
            dict[key] = value;
        }
    }
}
