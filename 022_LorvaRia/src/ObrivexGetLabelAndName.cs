/*
 * Converts between futures product codes, integer labels and display or trading strings, and
 * rounds CTP prices to each product's tick. A label is a four-digit product base times 100 plus a
 * two-digit suffix: 1 to 12 is a month, 0 is shown as "99" and 13 is the index marker "OO".
 * GetQiHuoLabel and GetQiHuoLabelForCtp build labels, and GetQihuoCodeLeiBie reads the product
 * back with label / 100. The name and code builders then add the suffix, some with a year taken
 * from the clock. Instrument strings are split into single characters and parsed back into a code
 * and month to rebuild a label. Every method is static, and no state is shared beyond constants.
 */
using System;
using System.Collections.Generic;

using System.Linq;


using SolbeTixLibrary;

namespace LorvaRia
{
    public partial class ObrivexGetLabelAndName
    {
        public const string CategoryCodeA = "A";//上期
        public const string CategoryCodeB = "B";// 大商
        public const string CategoryCodeC = "C";// 郑商
        public const string CategoryCodeG = "G";// 时间


        #region 期货品种
        /// <summary>
        /// Product codes, grouped by the label bases they map to: these ten take 8001 to 8010, the
        /// next nine 8101 to 8108 and 8122, and the upper-case ones 8201 to 8208, 8222 and 8800.
        /// Most switches below compare against literal strings rather than these constants, so
        /// changing a value here affects only GetQihuoCodeLeiBie and StringFormat.
        /// </summary>
        public const string GoldCode = "au";
        public const string CopperCode = "cu";
        public const string RubberCode = "ru";
        public const string FuelOilCode = "fu";
        public const string AluminumCode = "al";
        public const string ZincCode = "zn";
        public const string RebarCode = "rb";
        public const string WireRodCode = "wr";
        public const string LeadCode = "pb";
        public const string SilverCode = "ag";

        public const string SoybeanNo1Code = "a";
        public const string SoybeanOilCode = "y";
        public const string SoybeanMealCode = "m";
        public const string CornCode = "c";
        public const string PalmOilCode = "p";
        public const string PolyethyleneCode = "l";
        public const string PvcCode = "v";
        public const string CokeCode = "j";
        public const string SoybeanNo2Code = "b";

        public const string SugarCode = "SR";
        public const string StrongWheatCode = "WS";
        public const string CottonCode = "CF";
        public const string PtaCode = "TA";
        public const string EarlyRiceCode = "ER";
        public const string RapeseedOilCode = "RO";
        public const string GnFuturesCode = "GN";
        public const string MethanolCode = "ME";
        public const string WheatCode = "WT";
        public const string CsiFuturesCode = "IF";
        #endregion

