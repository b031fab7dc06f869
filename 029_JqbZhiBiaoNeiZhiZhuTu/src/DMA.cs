/*
 * Draws one curve from the DMA helper on close prices, weighted by jqbQuanZhongCurrent, between
 * loading client data and returning it.
 */
using System.Collections.Generic;
using EldeLio;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class DMA_动态移动平均线 : JqbZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// Sets a static shared weight once, before this class is first used.
        /// </summary>
        static DMA_动态移动平均线()
        {
            jqbQuanZhongCurrent = (float)0.8;
        }

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            //把数据从客户端搬移到需求工作区
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            //计算指标后，把计算结果添加到曲线数组
            JqbQuXianAdd添加曲线(JqbHanShu函数.DMA(close, jqbQuanZhongCurrent));
            //指标数据转移到绘图客户端工作区
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
