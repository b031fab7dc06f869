namespace DorbeVel
{
    public static class ClassHelpForDataCnter
    {
        public static void JqbLabelCreateForLoadData(MainWindow window, string content)
        {
            window.labelForShangPing.Content = content;
        }

        /// <summary>
        /// 商品标识不在 1 到 999998 之间时为真, 不载入
        /// </summary>
        public static bool JqbBusinessIdCheck(int label)
        {
            return label < 1 || label > 999998;
        }
    }
}
