namespace RalneDex
{
    /// <summary>优化方式</summary>
    public enum EnumYouHuaType
    {
        暴力优化平台, 暴力优化测试1, 暴力优化测试2
    }
}