        //类别
        public static string GetQihuoCodeLeiBie(int label)
        {
            string qihuoName = "";
            // Integer division drops the suffix, so 800205 / 100 = 8002 gives "cu" whether the
            // suffix is a month, 0 or 13. Any base not listed, including a label of 0, falls to
            // the default and comes back as "IF", just as 8800 does.
            switch (label / 100)
            {
                // 8800 yields CsiFuturesCode, so an IF label made by GetQiHuoLabel (8800xx) maps
                // back to "IF" here.
                case 8800: { qihuoName = CsiFuturesCode; break; }
                case 8001: { qihuoName = GoldCode; break; }
                case 8002: { qihuoName = CopperCode; break; }
                case 8003: { qihuoName = RubberCode; break; }
                case 8004: { qihuoName = FuelOilCode; break; }
                case 8005: { qihuoName = AluminumCode; break; }
                case 8006: { qihuoName = ZincCode; break; }
                case 8007: { qihuoName = RebarCode; break; }
                case 8008: { qihuoName = WireRodCode; break; }
                case 8009: { qihuoName = LeadCode; break; }
                case 8010: { qihuoName = SilverCode; break; }

                // The 81xx group is not consecutive: "b" sits at 8122, not 8109, and in the 82xx
                // group "WT" likewise sits at 8222. GetQiHuoLabel and GetQiHuoLabelForCtp must
                // produce the same bases.
                case 8101: { qihuoName = SoybeanNo1Code; break; }
                case 8102: { qihuoName = SoybeanOilCode; break; }
                case 8103: { qihuoName = SoybeanMealCode; break; }
                case 8104: { qihuoName = CornCode; break; }
                case 8105: { qihuoName = PalmOilCode; break; }
                case 8106: { qihuoName = PolyethyleneCode; break; }
                case 8107: { qihuoName = PvcCode; break; }
                case 8108: { qihuoName = CokeCode; break; }
                case 8122: { qihuoName = SoybeanNo2Code; break; }


                case 8201: { qihuoName = SugarCode; break; }
                case 8202: { qihuoName = StrongWheatCode; break; }
                case 8203: { qihuoName = CottonCode; break; }
                case 8204: { qihuoName = PtaCode; break; }
                case 8205: { qihuoName = EarlyRiceCode; break; }
                case 8206: { qihuoName = RapeseedOilCode; break; }
                case 8207: { qihuoName = GnFuturesCode; break; }
                case 8208: { qihuoName = MethanolCode; break; }
                case 8222: { qihuoName = WheatCode; break; }
                default: { qihuoName = CsiFuturesCode; break; }

            }
            return qihuoName;
        }
        //标签
        public static int GetQiHuoLabel(string pinZhongLeiXing, int contract_id)
        {
            // Two steps: the code selects an index, then the index selects a base, which is
            // shifted two digits left and given the suffix. Example: "cu" with contract_id 1305
            // gives index 1, base 8002, then 800200 + 5 = 800205. Matching is exact and
            // case-sensitive, so "CU" is treated as unknown.
            int index_name = 0;
            int qihuoLabel = 0;
            switch (pinZhongLeiXing)
            {
                #region
                case "au": { index_name = 0; break; }
                case "cu": { index_name = 1; break; }
                case "ru": { index_name = 2; break; }
                case "fu": { index_name = 3; break; }
                case "al": { index_name = 4; break; }
                case "zn": { index_name = 5; break; }
                case "rb": { index_name = 6; break; }
                case "wr": { index_name = 7; break; }
                case "pb": { index_name = 8; break; }
                case "ag": { index_name = 9; break; }
                case "a": { index_name = 10; break; }
                case "y": { index_name = 11; break; }
                case "m": { index_name = 12; break; }
                case "c": { index_name = 13; break; }
                case "p": { index_name = 14; break; }
                case "l": { index_name = 15; break; }
                case "v": { index_name = 16; break; }
                case "j": { index_name = 17; break; }
                case "b": { index_name = 18; break; }
                case "SR": { index_name = 19; break; }
                case "WS": { index_name = 20; break; }
                case "CF": { index_name = 21; break; }
                case "TA": { index_name = 22; break; }
                case "ER": { index_name = 23; break; }
                case "RO": { index_name = 24; break; }
                case "GN": { index_name = 25; break; }
                case "ME": { index_name = 26; break; }
                case "WT": { index_name = 27; break; }
                case "IF": { index_name = 28; break; }
                #endregion
                // An unknown code gets index -1, which falls to base 0, so the result is only the
                // suffix. GetQihuoCodeLeiBie then reads such a label as "IF".
                default: { index_name = -1; break; }
            }

            switch (index_name)
            {
                case 0: { qihuoLabel = 8001; break; }
                case 1: { qihuoLabel = 8002; break; }
                case 2: { qihuoLabel = 8003; break; }
                case 3: { qihuoLabel = 8004; break; }
                case 4: { qihuoLabel = 8005; break; }
                case 5: { qihuoLabel = 8006; break; }
                case 6: { qihuoLabel = 8007; break; }
                case 7: { qihuoLabel = 8008; break; }
                case 8: { qihuoLabel = 8009; break; }
                case 9: { qihuoLabel = 8010; break; }

                case 10: { qihuoLabel = 8101; break; }
                case 11: { qihuoLabel = 8102; break; }
                case 12: { qihuoLabel = 8103; break; }
                case 13: { qihuoLabel = 8104; break; }
                case 14: { qihuoLabel = 8105; break; }
                case 15: { qihuoLabel = 8106; break; }
                case 16: { qihuoLabel = 8107; break; }
                case 17: { qihuoLabel = 8108; break; }
                case 18: { qihuoLabel = 8122; break; }

                case 19: { qihuoLabel = 8201; break; }
                case 20: { qihuoLabel = 8202; break; }
                case 21: { qihuoLabel = 8203; break; }
                case 22: { qihuoLabel = 8204; break; }
                case 23: { qihuoLabel = 8205; break; }
                case 24: { qihuoLabel = 8206; break; }
                case 25: { qihuoLabel = 8207; break; }
                case 26: { qihuoLabel = 8208; break; }
                case 27: { qihuoLabel = 8222; break; }
                case 28: { qihuoLabel = 8800; break; }
                default: { qihuoLabel = 0; break; }
            }

            // Multiplying by 100 leaves two decimal digits for the suffix. Because only
            // contract_id % 100 is added, 5, 105 and 1305 all give suffix 5.
            qihuoLabel *= 100;
            // The two-digit suffix: a month or a special marker.
            int suffix = contract_id % 100;
            qihuoLabel += suffix;


            return qihuoLabel;
        }
        //名称
        public static string GetQiHuoNameChinese(string leiBie)
        {
            // The match is exact and case-sensitive, so a code with surrounding spaces or in the
            // other case gets the fallback name.
            switch (leiBie)
            {
               

                #region
                case "au": { return "沪金"; }

                case "cu": { return "沪铜"; }
                case "ru": { return "沪胶"; }
                case "fu": { return "燃料油"; }
                case "al": { return "沪铝"; }
                case "zn": { return "沪锌"; }
                case "rb": { return "螺纹钢"; }
                case "wr": { return "线材"; }
                case "pb": { return "沪铅"; }
                case "ag": { return "沪银"; }
                case "a": { return "豆一"; }
                case "y": { return "豆油"; }
                case "m": { return "豆粕"; }
                case "c": { return "玉米"; }
                case "p": { return "棕榈油"; }
                case "l": { return "聚乙烯"; }
                case "v": { return "聚氯乙烯"; }
                case "j": { return "焦炭"; }
                case "b": { return "豆二"; }
                #endregion


                case"SR":{return "白糖";}
          case "WS": { return "强麦"; }
          case "CF": { return "棉花"; }
          case "TA": { return "精对苯二甲酸"; }
          case "ER": { return "早籼稻"; }
          case "RO": { return "菜籽油"; }
          case "GN": { return "普麦"; }
          case "ME": { return "甲醇"; }
            case "WT": { return "热轧板卷"; }
            case "IF": { return "股指"; }
            
                
                // Unknown codes fall back to the generic name "期货".
                default:
                    { return "期货"; }
            }

        }
        //名称
        public static string GetQihuoName(int label)
        {
            // The result is the Chinese name plus ObrivexGetYearAndMonth's text: 800205 gives "沪铜"
            // followed by the year digits and "05", 800200 gives "沪铜99", and 800213 gives "沪铜OO".
            // The year comes from the clock, so the same label can give different names at
            // different times.
            string codeLeiBie = GetQihuoCodeLeiBie(label);
            string qihuoName = "";
            qihuoName = GetQiHuoNameChinese(codeLeiBie);
             string zimu = ObrivexGetYearAndMonth(label);
            qihuoName = qihuoName + zimu;
            return qihuoName;
        }
        private static string ObrivexGetMonth(int label)
        {
            string retMonth;
            // The suffix is returned unpadded, so 5 stays "5", not "05". Suffix 0 is replaced by
            // "99" and suffix 13 by "OO", while any other suffix, including 14 to 99, stays a
            // plain number.
            int month = label % 100;
            retMonth = month.ToString();
            if (label % 100 == 0) { retMonth = "99"; }
            if (ObrivexGetLabelAndName.LabelIsZhiShuBool(label)) { retMonth = "OO"; }
            return retMonth;
        }
        //名称
        public static string GetQihuoNameForTradeClient(int label)
        {
            // Appends GetQihuoZiMuCodeLocal's code, so 800205 gives "沪铜cu5". For suffix 0 that
            // code is empty and only "沪铜" remains. No year is involved, so unlike GetQihuoName the
            // result does not depend on the clock.
            string codeLeiBie = GetQihuoCodeLeiBie(label);
            return GetQiHuoNameChinese(codeLeiBie) + GetQihuoZiMuCodeLocal(label);
        }
        //交易品种
        /// <summary>
        /// 交易品种，如果是主力合约，在后面加99，比如锡主力 就是：SN99
        /// </summary>
        private static string ObrivexGetYearAndMonth(int label)
        {
            string str = "";
            // Both special suffixes return before any year is computed, and the result carries no
            // product code in front.
            if (label % 100 == 0) { return "99"; }
            if (ObrivexGetLabelAndName.LabelIsZhiShuBool(label)) { return "OO"; }
            int num = label % 100;
            DateTime time = DateTime.Now;
            // A month earlier than the current month is taken to be next year's contract, while
            // the current month and later stay in this year. With the current month 6, suffix 3
            // uses next year and suffix 6 uses this year.
            if (num < DateTime.Today.Month)
            {
                time = DateTime.Now.AddYears(1);
            }
            // Zhengzhou products (ObrivexLabelIsZQBool) get a one-digit year (Year % 10); all
            // others get two digits (Year % 100).
            int ov = 100;
            if (ObrivexLabelFenLeiHelp.ObrivexLabelIsZQBool(label))
            { ov = 10; }
            // Two-digit months are appended as they are. Single-digit months get a "0" inserted
            // before the month, as in the exchanges' contract codes (month 5 ends in "05").
            if (num > 9)
            {
                str = str + (time.Year % ov) + num;
            }
            else
            {
                str = str + (time.Year % ov) + "0" + num;
            }
            // Example: with Year % 100 = 27 and suffix 3 the result is "2703", or "703" when
            // ObrivexLabelIsZQBool is true.
            return str;
        }

