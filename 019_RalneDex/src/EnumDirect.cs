namespace RalneDex
{
    /// <summary>交易方向</summary>
    public enum EnumDirect
    {
        空, 多
    }
}
