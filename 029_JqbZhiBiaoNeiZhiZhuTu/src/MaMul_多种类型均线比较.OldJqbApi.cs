using System.Collections.Generic;
using System.Xml.Serialization;

using EldeLio;//本地库文件（用于调用一些公共函数）

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    //平均线（MA） Ma 函数

    //MA（N）的算法是，把最近N日的收盘价加起来，然后除以N就是N日平均线了。 
    //同理MA（N，X）的算法就是，把最近N日的X值加起来，然后除以N就是N日平均X值了。

    //• 用来反映价格走势（多空力量）轨迹的 -> 指数平滑移动平均线收盘价值，外挂关联数据，
    //  一般默认的是函数的参数N为10日、20、30日。。。
    //• 应用：中长期趋势研判；均线系统的判断方法
    //• 10日以下的均线，为短期移动平均线又称快速平均线
    //• 10日-日920日-180日为中期移动平均线
    //• 年以上的均线为长期移动平均线
    //• 移动平均线取值的大小，一般视交易时间长短而定

    //平均线（MA） SMA 函数

    //SMA（A，N，M） = 移动平均公式
    //  Y' = [m*X + (n - m)*Y]/n，X表本周期收盘价，Y前一周期SMA值，n表示引用过去的个数
    //• 指数平均线，N：M两个参数由函数外面指定，现查找的资料也没说明权重N和M是什么代表
    //• 按理权重来说M代表现近的权重，也就是在近的比重贡献大，N代表以前的比重

    //平均线（MA） EMA 函数
    //
    // 彻底摆脱权重系数假说
    // 指数式移动平均EMA计算公式为：
    // 　　当日指数平均数=平滑系数×(今日收盘价－昨日指数平均数)＋昨日指数平均数
    // 然后将其结果与N相除，便是N日EMA数值。（实质上这还是一种加权平均法。）
    //
    // 通过引用一个初值，如果EMA小于前一天的值，则参照ema(x,n)参照函数做出调整。

    //动态平均线 DMA   返回第1个动态移动平均数，时间单位是一个周期。
    //DMA()动态平均和EMA()完全不一样，EMA(X, M)只能计算出一条终点的平均数，DMA()计算出的实际上是一条平均数曲线。
    //DMA(X,M)则代表X数据，权重是M,在动态平均数这里所代表的实际意义则是动态参数（也就是函数内的两个参数，X只是用来替换VALUE），
    // M就是对应的动态参数，%说明是权重所占的系数。
    //例如：对于"DMA(VOL,VOL/CAPITAL)"，代表最近的成交量权重为当日换手率%。
    //   又如：对于"DMA(VOL,0.1)"代表最近成交量权重占10%

    public class MaMul_多种类型均线比较 : JqbZhiBiaoMoXingBase指标模型基类
    {//指标参数
     //单式均线       
        static uint nSecond = 20;//单位：个周期数
        /// <summary>
        /// For SMA the first value is the total weight and the second the weight of the current
        /// bar, so 2 and 1 give Y' = (CLOSE + Y) / 2. The current weight must not exceed the total.
        /// </summary>
        static float jqbQuanZhongBeforeForSma = 2;//SMA参数
        static float jqbQuanZhongCurrentForSma = 1;//SMA参数
        /// <summary>
        /// With a DMA weight of 0.8 each point is 0.8 * CLOSE + 0.2 * previous DMA, so the line
        /// follows the price closely.
        /// </summary>
        static float jqbQuanZhongCurrentForDma = 0.8f;//DMA参数

        //本模型所需要的数据
        //价格指标/参考值内置默认

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            //获取数据
            JqbDataGetFromClient从客户端获取数据(listObjectIn);

            //指标计算
            //-----------------------------------------------------------

            //MA 简单移动平均值
            JqbQuXianAdd添加曲线(JqbHanShu函数.MA(CLOSE, nSecond));
            //TDX中的写法（被除数近一天权重大，随着时间的权重减少）：
            //SMA(CLOSE,N,1)  即 (2 * CLOSE + (N-1) * 前一天的SMA值) / (N+1)
            JqbQuXianAdd添加曲线(JqbHanShu函数.SMA(CLOSE, jqbQuanZhongBeforeForSma, jqbQuanZhongCurrentForSma));

            //TDX中的写法：指数式移动平均值
            JqbQuXianAdd添加曲线(JqbHanShu函数.EMA(CLOSE, nSecond));
            //TDX中的写法： 动态移动平均值
            JqbQuXianAdd添加曲线(JqbHanShu函数.DMA(CLOSE, jqbQuanZhongCurrentForDma));
            //TDX中的写法 一次加权移动平均
            JqbQuXianAdd添加曲线(JqbHanShu函数.WMAList(CLOSE, nSecond));
            //均价线参照数值MA5，一般是参照5日均价线
            JqbQuXianAdd添加曲线(JqbHanShu函数.AVL(AMOUNT, VOL, CLOSE, LABEL));

            //结果传输到客户端
            return JqbDataTransToClient传递数据到客户端();
            //-----------------------------------------------------------
        }
    }
}
