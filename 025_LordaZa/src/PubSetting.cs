namespace LordaZa
{
    /// <summary>
    /// 输入框数值的检查.
    /// </summary>
    public static class PubSetting
    {
        /// <summary>
        /// 文字是数 0 时为真.
        /// </summary>
        public static bool IsZero(string text)
        {
            double value;
            return double.TryParse(text, out value) && value == 0;
        }
    }
}
