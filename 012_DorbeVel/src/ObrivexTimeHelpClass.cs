using System.Collections.Generic;
using System.Linq;
using SolbeTix;

namespace DorbeVel
{
    public static class ObrivexTimeHelpClass
    {
        /// <summary>
        /// 时间所在那天的00:00:00
        /// </summary>
        public static uint ObrivexTimeToTimeToDate(uint time)
        {
            return ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time).Date);
        }

        /// <summary>
        /// 按键从新到旧排好的缓存: 最新一天往前 jianGedays 天的时间, 缓存为空时为0
        /// </summary>
        public static uint ObrivexTimeToTimeToDateKeyLong<T>(Dictionary<uint, T> dictSortedDes, uint jianGedays)
        {
            if (dictSortedDes.Count < 1)
            {
                return 0;
            }
            uint newest = dictSortedDes.Keys.First();
            return newest > jianGedays * 86400u ? newest - jianGedays * 86400u : 0;
        }

        /// <summary>
        /// 时间所在那天的日期数, 如2012年11月5日为20121105
        /// </summary>
        public static uint ObrivexTimeToTimeToDateKeyLongReverse(uint time)
        {
            return uint.Parse(ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time).ToString("yyyyMMdd"));
        }
    }
}
