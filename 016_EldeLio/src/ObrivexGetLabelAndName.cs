/*
 * Maps numeric labels to futures product prefixes and trading contract codes, and maps contract
 * codes to an exchange. GetQihuoCodeLeiBie picks a prefix from label / 100. GetQihuoJiaoYiCode
 * takes that prefix and appends a suffix built from label % 100: "00" and "13" are copied
 * literally, and any other value is treated as a month joined to a year taken from the current
 * clock. ExchangeIdGet only tests substrings of the code against ten of the lowercase prefixes.
 */
using System;
using SolbeTix;

namespace EldeLio
{
    public class ObrivexGetLabelAndName
    {
        //按标的名字,想得到自己想要的第二标的
        public const string SQ_A = "A";
        public const string DQ_B = "B";
        public const string ZQ_C = "C";
        public const string SJ_G = "G";

        /// <summary>
        /// Prefixes are kept in the case written here, and ExchangeIdGet matches them
        /// case-sensitively.
        /// </summary>
        public const string obrivexQhPzForAu = "au";
        public const string obrivexQhPzForCu = "cu";
        public const string obrivexQhPzForRu = "ru";
        public const string obrivexQhPzForFu = "fu";
        public const string obrivexQhPzForAl = "al";
        public const string obrivexQhPzForZn = "zn";
        public const string obrivexQhPzForRb = "rb";
        public const string obrivexQhPzForWr = "wr";
        public const string obrivexQhPzForPb = "pb";
        public const string obrivexQhPzForAg = "ag";
        public const string obrivexQhPzForA = "a";
        public const string obrivexQhPzForY = "y";
        public const string obrivexQhPzForM = "m";
        public const string obrivexQhPzForC = "c";
        public const string obrivexQhPzForP = "p";
        public const string obrivexQhPzForL = "l";
        public const string obrivexQhPzForV = "v";
        public const string obrivexQhPzForJ = "j";
        public const string obrivexQhPzForB = "b";
        public const string obrivexQhPzForSr = "SR";
        public const string obrivexQhPzForWs = "WS";
        public const string obrivexQhPzForCf = "CF";
        public const string obrivexQhPzForTa = "TA";
        public const string obrivexQhPzForEr = "ER";
        public const string obrivexQhPzForRo = "RO";
        public const string obrivexQhPzForGn = "GN";
        public const string obrivexQhPzForMe = "ME";
        public const string obrivexQhPzForWt = "WT";
        public const string obrivexQhPzForIf = "IF";

        /// <summary>
        /// 根据Label小于800真主力，选出期货的品种大类
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        public static string GetQihuoCodeLeiBie(int label)
        {
            string strTmp = "";
            // label / 100 drops the last two digits, which GetQihuoJiaoYiCode reads separately:
            // 800215 gives 8002 and "cu", and 880000 gives 8800 and "IF". Any other quotient,
            // negatives included, gives a fixed placeholder text.
            switch (label / 100)
            {
                case 8800: strTmp = obrivexQhPzForIf; break;
                case 8001: strTmp = obrivexQhPzForAu; break;
                case 8002: strTmp = obrivexQhPzForCu; break;
                case 8003: strTmp = obrivexQhPzForRu; break;
                case 8004: strTmp = obrivexQhPzForFu; break;
                case 8005: strTmp = obrivexQhPzForAl; break;
                case 8006: strTmp = obrivexQhPzForZn; break;
                case 8007: strTmp = obrivexQhPzForRb; break;
                case 8008: strTmp = obrivexQhPzForWr; break;
                case 8009: strTmp = obrivexQhPzForPb; break;
                case 8010: strTmp = obrivexQhPzForAg; break;

                case 8101: strTmp = obrivexQhPzForA; break;
                case 8102: strTmp = obrivexQhPzForY; break;
                case 8103: strTmp = obrivexQhPzForM; break;
                case 8104: strTmp = obrivexQhPzForC; break;
                case 8105: strTmp = obrivexQhPzForP; break;
                case 8106: strTmp = obrivexQhPzForL; break;
                case 8107: strTmp = obrivexQhPzForV; break;
                case 8108: strTmp = obrivexQhPzForJ; break;
                case 8122: strTmp = obrivexQhPzForB; break;
                case 8201: strTmp = obrivexQhPzForSr; break;
                case 8202: strTmp = obrivexQhPzForWs; break;
                case 8203: strTmp = obrivexQhPzForCf; break;

                case 8204: strTmp = obrivexQhPzForTa; break;
                case 8205: strTmp = obrivexQhPzForEr; break;
                case 8206: strTmp = obrivexQhPzForRo; break;
                case 8207: strTmp = obrivexQhPzForGn; break;
                case 8208: strTmp = obrivexQhPzForMe; break;
                case 8222: strTmp = obrivexQhPzForWt; break;
                default: strTmp = "未知新品"; break;
            }
            return strTmp;
        }

