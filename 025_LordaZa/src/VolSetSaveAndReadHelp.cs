/*
 * Saves and loads the VolYuSheClass list as rows of string pairs through XmlOpration, in one file
 * under Window1.jqbAppStartPath. Ser writes each item's LeiXing as its integer value next to its
 * Vol. Des reads those pairs back into new items, and DesToDict turns them into copies keyed by
 * LeiXing name.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LordaZa
{
    //交易设置辅助类
    public class VolSetSaveAndReadHelp
    {
        public VolSetSaveAndReadHelp()
        {
        }

        /// <summary>
        /// Built once, when the class is first used, by plain string concatenation, so the start
        /// path has to end with a separator.
        /// </summary>
        static string fileNameFull = Window1.jqbAppStartPath + "datafile/VolYuSetClass.xml";

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="volYuSheObsCol"></param>
        public static void Ser(ObservableCollection<VolYuSheClass> volYuSheObsCol)
        {
            List<string[]> list = new List<string[]>();
            foreach (VolYuSheClass volYuSheClass in volYuSheObsCol)
            {
                // Only LeiXing and Vol are stored; NameChinese and UserId are not, so Des builds
                // items without them.
                string[] stringArrayForLeiXingAndVol = new string[] { ((int)volYuSheClass.LeiXing).ToString(), volYuSheClass.Vol.ToString() };

                list.Add(stringArrayForLeiXingAndVol);
            }
            XmlOpration.SaveList(fileNameFull, list);
        }

        /// <summary>
        /// 反序列话
        /// </summary>
        /// <returns></returns>
        private static ObservableCollection<VolYuSheClass> Des()
        {

            ObservableCollection<VolYuSheClass> volYuSheObsCol = new ObservableCollection<VolYuSheClass>();

            // A missing file gives an empty collection. Each row needs at least two integer
            // strings, because int.Parse throws otherwise.
            if (XmlOpration.Exist(fileNameFull))
            {
                List<string[]> volYuSheClassListOut = XmlOpration.ReadXml(fileNameFull);

                foreach (var stringArrayForLeiXingAndVol in volYuSheClassListOut)
                {
                    VolYuSheClass volYuSheClass = new VolYuSheClass();
                    volYuSheClass.LeiXing = (LeiXingEnum)int.Parse(stringArrayForLeiXingAndVol[0]);
                    volYuSheClass.Vol = int.Parse(stringArrayForLeiXingAndVol[1]);
                    volYuSheObsCol.Add(volYuSheClass);
                }
            }
            return volYuSheObsCol;


        }

        public static Dictionary<string, VolYuSheClass> DesToDict()
        {
            // When several rows have the same LeiXing, only the first one read is kept, and
            // NameChinese is filled in again for each copy.
            return VolYuSheClass.ToDictFuZhiNotRef(Des().ToList());
        }
    }
}
