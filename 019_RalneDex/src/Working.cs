namespace RalneDex
{
    /// <summary>
    /// 日志行的文字: 每次添加的文字接在消息后面
    /// </summary>
    public class Working
    {
        public static void AddListLog(LogDataGridClass log, string text)
        {
            log.message = string.IsNullOrEmpty(log.message) ? text : log.message + " " + text;
        }
    }
}
