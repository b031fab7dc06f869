/*
 * Computes three MovingAverage series of CLOSE with periods 10, 50 and 90 and draws them from
 * short to long, then records a call count in debugStringOut.
 */
using SolbeTix;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class Ma_3条简单移动平均线 : EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public static int periodShort = 10;
        public static int periodMiddle = 50;
        public static int periodLong = 90;
        /// <summary>
        /// This counter is static, so it is shared by all instances and counts the calls made
        /// across all of them, not the calls of one instance.
        /// </summary>
        public static int count = 0;
        /// <summary>
        /// 根据点列表，返回点列表
        /// </summary>
        /// <param name="listObjectIn"></param>
        /// <returns></returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);

            vTmp1 = EldeLio.ObrivexHanShu函数.MovingAverage(this.CLOSE, periodShort);
            vTmp2 = EldeLio.ObrivexHanShu函数.MovingAverage(this.CLOSE, periodMiddle);
            vTmp3 = EldeLio.ObrivexHanShu函数.MovingAverage(this.CLOSE, periodLong);

            base.Draw(vTmp1);//点列表，对应的颜色，对应的周期标记，在绘图时使用
            base.Draw(vTmp2);//点列表，对应的颜色，对应的周期标记，在绘图时使用
            base.Draw(vTmp3);//点列表，对应的颜色，对应的周期标记，在绘图时使用

            // The post-increment stores the value from before the increment, so the first call
            // writes "0", the second writes "1", and so on.
            this.debugStringOut = (count++).ToString();
            return DataReturn();
        }
    }
}