        //自编码
        /// <summary>
        /// 自编码,不能主力合约
        /// </summary>
        public static string GetQihuoZiMuCodeLocal(int label)
        {
            string codeLeiBie = GetQihuoCodeLeiBie(label);
            // Suffix 0 gives an empty string, so the main contract has no local code. Other
            // suffixes are appended unpadded: 800205 gives "cu5", 800212 "cu12" and the index
            // suffix 13 "cu13". ObrivexGetLabelFromInstrumLocal parses these back to the same
            // labels.
            if (label % 100 == 0) { return ""; }
            int month = label % 100;
            codeLeiBie = codeLeiBie + month.ToString();
            return codeLeiBie;
        }
        //交易品种
        /// <summary>
        /// 交易品种，如果是主力合约，在后面加99，比如锡主力 就是：SN99
        /// </summary>
        public static string GetQihuoJiaoYiCode(int label)
        {
            // The result is the code followed by year digits and a padded month, so 800205 gives
            // "cu" plus the year digits plus "05". Suffix 0 gives "cu99" and suffix 13 gives
            // "cuOO", and both return before the clock is read.
            string codeLeiBie = GetQihuoCodeLeiBie(label);

            int month = label % 100;
            if (label % 100 == 0) { return codeLeiBie + "99"; }
            if (label % 100 == 13) { return codeLeiBie += "OO"; }//指数

            DateTime time = DateTime.Now;
            // The year rollover and the digit rules are the same as in ObrivexGetYearAndMonth.
            // Both must change together, or the display name and the trading code will disagree.
            if (month < DateTime.Today.Month)
            {
                time = DateTime.Now.AddYears(1);
            }
            int ov = 100;
            if (ObrivexLabelFenLeiHelp.ObrivexLabelIsZQBool(label))
            { ov = 10; }
            if (month > 9)
            {
                codeLeiBie = codeLeiBie + (time.Year % ov) + month;
            }
            else
            {
                codeLeiBie = codeLeiBie + (time.Year % ov) + "0" + month;
            }



            return codeLeiBie;
        }

