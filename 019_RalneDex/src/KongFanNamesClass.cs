namespace RalneDex
{
    /// <summary>
    /// 复盘模型的名称(开始页"复盘模型"列表的第一项)
    /// </summary>
    public class KongFanNamesClass
    {
        public const string CORR_DTW = "自身复盘模型";
    }
}
