namespace LordaZa
{
    /// <summary>
    /// 客户端的公共文字.
    /// </summary>
    public static class Statics
    {
        public static class ClientPublicVar
        {
            /// <summary>
            /// 关于框的说明文字; it stands in the hidden resource table, so it is empty.
            /// </summary>
            public static string PublicAboutLongTime = string.Empty;
        }
    }
}
