namespace LordaZa
{
    /// <summary>
    /// 输入框文字的检查和转换.
    /// </summary>
    public static class tool
    {
        public static bool cStringBlank(string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }

        /// <summary>
        /// 文字 -> 整数; 不是整数时为 0.
        /// </summary>
        public static int cIntParseForYunSuan(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }
    }
}
