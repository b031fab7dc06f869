/*
 * Loads the client data, adds the series from AvlV as one curve, then returns the curves to the
 * client.
 */
using System.Collections.Generic;
using EldeLio;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class Avl_均价线 : JqbZhiBiaoMoXingBase指标模型基类
    {
        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            //把数据从客户端搬移到需求工作区
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            //计算指标后，把计算结果添加到曲线数组
            vTmp1 = AvlV();
            // This cast throws unless AvlV returned a List<float>.
            JqbQuXianAdd添加曲线((List<float>)vTmp1);
            //指标数据转移到绘图客户端工作区
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
