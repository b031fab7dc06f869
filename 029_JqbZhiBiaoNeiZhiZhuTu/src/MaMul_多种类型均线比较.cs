/*
 * Draws six series in a fixed order: MovingAverage, SmoothedMovingAverage,
 * ExponentialMovingAverage, DynamicMovingAverage, WMAList and AveragePrice. The first five read
 * CLOSE, while AveragePrice also reads AMOUNT, VOL and LABEL.
 */
using System;
using SolbeTix;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class MaMul_多种类型均线比较 : EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// This one static period feeds MovingAverage, ExponentialMovingAverage and WMAList alike,
        /// so changing it shifts all three lines together.
        /// </summary>
        public static int nSecond = 20;
        /// <summary>
        /// SmoothedMovingAverage takes these two weights (2 and 1) instead of a period, so nSecond
        /// has no effect on that line.
        /// </summary>
        public static float jqbQuanZhongBeforeForSma = 2;
        public static float jqbQuanZhongCurrentForSma = 1;
        /// <summary>
        /// This weight of 0.8F matches the default in DMA_动态移动平均线, but it is a separate static
        /// field, so each can change on its own.
        /// </summary>
        public static float jqbQuanZhongCurrentForDma = 0.8F;
        /// <summary>
        /// 根据点列表，返回点列表
        /// </summary>
        /// <param name="listObjectIn"></param>
        /// <returns></returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);
            base.Draw(EldeLio.ObrivexHanShu函数.MovingAverage(this.CLOSE, nSecond));
            base.Draw(EldeLio.ObrivexHanShu函数.SmoothedMovingAverage(this.CLOSE, jqbQuanZhongBeforeForSma, jqbQuanZhongCurrentForSma));
            base.Draw(EldeLio.ObrivexHanShu函数.ExponentialMovingAverage(this.CLOSE, nSecond));
            base.Draw(EldeLio.ObrivexHanShu函数.DynamicMovingAverage(this.CLOSE, jqbQuanZhongCurrentForDma));
            base.Draw(EldeLio.ObrivexHanShu函数.WMAList(this.CLOSE, nSecond));
            base.Draw(EldeLio.ObrivexHanShu函数.AveragePrice(this.AMOUNT,this.VOL, this.CLOSE, this.LABEL));

            return DataReturn();
        }
    }
}
