/*
 * Puts six averages of close side by side: Ma, SMA, Ema, DMA and WMA from the helper class plus
 * the base Avl series, each as its own curve.
 */
using System.Collections.Generic;
using EldeLio;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class MaMul_多种类型均线比较 : JqbZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// Ma, Ema and WMA share nSecond of 20, while SMA gets weights 2 and 1 and DMA gets 0.8
        /// through separate fields.
        /// </summary>
        static MaMul_多种类型均线比较()
        {
            nSecond = 20;
            jqbQuanZhongBeforeForSma = 2;
            jqbQuanZhongCurrentForSma = 1;
            jqbQuanZhongCurrentForDma = (float)0.8;
        }

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            //把数据从客户端搬移到需求工作区
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            //计算指标后，把计算结果添加到曲线数组
            JqbQuXianAdd添加曲线(JqbHanShu函数.Ma(close, nSecond));
            JqbQuXianAdd添加曲线(JqbHanShu函数.SMA(close, jqbQuanZhongBeforeForSma, jqbQuanZhongCurrentForSma));
            JqbQuXianAdd添加曲线(JqbHanShu函数.Ema(close, nSecond));
            JqbQuXianAdd添加曲线(JqbHanShu函数.DMA(close, jqbQuanZhongCurrentForDma));
            JqbQuXianAdd添加曲线(JqbHanShu函数.WMA(close, nSecond));
            JqbQuXianAdd添加曲线(Avl());
            //指标数据转移到绘图客户端工作区
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
