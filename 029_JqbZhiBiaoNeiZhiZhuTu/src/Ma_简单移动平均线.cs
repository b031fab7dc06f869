/*
 * Stores MovingAverage of CLOSE with periodShort in the inherited vTmp1 and draws it, with DataGet
 * called first and DataReturn last.
 */
using SolbeTix;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class Ma_简单移动平均线 : EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public static int periodShort = 10;
        /// <summary>
        /// Only periodShort reaches MovingAverage, so changing this static value leaves the drawn
        /// line as it is.
        /// </summary>
        public static int periodLong = 30;
        /// <summary>
        /// 根据点列表，返回点列表
        /// </summary>
        /// <param name="listObjectIn"></param>
        /// <returns></returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);

            vTmp1 = EldeLio.ObrivexHanShu函数.MovingAverage(this.CLOSE, periodShort);
            base.Draw(vTmp1);//点列表，对应的颜色，对应的周期标记，在绘图时使用
            return DataReturn();
        }

    }
}
