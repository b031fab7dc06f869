namespace LordaZa
{
    /// <summary>
    /// 品种类型(LeiXingEnum)的显示名. No table of Chinese names is in the tree, so a type shows its code.
    /// </summary>
    public static class EnumChineseHelp
    {
        public static string ToChinese(string leiXing)
        {
            return leiXing;
        }
    }
}
