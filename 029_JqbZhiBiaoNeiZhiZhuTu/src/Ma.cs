/*
 * Draws two moving averages of close as curves: MaV over periodShort, passed through vTmp1, and Ma
 * over periodLong.
 */
using System.Collections.Generic;
using EldeLio;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class Ma_简单移动平均线 : JqbZhiBiaoMoXingBase指标模型基类
    {
        static Ma_简单移动平均线()
        {
            // Short period 10 and long period 30 are static members inherited from the base.
            periodShort = 10;
            periodLong = 30;
        }

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            //把数据从客户端搬移到需求工作区
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            //计算指标后，把计算结果添加到曲线数组
            vTmp1 = JqbHanShu函数.MaV(close, periodShort);
            JqbQuXianAdd添加曲线((List<float>)vTmp1);
            // Ma's result is added directly, without a cast.
            JqbQuXianAdd添加曲线(JqbHanShu函数.Ma(close, periodLong));
            //指标数据转移到绘图客户端工作区
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
