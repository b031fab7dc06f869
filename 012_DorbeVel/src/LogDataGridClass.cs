namespace DorbeVel
{
    /// <summary>
    /// 日志表格的一行: 时间和内容
    /// </summary>
    public class LogDataGridClass
    {
        public string WZ { get; set; }

        public string Content { get; set; }
    }
}
