using System;

namespace RalneDex
{
    /// <summary>
    /// 北京时间(UTC+8)
    /// </summary>
    public class QiHuoTime
    {
        public static DateTime GetBeiJingTime()
        {
            return DateTime.UtcNow.AddHours(8);
        }
    }
}
