using System.Collections.Generic;
using System.Xml.Serialization;

using EldeLio;//本地库文件（用于调用一些公共函数）

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    // 指数平滑移动平均线（也叫 指数式移动平均线） EMA 函数
    //     当日指数平均数=平滑系数×(今日收盘价－昨日指数平均数)＋昨日指
    //     数平均数
    // 然后将其结果与N相除，便是N日EMA数值。（实质上这还是一种加权平均法。）
    //
    // 动态的反映了实际情况 
    // 通过引用一个初值，如果EMA小于前一天的值，则参照ema(x,n)参照函数做出调整


    public class EMA_指数平滑移动平均线 : JqbZhiBiaoMoXingBase指标模型基类
    {
        //固定参数
        //指标参数
        //周期时间短     
        static uint nSecond = 12;//单位：个时间周期长单位数（天）

        //本模型所需要的数据
        //价格指标/参考值内置默认

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            //获取数据
            JqbDataGetFromClient从客户端获取数据(listObjectIn);

            //指标计算
            //-----------------------------------------------------------                      
            JqbQuXianAdd添加曲线(JqbHanShu函数.EMA(CLOSE, nSecond));

            //结果传输到客户端
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
