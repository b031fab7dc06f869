namespace LordaZa
{
    /// <summary>
    /// 止损或这止盈类型
    /// </summary>
    public enum SlTpType
    {
        /// <summary>
        /// Sl is 0 and Tp is 1 by default numbering.
        /// </summary>
        Sl,
        Tp,
    }
}
