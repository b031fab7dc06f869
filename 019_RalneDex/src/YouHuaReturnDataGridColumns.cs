namespace RalneDex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using System.Windows.Controls;

    public class YouHuaReturnDataGridColumns
    {
        public YouHuaReturnDataGridColumns()
        {

        }
        public static Dictionary<string, bool> columnsCheckedDict = new Dictionary<string, bool>();
        public static Dictionary<string, bool> columnsCheckedDictOnlyChecked = new Dictionary<string, bool>();
        /// <summary>
        /// Built when the type is initialised, so obrivexAppStartPath must already be set by then.
        /// </summary>
        static string pathForColumnsCheckedDict = MainWindow.obrivexAppStartPath + @"YouHuaReturnDataGridColumnsLog.txt";



        /// <summary>
        /// Default columns, all shown. Its entry count is the size a loaded file must match.
        /// </summary>
        static Dictionary<string, bool> columnsCheckedDictInit()
        {
            Dictionary<string, bool> ColumnsDictNeverChecked = new Dictionary<string, bool>();
            ColumnsDictNeverChecked.Add("是否保存", true);
            ColumnsDictNeverChecked.Add("优化类型", true);
            ColumnsDictNeverChecked.Add("优化序号", true);
            ColumnsDictNeverChecked.Add("交易模型", true);
            ColumnsDictNeverChecked.Add("适应性", true);
            ColumnsDictNeverChecked.Add("收益", true);
            ColumnsDictNeverChecked.Add("持仓最大亏损", true);
            ColumnsDictNeverChecked.Add("平仓利润回撤", true);
            ColumnsDictNeverChecked.Add("交易次数", true);
            return ColumnsDictNeverChecked;
        }

        /// <summary>
        /// Saves the whole map, unchecked columns included, so the count check on load can pass.
        /// </summary>
        public static void ColumnsStatusSave()
        {
            JqbLogHelp.StringDictBoolSaveJson(columnsCheckedDict, pathForColumnsCheckedDict);
        }

        public static void ColumnsStatusLoad()
        {
            // Loads only once; a filled map is kept, but the checked-only copy is still rebuilt.
            if (columnsCheckedDict.Count < 1)
            {
                if (!File.Exists(pathForColumnsCheckedDict))
                {
                    columnsCheckedDict = columnsCheckedDictInit();
                }
                else
                {
                    columnsCheckedDict = JqbLogHelp.StringDictBoolLoadFromJson(columnsCheckedDict, pathForColumnsCheckedDict);
                    // A saved map whose entry count differs from the defaults is replaced by them;
                    // names are not compared.
                    if (columnsCheckedDict.Count != columnsCheckedDictInit().Count) columnsCheckedDict = columnsCheckedDictInit();
                }
            }
            DataGridColumnsDictOnlyCheckedUpdate(); 
        }

        public static void DataGridColumnsDictOnlyCheckedUpdate()
        {
            // A fresh instance each time, so anyone holding the old one keeps its contents.
            columnsCheckedDictOnlyChecked = new Dictionary<string, bool>();//只保留True项
            foreach (var item in columnsCheckedDict)
            {
                if (item.Value == true)
                {
                    columnsCheckedDictOnlyChecked.Add(item.Key, item.Value);
                }
            }
        }
    }
}
