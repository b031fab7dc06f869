using System;
using System.Collections.Generic;
using SolbeTix;

namespace RalneDex
{
    /// <summary>
    /// 一套参数的取值和转换(遗传优化的参数方案)
    /// </summary>
    public class CanShuMulDaoChuHelpLin
    {
        /// <summary>
        /// 没有当前值的参数取默认值
        /// </summary>
        public static void ObrivexSetCanShuValueList2(List<CanShu> canShuList)
        {
            foreach (CanShu canShu in canShuList)
            {
                if (string.IsNullOrEmpty(canShu.valueCurrent))
                {
                    canShu.valueCurrent = canShu.valueDefaul;
                }
            }
        }

        /// <summary>
        /// 执行转换: 整数参数的值取整
        /// </summary>
        public static void ObrivexDoEvents(List<CanShu> canShuList)
        {
            foreach (CanShu canShu in canShuList)
            {
                if (canShu.type == typeof(int).Name && !string.IsNullOrEmpty(canShu.valueCurrent))
                {
                    canShu.valueCurrent = ((int)Math.Round(Convert.ToDouble(canShu.valueCurrent))).ToString();
                }
            }
        }
    }
}
