/*
 * Computes three MaV moving averages of close over periods 10, 20 and 30 into vTmp1 to vTmp3, then
 * draws them in that order.
 */
using System.Collections.Generic;
using EldeLio;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class Ma_3条简单移动平均线 : JqbZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// These periods are static, so they are shared base state set once before this class is
        /// first used.
        /// </summary>
        static Ma_3条简单移动平均线()
        {
            periodShort = 10;
            periodMiddle = 20;
            periodLong = 30;
        }

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            //把数据从客户端搬移到需求工作区
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            //计算指标后，把计算结果添加到曲线数组
            vTmp1 = JqbHanShu函数.MaV(close, periodShort);
            vTmp2 = JqbHanShu函数.MaV(close, periodMiddle);
            vTmp3 = JqbHanShu函数.MaV(close, periodLong);
            // Each cast throws unless MaV returned a List<float>.
            JqbQuXianAdd添加曲线((List<float>)vTmp1);
            JqbQuXianAdd添加曲线((List<float>)vTmp2);
            JqbQuXianAdd添加曲线((List<float>)vTmp3);

            //指标数据转移到绘图客户端工作区
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