        //类别
        public static List<string> GetQihuoCodeLeiBieAllList()
        {
            // The order sets the order of ObrivexGetLabelListForZhuLi's output, with IF first. GN
            // is not in this list, so it gets no main-contract label.
            List<string> list = new List<string>();
            list.Add("IF");
            list.Add("au");
            list.Add("cu");
            list.Add("ru");
            list.Add("fu");
            list.Add("al");
            list.Add("zn");
            list.Add("rb");
            list.Add("wr");
            list.Add("pb");

            list.Add("a");
            list.Add("y");
            list.Add("m");
            list.Add("c");
            list.Add("p");
            list.Add("l");
            list.Add("v");
            list.Add("j");
            list.Add("b");

            list.Add("SR");
            list.Add("WS");
            list.Add("CF");
            list.Add("TA");
            list.Add("ER");
            list.Add("RO");
            list.Add("WT");
            list.Add("ag");
            list.Add("ME");
            // Each call builds a fresh list of 28 codes, so a caller that modifies the result does
            // not affect later calls.
            return list;
        }

        public static List<int> ObrivexGetLabelListForZhuLi()
        {
            List<string> plzhlist = ObrivexGetLabelAndName.GetQihuoCodeLeiBieAllList();
            List<int> labelList = new List<int>();
            foreach (string pinZhZhong in plzhlist)
            {
                int zhuliLabel = ObrivexGetLabelAndName.ObrivexGetLabelForZhuLi(pinZhZhong);
                // Each code becomes base * 100 + 13, so "cu" gives 800213. A code GetQiHuoLabel
                // does not know gives 0 * 100 + 13 = 13, which this test drops, so only known
                // codes reach the output, in list order.
                if (zhuliLabel > 13)
                {
                    labelList.Add(zhuliLabel);
                }
            }
            return labelList;
        }
        public static int ObrivexGetLabelForZhuLi(string leiXing)
        {
            // Suffix 13 is the value LabelIsZhiShuBool treats as the index marker. These labels
            // are therefore named with "OO" by GetQihuoName and with "主连" by
            // GetQihuoNameForChaXunKey.
            return ObrivexGetLabelAndName.GetQiHuoLabel(leiXing, 13);
        }

        //取得查询key的名称和字母
        public static string GetQihuoNameForChaXunKey(int label, ref string ziMu)
        {
            // Whatever the caller passed in ziMu is overwritten, first with the product code and
            // then with the suffix text added.
            string codeLeiBie = GetQihuoCodeLeiBie(label);
            string qihuoName = ObrivexGetLabelAndName.GetQiHuoNameChinese(codeLeiBie);
            ziMu = codeLeiBie;
            string qihuoCodeLocal = "";

            // The suffix comes from ObrivexGetMonth, unpadded, so ziMu becomes, for example,
            // "cu5" and the name gets "5" appended; the index marker gives "OO".
            qihuoCodeLocal = ObrivexGetMonth(label);
            // Suffix 13 takes this branch: for 800213 the name is "沪铜主连" and ziMu is "cu99".
            // Suffix 0 does not, because ObrivexGetMonth turns it into "99", so 800200 gives the
            // name "沪铜99" and also ziMu "cu99".
            if(qihuoCodeLocal == "OO"||qihuoCodeLocal=="OO#")
            {

                if (qihuoCodeLocal == "OO")
                {
                    qihuoName = qihuoName + "主连";
                    ziMu = ziMu + "99";
                }
                else if (qihuoCodeLocal == "OO#")
                {
                    qihuoName = qihuoName + "连三";
                    ziMu = ziMu + "99#";
                }

            }
            else
            {
                qihuoName = qihuoName + qihuoCodeLocal;
                ziMu = ziMu + qihuoCodeLocal;
            }

            return qihuoName;
        }

