using System.Collections.Generic;

namespace RalneDex
{
    /// <summary>
    /// 优化目标: 优化结果按所选目标排序(JqbGuiYiHelp 按这些名字分支)
    /// </summary>
    public class MuBiao
    {
        public static List<string> muBiaoList = new List<string>
        {
            "JqbYouHuaMuBiao绩效",
            "JqbYouHuaMuBiao稳定性",
            "JqbYouHuaMuBiao风险收益比",
            "JqbYouHuaMuBiao回报回撤比",
            "JqbYouHuaMuBiao绩效和回报回撤比",
        };
    }
}
