/*
 * Saves and reads one value in a one-column CSV file under the cache folder beside
 * Window1.jqbAppStartPath; the path is fixed when the class is first used. Ser writes the string
 * as a single one-cell row. Des reads the first cell of the first row as an int and returns 1 when
 * the file is missing or has no rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ObservableClass;
using MyLovePingZhongClass;


namespace LordaZa
{
    public class VolDefaultSaveAndReadHelp
    {
         public VolDefaultSaveAndReadHelp()
        {
           
        }

        static string fileNameFull = Path.Combine(Window1.jqbAppStartPath, "客户端缓存数据\\volDefault.txt");

        public static void Ser(String volDefault)
        {
            List<String> dataSave = new List<string>();
            dataSave.Add(volDefault.ToString());
            
            ZendeVo.CSVHelp.WriteCSV(fileNameFull, dataSave.Select(text => new[] { text }).ToList());

        }

        public static int Des ()
        {
            if (File.Exists(fileNameFull) == true)
            {
               var tmp = ZendeVo.CSVHelp.ReadCSV(fileNameFull).Select(row => row[0]).ToList();
               if (tmp.Count > 0)
                    return Convert.ToInt32(tmp[0]);//取第一项
               else
                   return 1;

            }
            else
            {
                return 1;
            }
        }
    }
}
