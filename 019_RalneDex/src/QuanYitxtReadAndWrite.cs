namespace RalneDex
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using SolbeTix;

    public class QuanYitxtReadAndWrite
    {
        public QuanYitxtReadAndWrite()
        {
        }


        /// <summary>
        /// Also clears and refills MainWindow.obrivexQuanYiList; a missing file leaves both lists
        /// empty.
        /// </summary>
        public static List<ObrivexHistory> QuanYitxtRead(string fileNameForQuanYi)
        {
            List<ObrivexHistory> jqbQuanYiListForBack = new List<ObrivexHistory>();
            MainWindow.obrivexQuanYiList.Clear();
            if (File.Exists(fileNameForQuanYi))
            {
                List<string[]> stringQuanYiArrayList = ZendeVo.CSVHelp.ReadCSV(fileNameForQuanYi);
                for (int i = 0; i < stringQuanYiArrayList.Count; i++)
                {
                    ObrivexHistory jqbHisTemp = new ObrivexHistory();
                    // Each row needs five fields: time, open, high, low, close. A short row or bad
                    // number throws, leaving the shared list partly filled.
                    jqbHisTemp.mtime = Convert.ToUInt32(stringQuanYiArrayList[i][0]);
                    jqbHisTemp.mfOpen = Convert.ToSingle(stringQuanYiArrayList[i][1]);
                    jqbHisTemp.mfHigh = Convert.ToSingle(stringQuanYiArrayList[i][2]);
                    jqbHisTemp.mfLow = Convert.ToSingle(stringQuanYiArrayList[i][3]);
                    jqbHisTemp.mfClose = Convert.ToSingle(stringQuanYiArrayList[i][4]);
                    MainWindow.obrivexQuanYiList.Add(jqbHisTemp);
                    jqbQuanYiListForBack.Add(jqbHisTemp);
                }
            }
            return jqbQuanYiListForBack;
        }

        public static void QuanYiSaveTxt(string pathForQuanYi, List<ObrivexHistory> quanYiList)
        {
            List<string[]> stringList = new List<string[]>();
            foreach (var item in quanYiList)
            {
                // Same field order the reader expects; numbers use the current culture, as Convert
                // does on read.
                stringList.Add(new string[] { item.mtime.ToString(), item.mfOpen.ToString(), item.mfHigh.ToString(), item.mfLow.ToString(), item.mfClose.ToString() });
            }
            ZendeVo.CSVHelp.WriteCSV(pathForQuanYi, stringList);
        }

    }
}
