/*
 * Reads and writes one comma-separated row of settings for a product and period. The row holds a
 * name, period text, start and end dates, a model name and five numeric values.
 * PinZhongZhouQiInfoSave writes the ten fields in a fixed column order, and
 * PinZhongZhouQiInfotxtRead reads them back by position in that same order. Any change to the
 * columns must be made in both methods together.
 */
using System;
using System.Collections.Generic;
using SolbeTix;
using System.Windows.Controls;

using ZendeVo;
using System.Windows;
using RalneDex;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace RalneDex
{
    public class PinZhongInfotxtReadAndWrite
    {

        public PinZhongInfotxtReadAndWrite()
        {

        }
        /// <summary>
        /// Fills the ref arguments from the first CSV row. When the file is unreadable, empty or
        /// the row lacks exactly ten fields, every argument keeps the value the caller passed in.
        /// </summary>
        public static void PinZhongZhouQiInfotxtRead(ref String nameToShow
            , ref String zhouQiString
            , ref DateTime dateTimeStar
            , ref DateTime dateTimeEnd
            , ref String fuPanMoXing
            , ref float volForData
            , ref float volForTick
            , ref float zhiLiangData
            , string fileNameForPinZhongInfo
            , ref float shouXuFeiMeiShou
            , ref float shouXuFeiSum
            )
        {
            // A missing or unreadable file returns quietly rather than throwing, so callers should
            // pre-set sensible defaults.
            if (ObrivexToolMethod.VarTestMethod.fileIsReadAble(fileNameForPinZhongInfo))
            {
                List<String[]> strList = VarTestMethod.ReadCSV(fileNameForPinZhongInfo);

                // Only the first row is used; any further rows in the file are ignored.
                if (strList.Count > 0)
                {
                    String[] strZuP = strList[0];

                    // A row with nine or eleven fields is skipped entirely, not partly applied.
                    if (strZuP.Length == 10)
                    {
                        nameToShow = strZuP[0];
                        zhouQiString = strZuP[1];

                        // Convert throws on text it cannot parse, and the fields are assigned in
                        // order. A bad date here therefore leaves nameToShow and zhouQiString
                        // already overwritten while the later arguments keep their old values.
                        dateTimeStar = Convert.ToDateTime(strZuP[2]);
                        dateTimeEnd = Convert.ToDateTime(strZuP[3]);
                        fuPanMoXing = strZuP[4];
                        // Convert.ToSingle parses with the current culture, so a file written
                        // under a culture with a different decimal separator may fail or misread.
                        volForData = Convert.ToSingle(strZuP[5]);
                        volForTick = Convert.ToSingle(strZuP[6]);
                        zhiLiangData = Convert.ToSingle(strZuP[7]);

                        shouXuFeiMeiShou = Convert.ToSingle(strZuP[8]);
                        shouXuFeiSum = Convert.ToSingle(strZuP[9]);
                    }

                }
            }
        }
        /// <summary>
        /// Writes the settings as a single CSV row at pathForPinZhongInfo, in the column order the
        /// reader expects.
        /// </summary>
        public static void PinZhongZhouQiInfoSave(string pathForPinZhongInfo
            , string nameToShow
            , string zhouQiString
            , DateTime dateTimeStar
            , DateTime dateTimeEnd
            , String fuPanMoXing
            , float volForData
            , float volForTick
            , float zhiLiangData
            , float shouXuFeiMeiShou
            , float shouXuFeiSum
            )
        {
            List<String[]> strList = new List<string[]>();
            // The dates use DateTime.ToString() with the current culture, which Convert.ToDateTime
            // in the reader must be able to parse back.
            String[] strZHou = new string[] { nameToShow, zhouQiString, dateTimeStar.ToString(), dateTimeEnd.ToString(), fuPanMoXing,
                   VarTestMethod.FloatToStringMethod(ref volForData), VarTestMethod.FloatToStringMethod(ref volForTick)
                  , VarTestMethod.FloatToStringMethod(ref zhiLiangData)
                  , VarTestMethod.FloatToStringMethod(ref shouXuFeiMeiShou)
                  , VarTestMethod.FloatToStringMethod(ref shouXuFeiSum)
            };

            strList.Add(strZHou);

            VarTestMethod.GotoSaveCSV(pathForPinZhongInfo, strList);
        }
    }
}
