namespace LordaZa
{
    /// <summary>
    /// 界面皮肤的选择: 当前皮肤名, 空时不换肤.
    /// </summary>
    public static class TraderManagementSourceCS
    {
        public static string JqbCurrentSkinName = string.Empty;
    }
}
