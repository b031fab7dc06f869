using System.Globalization;

namespace LordaZa
{
    /// <summary>
    /// 报价和数量的显示文字.
    /// </summary>
    public static class SpecialProcess
    {
        public static string FloatToStringToSM(ref float value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static string IntToStringToSM(ref int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
