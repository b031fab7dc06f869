using System.Collections.Generic;
using System.Xml.Serialization;

using EldeLio;//本地库文件（用于调用一些公共函数）

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    //平均线（MA） SMA 函数
    //SMA（A，N，M） = 移动平均公式 
    //Y' = [m*X + (n - m)*Y]/n
    //X表本周期收盘价，Y前一周期SMA值，n表示引用过去的个数

    //指数平均线。N:M两个参数由函数外面指定
    //按理权重来说M代表现近的权重，也就是在近的比重贡献大，N代表以前的比重

    //TDX中的写法（被除数近一天权重大，随着时间的权重减少）：
    //SMA(CLOSE,N,1)  即 (2 * CLOSE + (N-1) * 前一天的SMA值) / (N+1)

    public class SMA_移动平均线 : JqbZhiBiaoMoXingBase指标模型基类
    {//指标参数
     //单式均线       
        static float jqbQuanZhongBefore = 2;
        /// <summary>
        /// The weights work out as Y' = (1 * CLOSE + (2 - 1) * Y) / 2, which gives the latest close
        /// and the previous SMA equal weight. The current weight must stay at or below the total
        /// weight.
        /// </summary>
        static float jqbQuanZhongCurrent = 1;//权重                

        //本模型所需要的数据
        //价格指标/参考值内置默认

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            //获取数据
            JqbDataGetFromClient从客户端获取数据(listObjectIn);

            //指标计算
            //-----------------------------------------------------------
            JqbQuXianAdd添加曲线(JqbHanShu函数.SMA(CLOSE, jqbQuanZhongBefore, jqbQuanZhongCurrent));

            //结果传输到客户端
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
