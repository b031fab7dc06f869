using System;
using System.Globalization;
using SolbeTix;

namespace RalneDex
{
    /// <summary>
    /// 文本与数字、时间的转换
    /// </summary>
    public static class ObrivexExtensionHelp
    {
        /// <summary>文本转整数(可带小数, 舍去小数部分); 不能转换时返回 defaultValue</summary>
        public static int ObrivexStr2Int(this string text, int defaultValue = 0)
        {
            double value;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return (int)value;
            }
            return defaultValue;
        }

        public static string ObrivexF2Str(this float value)
        {
            return value.ToString("F2", CultureInfo.InvariantCulture);
        }

        /// <summary>1970年起的秒数显示为日期时间</summary>
        public static string ToObrivexDateTimeToShow_new(this uint time)
        {
            return ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time).ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
