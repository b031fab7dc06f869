namespace LordaZa
{
    /// <summary>
    /// CTP offset-flag codes as the broker sends them in CombOffsetFlag.
    /// </summary>
    public class ctpConstWords
    {
        public const string OffsetFlagTypeEnumOpen = "0";
        public const string OffsetFlagTypeCly = "1";
        public const string OffsetFlagTypeForceClose = "2";
    }
}
