/*
 * Builds a two-curve channel, HHV of high and LLV of low, both over the same nSecond of 20, after
 * loading client data.
 */
using System.Collections.Generic;
using EldeLio;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class HHLandLLV最高最低通道 : JqbZhiBiaoMoXingBase指标模型基类
    {
        static HHLandLLV最高最低通道()
        {
            nSecond = 20;
        }

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            //把数据从客户端搬移到需求工作区
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            //计算指标后，把计算结果添加到曲线数组
            JqbQuXianAdd添加曲线(JqbHanShu函数.HHV(high, nSecond));
            // The low curve is added after the HHV curve.
            JqbQuXianAdd添加曲线(JqbHanShu函数.LLV(low, nSecond));
            //指标数据转移到绘图客户端工作区
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
