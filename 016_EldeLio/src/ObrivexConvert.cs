/*
 * Converts between Unix-second times, local DateTime values and strings, and formats prices,
 * volumes and indicator values as display strings. Times are unsigned seconds since 1970-01-01
 * UTC. Each start-of-period helper follows the same path: it turns a time into a local DateTime
 * with ConvertTimeToDateTime, rebuilds that DateTime with the lower fields zeroed, and converts
 * back with ConvertDateTimeToTime. Label times pack an integer label and a time into one long by
 * scaling the label with i100For64. The remaining helpers split strings into single characters to
 * parse exchange dates and contract prefixes, and collapse history lists into dictionaries keyed
 * by time.
 */
using System;
using System.Collections.Generic;
using SolbeTix;

namespace EldeLio
{
    /// <summary>
    /// Every member except nSecondsPerOneDay is static, so the class is used without an instance.
    /// </summary>
    public class ObrivexConvert
    {
        public const long i100For64 = 10000000000;//64位中有100个亿。
        /// <summary>
        /// Built with Kind Unspecified, so ToLocalTime treats it as UTC midnight; adding seconds to
        /// it and then calling ToLocalTime gives the local wall time of a Unix timestamp.
        /// </summary>
        public static System.DateTime datetimeOfUtcStart = new DateTime(1970, 1, 1);

        /// <summary>
        /// A failed TryParse returns 0, so "0", an empty string and "abc" all give 0. Parsing
        /// follows the current culture's number format.
        /// </summary>
        public static float ConvertStringToFloat(string strings)
        {
            float xxx;
            bool b = System.Single.TryParse(strings, out xxx);
            return (b ? xxx : 0);
        }

        /// <summary>
        /// Same rule as the float version: text that is not a whole number within Int32 range, such
        /// as "12a" or "3000000000", gives 0.
        /// </summary>
        public static int ConvertStringToInt32(string strings)
        {
            int xxx;
            bool b = System.Int32.TryParse(strings, out xxx);
            return (b ? xxx : 0);
        }

        public static System.DateTime ObrivexConvertStringToDateTimeTryParse(string s)
        {
            System.DateTime dateTime = System.DateTime.Now;
            System.DateTime.TryParse(s, out dateTime);
            return dateTime;
        }

        /// <summary>
        /// Chains the string parse with ConvertDateTimeToTime, so the string is read as local time
        /// and returned as Unix seconds.
        /// </summary>
        public static uint ObrivexConvertStringToTimeTryParse(string s)
        {
            return ConvertDateTimeToTime(ObrivexConvertStringToDateTimeTryParse(s));
        }


        public static DateTime ConvertTimeToDateTime(uint time)
        {
            // AddSeconds on the UTC epoch gives the UTC instant, and ToLocalTime shifts it to
            // local wall time; for example, time 0 in a UTC+8 zone gives 1970-01-01 08:00.
            DateTime dateTime = datetimeOfUtcStart.AddSeconds(time).ToLocalTime();
            return dateTime;
        }


        public static uint ConvertDateTimeToTime(DateTime dateTime)
        {
            // Inverse of ConvertTimeToDateTime: the epoch is also moved to local time, so a local
            // wall time minus the local epoch counts seconds since 1970 UTC. In UTC+8, 1970-01-01
            // 08:00 local gives 0. The uint cast drops fractional seconds.
            return (uint)(dateTime - datetimeOfUtcStart.ToLocalTime()).TotalSeconds;
        }

        public int nSecondsPerOneDay = 86400;

        public static System.DateTime ConvertStringToDateTimeForCtp(string insertDate, string insertTime)
        {
            // insertDate is expected as eight digits, such as "20160315", split into single
            // characters; insertTime is expected as "09:30:05", split on ':'.
            string[] aIfYear = ObrivexStringToSz(insertDate);
            string[] aIfMinute = insertTime.Split(new char[] { ':' });
            System.DateTime dt = System.DateTime.Now;
            // Any other shape leaves the current time as the result. A part that fails to parse
            // becomes 0, and a zero month or day makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            if (aIfYear.Length == 8 && aIfMinute.Length == 3)
            {
                dt = new DateTime(ObrivexConvert.ConvertStringToInt32(aIfYear[0] + aIfYear[1] + aIfYear[2] + aIfYear[3]),
                    ObrivexConvert.ConvertStringToInt32(aIfYear[4] + aIfYear[5])
                    , ObrivexConvert.ConvertStringToInt32(aIfYear[6] + aIfYear[7])
                    , ObrivexConvert.ConvertStringToInt32(aIfMinute[0])
                    , ObrivexConvert.ConvertStringToInt32(aIfMinute[1])
                    , ObrivexConvert.ConvertStringToInt32(aIfMinute[2]));
            }
            return dt;
        }