        ////CTP相关

        /// <summary>
        /// 转换为中文
        /// </summary>
        public static string GetQiHuoShiChangZhongWen(string pinZhong)
        {
            // Uses the same code-to-index step as GetQiHuoLabel, with the index picking a market
            // name instead of a label base, so both tables must keep the same index order. Codes
            // "a" and "b" share one name. An unknown code returns an empty string rather than a
            // fallback word.
            int index_name = 0;
            string name = "";
            switch (pinZhong)
            {
                #region
                case "au": { index_name = 0; break; }
                case "cu": { index_name = 1; break; }
                case "ru": { index_name = 2; break; }
                case "fu": { index_name = 3; break; }
                case "al": { index_name = 4; break; }
                case "zn": { index_name = 5; break; }
                case "rb": { index_name = 6; break; }
                case "wr": { index_name = 7; break; }
                case "pb": { index_name = 8; break; }
                case "ag": { index_name = 9; break; }
                case "a": { index_name = 10; break; }
                case "y": { index_name = 11; break; }
                case "m": { index_name = 12; break; }
                case "c": { index_name = 13; break; }
                case "p": { index_name = 14; break; }
                case "l": { index_name = 15; break; }
                case "v": { index_name = 16; break; }
                case "j": { index_name = 17; break; }
                case "b": { index_name = 18; break; }
                case "SR": { index_name = 19; break; }
                case "WS": { index_name = 20; break; }
                case "CF": { index_name = 21; break; }
                case "TA": { index_name = 22; break; }
                case "ER": { index_name = 23; break; }
                case "RO": { index_name = 24; break; }
                case "GN": { index_name = 25; break; }
                case "ME": { index_name = 26; break; }
                case "WT": { index_name = 27; break; }
                case "IF": { index_name = 28; break; }

                #endregion
                default:
                    { index_name = -1; break; }
            }
            switch (index_name)
            {
                case 0: name = "金"; break;
                case 1: name = "铜"; break;
                case 2: name = "橡胶"; break;
                case 3: name = "燃油"; break;
                case 4: name = "铝"; break;
                case 5: name = "锌"; break;
                case 6: name = "螺纹"; break;
                case 7: name = "线材"; break;
                case 8: name = "铅"; break;
                case 9: name = "银"; break;
                case 10: name = "黄大豆"; break;
                case 11: name = "豆油"; break;
                case 12: name = "豆粕"; break;
                case 13: name = "玉米"; break;
                case 14: name = "油棕榈"; break;
                case 15: name = "聚乙烯"; break;
                case 16: name = "聚氯乙烯"; break;
                case 17: name = "焦炭"; break;
                case 18: name = "黄大豆"; break;
                case 19: name = "白糖"; break;
                case 20: name = "强麦"; break;
                case 21: name = "棉花"; break;
                case 22: name = "精对苯二甲酸"; break;
                case 23: name = "早稻"; break;
                case 24: name = "油菜子"; break;
                case 25: name = "普麦"; break;
                case 26: name = "甲醇"; break;
                case 27: name = "热卷"; break;
                case 28: name = "沪深股指"; break;

                default:
                    { name = ""; break; }
            }
            return name;

        }
        public static int GetQiHuoLabelForCtp(string pinZhong, int yueFen)
        {
            // Same lookup as GetQiHuoLabel. The unknown marker here is -11, which still falls to
            // base 0.
            int index_name = 0;
            int qihuoLabel = 0;



            switch (pinZhong)
            {
                #region
                case "au": { index_name = 0; break; }
                case "cu": { index_name = 1; break; }
                case "ru": { index_name = 2; break; }
                case "fu": { index_name = 3; break; }
                case "al": { index_name = 4; break; }
                case "zn": { index_name = 5; break; }
                case "rb": { index_name = 6; break; }
                case "wr": { index_name = 7; break; }
                case "pb": { index_name = 8; break; }
                case "ag": { index_name = 9; break; }
                case "a": { index_name = 10; break; }
                case "y": { index_name = 11; break; }
                case "m": { index_name = 12; break; }
                case "c": { index_name = 13; break; }
                case "p": { index_name = 14; break; }
                case "l": { index_name = 15; break; }
                case "v": { index_name = 16; break; }
                case "j": { index_name = 17; break; }
                case "b": { index_name = 18; break; }
                case "SR": { index_name = 19; break; }
                case "WS": { index_name = 20; break; }
                case "CF": { index_name = 21; break; }
                case "TA": { index_name = 22; break; }
                case "ER": { index_name = 23; break; }
                case "RO": { index_name = 24; break; }
                case "GN": { index_name = 25; break; }
                case "ME": { index_name = 26; break; }
                case "WT": { index_name = 27; break; }
                case "IF": { index_name = 28; break; }
                #endregion
                default: { index_name = -11; break; }
            }

            switch (index_name)
            {
                case 0: { qihuoLabel = 8001; break; }
                case 1: { qihuoLabel = 8002; break; }
                case 2: { qihuoLabel = 8003; break; }
                case 3: { qihuoLabel = 8004; break; }
                case 4: { qihuoLabel = 8005; break; }
                case 5: { qihuoLabel = 8006; break; }
                case 6: { qihuoLabel = 8007; break; }
                case 7: { qihuoLabel = 8008; break; }
                case 8: { qihuoLabel = 8009; break; }
                case 9: { qihuoLabel = 8010; break; }

                case 10: { qihuoLabel = 8101; break; }
                case 11: { qihuoLabel = 8102; break; }
                case 12: { qihuoLabel = 8103; break; }
                case 13: { qihuoLabel = 8104; break; }
                case 14: { qihuoLabel = 8105; break; }
                case 15: { qihuoLabel = 8106; break; }
                case 16: { qihuoLabel = 8107; break; }
                case 17: { qihuoLabel = 8108; break; }
                case 18: { qihuoLabel = 8122; break; }

                case 19: { qihuoLabel = 8201; break; }
                case 20: { qihuoLabel = 8202; break; }
                case 21: { qihuoLabel = 8203; break; }
                case 22: { qihuoLabel = 8204; break; }
                case 23: { qihuoLabel = 8205; break; }
                case 24: { qihuoLabel = 8206; break; }
                case 25: { qihuoLabel = 8207; break; }
                case 26: { qihuoLabel = 8208; break; }
                case 27: { qihuoLabel = 8222; break; }
                case 28: { qihuoLabel = 8800; break; }
                default: { qihuoLabel = 0; break; }


            }

            qihuoLabel *= 100;
            // yueFen is added as given, without the % 100 that GetQiHuoLabel applies, so the
            // product digits stay intact only for 0 to 99. "cu" with 5 gives 800205, but with 105
            // the sum 800305 reads back through GetQihuoCodeLeiBie as "ru".
            qihuoLabel += yueFen;
            return qihuoLabel;
        }

