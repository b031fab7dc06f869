using System.Collections.Generic;

namespace DorbeVel
{
    /// <summary>
    /// 当前配置的商品: 导入时用的商品标识
    /// </summary>
    public class TestMainWindow
    {
        public static TestMainWindow obrivexMainMY = new TestMainWindow();

        public int confLabel;

        /// <summary>
        /// 每次查询所画的历史统计表的商品标识
        /// </summary>
        public static List<List<int>> HistoryConfLabelListListOfEveryQueryCall()
        {
            return new List<List<int>> { new List<int> { obrivexMainMY.confLabel } };
        }
    }
}