        /// <summary>
        /// 把Time(Unix时间)转换为DayIndex
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static uint ConvertTimeToDayIndex(uint time)
        {
            //在时间上增加8小时的偏移
            uint index = (uint)System.Math.Ceiling((double)((time + 28800) / 86400));
            // The division is integer division on uint, so Ceiling receives a value that is
            // already floored: index = floor((time + 28800) / 86400). For example, 57599 gives 0
            // and 57600 gives 1, so the index steps at 16:00 UTC, which is local midnight in
            // UTC+8.
            return index;
        }

        /// <summary>
        /// 把Time(Unix时间)转换为YearStartTime
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static uint GetTimeYearStartTime(uint time)
        {
            // Takes the local calendar year of time and returns the Unix seconds of local midnight
            // on 1 January of that year.
            DateTime dt = new DateTime(ConvertTimeToDateTime(time).Year, 1, 1, 0, 0, 0);
            return ConvertDateTimeToTime(dt);
        }

        public static uint GetTimeStartYearIndexBeforeThisYear(int indexBeforeThisYear)
        {
            // Counts back whole years from local midnight on this year's 1 January. 0 gives this
            // year's start, 2 gives the start of two years ago, and a negative value moves
            // forward.
            DateTime dt = DateTime.Today;
            DateTime dt2 = new DateTime(dt.Year, 1, 1, 0, 0, 0);
            return ConvertDateTimeToTime(dt2.AddYears(-indexBeforeThisYear));
        }

        /// <summary>
        /// 把Time(Unix时间)转换为DayStartTime
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static uint GetTimeDayStartTime(uint time)
        {
            // Truncates to local midnight by rebuilding the DateTime from year, month and day,
            // then converts back, so every time within one local day gives the same value.
            DateTime dtTmp = ConvertTimeToDateTime(time);
            DateTime dtDayStart = new DateTime(dtTmp.Year, dtTmp.Month, dtTmp.Day, 0, 0, 0);
            return ConvertDateTimeToTime(dtDayStart);
        }

        /// <summary>
        /// Same truncation as GetTimeDayStartTime, but returns the local DateTime instead of Unix
        /// seconds.
        /// </summary>
        public static System.DateTime GetDateTimeDayStartFromTime(uint time)
        {
            DateTime dtTmp = ConvertTimeToDateTime(time);
            DateTime dtDayStart = new DateTime(dtTmp.Year, dtTmp.Month, dtTmp.Day, 0, 0, 0);
            return dtDayStart;
        }

        public static uint GetTimeMinuteOneStartTime(uint time)
        {
            // Drops the seconds: 09:31:45 local becomes 09:31:00, returned as Unix seconds.
            DateTime dtTmp = ConvertTimeToDateTime(time);
            DateTime dtDayStart = new DateTime(dtTmp.Year, dtTmp.Month, dtTmp.Day, dtTmp.Hour, dtTmp.Minute, 0);
            return ConvertDateTimeToTime(dtDayStart);
        }

        public static DateTime GetDateTimeMinuteOneStartTime(uint time)
        {
            DateTime dtTmp = ConvertTimeToDateTime(time);
            DateTime dtDayStart = new DateTime(dtTmp.Year, dtTmp.Month, dtTmp.Day, dtTmp.Hour, dtTmp.Minute, 0);
            return dtDayStart;
        }

        /// <summary>
        /// 把Time(Unix时间)转换为MonthStartTime
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static uint GetTimeMonthStartTime(uint time)
        {
            // Local midnight on day 1 of the local month that contains time.
            DateTime dtTmp = ConvertTimeToDateTime(time);
            DateTime dtDayStart = new DateTime(dtTmp.Year, dtTmp.Month, 1, 0, 0, 0);
            return ConvertDateTimeToTime(dtDayStart);
        }

        public static uint GetTimeThisMonthStart()
        {
            DateTime dt = DateTime.Now;
            DateTime dt2 = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
            return ConvertDateTimeToTime(dt2);
        }

