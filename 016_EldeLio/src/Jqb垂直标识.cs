namespace EldeLio
{
    /// <summary>The signal mark codes TradeXinHaoShow writes to chuiZhiListOut: 1 买开, 2 卖开.</summary>
    public enum Jqb垂直标识
    {
        多 = 1,
        空 = 2
    }
}
