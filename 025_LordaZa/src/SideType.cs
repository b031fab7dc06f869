namespace LordaZa
{
    /// <summary>
    /// Ask is 0 and Bid is 1; stored side codes depend on these values.
    /// </summary>
    public class SideType
    {
        /// <summary>
        /// 卖方
        /// </summary>
        public const int Ask = 0;
        /// <summary>
        /// 买方
        /// </summary>
        public const int Bid = 1;
    }
}
