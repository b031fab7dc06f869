/*
 * Orders result objects by the number at the end of their directory path, and builds a display
 * table from a list of them. Sorting keys each result by the integer after its last backslash, so
 * a duplicate number makes Dictionary.Add throw and a non-numeric ending makes int.Parse throw.
 * The table takes its first columns from the public instance fields of YouHuaReturnZiDuanClass,
 * read by reflection, then adds one column per parameter of the first result. A static blocking
 * collection is shared process-wide.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Reflection;
using SolbeTix;

namespace RalneDex
{
    public class YouHuaReturnListSortByDirectoryName
    {
        public static List<YouHuaReturnClass> YouHuaReturnListSort(List<YouHuaReturnClass> youHuaReturnListIn)
        {
            var dict = new Dictionary<int, YouHuaReturnClass > { };

            foreach (YouHuaReturnClass youHuaReturn in youHuaReturnListIn)
            {
                // For example, a directoryName of "runs\12" gives the key 12.
                dict.Add(int.Parse(youHuaReturn.directoryName.Split('\\').Last()), youHuaReturn);
            }

            var dictAfterSory = ClientMethodClass.JqbDictHelp.JqbDictSortByKey(dict);

            var youHuaReturnList = dictAfterSory.Values.ToList();


            return youHuaReturnList;
        }
        public static List<YouHuaReturnClass> YouHuaReturnListSortDes(List<YouHuaReturnClass> youHuaReturnListIn)
        {
            var dict = new Dictionary<int, YouHuaReturnClass> { };

            foreach (YouHuaReturnClass youHuaReturn in youHuaReturnListIn)
            {
                dict.Add(int.Parse(youHuaReturn.directoryName.Split('\\').Last()), youHuaReturn);
            }

            // Same keys as the ascending method, but passed to the descending sort helper.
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
        public static bool dataGridChangedBool = false;
        /// <summary>
        /// Created without a bound, so Add never waits for a consumer.
        /// </summary>
        public static BlockingCollection<YouHuaReturnClass> youHuaReutrnListCon = new BlockingCollection<YouHuaReturnClass> { };
        public static void YouHuaListConAdd(List<YouHuaReturnClass> youHuaReturnList)
        {
            foreach (YouHuaReturnClass num in youHuaReturnList)
            {
                youHuaReutrnListCon.Add(num);
            }
        }

        /// <summary>One row per result: its figures, then its parameter values (the last columns, read back by a double click).</summary>
        public static DataTable YouHuaJieGuoTable(List<YouHuaReturnClass> youHuaReturnList)
        {
            var table = new DataTable();
            FieldInfo[] fields = typeof(YouHuaReturnZiDuanClass).GetFields(BindingFlags.Public | BindingFlags.Instance);
            foreach (FieldInfo field in fields)
            {
                table.Columns.Add(field.Name);
            }
            // Parameter column names come only from the first result; an empty list or a null
            // canShuList gives figure columns only.
            List<CanShu> firstList = youHuaReturnList.Count > 0 && youHuaReturnList[0].canShuList != null ? youHuaReturnList[0].canShuList : new List<CanShu>();
            foreach (CanShu canShu in firstList)
            {
                table.Columns.Add(canShu.name);
            }
            foreach (YouHuaReturnClass youHuaReturn in youHuaReturnList)
            {
                // Convert.ToString turns a null field value into an empty string.
                var values = fields.Select(f => Convert.ToString(f.GetValue(youHuaReturn.youHuaReturnZiDuan))).ToList();
                values.AddRange((youHuaReturn.canShuList ?? new List<CanShu>()).Select(c => c.valueCurrent));
                // Take drops any parameter values past the column count, so results with more
                // parameters than the first are trimmed; shorter rows leave their trailing cells
                // empty.
                table.Rows.Add(values.Take(table.Columns.Count).ToArray());
            }
            return table;
        }
    }
}