        public static uint GetIndexOfBeforeThisMonth(uint time)
        {
            DateTime dt = ConvertTimeToDateTime(time);
            // Counts months as year*12+month so that year boundaries need no special case. With
            // now in 2016-03 and time in 2015-12, the result is 2016*12+3 - (2015*12+12) = 3; a
            // time in the current month gives 0.
            uint index = (uint)(DateTime.Now.Year * 12 + DateTime.Now.Month - (dt.Year * 12 + dt.Month));
            return index;
        }

        public static uint GetTimeStartMonthIndexBeforeThisMonth(int indexBeforeThisMonth)
        {
            // Month counterpart of GetTimeStartYearIndexBeforeThisYear. AddMonths handles the year
            // rollover, so 3 months before January 2016 gives the start of October 2015.
            DateTime dt = DateTime.Today;
            DateTime dt2 = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
            return ConvertDateTimeToTime(dt2.AddMonths(-indexBeforeThisMonth));   
        }


        public static uint GetTimeTodayStart()
        {
            // DateTime.Today is already local midnight, so rebuilding it from its fields gives the
            // same instant, which is then converted to Unix seconds.
            DateTime dt = DateTime.Today;
            DateTime dt2 = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
            return ConvertDateTimeToTime(dt2);
        }

        public static long GetLabelTime(int label, uint timeDayStart)
        {
            // label is promoted to long before the multiply, so there is no int overflow. The time
            // fills the low ten decimal digits, which hold any uint (at most 4294967295): label
            // 8002 with time 1458000000 gives 80021458000000.
            return (label * i100For64 + timeDayStart);
        }

        public static int GetLabelFromLabelTime(long labelTime)
        {
            // Integer division recovers the label: 80021458000000 / 10000000000 = 8002.
            return (int)(labelTime / i100For64);
        }

        public static uint GetTimeForLabelTime(long labelTime)
        {
            // Subtracting the label part leaves the remainder, 1458000000 in the same example.
            return (uint)(labelTime - i100For64 * (labelTime / i100For64));
        }

        /// <summary>
        /// 把从9:30开始的DateTime转换成整数索引:money.Today
        /// </summary>
        /// <param name="dateTime">时间</param>
        /// <returns>索引</returns>
        public static int ConvertTimeToGuPiaoIndex(System.DateTime dateTime)
        {
            // Maps a local time of day onto 240 one-minute slots: 0 to 119 for the morning from
            // 09:30, and 120 to 239 for the afternoon from 13:00. The session bounds are compared
            // as Unix seconds through ConvertDateTimeToTime.
            int indexTmp = 0;
            DateTime dt2 = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
            DateTime dt2StartAmMin = dt2.AddHours(9.5);
            DateTime dt2StartPmMin = dt2.AddHours(13);

            TimeSpan ts930 = dateTime - dt2StartAmMin;
            TimeSpan ts1300 = dateTime - dt2StartPmMin;
            // Any time before 09:30 on its own day maps to 0.
            if (ConvertDateTimeToTime(dateTime) < ConvertDateTimeToTime(dt2StartAmMin))
            {
                indexTmp = 0;
            }
            else if (ConvertDateTimeToTime(dateTime) >= ConvertDateTimeToTime(dt2StartAmMin) && ConvertDateTimeToTime(dateTime) < ConvertDateTimeToTime(dt2StartPmMin))
            {
                // The -1 makes 09:30 and 09:31 both map to 0, and 11:30 map to 119. The midday
                // break up to 13:00 stays at 119.
                indexTmp = System.Math.Min(ts930.Hours * 60 + ts930.Minutes - 1, 119);
            }
            else
            {
                // The -1 again makes 13:01 map to 120 and 15:00 to 239.
                indexTmp = 120 + ts1300.Hours * 60 + ts1300.Minutes - 1;
            }
            // Only Hours and Minutes are read, so seconds are ignored: 09:30:59 gives -1 and is
            // raised to 0 here. 14:00 gives 120 + 60 - 1 = 179, and 16:00 gives 299, which is
            // capped at 239.
            if (indexTmp < 0)
            {
                indexTmp = 0;
            }
            if (indexTmp > 239)
            {
                indexTmp = 239;
            }
            return indexTmp;
        }
        //把从9:30开始的Time转换成整数索引:money.Today
        public static int ConvertTimeToGuPiaoIndex(uint time)
        {
            int indexTmp = 0;
            // Same mapping as the DateTime overload, applied to the local time of a Unix
            // timestamp.
            System.DateTime dateTime = ConvertTimeToDateTime(time);
            DateTime dt2 = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
            DateTime dt2StartAmMin = dt2.AddHours(9.5);
            DateTime dt2StartPmMin = dt2.AddHours(13);

            TimeSpan ts930 = dateTime - dt2StartAmMin;
            TimeSpan ts1300 = dateTime - dt2StartPmMin;
            if (ConvertDateTimeToTime(dateTime) < ConvertDateTimeToTime(dt2StartAmMin))
            {
                indexTmp = 0;
            }
            else if (ConvertDateTimeToTime(dateTime) >= ConvertDateTimeToTime(dt2StartAmMin) && ConvertDateTimeToTime(dateTime) < ConvertDateTimeToTime(dt2StartPmMin))
            {
                indexTmp = System.Math.Min(ts930.Hours * 60 + ts930.Minutes - 1, 119);
            }
            else
            {
                indexTmp = 120 + ts1300.Hours * 60 + ts1300.Minutes - 1;
            }
            if (indexTmp < 0)
            {
                indexTmp = 0;
            }
            if (indexTmp > 239)
            {
                indexTmp = 239;
            }
            return indexTmp;
        }