        public static double GetQiHuoPriceForCtp(string instrum, double priceOld, ref float danWeiOut)
        {
            // The product code comes from the instrument string, and its tick from
            // ObrivexGetPricChangeDanWeiMin chooses one of three rounding paths. danWeiOut
            // receives the tick that was applied.
            string pinZhong = ObrivexGetLabelAndName.GetQiHuoPzForIntruments(instrum);
            double newPrice = 0;
            float danWei = 1;

            danWei = ObrivexGetLabelAndName.ObrivexGetPricChangeDanWeiMin(pinZhong);
            // Among the listed codes only "au" has a tick below 1. An unknown code gets 0.2 and
            // takes the else branch.
            if (danWei < 1)
            {
                if (pinZhong.Trim() == "au")
                {
                    newPrice = ObrivexMath.ObrivexRounding(priceOld,2);
                }
                else
                {
                    // Snaps to a 0.2 grid by scaling to tenths and snapping to multiples of 2. For
                    // 3.45, the value becomes 34.5, and 34.5 % 2 = 0.5 is under 1, so it goes down
                    // to 34, giving 3.4. For 3.55, the value becomes 35.5, and the remainder 1.5
                    // rounds up to 36, giving 3.6.
                    priceOld = priceOld * 10;
                    danWei = 2f;
                    if (priceOld % danWei < (danWei / 2.0f))
                    {
                        newPrice = priceOld - (priceOld % danWei);
                    }
                    else
                    {
                        newPrice = priceOld - (priceOld % danWei) + danWei;
                    }
                    newPrice = newPrice / 10.0f;
                    priceOld = ObrivexMath.ObrivexRounding(priceOld, 1);
                    // danWei is set to 0.2 so that danWeiOut reports the grid in price units, not
                    // the scaled step of 2.
                    danWei = 0.2f;
                }
            }
            else if (danWei == 1)
            {

                // A tick of 1 truncates toward zero through the int cast, so 3512.7 gives 3512
                // rather than 3513.
                newPrice = (int)priceOld;
            }
            else
            {
                // Larger ticks first pass the price through ObrivexRounding with 0 digits, then
                // snap to the nearest multiple, with halves going up. With tick 10, 35124 gives
                // 35120 and 35125 gives 35130.
                priceOld = ObrivexMath.ObrivexRounding(priceOld, 0);
                if (priceOld % danWei < (danWei / 2.0f))
                {
                    newPrice = priceOld - (priceOld % danWei);
                }
                else
                {
                    newPrice = priceOld - (priceOld % danWei) + danWei;
                }
            }

            //输出值
            danWeiOut = danWei;
            return newPrice;
        }
        public static string StringFormat(string pinZhong)
        {
            // The code is trimmed first. IF gives "cu1", gold gives "au", and every other code
            // gives "al1".
            switch (pinZhong.Trim())
            {
                case ObrivexGetLabelAndName.CsiFuturesCode: { return "cu1"; }
                case ObrivexGetLabelAndName.GoldCode: { return "au"; }
                default: { return "al1"; }
            }
        }
        //期货相关

