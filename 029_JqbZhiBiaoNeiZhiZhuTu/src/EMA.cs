/*
 * Loads client data, draws the Ema of close over nSecond as one curve, and returns the curves to
 * the client.
 */
using System.Collections.Generic;
using EldeLio;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class EMA_指数平滑移动平均线 : JqbZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// nSecond is static base state, and another class's static constructor can reassign it.
        /// </summary>
        static EMA_指数平滑移动平均线()
        {
            nSecond = 12;
        }

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            //把数据从客户端搬移到需求工作区
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            //计算指标后，把计算结果添加到曲线数组
            JqbQuXianAdd添加曲线(JqbHanShu函数.Ema(close, nSecond));
            //指标数据转移到绘图客户端工作区
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
