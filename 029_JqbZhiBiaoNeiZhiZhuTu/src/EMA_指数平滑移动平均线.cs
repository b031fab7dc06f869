/*
 * Draws one series from ExponentialMovingAverage applied to CLOSE with a fixed integer period,
 * between the DataGet call and the DataReturn call.
 */
using SolbeTix;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class EMA_指数平滑移动平均线 : EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// This static period is shared by all instances, so setting it to a value other than 12
        /// changes the output of every instance.
        /// </summary>
        public static int nSecond = 12;
        /// <summary>
        /// 根据点列表，返回点列表
        /// </summary>
        /// <param name="listObjectIn"></param>
        /// <returns></returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);

            base.Draw(EldeLio.ObrivexHanShu函数.ExponentialMovingAverage(this.CLOSE, nSecond));
            return DataReturn();
        } 
    }
}