        //价格变化
        public static float ObrivexGetPricChangeDanWeiMin(string pinZhong)
        {
            // Ticks in price units per product, found through the same code-to-index order as
            // GetQiHuoLabel. A new product needs an entry at the same index in this switch and in
            // the other index tables.
            int index_name = 0;
            float dWei = 1.0f;
            switch (pinZhong)
            {
                #region
                case "au": { index_name = 0; break; }
                case "cu": { index_name = 1; break; }
                case "ru": { index_name = 2; break; }
                case "fu": { index_name = 3; break; }
                case "al": { index_name = 4; break; }
                case "zn": { index_name = 5; break; }
                case "rb": { index_name = 6; break; }
                case "wr": { index_name = 7; break; }
                case "pb": { index_name = 8; break; }
                case "ag": { index_name = 9; break; }
                case "a": { index_name = 10; break; }
                case "y": { index_name = 11; break; }
                case "m": { index_name = 12; break; }
                case "c": { index_name = 13; break; }
                case "p": { index_name = 14; break; }
                case "l": { index_name = 15; break; }
                case "v": { index_name = 16; break; }
                case "j": { index_name = 17; break; }
                case "b": { index_name = 18; break; }
                case "SR": { index_name = 19; break; }
                case "WS": { index_name = 20; break; }
                case "CF": { index_name = 21; break; }
                case "TA": { index_name = 22; break; }
                case "ER": { index_name = 23; break; }
                case "RO": { index_name = 24; break; }
                case "GN": { index_name = 25; break; }
                case "ME": { index_name = 26; break; }
                case "WT": { index_name = 27; break; }
                case "IF": { index_name = 28; break; }
                #endregion
                default: { index_name = -1; break; }
            }
            switch (index_name)
            {
                case 0: dWei = 0.01f; break;//黄金
                case 1: dWei = 10f; break;
                case 2: dWei = 5f; break;
                case 3: dWei = 1f; break;
                case 4: dWei = 5f; break;
                case 5: dWei = 5f; break;
                case 6: dWei = 1f; break;
                case 7: dWei = 1f; break;
                case 8: dWei = 5f; break;
                case 9: dWei = 1f; break;

                case 10: dWei = 1f; break;
                case 11: dWei = 1f; break;
                case 12: dWei = 1f; break;
                case 13: dWei = 2f; break;
                case 14: dWei = 1f; break;
                case 15: dWei = 1f; break;
                case 16: dWei = 2f; break;
                case 17: dWei = 5f; break;
                case 18: dWei = 5f; break;
                case 19: dWei = 1f; break;


                case 20: dWei = 1f; break;
                case 21: dWei = 1f; break;
                case 22: dWei = 1f; break;
                case 23: dWei = 1f; break;
                case 24: dWei = 1f; break;
                case 25: dWei = 1f; break;
                case 26: dWei = 2f; break;
                case 27: dWei = 1f; break;
                case 28: dWei = 2f; break;
                // Unknown codes get 0.2, which GetQiHuoPriceForCtp handles on its 0.2 grid path.
                default: { dWei = 0.2f; break; }

            }
            return dWei;
        }
        //品种添加
        public static List<int> GetQihuoLeiBieList(List<int> labelList)
        {
            // Strips the suffix from each label and keeps each base once, in first-seen order, so
            // [800205, 800209, 810305] gives [8002, 8103]. The output holds bases, not labels:
            // GetQihuoCodeLeiBie on 8002 itself would read 80 and return "IF".
            List<int> labelListOut = new List<int>();
            foreach (int label in labelList)
            {
                int thisLabel = label / 100;
                if (!labelListOut.Contains(thisLabel))
                {
                    labelListOut.Add(thisLabel);
                }
            }
            return labelListOut;
        }
        //是否是指数
        public static bool LabelIsZhiShuBool(int label)
        {
            // True only for suffix 13, the index marker the name builders turn into "OO".
            if (label % 100 == 13) { return true; }
            return false;
        }
        //合约转换
        /// <summary>
        /// 从CTP的合约转成标签
        /// </summary>
        public static int ObrivexGetLabelForInstrumIdCtp(string instrumentId)
        {
            // "cu1305" is split into characters and parsed to code "cu", month 5 and a year, and
            // the label is 800205. "SR305" gives 820105. The parsed year is not used, so contracts
            // a year apart get the same label. A failed parse yields code "" and month 0, hence
            // label 0.
            string[] szs = ObrivexGetLabelAndName.ObrivexStringToSz(instrumentId);
            string pinzhong;
            int yuefen, year;
            ObrivexGetLabelAndName.ObrivexStingSzToLabel(szs, out pinzhong, out yuefen, out year);
            return ObrivexGetLabelAndName.GetQiHuoLabel(pinzhong, yuefen);
        }

