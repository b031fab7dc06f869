namespace RalneDex
{
    /// <summary>复盘模型</summary>
    public enum EnumFuPanMoXing
    {
        用假期循环模型复盘, 用月循环模型复盘
    }
}