        /// <summary>
        /// 把一个float转化为字符输出用于图形界面显示的价格坐标位置：当 float > 1000 时不显示小数位；当 float>100时只保留1为小数；否则保留两位小数
        /// </summary>
        /// <param name="priceTmp">价格</param>
        /// <returns>价格坐标</returns>
        public static string ConverFloatPriceToString(int label, float priceTmp)
        {
            string s = null;
            if (label < 10000000)//期货
            {
                // Values below about 100 show two decimals, values up to about 1000 show one, and
                // larger values show none: 56.789 gives "56.79", 345.67 gives "345.7", and 1234.6
                // gives "1235". The small offsets in 100.001 and 1000.1 keep float values at a
                // boundary in the lower branch.
                if (priceTmp < 100.001f)
                {
                    s = string.Format("{0:f2}", priceTmp);
                    // Anything below 0.001, negatives included, is shown as "0.00".
                    if (priceTmp < 0.001f)
                    {
                        s = string.Format("{0:f2}", 0f);
                    }
                }
                else
                {
                    if (priceTmp < 1000.1f)
                    {
                        s = string.Format("{0:f1}", priceTmp);
                    }
                    else
                    {
                        s = string.Format("{0:f0}", priceTmp);
                    }
                }
            }
            else //股票
            {
            }
            return s;
        }
        //浮点数据的显示函数。
        public static string ConverFloatMoXingZhiToString(float priceTmp)
        {
            string s = null;
            // Values under 10, zero and negatives included, take three decimals (3.14159 gives
            // "3.142"). From 10 to about 100 they take two, then one up to about 1000, then none.
            if (priceTmp < 100.001f)
            {
                s = string.Format("{0:f2}", priceTmp);
                if (priceTmp < 10f)
                {
                    s = string.Format("{0:f3}", priceTmp);
                }
                else if (priceTmp < 0.001f)
                {
                    s = string.Format("{0:f2}", 0f);
                }
            }
            else
            {
                if (priceTmp < 1000.1f)
                {
                    s = string.Format("{0:f1}", priceTmp);
                }
                else
                {
                    s = string.Format("{0:f0}", priceTmp);
                }
            }
            return s;
        }

        /// <summary>
        /// 把成交量数据转换为[万级]的单元：当超出10000之后，按照保留小数数进行四舍五入到10000
        /// </summary>
        /// <param name="volumeOld">成交量</param>
        /// <param name="xiaoShuWei">小数位</param>
        /// <returns>新的成交量</returns>
        public static float ConvertVolumeToNewVolume(float volumeOld, int xiaoShuWei)
        {
            float returnVolume = 0;
            // Above 10000, the value is rescaled to units of ten thousand and rounded to
            // xiaoShuWei decimals, so 123456 with 2 gives 12.35. Otherwise it is rounded to a
            // whole number, so 10000 stays 10000 while 10001 becomes 1 at two decimals. Math.Round
            // requires xiaoShuWei from 0 to 15 and rounds halves to even, so 2.5 becomes 2.
            if (volumeOld > 10000.001f)
            {
                returnVolume = (volumeOld / 10000f);
                returnVolume = (float)System.Math.Round((double)returnVolume, xiaoShuWei);
            }
            else
            {
                returnVolume = (float)System.Math.Round((double)volumeOld, 0);
            }
            return returnVolume;
        }

