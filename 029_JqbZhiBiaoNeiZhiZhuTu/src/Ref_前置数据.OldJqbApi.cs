/*
 * Produces two lagged copies of CLOSE, one period back and five periods back, using the series'
 * REF method. They are added in that order as the curves the base class returns.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using EldeLio;//本地库文件（用于调用一些公共函数）

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    // Ref前置数据函数，输出当前数据前的数据
    // ref(C,1) 表示获取close的前一值  ref(C,3) 表示获取close的前三值

    public class Ref_前置数据 : JqbZhiBiaoMoXingBase指标模型基类
    {
        //指标参数
        //周期时间短     
        static uint periodShort = 1;//单位：个周期数       
        //指标参数
        //周期时间长     
        static uint periodLong = 5;//单位：个周期数

        //本模型所需要的数据
        //价格指标/参考值内置默认

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            //获取数据
            JqbDataGetFromClient从客户端获取数据(listObjectIn);

            //指标计算
            //-----------------------------------------------------------
            vTmp1 = CLOSE.REF(periodShort);          
            // Example: closes 10, 11, 12, 13, 14, 15 give 10 at the last bar, five values back.
            vTmp2 = CLOSE.REF(periodLong);
            // Added first, so the one-period lag is the first curve returned.
            JqbQuXianAdd添加曲线(vTmp1);
            // Added second, so the five-period lag is the second curve returned.
            JqbQuXianAdd添加曲线(vTmp2);

            //结果传输到客户端
            return JqbDataTransToClient传递数据到客户端();
        }

    }
}
