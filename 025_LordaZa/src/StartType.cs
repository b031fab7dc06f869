namespace LordaZa
{
    /// <summary>
    /// 启动类型
    /// </summary>
    public enum StartType
    {
        /// <summary>
        /// DllLoad is 0, ShouDong is 1, and Auto is 2 by default numbering.
        /// </summary>
        DllLoad,
        ShouDong,
        Auto
    }
}
