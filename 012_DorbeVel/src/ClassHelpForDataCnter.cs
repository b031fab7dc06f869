using System.Collections.Generic;

namespace DorbeVel
{
    public static class ClassHelpForDataCnter
    {
        public static void JqbLabelCreateForLoadData(MainWindow window, string content)
        {
            window.labelForShangPing.Content = content;
        }

        /// <summary>
        /// 有日数据缓存的商品不再载入
        /// </summary>
        public static bool JqbBusinessIdCheck(int label)
        {
            return MainWindow.obrivexHistoryDayOneDictQiHuo.ContainsKey((uint)label);
        }
    }
}