        /// <summary>
        /// 选出期货的品种：買的時候，根據交易平台選擇,只有大于8000才可以调用它
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        public static string GetQihuoJiaoYiCode(int label)
        {
            // The prefix comes first even when it is the placeholder text, so an unknown label
            // still gets a suffix appended.
            string strTmp = GetQihuoCodeLeiBie(label);

            //判断是主力还是次主力
            int CodeID = label % 100;//根据%100
            // Suffixes 00 and 13 are copied literally: 800200 gives "cu00" and 800213 gives
            // "cu13".
            if (label % 100 == 0)
            {
                return strTmp + "00";
            }
            else if (label % 100 == 13)
            {
                return strTmp + "13";
            }
            else
            {
                //换月试验 labelTime
                DateTime dtLastTimeJyi = DateTime.Now;

                //labelTime选择
                if (CodeID < DateTime.Now.Month)
                    dtLastTimeJyi = DateTime.Now.AddYears(1);



                // Any other last two digits act as a month, and a month earlier than the current
                // one rolls to next year. In March 2016, 800201 gives "cu1701" while 800205 gives
                // "cu1605".
                int countCodeAddYear = 100; //对应合约后面的年份截取，EC都是两位，但郑州交易所只有一位
                // Uses a one-digit year for labels that ObrivexLabelIsZQBool accepts, and two
                // digits otherwise. Example: year 2016 and month 3 give "1603" or "603".
                if (ObrivexLabelFenLeiHelp.ObrivexLabelIsZQBool(label)) countCodeAddYear = 10;

                // Months below 10 get a leading zero, so month 5 is written as "05".
                if (CodeID > 9)
                    strTmp = strTmp + (dtLastTimeJyi.Year % countCodeAddYear).ToString() + CodeID.ToString();
                else
                    strTmp = strTmp + (dtLastTimeJyi.Year % countCodeAddYear).ToString() + "0" + CodeID.ToString();
                return strTmp;
            }
        }

        /// <summary>
        /// String.Contains is ordinal and case-sensitive, so only the lowercase prefixes match,
        /// anywhere in the code; a match gives SHFE and anything else gives others. The order of
        /// tests does not change the result because every match returns the same value. A null id
        /// throws NullReferenceException.
        /// </summary>
        public  static ExchangeId ExchangeIdGet(string instrumentId)
        {
            if(instrumentId.Contains(obrivexQhPzForAu))
                return  ExchangeId.SHFE;
            else if(instrumentId.Contains(obrivexQhPzForCu))
                return ExchangeId.SHFE;
            else if(instrumentId.Contains(obrivexQhPzForRu))
                return ExchangeId.SHFE;
            else if(instrumentId.Contains(obrivexQhPzForFu))
                return ExchangeId.SHFE;
            else if(instrumentId.Contains(obrivexQhPzForAl))
                return ExchangeId.SHFE;
            else if(instrumentId.Contains(obrivexQhPzForZn))
                return ExchangeId.SHFE;
            else if(instrumentId.Contains(obrivexQhPzForRb))
                return ExchangeId.SHFE;
            else if(instrumentId.Contains(obrivexQhPzForWr))
                return ExchangeId.SHFE;
            else if(instrumentId.Contains(obrivexQhPzForPb))
                return ExchangeId.SHFE;
            else if(instrumentId.Contains(obrivexQhPzForAg))
                return ExchangeId.SHFE;
            else 
                 return ExchangeId.others;
        }


    }

}