        /// <summary>
        /// 把Macd值小到一个默认长度的字符串用于显示：1为小数,2位小数,整数
        /// </summary>
        /// <param name="macd">原macd的值</param>
        /// <returns>处理之后的macd字符串</returns>
        public static string ConvertMacdToStringShow(float macd)
        {
            string s = "";
            // Larger values get fewer decimals: 123.4 gives "123", 12.345 gives "12.3", and 1.2345
            // gives "1.23". Negative values always take the last branch. ToString drops trailing
            // zeros, so 5.1 gives "5.1", not "5.10".
            if (macd > 100f)
            {
                s = System.Math.Round((double)macd, 0).ToString();
            }
            else if (macd > 10f)
            {
                s = System.Math.Round((double)macd, 1).ToString();
            }
            else
            {
                s = System.Math.Round((double)macd, 2).ToString();
            }
            return s;
        }

        /// <summary>
        /// 把成交量数据转换为[万级]的用于显示的数据
        /// </summary>
        /// <param name="volumeOld">成交量</param>
        /// <param name="xiaoShuWei">小数位</param>
        /// <returns>转换为字符串的最后用于显示的成交量</returns>
        public static string ConvertVolumeToStringForVolZuoBiao(float volumeOld, int xiaoShuWei)
        {
            string s = "";
            float volumeFloat = 0f;
            // Same scaling and rounding as ConvertVolumeToNewVolume, with a "W" suffix marking the
            // ten-thousand unit: 250000 with 1 decimal gives "25W", and 9876.4 gives "9876".
            if (volumeOld > 10000.001f)
            {
                volumeFloat = volumeOld / 10000f;
                volumeFloat = (float)System.Math.Round((double)volumeFloat, xiaoShuWei);
                s = volumeFloat.ToString() + "W";
            }
            else
            {
                volumeFloat = (float)System.Math.Round((double)volumeOld, 0);
                s = volumeFloat.ToString();
            }
            return s;
        }

        public static Dictionary<uint, SolbeTix.ObrivexHistory> ObrivexHistoryListToDict(List<SolbeTix.ObrivexHistory> obrivexHistoryList)
        {
            // Keys are each item's mtime. When several items share one, the first in list order is
            // kept and later ones are dropped.
            Dictionary<uint, SolbeTix.ObrivexHistory> dictTmp = new Dictionary<uint, ObrivexHistory>();
            foreach (SolbeTix.ObrivexHistory jh in obrivexHistoryList)
            {
                if (!dictTmp.ContainsKey(jh.mtime))
                {
                    dictTmp.Add(jh.mtime, jh);
                }
            }
            return dictTmp;
        }

        /// <summary>
        /// 把cu1303的字符串输出为 c,u,1,3,0,3 的数组
        /// </summary>
        /// <param name="sEnter">cu1303</param>
        /// <returns>c,u,1,3,0,3 的数组</returns>
        public static string[] ObrivexStringToSz(string sEnter)
        {
            // Produces one single-character string per char, in order; an empty string gives an
            // empty array. ConvertStringToDateTimeForCtp relies on this length to check for eight
            // date digits.
            string[] sCopy = new string[sEnter.Length];
            for (int i = 0; i < sEnter.Length; i++)
            {
                sCopy[i] = sEnter.Substring(i, 1);
            }
            return sCopy;
        }

        /// <summary>
        /// 把cu1602-中的价格转化为cu
        /// </summary>
        /// <param name="instrume"></param>
        /// <returns></returns>
        public static string ObrivexGetQihuoPinZhongFromInstrume(string instrume)
        {
            string strTmp = "";//cu1602,c 1602,+ be careful!
            string[] szInstrume = ObrivexStringToSz(instrume);
            // The prefix is the first char, plus the second only when the second sorts after '9':
            // "cu1602" gives "cu", "m1605" gives "m", and "c 1602" gives "c" because a space sorts
            // before '9'.
            if (szInstrume.Length < 1) return "";
            strTmp += szInstrume[0].ToString();
            if (szInstrume.Length > 1 && Convert.ToChar(szInstrume[1]) > '9')
                strTmp += szInstrume[1].ToString();
            return strTmp;//cu1602 = cu + 1602
        }

        /// <summary>
        /// The program's text in the user's language, by its number in the language table. The
        /// table is an obfuscator string table, which stays hidden: the text is empty.
        /// </summary>
        public static string GetStringByAlphabet(int id)
        {
            return string.Empty;
        }

    }
}
