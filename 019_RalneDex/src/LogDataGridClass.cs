using System;

namespace RalneDex
{
    /// <summary>
    /// 日志表格(dataGridForLog)的一行: 时间与内容
    /// </summary>
    public class LogDataGridClass
    {
        public string time { get; set; }
        public string message { get; set; }
        public string content { get; set; }
        public string xinXiTime { get; set; }
        public string textInfo { get; set; }
        public string logItem { get; set; }
        public string logContent { get; set; }
        public string jqbUInfo { get; set; }
        public string jqbDateTimeInfo { get; set; }
        public string LogTime { get; set; }
        public string LogType { get; set; }
        public string LogStr { get; set; }
        public string LogName { get; set; }
        public string LogMachine { get; set; }
        public string SeriesofLogData { get; set; }
        public string logDataString { get; set; }

        /// <summary>一条异常日志: 时间、消息和全文</summary>
        public static LogDataGridClass FromException(Exception ex)
        {
            string now = DateTime.Now.ToString();
            return new LogDataGridClass { time = now, LogTime = now, message = ex.Message, LogType = ex.GetType().Name, content = ex.ToString(), LogStr = ex.ToString() };
        }
    }
}
