/*
 * Draws one curve from the SMA helper on close, weighted by jqbQuanZhongBefore and
 * jqbQuanZhongCurrent, between loading and returning client data.
 */
using System.Collections.Generic;
using EldeLio;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class SMA_移动平均线 : JqbZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// Sets the two static weights to 2 and 1, which other indicators share.
        /// </summary>
        static SMA_移动平均线()
        {
            jqbQuanZhongBefore = (float)2;
            jqbQuanZhongCurrent = (float)1;
        }

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            //把数据从客户端搬移到需求工作区
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            //计算指标后，把计算结果添加到曲线数组
            JqbQuXianAdd添加曲线(JqbHanShu函数.SMA(close, jqbQuanZhongBefore, jqbQuanZhongCurrent));
            //指标数据转移到绘图客户端工作区
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
