/*
 * Puts an integer label into a bucket list chosen by the numeric range it falls in, and records a
 * bool for that label in a lookup dictionary. ObrivexLabelFenLei first calls
 * ObrivexClientLabelFenLeiBanKuaiCreate so that every bucket key it may index exists. It then
 * tests the label against thirteen range branches: six fill the Sjs dictionary and seven fill the
 * SZ dictionary. The bool dictionary also records which labels have been handled. A label already
 * in it is skipped, and a label that matches no range is not added to it, so a later call tests
 * that label again. All three dictionaries belong to the caller and are changed in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LabelSupport;

namespace OblaRa
{
    /// <summary>
    /// Holds only static members, and the public constructor sets up nothing.
    /// </summary>
    public class OblaRaHelpForGuPiao
    {
        public OblaRaHelpForGuPiao() { }
        /// <summary>
        /// Classifies a label at most once per bool dictionary. Both bounds of each range are
        /// exclusive, so edge values can fall through: 510000 is neither above 510000 nor below
        /// 510000, matches no branch, and is left unrecorded. No two ranges share an integer, so
        /// the order of the branches never changes which one matches. The method only adds entries
        /// and never assigns the parameters, so callers keep the same dictionary objects.
        /// </summary>
        [AssemblyInfo("ObrivexLabelFenLei")]
        public static void ObrivexLabelFenLei(int label, ref Dictionary<int, bool> obrivexReportPriceXiaoShu3WeiBoolDict, ref Dictionary<string, List<int>> obrivexBanKuaiFenLeiSjsDaiMaFenLei, ref Dictionary<string, List<int>> obrivexBanKuaiFenLeiSZDaiMaFenLei)
        {
            // This call must come before any indexer read below, because reading a missing key
            // from a Dictionary throws KeyNotFoundException. It only adds keys that are absent, so
            // lists filled by earlier calls are kept.
            ObrivexClientLabelFenLeiBanKuaiCreate(obrivexBanKuaiFenLeiSjsDaiMaFenLei, obrivexBanKuaiFenLeiSZDaiMaFenLei);
            // A label already in the bool dictionary returns at once without touching the bucket
            // lists, which stops repeated calls from classifying it again.
            if (!obrivexReportPriceXiaoShu3WeiBoolDict.ContainsKey(label))
            {
                int shangHaiNum = 0;
                // First Sjs branch: for example, 990500 lands here, joins the list under key index
                // 1 and is recorded as true.
                if (label > 990000 && label < 991000 && !obrivexReportPriceXiaoShu3WeiBoolDict.ContainsKey(label))
                {
                    // The Contains test keeps each list free of duplicates, even when the caller
                    // passes in lists that already hold the label.
                    if (!obrivexBanKuaiFenLeiSjsDaiMaFenLei[ConstDefine.sJSBkDictKeys[1]].Contains(label))
                        obrivexBanKuaiFenLeiSjsDaiMaFenLei[ConstDefine.sJSBkDictKeys[1]].Add(label);
                    shangHaiNum++;
                    obrivexReportPriceXiaoShu3WeiBoolDict.Add(label, true);
                    return;
                }
                // This branch records false. 600000 is the lowest label it takes; 599999 is
                // excluded here, falls to the later 580000 to 600000 branch and is recorded as
                // true.
                if (label > 599999 && label < 700000 && !obrivexReportPriceXiaoShu3WeiBoolDict.ContainsKey(label))
                {
                    if (!obrivexBanKuaiFenLeiSjsDaiMaFenLei[ConstDefine.sJSBkDictKeys[10]].Contains(label))
                        obrivexBanKuaiFenLeiSjsDaiMaFenLei[ConstDefine.sJSBkDictKeys[10]].Add(label);
                    shangHaiNum++;
                    obrivexReportPriceXiaoShu3WeiBoolDict.Add(label, false);
                    return;
                }
                if (label > 900000 && label < 901000 && !obrivexReportPriceXiaoShu3WeiBoolDict.ContainsKey(label))
                {
                    if (!obrivexBanKuaiFenLeiSjsDaiMaFenLei[ConstDefine.sJSBkDictKeys[19]].Contains(label))
                        obrivexBanKuaiFenLeiSjsDaiMaFenLei[ConstDefine.sJSBkDictKeys[19]].Add(label);
                    shangHaiNum++;
                    obrivexReportPriceXiaoShu3WeiBoolDict.Add(label, true);
                    return;
                }
                if (label > 500000 && label < 510000 && !obrivexReportPriceXiaoShu3WeiBoolDict.ContainsKey(label))
                {
                    if (!obrivexBanKuaiFenLeiSjsDaiMaFenLei[ConstDefine.sJSBkDictKeys[28]].Contains(label))
                        obrivexBanKuaiFenLeiSjsDaiMaFenLei[ConstDefine.sJSBkDictKeys[28]].Add(label);
                    shangHaiNum++;
                    obrivexReportPriceXiaoShu3WeiBoolDict.Add(label, true);
                    return;
                }
                if (label > 510000 && label < 519000 && !obrivexReportPriceXiaoShu3WeiBoolDict.ContainsKey(label))
                {
                    if (!obrivexBanKuaiFenLeiSjsDaiMaFenLei[ConstDefine.sJSBkDictKeys[37]].Contains(label))
                        obrivexBanKuaiFenLeiSjsDaiMaFenLei[ConstDefine.sJSBkDictKeys[37]].Add(label);
                    shangHaiNum++;
                    obrivexReportPriceXiaoShu3WeiBoolDict.Add(label, true);
                    return;
                }
                if (label > 580000 && label < 600000 && !obrivexReportPriceXiaoShu3WeiBoolDict.ContainsKey(label))
                {
                    if (!obrivexBanKuaiFenLeiSjsDaiMaFenLei[ConstDefine.sJSBkDictKeys[48]].Contains(label))
                        obrivexBanKuaiFenLeiSjsDaiMaFenLei[ConstDefine.sJSBkDictKeys[48]].Add(label);
                    shangHaiNum++;
                    obrivexReportPriceXiaoShu3WeiBoolDict.Add(label, true);
                    return;
                }
                // The remaining branches fill the SZ dictionary. Within that dictionary, only the
                // 0 to 9000 and 200000 to 300000 branches record false.
                int shenZhenNum = 0;
                if (label > 999000 && label < 1000000 && !obrivexReportPriceXiaoShu3WeiBoolDict.ContainsKey(label))
                {
                    if (!obrivexBanKuaiFenLeiSZDaiMaFenLei[ConstDefine.sSZBkDictKeys[57]].Contains(label)) 
                        obrivexBanKuaiFenLeiSZDaiMaFenLei[ConstDefine.sSZBkDictKeys[57]].Add(label);
                    shenZhenNum++;
                    obrivexReportPriceXiaoShu3WeiBoolDict.Add(label, true);
                    return;
                }
                // Label 0 and negative labels match nothing here or anywhere else, since every
                // lower bound is exclusive; 8999 is the highest label this branch takes.
                if (label > 0 && label < 9000 && !obrivexReportPriceXiaoShu3WeiBoolDict.ContainsKey(label))
                {
                    if (!obrivexBanKuaiFenLeiSZDaiMaFenLei[ConstDefine.sSZBkDictKeys[66]].Contains(label))
                        obrivexBanKuaiFenLeiSZDaiMaFenLei[ConstDefine.sSZBkDictKeys[66]].Add(label);
                    shenZhenNum++;
                    obrivexReportPriceXiaoShu3WeiBoolDict.Add(label, false);
                    return;
                }
                if (label > 200000 && label < 300000 && !obrivexReportPriceXiaoShu3WeiBoolDict.ContainsKey(label))
                {
                    if (!obrivexBanKuaiFenLeiSZDaiMaFenLei[ConstDefine.sSZBkDictKeys[75]].Contains(label))
                        obrivexBanKuaiFenLeiSZDaiMaFenLei[ConstDefine.sSZBkDictKeys[75]].Add(label);
                    shenZhenNum++;
                    obrivexReportPriceXiaoShu3WeiBoolDict.Add(label, false);
                    return;
                }
                if (label > 160000 && label < 170000 && !obrivexReportPriceXiaoShu3WeiBoolDict.ContainsKey(label))
                {
                    if (!obrivexBanKuaiFenLeiSZDaiMaFenLei[ConstDefine.sSZBkDictKeys[84]].Contains(label))
                        obrivexBanKuaiFenLeiSZDaiMaFenLei[ConstDefine.sSZBkDictKeys[84]].Add(label);
                    shenZhenNum++;
                    obrivexReportPriceXiaoShu3WeiBoolDict.Add(label, true);
                    return;
                }
                // This branch puts two separate ranges under index 28 of the SZ key array and
                // tests the bool dictionary in a nested if. The outcome is the same as for the
                // single-condition branches: for example, 150050 and 185000 both join the same
                // list as true.
                if ((label > 180000 && label < 190000) || (label > 150000 && label < 150100))
                {
                    if (!obrivexReportPriceXiaoShu3WeiBoolDict.ContainsKey(label))
                    {
                        if (!obrivexBanKuaiFenLeiSZDaiMaFenLei[ConstDefine.sSZBkDictKeys[28]].Contains(label))
                            obrivexBanKuaiFenLeiSZDaiMaFenLei[ConstDefine.sSZBkDictKeys[28]].Add(label);
                        shenZhenNum++;
                        obrivexReportPriceXiaoShu3WeiBoolDict.Add(label, true);
                        return;
                    }
                }
                // 159999 lands here. 160000 is excluded by both this branch and the 160000 to
                // 170000 branch above, so it stays unclassified.
                if (label > 159000 && label < 160000 && !obrivexReportPriceXiaoShu3WeiBoolDict.ContainsKey(label))
                {
                    if (!obrivexBanKuaiFenLeiSZDaiMaFenLei[ConstDefine.sSZBkDictKeys[37]].Contains(label))
                        obrivexBanKuaiFenLeiSZDaiMaFenLei[ConstDefine.sSZBkDictKeys[37]].Add(label);
                    shenZhenNum++;
                    obrivexReportPriceXiaoShu3WeiBoolDict.Add(label, true);
                    return;
                }
                // Last branch. A label that gets past it, such as 50000, returns with no
                // dictionary changed apart from any keys the helper added.
                if (label > 30000 && label < 40000 && !obrivexReportPriceXiaoShu3WeiBoolDict.ContainsKey(label))
                {
                    if (!obrivexBanKuaiFenLeiSZDaiMaFenLei[ConstDefine.sSZBkDictKeys[93]].Contains(label))
                        obrivexBanKuaiFenLeiSZDaiMaFenLei[ConstDefine.sSZBkDictKeys[93]].Add(label);
                    shenZhenNum++;
                    obrivexReportPriceXiaoShu3WeiBoolDict.Add(label, true);
                    return;
                }
            }
        }

        /// <summary>
        /// For each bucket key that the classifier reads, adds an empty list when the key is absent
        /// and leaves existing lists as they are. The six Sjs indexes checked here are the same six
        /// used by the first group of branches.
        /// </summary>
        private static void ObrivexClientLabelFenLeiBanKuaiCreate(Dictionary<string, List<int>> obrivexBanKuaiFenLeiSjsDaiMaFenLei, Dictionary<string, List<int>> obrivexBanKuaiFenLeiSZDaiMaFenLei)
        {
            if (!obrivexBanKuaiFenLeiSjsDaiMaFenLei.ContainsKey(ConstDefine.sJSBkDictKeys[1]))
            { obrivexBanKuaiFenLeiSjsDaiMaFenLei.Add(ConstDefine.sJSBkDictKeys[1], new List<int>()); }
            if (!obrivexBanKuaiFenLeiSjsDaiMaFenLei.ContainsKey(ConstDefine.sJSBkDictKeys[10]))
            { obrivexBanKuaiFenLeiSjsDaiMaFenLei.Add(ConstDefine.sJSBkDictKeys[10], new List<int>()); }
            if (!obrivexBanKuaiFenLeiSjsDaiMaFenLei.ContainsKey(ConstDefine.sJSBkDictKeys[19]))
            { obrivexBanKuaiFenLeiSjsDaiMaFenLei.Add(ConstDefine.sJSBkDictKeys[19], new List<int>()); }
            if (!obrivexBanKuaiFenLeiSjsDaiMaFenLei.ContainsKey(ConstDefine.sJSBkDictKeys[28]))
            { obrivexBanKuaiFenLeiSjsDaiMaFenLei.Add(ConstDefine.sJSBkDictKeys[28], new List<int>()); }
            if (!obrivexBanKuaiFenLeiSjsDaiMaFenLei.ContainsKey(ConstDefine.sJSBkDictKeys[37]))
            { obrivexBanKuaiFenLeiSjsDaiMaFenLei.Add(ConstDefine.sJSBkDictKeys[37], new List<int>()); }
            if (!obrivexBanKuaiFenLeiSjsDaiMaFenLei.ContainsKey(ConstDefine.sJSBkDictKeys[48]))
            { obrivexBanKuaiFenLeiSjsDaiMaFenLei.Add(ConstDefine.sJSBkDictKeys[48], new List<int>()); }

            // This set of keys must match the Shenzhen indexes read in ObrivexLabelFenLei. Adding
            // a range there means adding its key here.
            if (!obrivexBanKuaiFenLeiSZDaiMaFenLei.ContainsKey(ConstDefine.sSZBkDictKeys[57]))
            { obrivexBanKuaiFenLeiSZDaiMaFenLei.Add(ConstDefine.sSZBkDictKeys[57], new List<int>()); }
            if (!obrivexBanKuaiFenLeiSZDaiMaFenLei.ContainsKey(ConstDefine.sSZBkDictKeys[66]))
            { obrivexBanKuaiFenLeiSZDaiMaFenLei.Add(ConstDefine.sSZBkDictKeys[66], new List<int>()); }
            if (!obrivexBanKuaiFenLeiSZDaiMaFenLei.ContainsKey(ConstDefine.sSZBkDictKeys[75]))
            { obrivexBanKuaiFenLeiSZDaiMaFenLei.Add(ConstDefine.sSZBkDictKeys[75], new List<int>()); }
            if (!obrivexBanKuaiFenLeiSZDaiMaFenLei.ContainsKey(ConstDefine.sSZBkDictKeys[84]))
            { obrivexBanKuaiFenLeiSZDaiMaFenLei.Add(ConstDefine.sSZBkDictKeys[84], new List<int>()); }
            if (!obrivexBanKuaiFenLeiSZDaiMaFenLei.ContainsKey(ConstDefine.sSZBkDictKeys[28]))
            { obrivexBanKuaiFenLeiSZDaiMaFenLei.Add(ConstDefine.sSZBkDictKeys[28], new List<int>()); }
            if (!obrivexBanKuaiFenLeiSZDaiMaFenLei.ContainsKey(ConstDefine.sSZBkDictKeys[37]))
            { obrivexBanKuaiFenLeiSZDaiMaFenLei.Add(ConstDefine.sSZBkDictKeys[37], new List<int>()); }
            if (!obrivexBanKuaiFenLeiSZDaiMaFenLei.ContainsKey(ConstDefine.sSZBkDictKeys[93]))
            { obrivexBanKuaiFenLeiSZDaiMaFenLei.Add(ConstDefine.sSZBkDictKeys[93], new List<int>()); }
        }
    }
}
