/*
 * Converts between three forms of a futures contract: a six-digit integer label, a letter code
 * followed by month or year-month digits, and Chinese display names. A label is the variety group
 * × 100 + month, with month 00 meaning the index series. Label-keyed methods switch on label / 100
 * and read label % 100, while code-keyed methods switch on the trimmed constants below and rebuild
 * group * 100 + month. Instrument strings are first split into single-character arrays by
 * ObrivexStringToSz, and then ObrivexStingSzToLabel or ObrivexGetPingZhongAndYueFenFromStringSz
 * extracts the code and month. GetQiHuoPriceForCtp snaps a price to the tick that
 * ObrivexGetPricChangeDanWeiMin gives for the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using EldeLio;

namespace fenmemex
{
    /// <summary>
    /// This class holds only constants and static methods with no shared state, so its calls can be
    /// made in any order.
    /// </summary>
    public class ObrivexGetLabelAndName
    {
        /// <summary>
        /// 一号品种 数据库处理  点击
        /// </summary>
        public const string ShfeGroupCode = "A";
        /// <summary>
        /// 二号品种 数据库处理  点击
        /// </summary>
        public const string DceGroupCode = "B";
        /// <summary>
        /// 三号品种 数据库处理  点击
        /// </summary>
        public const string CzceGroupCode = "C";
        /// <summary>
        /// 四号品种 数据库处理  点击
        /// </summary>
        public const string CffexGroupCode = "G";

        /// <summary>
        /// These are the letter codes used as case-sensitive switch keys by GetQiHuoLabel,
        /// GetQiHuoLabelForCtp, GetQiHuoShiChangZhongWen and ObrivexGetPricChangeDanWeiMin. This
        /// block maps to groups 8001–8009.
        /// </summary>
        public const String GoldCode = "au";
        public const String CopperCode = "cu";
        public const String RubberCode = "ru";
        public const String FuelOilCode = "fu";
        public const String AluminumCode = "al";
        public const String ZincCode = "zn";
        public const String RebarCode = "rb";
        public const String WireRodCode = "wr";
        public const String LeadCode = "pb";

        /// <summary>
        /// These map to groups 8101–8107 and 8122. Most are one letter, and the parsers below rely
        /// on a digit in the second character to end the code.
        /// </summary>
        public const String SoybeanCode = "a";
        public const String SoybeanOilCode = "y";
        public const String SoybeanMealCode = "m";
        public const String CornCode = "c";
        public const String PalmOilCode = "p";
        public const String PolyethyleneCode = "l";
        public const String PvcCode = "v";
        public const String Soybean2Code = "b";

        /// <summary>
        /// These map to groups 8201–8222, whose labels (820000–829998) pass ObrivexLabelIsZQBool.
        /// GetTradingCode and GetCtpSubCode write a one-digit year for them.
        /// </summary>
        public const String SugarCode = "SR";
        public const String StrongWheatCode = "WS";
        public const String CottonCode = "CF";
        public const String PtaCode = "TA";
        public const String EarlyRiceCode = "ER";
        public const String RapeseedOilCode = "RO";
        public const String MungBeanCode = "GN";
        public const String HardWheatCode = "WT";

        /// <summary>
        /// This maps to group 8800.
        /// </summary>
        public const String StockIndexCode = "IF";


        /// <summary>
        /// Returns the Chinese name with its letter code for label / 100, followed by the unpadded
        /// month from label % 100, or 指数 when the month is 00. For example, 800109 gives 黄金au9 and
        /// 880000 gives 股指IF指数, while an unlisted group gives 未知新品 followed by the month.
        /// </summary>
        public static string GetQihuoName(int label)
        {
            string qihuoName = "";

            switch (label / 100)
            {
                case 8800:
                    qihuoName = "股指IF";
                    break;
                case 8001:
                    qihuoName = "黄金au";
                    break;
                case 8002:
                    qihuoName = "铜cu";
                    break;
                case 8003:
                    qihuoName = "橡胶ru";
                    break;
                case 8004:
                    qihuoName = "燃料油fu";
                    break;
                case 8005:
                    qihuoName = "铝al";
                    break;
                case 8006:
                    qihuoName = "锌zn";
                    break;
                case 8007:
                    qihuoName = "螺纹钢rb";
                    break;
                case 8008:
                    qihuoName = "线材wr";
                    break;
                case 8009:
                    qihuoName = "铅";
                    break;

                case 8101:
                    qihuoName = "大豆a";
                    break;
                case 8102:
                    qihuoName = "豆油y";
                    break;
                case 8103:
                    qihuoName = "豆粕m";
                    break;
                case 8104:
                    qihuoName = "玉米c";
                    break;
                case 8105:
                    qihuoName = "棕榈油p";
                    break;
                case 8106:
                    qihuoName = "塑料l";
                    break;
                case 8107:
                    qihuoName = "聚氯乙烯v";
                    break;
                case 8122:
                    qihuoName = "豆二b";
                    break;
                case 8201:
                    qihuoName = "白糖SR";
                    break;
                case 8202:
                    qihuoName = "强麦WS";
                    break;
                case 8203:
                    qihuoName = "棉花CF";
                    break;
                case 8204:
                    qihuoName = "PTA(TA)";
                    break;
                case 8205:
                    qihuoName = "早籼稻ER";
                    break;
                case 8206:
                    qihuoName = "菜油RO";
                    break;
                case 8207:
                    qihuoName = "绿豆GN";
                    break;
                case 8222:
                    qihuoName = "硬麦WT";
                    break;
                default:
                    qihuoName = "未知新品";
                    break;
            }

            // The month is written without zero padding, so month 9 prints as 9, not 09.
            string qiHuoStr = (label % 100).ToString();
            if (label % 100 == 0)
            {
                qiHuoStr = "指数";
            }
            qihuoName = qihuoName + qiHuoStr;

            return qihuoName;
        }

        /// <summary>
        /// Returns the letter code plus the unpadded month. For example, 800109 gives "au9" and
        /// 810112 gives "a12", while an unknown group yields only the month digits.
        /// </summary>
        public static string GetQihuoZiMuCodeLocal(int label)
        {
            string qiHuoZiMu = "";

            switch (label / 100)
            {
                case 8800:
                    qiHuoZiMu = StockIndexCode;
                    break;
                case 8001:
                    qiHuoZiMu = GoldCode;
                    break;
                case 8002:
                    qiHuoZiMu = CopperCode;
                    break;
                case 8003:
                    qiHuoZiMu = RubberCode;
                    break;
                case 8004:
                    qiHuoZiMu = FuelOilCode;
                    break;
                case 8005:
                    qiHuoZiMu = AluminumCode;
                    break;
                case 8006:
                    qiHuoZiMu = ZincCode;
                    break;
                case 8007:
                    qiHuoZiMu = RebarCode;
                    break;
                case 8008:
                    qiHuoZiMu = WireRodCode;
                    break;
                case 8009:
                    qiHuoZiMu = LeadCode;
                    break;

                case 8101:
                    qiHuoZiMu = "a";
                    break;
                case 8102:
                    qiHuoZiMu = "y";
                    break;
                case 8103:
                    qiHuoZiMu = "m";
                    break;
                case 8104:
                    qiHuoZiMu = "c";
                    break;
                case 8105:
                    qiHuoZiMu = "p";
                    break;
                case 8106:
                    qiHuoZiMu = "l";
                    break;
                case 8107:
                    qiHuoZiMu = "v";
                    break;
                case 8122:
                    qiHuoZiMu = "b";
                    break;
                case 8201:
                    qiHuoZiMu = SugarCode;
                    break;
                case 8202:
                    qiHuoZiMu = StrongWheatCode;
                    break;
                case 8203:
                    qiHuoZiMu = CottonCode;
                    break;
                case 8204:
                    qiHuoZiMu = PtaCode;
                    break;
                case 8205:
                    qiHuoZiMu = EarlyRiceCode;
                    break;
                case 8206:
                    qiHuoZiMu = RapeseedOilCode;
                    break;
                case 8207:
                    qiHuoZiMu = MungBeanCode;
                    break;
                case 8222:
                    qiHuoZiMu = HardWheatCode;
                    break;
                default:
                    qiHuoZiMu = "";
                    break;
            }
            // This check runs after the switch, so month 00 returns "" for every group, known or
            // not.
            if (label % 100 == 0)
                return "";

            int yueFen = label % 100;

            qiHuoZiMu += yueFen.ToString();

            return qiHuoZiMu;
        }

        /// <summary>
        /// Builds a code from letter code, year digits and a two-digit month. The year is the
        /// current one, or next year when the label's month is already below the current month, so
        /// a month equal to the current month stays in this year. For instance, with the current
        /// month 6, label 800103 uses next year's last two digits and then 03, while 820109 keeps
        /// only one year digit.
        /// </summary>
        public static string GetTradingCode(int label)
        {
            string jiaoYiCode = "";

            switch (label / 100)
            {
                case 8800:
                    jiaoYiCode = StockIndexCode;
                    break;
                case 8001:
                    jiaoYiCode = GoldCode;
                    break;
                case 8002:
                    jiaoYiCode = CopperCode;
                    break;
                case 8003:
                    jiaoYiCode = RubberCode;
                    break;
                case 8004:
                    jiaoYiCode = FuelOilCode;
                    break;
                case 8005:
                    jiaoYiCode = AluminumCode;
                    break;
                case 8006:
                    jiaoYiCode = ZincCode;
                    break;
                case 8007:
                    jiaoYiCode = RebarCode;
                    break;
                case 8008:
                    jiaoYiCode = WireRodCode;
                    break;
                case 8009:
                    jiaoYiCode = LeadCode;
                    break;

                case 8101:
                    jiaoYiCode = "a";
                    break;
                case 8102:
                    jiaoYiCode = "y";
                    break;
                case 8103:
                    jiaoYiCode = "m";
                    break;
                case 8104:
                    jiaoYiCode = "c";
                    break;
                case 8105:
                    jiaoYiCode = "p";
                    break;
                case 8106:
                    jiaoYiCode = "l";
                    break;
                case 8107:
                    jiaoYiCode = "v";
                    break;
                case 8122:
                    jiaoYiCode = "b";
                    break;
                case 8201:
                    jiaoYiCode = SugarCode;
                    break;
                case 8202:
                    jiaoYiCode = StrongWheatCode;
                    break;
                case 8203:
                    jiaoYiCode = CottonCode;
                    break;
                case 8204:
                    jiaoYiCode = PtaCode;
                    break;
                case 8205:
                    jiaoYiCode = EarlyRiceCode;
                    break;
                case 8206:
                    jiaoYiCode = RapeseedOilCode;
                    break;
                case 8207:
                    jiaoYiCode = MungBeanCode;
                    break;
                case 8222:
                    jiaoYiCode = HardWheatCode;
                    break;
                default:
                    jiaoYiCode = "未知新品";
                    break;
            }

            // Month 00 is not special-cased here. Zero is below every current month, so an index
            // label advances the year and ends in "00".
            int yueFen = label % 100;

            DateTime nowTime = DateTime.Now;
            if (yueFen < DateTime.Now.Month)
                nowTime = DateTime.Now.AddYears(1);

            // This is the modulus applied to the year: 100 keeps two digits, while 10 keeps one
            // for labels accepted by ObrivexLabelIsZQBool.
            int hundu = 100;
            if (ObrivexLabelFenLeiHelp.ObrivexLabelIsZQBool(label))
            {
                hundu = 10;
            }
            // Months above 9 print as they are, and smaller ones get a leading zero, so the month
            // part is always two characters.
            if (yueFen > 9)
                jiaoYiCode = jiaoYiCode + (nowTime.Year % hundu).ToString() + yueFen.ToString();
            else
                jiaoYiCode = jiaoYiCode + (nowTime.Year % hundu).ToString() + "0" + yueFen.ToString();

            return jiaoYiCode;
        }

        /// <summary>
        /// Works like GetQihuoName, but the name carries no letter code, and the ref ziMu is set to
        /// the letter code plus the same month text. For example, 810112 returns 大豆12 with ziMu
        /// "a12", 880000 returns 股指指数 with ziMu "IF指数", and an unknown group gives 未知新品 with ziMu
        /// "others" plus the month.
        /// </summary>
        public static string GetQihuoNameForChaXunKey(int label, ref string ziMu)
        {
            string qihuoName = "";

            switch (label / 100)
            {
                case 8800:
                    qihuoName = "股指";
                    ziMu = StockIndexCode;
                    break;
                case 8001:
                    qihuoName = "黄金";
                    ziMu = GoldCode;
                    break;
                case 8002:
                    qihuoName = "铜";
                    ziMu = CopperCode;
                    break;
                case 8003:
                    qihuoName = "橡胶";
                    ziMu = RubberCode;
                    break;
                case 8004:
                    qihuoName = "燃料油";
                    ziMu = FuelOilCode;
                    break;
                case 8005:
                    qihuoName = "铝";
                    ziMu = AluminumCode;
                    break;
                case 8006:
                    qihuoName = "锌";
                    ziMu = ZincCode;
                    break;
                case 8007:
                    qihuoName = "螺纹钢";
                    ziMu = RebarCode;
                    break;
                case 8008:
                    qihuoName = "线材";
                    ziMu = WireRodCode;
                    break;
                case 8009:
                    qihuoName = "铅";
                    ziMu = LeadCode;
                    break;

                case 8101:
                    qihuoName = "大豆";
                    ziMu = "a";
                    break;
                case 8102:
                    qihuoName = "豆油";
                    ziMu = "y";
                    break;
                case 8103:
                    qihuoName = "豆粕";
                    ziMu = "m";
                    break;
                case 8104:
                    qihuoName = "玉米";
                    ziMu = "c";
                    break;
                case 8105:
                    qihuoName = "棕榈油";
                    ziMu = "p";
                    break;
                case 8106:
                    qihuoName = "塑料";
                    ziMu = "l";
                    break;
                case 8107:
                    qihuoName = "聚氯乙烯";
                    ziMu = "v";
                    break;
                case 8122:
                    qihuoName = "豆二";
                    ziMu = "b";
                    break;
                case 8201:
                    qihuoName = "白糖";
                    ziMu = SugarCode;
                    break;
                case 8202:
                    qihuoName = "强麦";
                    ziMu = StrongWheatCode;
                    break;
                case 8203:
                    qihuoName = "棉花";
                    ziMu = CottonCode;
                    break;
                case 8204:
                    qihuoName = "PTA";
                    ziMu = PtaCode;
                    break;
                case 8205:
                    qihuoName = "早籼稻";
                    ziMu = EarlyRiceCode;
                    break;
                case 8206:
                    qihuoName = "菜油";
                    ziMu = RapeseedOilCode;
                    break;
                case 8207:
                    qihuoName = "绿豆";
                    ziMu = MungBeanCode;
                    break;
                case 8222:
                    qihuoName = "硬麦";
                    ziMu = HardWheatCode;
                    break;
                default:
                    qihuoName = "未知新品";
                    ziMu = "others";
                    break;
            }

            string qiHuoStr = (label % 100).ToString();
            if (label % 100 == 0)
            {
                qiHuoStr = "指数";
            }
            qihuoName = qihuoName + qiHuoStr;

            // Every switch branch assigns ziMu before this line, so the value passed in is never
            // read, only replaced.
            ziMu = ziMu + qiHuoStr;

            return qihuoName;
        }

        /// <summary>
        /// Reverses the group table: trimmed code → group, times 100, plus contract_id % 100. Only
        /// the last two digits of a year-month id survive, so ("au", 1509) gives 800109. An unknown
        /// code leaves group 0, giving a bare 0–99 that no range check in ObrivexLabelFenLeiHelp
        /// accepts, and a null pinZhong throws on Trim.
        /// </summary>
        public static int GetQiHuoLabel(string pinZhong,int contract_id)
        {
            int tableNum = 0;

            switch (pinZhong.Trim())
            {
                case GoldCode:
                    tableNum = 8001;
                    break;
                case CopperCode:
                    tableNum = 8002;
                    break;
                case RubberCode:
                    tableNum = 8003;
                    break;
                case FuelOilCode:
                    tableNum = 8004;
                    break;
                case AluminumCode:
                    tableNum = 8005;
                    break;
                case ZincCode:
                    tableNum = 8006;
                    break;
                case RebarCode:
                    tableNum = 8007;
                    break;
                case WireRodCode:
                    tableNum = 8008;
                    break;
                case LeadCode:
                    tableNum = 8009;
                    break;
                case SoybeanCode:
                    tableNum = 8101;
                    break;
                case SoybeanOilCode:
                    tableNum = 8102;
                    break;
                case SoybeanMealCode:
                    tableNum = 8103;
                    break;
                case CornCode:
                    tableNum = 8104;
                    break;
                case PalmOilCode:
                    tableNum = 8105;
                    break;
                case PolyethyleneCode:
                    tableNum = 8106;
                    break;
                case PvcCode:
                    tableNum = 8107;
                    break;
                case Soybean2Code:
                    tableNum = 8122;
                    break;
                case SugarCode:
                    tableNum = 8201;
                    break;
                case StrongWheatCode:
                    tableNum = 8202;
                    break;
                case CottonCode:
                    tableNum = 8203;
                    break;
                case PtaCode:
                    tableNum = 8204;
                    break;
                case EarlyRiceCode:
                    tableNum = 8205;
                    break;
                case RapeseedOilCode:
                    tableNum = 8206;
                    break;
                case MungBeanCode:
                    tableNum = 8207;
                    break;
                case HardWheatCode:
                    tableNum = 8222;
                    break;
                case StockIndexCode:
                    tableNum = 8800;
                    break;
            }
            tableNum = tableNum * 100;
            int yueFen=contract_id%100;

            tableNum = tableNum + yueFen;

            return tableNum;
        }

        /// <summary>
        /// Returns the market name for a trimmed code: 上期所 for the 8001–8009 codes, 大交所 for the
        /// 81xx codes, 郑交所 for the 82xx codes and 金交所 for IF. An unknown code returns an empty
        /// string.
        /// </summary>
        public static string GetQiHuoShiChangZhongWen(string pinZhong)
        {
            string shiChang = "";
            switch (pinZhong.Trim())
            {
                case GoldCode:
                    shiChang = "上期所";
                    break;
                case CopperCode:
                    shiChang = "上期所";
                    break;
                case RubberCode:
                    shiChang = "上期所";
                    break;
                case FuelOilCode:
                    shiChang = "上期所";
                    break;
                case AluminumCode:
                    shiChang = "上期所";
                    break;
                case ZincCode:
                    shiChang = "上期所";
                    break;
                case RebarCode:
                    shiChang = "上期所";
                    break;
                case WireRodCode:
                    shiChang = "上期所";
                    break;
                case LeadCode:
                    shiChang = "上期所";
                    break;
                case SoybeanCode:
                    shiChang = "大交所";
                    break;
                case SoybeanOilCode:
                    shiChang = "大交所";
                    break;
                case SoybeanMealCode:
                    shiChang = "大交所";
                    break;
                case CornCode:
                    shiChang = "大交所";
                    break;
                case PalmOilCode:
                    shiChang = "大交所";
                    break;
                case PolyethyleneCode:
                    shiChang = "大交所";
                    break;
                case PvcCode:
                    shiChang = "大交所";
                    break;
                case Soybean2Code:
                    shiChang = "大交所";
                    break;
                case SugarCode:
                    shiChang = "郑交所";
                    break;
                case StrongWheatCode:
                    shiChang = "郑交所";
                    break;
                case CottonCode:
                    shiChang = "郑交所";
                    break;
                case PtaCode:
                    shiChang = "郑交所";
                    break;
                case EarlyRiceCode:
                    shiChang = "郑交所";
                    break;
                case RapeseedOilCode:
                    shiChang = "郑交所";
                    break;
                case MungBeanCode:
                    shiChang = "郑交所";
                    break;
                case HardWheatCode:
                    shiChang = "郑交所";
                    break;
                case StockIndexCode:
                    shiChang = "金交所";
                    break;
            }

            return shiChang;
        }

        /// <summary>
        /// Uses the same code-to-group table as GetQiHuoLabel, but yueFen is added as given,
        /// without % 100. ("SR", 12) gives 820112, but ("au", 1509) would give 801609 because any
        /// value of 100 or more spills into the group digits.
        /// </summary>
        public static int GetQiHuoLabelForCtp(string pinZhong, int yueFen)
        {
            int tableNum = 0;

            switch (pinZhong.Trim())
            {
                case GoldCode:
                    tableNum = 8001;
                    break;
                case CopperCode:
                    tableNum = 8002;
                    break;
                case RubberCode:
                    tableNum = 8003;
                    break;
                case FuelOilCode:
                    tableNum = 8004;
                    break;
                case AluminumCode:
                    tableNum = 8005;
                    break;
                case ZincCode:
                    tableNum = 8006;
                    break;
                case RebarCode:
                    tableNum = 8007;
                    break;
                case WireRodCode:
                    tableNum = 8008;
                    break;
                case LeadCode:
                    tableNum = 8009;
                    break;
                case SoybeanCode:
                    tableNum = 8101;
                    break;
                case SoybeanOilCode:
                    tableNum = 8102;
                    break;
                case SoybeanMealCode:
                    tableNum = 8103;
                    break;
                case CornCode:
                    tableNum = 8104;
                    break;
                case PalmOilCode:
                    tableNum = 8105;
                    break;
                case PolyethyleneCode:
                    tableNum = 8106;
                    break;
                case PvcCode:
                    tableNum = 8107;
                    break;
                case Soybean2Code:
                    tableNum = 8122;
                    break;
                case SugarCode:
                    tableNum = 8201;
                    break;
                case StrongWheatCode:
                    tableNum = 8202;
                    break;
                case CottonCode:
                    tableNum = 8203;
                    break;
                case PtaCode:
                    tableNum = 8204;
                    break;
                case EarlyRiceCode:
                    tableNum = 8205;
                    break;
                case RapeseedOilCode:
                    tableNum = 8206;
                    break;
                case MungBeanCode:
                    tableNum = 8207;
                    break;
                case HardWheatCode:
                    tableNum = 8222;
                    break;
                case StockIndexCode:
                    tableNum = 8800;
                    break;
            }
            tableNum = tableNum * 100;

            tableNum = tableNum + yueFen;

            return tableNum;
        }
        /// <summary>
        /// 主力合约专用
        /// </summary>
        /// <param name="instrum"></param>
        /// <param name="priceOld"></param>
        /// <param name="danWeiOut"></param>
        /// <returns></returns>
        public static double GetQiHuoPriceForCtp(string instrum, double priceOld,ref float danWeiOut)
        {
            // The tick lookup below depends on the code extracted from the instrument string. Only
            // gold (0.01) and IF (0.2) have ticks below 1.
            string pinZhong=ObrivexConvert.ObrivexGetQihuoPinZhongFromInstrume(instrum);
            double price = 0;
            float danWei = 1;

            danWei = ObrivexGetPricChangeDanWeiMin(pinZhong);
            if (danWei < 1)
            {
                // Gold is rounded to two decimals, and danWeiOut reports 0.01.
                if (pinZhong.Trim() == GoldCode)
                {
                    price = Math.Round(priceOld, 2);
                }
                else
                {
                    // The only other tick below 1 is IF's 0.2. The price is scaled by 10 so the
                    // tick becomes 2, snapped to the nearest multiple with halves going up, then
                    // scaled back. For example, 3501.25 → 35012.5, remainder 0.5 < 1 → 3501.2, and
                    // 3501.75 → 35017.5, remainder 1.5 → 35018 → 3501.8.
                    priceOld = priceOld * 10;
                    danWei = 2;

                    if (priceOld % danWei < danWei/2)
                    {
                        price = priceOld - priceOld%danWei;
                    }
                    else
                    {
                        price = priceOld - priceOld % danWei + danWei;
                    }

                    price = price / 10;

                    priceOld = Math.Round(priceOld, 1);

                    // danWeiOut reports the real tick 0.2, not the scaled working value 2.
                    danWei = 0.2f;
                }
            }
            else
            {
                // A tick of 1 is also the result for unknown codes. The cast truncates toward zero
                // rather than rounding, so 4567.9 → 4567.
                if (danWei == 1)
                {
                    price = (int)priceOld;
                }
                else
                {
                    // Larger ticks round to a whole number first (Math.Round's default puts .5 on
                    // the even side), then move to the nearest tick multiple with halves going up.
                    // For example, with tick 5, 12347 has remainder 2 < 2.5 → 12345, and 12348 has
                    // remainder 3 → 12350.
                    priceOld = Math.Round(priceOld, 0);
                    if (priceOld % danWei < danWei/2)
                    {
                        price = priceOld - priceOld%danWei;
                    }
                    else
                    {
                        price = priceOld - priceOld%danWei + danWei;
                    }
                }
            }
            // Passes back whichever tick the branch settled on, so callers see 0.01, 0.2 or the
            // table value.
            danWeiOut = danWei;
            return price;
        }
        /// <summary>
        /// This is the minimum price step for a trimmed code. An unmatched code keeps the starting
        /// value 1, which GetQiHuoPriceForCtp then handles as a whole-number tick.
        /// </summary>
        public static float ObrivexGetPricChangeDanWeiMin(string pinZhong)
        {
            float minMumberPric=1;

            switch (pinZhong.Trim())
            {
                case GoldCode:
                    minMumberPric = 0.01f;
                    break;
                case CopperCode:
                    minMumberPric = 10;
                    break;
                case RubberCode:
                    minMumberPric = 5;
                    break;
                case FuelOilCode:
                    minMumberPric = 1;
                    break;
                case AluminumCode:
                    minMumberPric = 5;
                    break;
                case ZincCode:
                    minMumberPric = 5;
                    break;
                case RebarCode:
                    minMumberPric = 1;
                    break;
                case WireRodCode:
                    minMumberPric = 1;
                    break;
                case LeadCode:
                    minMumberPric = 5;
                    break;
                case SoybeanCode:
                    minMumberPric = 1;
                    break;
                case SoybeanOilCode:
                    minMumberPric = 2;
                    break;
                case SoybeanMealCode:
                    minMumberPric = 1;
                    break;
                case CornCode:
                    minMumberPric = 1;
                    break;
                case PalmOilCode:
                    minMumberPric = 2;
                    break;
                case PolyethyleneCode:
                    minMumberPric = 5;
                    break;
                case PvcCode:
                    minMumberPric = 5;
                    break;
                case Soybean2Code:
                    minMumberPric = 1;
                    break;
                case SugarCode:
                    minMumberPric = 1;
                    break;
                case StrongWheatCode:
                    minMumberPric = 1;
                    break;
                case CottonCode:
                    minMumberPric = 5;
                    break;
                case PtaCode:
                    minMumberPric = 2;
                    break;
                case EarlyRiceCode:
                    minMumberPric = 1;
                    break;
                case RapeseedOilCode:
                    minMumberPric = 2;
                    break;
                case MungBeanCode:
                    minMumberPric = 1;
                    break;
                case HardWheatCode:
                    minMumberPric = 1;
                    break;
                case StockIndexCode:
                    minMumberPric = 0.2f;
                    break;
            }

            return minMumberPric;
        }
        /// <summary>
        /// Collects the distinct groups (label / 100) in first-seen order, so [800109, 800112,
        /// 810101] → [8001, 8101]. Contains scans the growing result for each item, an empty input
        /// yields an empty list, and a null input throws.
        /// </summary>
        public static List<int> GetQihuoLeiBieList(List<int> labelList)
        {
            List<int> leiBieList = new List<int>();
            int leiBie;
            foreach (int one in labelList)
            {
                leiBie = one/100;
                if (!leiBieList.Contains(leiBie))
                {
                    leiBieList.Add(leiBie);
                }
            }

            return leiBieList;
        }

        /// <summary>
        /// Returns true when the last two digits are 00, the case GetQihuoName shows as 指数. Any
        /// multiple of 100 qualifies, 0 included.
        /// </summary>
        public static bool LabelIsZhiShuBool(int label)
        {
            if (label % 100 == 0)
                return true;

            return false;
        }

 
        /// <summary>
        /// 郑州品种模拟生成一组合约
        /// </summary>
        /// <param name="pinZhong"></param>
        /// <returns></returns>
        public static string[] GetCtpSubCode(string pinZhong)
        {
            // The array always has 12 slots, one per month starting with the current month, and is
            // filled from stringList at the end.
            string[] strings=new string[12];

            List<String> stringList=new List<string>();

            // The eight 82xx codes get one year digit and every other code gets two. The
            // comparison is exact, with no trimming.
            int yearSub = 100;
            if (pinZhong == SugarCode || pinZhong == StrongWheatCode || pinZhong == CottonCode
                || pinZhong == PtaCode || pinZhong == EarlyRiceCode || pinZhong == RapeseedOilCode
                || pinZhong == MungBeanCode || pinZhong == HardWheatCode)
                yearSub = 10;
            // The year is taken from Now.AddMonths(i), so it advances past December. For example,
            // with the current month 11, the entries run through months 11, 12, then 01 to 10 of
            // the following year.
            for (int i = 0; i < 12; i++)
            {
                DateTime time = DateTime.Now;
                
                time = time.AddMonths(i);

                // Months 1–9 get a leading zero so the month part is two characters. For example,
                // "SR", year digit 5 and month 3 give SR503.
                if (time.Month > 9)
                {
                    stringList.Add(pinZhong.ToString() + (DateTime.Now.AddMonths(i).Year % yearSub) +
                                   time.Month);
                }
                else
                {
                    stringList.Add(pinZhong.ToString() + (DateTime.Now.AddMonths(i).Year % yearSub) + "0" + 
                    time.Month);
                }
                
            }

            for (int i = 0; i < stringList.Count; i++)
                strings[i] = stringList[i];

            return strings;
        }

        /// <summary>
        /// 从ctp的实例Id获取和app内Label相同的数值型Label
        /// </summary>
        /// <param name="instrumentId"></param>
        /// <param name="labelTmp"></param>
        /// <returns></returns>
        public static int ObrivexGetLabelForInstrumIdCtp(string instrumentId, int labelTmp)
        {
            // Splits the id into characters, reads the code and the last two digits as the month,
            // and rebuilds the label from just those two values, so "IF1509" → 880009. The year
            // parsed alongside does not enter the result.
            string[] stringListJi = ObrivexStringToSz(instrumentId);
            string pinZhong;
            int yueFen, nian;
            ObrivexStingSzToLabel(stringListJi, out pinZhong, out yueFen, out nian);

            labelTmp = ObrivexGetLabelAndName.GetQiHuoLabelForCtp(pinZhong, yueFen);

            return labelTmp;
        }

        /// <summary>
        /// 从本地合约代码（如 IF1509）获取数值型Label（如 880009）
        /// </summary>
        /// <param name="instrumentLocal"></param>
        /// <returns></returns>
        public static int ObrivexGetLabelFromInstrumLocal(string instrumentLocal)
        {
            // This path's parser also accepts a one-digit month after a letter, so "au9" → 800109,
            // while "IF1509" still gives 880009.
            string[] strings = ObrivexStringToSz(instrumentLocal);

            string pinZhong;
            int yuefen;

            ObrivexGetPingZhongAndYueFenFromStringSz(strings, out pinZhong, out yuefen);

            int label = ObrivexGetLabelAndName.GetQiHuoLabelForCtp(pinZhong, yuefen);

            return label;
        }

        #region 合约代码相关
        /// <summary>
        /// 将字符串分解成字符串数组
        /// </summary>
        /// <param name="sEnter"></param>
        /// <returns></returns>
        public static string[] ObrivexStringToSz(string sEnter)
        {
            // Produces one string element per char, so "IF1509" → ["I","F","1","5","0","9"]. An
            // empty input gives an empty array, and a null input throws.
            string[] strings = new string[sEnter.Length];

            for (int i = 0; i < sEnter.Length; i++)
            {
                strings[i] = sEnter.Substring(i, 1);
            }

            return strings;
        }

        //从CTP获取得到合约代码得到 品种主代码、一级子代码、二级子代码
        public static void ObrivexStingSzToLabel(string[] stringSz, out string pinZhong,
            out int yuefen, out int nian)
        {
            // The code is the first character, plus the second if it sorts above '9', so codes are
            // at most two characters. Fewer than two elements makes the stringSz[1] read throw.
            pinZhong = "";
            pinZhong = pinZhong + stringSz[0].ToString();

            if (Convert.ToChar(stringSz[1]) > '9')
                pinZhong = pinZhong + stringSz[1].ToString();

            // The month is always read from the last two characters, so "rb1510" → 10.
            yuefen = ObrivexConvert.ConvertStringToInt32(stringSz[stringSz.Length - 2].ToString() + stringSz[stringSz.Length - 1].ToString());

            // The year is the digit third from the end plus 2010, so "rb1510" and "SR510" both
            // read '5' → 2015. A two-element array skips the lookup and gets 2010.
            if (stringSz.Length > 2)
            {
                nian=2010 + ObrivexConvert.ConvertStringToInt32(stringSz[stringSz.Length - 3].ToString());
            }
            else
            {
                nian = 2010;
            }
        }



        /// <summary>
        /// 由本地字符串分解品种 年份月份
        /// </summary>
        /// <param name="stringSz"></param>
        /// <param name="pinZhong"></param>
        /// <param name="yuefen"></param>
        public static void ObrivexGetPingZhongAndYueFenFromStringSz(string[] stringSz, out string pinZhong, out int yuefen)
        {
            // The defaults are an empty code and month 1, and these are what come back for an
            // empty array.
            pinZhong = "";
            yuefen = 1;
            // Only an empty array returns early, so a one-element array still reaches stringSz[1]
            // and throws.
            if (stringSz.Length < 1)
                return;

            pinZhong = pinZhong + stringSz[0].ToString();

            if (Convert.ToChar(stringSz[1]) > '9')
                pinZhong = pinZhong + stringSz[1].ToString();

            // A letter just before the last character means a one-digit month ("au9" → 9).
            // Otherwise the last two characters are used ("au1512" → 12, "IF1509" → 9).
            if (Convert.ToChar(stringSz[stringSz.Length - 2]) > '9')
            {
                yuefen = ObrivexConvert.ConvertStringToInt32(stringSz[stringSz.Length - 1].ToString());
            }
            else
            {
                yuefen = ObrivexConvert.ConvertStringToInt32(stringSz[stringSz.Length - 2].ToString() +
                                                   stringSz[stringSz.Length - 1].ToString());
            }
        }

        #endregion
    }
}
