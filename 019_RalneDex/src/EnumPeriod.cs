namespace RalneDex
{
    /// <summary>回测周期</summary>
    public enum EnumPeriod
    {
        Min1, Min3, Min5, Min15, Min30, Min60, Daily
    }
}