        public static int ObrivexGetLabelFromInstrumLocal(string instrumentLocal)
        {
            // Reverses GetQihuoZiMuCodeLocal: "cu5" gives 800205 and "cu13" gives 800213. No year
            // is read, since the local form carries none.
            string[] szs = ObrivexGetLabelAndName.ObrivexStringToSz(instrumentLocal);
            string pinzhong;
            int yuefen;
            ObrivexGetLabelAndName.ObrivexGetPingZhongAndYueFenFromStringSz(szs, out pinzhong, out yuefen);
            int label = ObrivexGetLabelAndName.GetQiHuoLabel(pinzhong, yuefen);
            return label;
        }

        public static string[] ObrivexStringToSz(string sEnter)
        {
            // Splits the text into one-character strings in order, so "cu5" gives ["c", "u", "5"]
            // and an empty string gives an empty array. Both parsers below index into this array
            // by position.
            string[] strSz = new string[sEnter.Length];
            for (int i = 0; i < sEnter.Length; i++)
            {
                strSz[i] = sEnter.Substring(i, 1);
            }
            return strSz;
        }
        public static void ObrivexStingSzToLabel(string[] stringSz, out string pinZhong, out int yuefen, out int nian)
        {


            try
            {
                // The code is the first character, plus the second when that one sorts above '9',
                // which holds for upper- and lower-case letters. So "cu1305" gives "cu", "SR305"
                // gives "SR", and "a1305" gives "a".
                pinZhong = "";
                pinZhong += ("" + stringSz[0]);
                if (stringSz.Length > 0 && stringSz[1][0] > '9')
                {
                    pinZhong += ("" + stringSz[1]);
                }

                // The month is always the last two characters ("05" becomes 5). The year is 2010
                // plus the single digit before them, which for "cu1305" is 3.
                yuefen = Convert.ToInt32((stringSz[stringSz.Length - 2] + stringSz[stringSz.Length - 1]));

                if (stringSz.Length > 2)
                {
                    nian = 2010 + Convert.ToInt32(stringSz[stringSz.Length - 3].ToString());
                }
                else
                {
                    nian = 2010;
                }
            }
            catch (Exception e)
            {
                // Any exception during parsing, such as an input shorter than two characters or a
                // non-digit where the month should be, ends here. All three outputs are set to
                // empty or zero and the exception text is written to the log.
                pinZhong = "";
                yuefen = 0;
                nian = 0;
                ObrivexFile.ObrivexWriteAndSaveLogs((e.ToString()));
            }

        }
        public static void ObrivexGetPingZhongAndYueFenFromStringSz(string[] stringSz, out string pinZhong, out int yuefen)
        {
            // Parses the unpadded local form. When the second-last character is a letter the month
            // is the last digit alone ("cu5" or "a5" gives 5); otherwise it is the last two
            // characters ("cu12" gives 12). An empty array returns "" and 1 without parsing. There
            // is no try block, so a non-digit where the month is expected throws to the caller.
            pinZhong = "";
            yuefen = 1;
            if (stringSz.Length < 1)
            {
                return;
            }
            pinZhong += ("" + stringSz[0]);
            if (stringSz[1][0] > '9')
            {
                pinZhong += ("" + stringSz[1]);
            }
            if (stringSz[stringSz.Length - 2][0] > '9')
            {
                yuefen = Convert.ToInt32((stringSz[stringSz.Length - 1]));
            }
            else
            {
                yuefen = Convert.ToInt32((stringSz[stringSz.Length - 2] + stringSz[stringSz.Length - 1]));
            }
        }
        //label 切割
        public static string ObrivexGetLeiBie(int label)
        {
            // Same result as GetQihuoCodeLeiBie, including "IF" for unknown bases.
            return GetQihuoCodeLeiBie(label);
        }
        public static int ObrivexGetYueFen(int label)
        {
            int yueFen;
            // Reads the last two characters of the label's decimal text, so for any label of 10 or
            // more the result equals label % 100: 800205 gives "05", that is 5.
            string[] szs = ObrivexGetLabelAndName.ObrivexStringToSz(label.ToString());
            // A label of one character, such as 0 to 9, cannot supply two digits, so it is logged
            // and 0 is returned.
            if (szs.Length - 2 < 0)
            {
                ObrivexFile.ObrivexWriteAndSaveLogs(("ObrivexGetYueFen-----------" + label.ToString()));
                return 0;
            }
            yueFen = Convert.ToInt32(szs[szs.Length-2] + szs[szs.Length - 1]);
            return yueFen;
        }
    }
}
