/*
 * Computes the parabolic stop-and-reverse series from HIGH, LOW, OPEN and CLOSE, using the fixed
 * parameters N, STEP and MVALUE. The result is assigned straight to pointListOut before the base
 * class returns the data. The class has no access modifier, so it is internal to its assembly, and
 * it lives in namespace BranoTro.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using EldeLio;//本地库文件（用于调用一些公共函数）

namespace BranoTro
{
    //指标  SAR 抛物线转向
    //  SAR（Stop And Reverse，止损转向操作点 
    //   通俗来说，SAR指的是停损点转向指标。当价格在下降趋势中，股价从上往下跌破SAR，是做空（卖出）信号，停损点在SAR指示曲线上方，当价格在上升趋势中，股价从下往上突破SAR，是做多（买入）信号，停损点在SAR指标曲线下方。 
    // 实战说明：  
    // SAR指标 当股价走势明确是上涨行情走势时，股价处于SAR曲线图的上方，止蚀点开始于SAR曲线图的下方，SAR曲线图向上移动的速度与股价的涨幅一致，当股价跌落至SAR曲线图下方，则表明上涨行情已经结束，股价之后将走入下跌行情。
    // 当股价走势明确是下跌行情走势时，股价处于SAR曲线图的下方，止蚀点开始于SAR曲线图的上方，SAR曲线图向下移动的速度与股价的跌幅一致，当股价上行至SAR曲线图上方，则表明下跌行情已经结束，股价之后将走入上涨行情。
    // •买进信号：当SAR曲线图由高向低下降至与股价K线重叠，并且股价在SAR曲线图稍高位置稳定运行，是买进时机。 
    //   SAR曲线图预示行情上涨的延续，投资者可在股价涨幅初期买进股票
    // •卖出信号：当SAR曲线图由低向高上移至与股价K线重叠，并且股价在SAR曲线图稍低位置稳定运行，是卖出时机。 
    //   SAR曲线图预示行情开始下跌，投资者可在股价还未下跌前卖出股票。

    class SAR_抛物线转向 : JqbZhiBiaoMoXingBase指标模型基类
    {
        //开始和限值
        static int N = 4;//开始值=4
        /// <summary>
        /// The 0.02 step is the usual parabolic-SAR acceleration increment; here it is simply
        /// passed to SAR as its step argument.
        /// </summary>
        static float STEP = 0.02f;//递增加速值2%
        /// <summary>
        /// The 0.2 value is passed to SAR as its limit; it is ten times STEP.
        /// </summary>
        static float MVALUE = 0.2f;//限值

        //本模型所需要的数据
        //OPEN、CLOSE、HIGH、LOW 价格指标/参考值内置默认
                
        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {                        
            //获取数据
            JqbDataGetFromClient从客户端获取数据(listObjectIn);                     

            //指标计算
            //-----------------------------------------------------------         

            vTmp1 = JqbHanShu函数.SAR(HIGH, LOW,OPEN,CLOSE, N, STEP, MVALUE);
            // The result is assigned to pointListOut instead of being added through
            // JqbQuXianAdd添加曲线 as the other indicators here do.
            pointListOut = vTmp1 ;
            
            //结果传输到客户端
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
