/*
 * Computes a rolling 5-period sum of CLOSE with the series' SUM method and adds it as the one
 * curve that the base class returns.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using EldeLio;//本地库文件（用于调用一些公共函数）

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    // 累加函数
    //
    // 求N日内的和
    // SUM(CLOSE,M)，  M=0，从第一个有效值开始求和
    // SUM(CLOSE,M)，  M>0，简单移动平均值=SUM(CLOSE,M)/M
    // SUM(CLOSE,M)，  M?，动态移动平均值

    public class Sum_累加 : JqbZhiBiaoMoXingBase指标模型基类
    {
        //指标参数
        //周期时间长     
        static uint periodShort = 5;

        //本模型所需要的数据
        //价格指标/参考值内置默认

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {            
            //获取数据
            JqbDataGetFromClient从客户端获取数据(listObjectIn);

            //指标计算
            //-----------------------------------------------------------            
            vTmp1 = CLOSE.SUM(periodShort);
            // Example: closes 1, 2, 3, 4, 5 sum to 15 at the fifth bar. Dividing by periodShort
            // gives 3, which is the 5-bar simple average.
            JqbQuXianAdd添加曲线(vTmp1);

            //结果传输到客户端
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
