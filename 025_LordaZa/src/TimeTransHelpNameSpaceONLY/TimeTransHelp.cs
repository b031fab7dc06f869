using System;

namespace TimeTransHelpNameSpaceONLY
{
    /// <summary>
    /// 时间界限.
    /// </summary>
    public static class TimeTransHelp
    {
        /// <summary>
        /// 三周前的今天零点.
        /// </summary>
        public static DateTime JqbConstWeek3
        {
            get { return DateTime.Today.AddDays(-21); }
        }
    }
}
