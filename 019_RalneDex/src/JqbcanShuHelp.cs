using System;

namespace RalneDex
{
    /// <summary>
    /// 参数遍历辅助
    /// </summary>
    public class JqbcanShuHelp
    {
        /// <summary>
        /// 步长放大倍数: value 保留 m 位小数
        /// </summary>
        public static double GetPowNewForM(double value, int m)
        {
            return Math.Round(value, m);
        }
    }
}
