/*
 * Draws one series from DynamicMovingAverage applied to CLOSE with a single float weight, between
 * the DataGet call and the DataReturn call.
 */
using SolbeTix;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class DMA_动态移动平均线 : EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// This static weight is shared by every instance, and the value 0.8F is passed unchanged
        /// to DynamicMovingAverage on each call.
        /// </summary>
        public static float jqbQuanZhongCurrent = 0.8F;
        /// <summary>
        /// 根据点列表，返回点列表
        /// </summary>
        /// <param name="listObjectIn"></param>
        /// <returns></returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);
            base.Draw(EldeLio.ObrivexHanShu函数.DynamicMovingAverage(this.CLOSE, jqbQuanZhongCurrent));
            return DataReturn();
        } 
    }
}
