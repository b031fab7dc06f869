namespace RalneDex
{
    /// <summary>周期列表中的特殊条件</summary>
    public enum EnumSpecialString
    {
        KLineOverZero, KLineMoreF, CCIOpenSell, JinZhengC, JinZhengB, JinZhengA, JinZhengC120, JinZhengB15, JinZhengA1F, JinZhengOpen125, JinZhengGuZhenOpenBottom, JinZhengA10_120_60_30, JinZhengA13DF35
    }
}
