using System;

namespace LordaZa
{
    /// <summary>
    /// 日志表的一行: 时间、来源和消息.
    /// </summary>
    public class LogDataGridClass
    {
        public LogDataGridClass(string source, string message)
        {
            Time = DateTime.Now;
            Source = source;
            Message = message;
        }

        public DateTime Time { get; private set; }

        public string Source { get; private set; }

        public string Message { get; private set; }
    }
}
