/*
 * Draws one series from SmoothedMovingAverage applied to CLOSE with two float weights, between the
 * DataGet call and the DataReturn call.
 */
using SolbeTix;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class SMA_移动平均线 : EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// These two static weights (2 and 1) are shared by all instances and are passed in the
        /// order before, then current.
        /// </summary>
        public static float jqbQuanZhongBefore = 2;
        public static float jqbQuanZhongCurrent = 1;
        /// <summary>
        /// 根据点列表，返回点列表
        /// </summary>
        /// <param name="listObjectIn"></param>
        /// <returns></returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);
            base.Draw(EldeLio.ObrivexHanShu函数.SmoothedMovingAverage(this.CLOSE, jqbQuanZhongBefore,jqbQuanZhongCurrent));
            return DataReturn();
        } 
    }
}
