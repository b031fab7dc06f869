/*
 * Computes three simple moving averages of CLOSE, over 10, 20 and 80 bars, from the client data
 * loaded by the base class. The results go into the inherited fields vTmp1–vTmp3 and are then
 * added as curves short, middle, long. The base class returns the packaged curves in that order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using EldeLio;//本地库文件（用于调用一些公共函数）

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    //移动平均线：（同时生成3条）
    //• 移动平均线（MA Moving Average）是各种技术分析手段中最常用的一种方法之一。
    //  它利用统计方法，把一定周期内的各种数据总和除以周期算出平均值，这是价格
    //  的«平均线»或称«移动平均线»。MA利用的是统计学中的移动平均原理。
    //  操作中，MA主要集中于对中、长线市场趋势的分析上。 
    //• 投资者首先必须选择参加平均值计算的价格的周期。这个周期可以是5天，也可以
    //  是130天。周期越长，移动平均线就越平滑，越具有趋势性，而且对市场波动的反
    //  应就越都迟缓。反过来，周期越短，移动平均线的弯曲度就越大，越能反映价格的
    //  变动，很有可能使分析师做出错误判断。所以，投资者在决定市场情况时，应当同
    //  时考虑到价格、周期、以及移动平均线的特性三个不同因素。 

    //• 把计算所得的价格平均值（积平均数）逐天平滑顺序连接起来，就是移动平均线图表。
    //  同时，用以计算的平均值周期可以是5天、13天、21天等，天数越长，周期也越长。
    //  最短周期的移动平均线（5天平均线）是将连续5天的价格综合起来，被称为«每天平均
    //  线»。如果将每天的移动持续至130天，那么连续130天的价格就被综合运用，这就是
    //  130天的移动平均线。

    public class Ma_3条简单移动平均线 : JqbZhiBiaoMoXingBase指标模型基类
    {
        //指标参数
        //周期时间短     
        static uint periodShort = 10;//数据表个数
        /// <summary>
        /// Middle period; it is read only by the second MA call below.
        /// </summary>
        static uint periodMiddle = 20;//数据表个数
        /// <summary>
        /// Longest window, so this line is the smoothest and needs the most bars before a full
        /// 80-bar average exists.
        /// </summary>
        static uint periodLong = 80;//数据表个数

        //本模型所需要的数据
        //价格指标/参考值内置默认

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {            
            //获取数据
            JqbDataGetFromClient从客户端获取数据(listObjectIn);

            //指标计算
            //-----------------------------------------------------------
            vTmp1 = JqbHanShu函数.MA(CLOSE, (uint)periodShort);  //这就是一种移动平均线
            // Each MA call takes the same CLOSE series, so the three calls are independent and can
            // be reordered freely; only the add order below matters.
            vTmp2 = JqbHanShu函数.MA(CLOSE, (uint)periodMiddle);  //这就是一种移动平均线
            // Same calculation as above with the long period, stored in vTmp3.
            vTmp3 = JqbHanShu函数.MA(CLOSE, (uint)periodLong);  //这就是一种移动平均线
            // The add order fixes the curve order in the returned data: short first.
            JqbQuXianAdd添加曲线(vTmp1);
            // Second curve: the middle period.
            JqbQuXianAdd添加曲线(vTmp2);
            // Third and last curve: the long period.
            JqbQuXianAdd添加曲线(vTmp3);

            //结果传输到客户端
            return JqbDataTransToClient传递数据到客户端();
        }

    }

}
