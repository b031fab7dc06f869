using System.Collections.Generic;
using System.Xml.Serialization;

using EldeLio;//本地库文件（用于调用一些公共函数）

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    //“布林线：BOLL“

    //  BOLL通道线三条轨迹;布林通道（Bollinger bands简称BOLL）中间一条主轨迹也就是所谓的MA平均线，
    //  上轨与下轨的差就是波动率的两个标准差。上轨压力线，下轨支撑线，中间穿过
    //  中间是移动平均线DMA，上面的是股价压力线（UPPER），下面的是股价支撑线（LOWER）
    //  上面的换手情形（空头买盘关卡），下面的是换手情形（多方买方关卡）；
    //  上点买盘关卡所共同参与的换手情形，属于空头结束的指示；
    //  而下点买盘关卡所共同参与的换手情形，属于多头结束的指示。
    //
    //  BOLL线（布林线）是由中心线MB和分别位于MB两侧的股价±2标准差（STD）上下轨线组成。
    //  在±2标准差范围内包括95.45%的价格数据，±K标准差范围（K，不一定是整数）范围
    //  内包含了（1-2P（Z>K））× 100% 的价格数据，这里的P（Z>K）表示正态随机变量Z大
    //  于K的概率，K的值可以自己选定，一般是选2
    //  
    //  上轨线（UP）=（中轨线+两个标准差）
    //  下轨线（DN）=（中轨线-两个标准差）
    //  中轨线（MA）=（N-1）日的MA
    //  MID=MA(CLOSE,M)；　　Z1=MID+TMD*2；　　Z2=MID-TMD*2
    // MID 为布林线中间的均线 ，一般设为一倍标准差，也可以根据你指标持有的时间设定不同标准差
    //
    //  布林线BOLL指标基本使用有以下特点
    //  1、常规情况下股价在上布林线与下布林线之间运行，并围绕布林线指标的均线平行移动
    //  2、当股价接近上布林线，意味着市场处于超买，可以考虑短线卖出信号 
    //  3、当股价接近下布林线，意味着市场处于超卖，可以考虑短线买进信号 
    //  4、当市场处于强势通道上时，股价不断靠近上线行走，布林线指标均线表现为轨道线开口扩张走势
    //  5、下降通道里股价接近下线行走，布林线指标均线表现为轨道线开口扩张走势

    public class Boll_布林线 : JqbZhiBiaoMoXingBase指标模型基类
    {
        //指标特有的部分
        //周期时间, n个周期     
        static int nSecond = 20;    //秒
        /// <summary>
        /// The bands are set p standard deviations from the middle line. For example, with a middle
        /// of 10.0 and a deviation of 0.5, p = 2 puts them at 11.0 and 9.0.
        /// </summary>
        static int p = 2;   //参数P表示计算布林线上下轨采用标准差的倍数，
                            //一般设置为2倍的标准差 也可以根据你指标持有的时间设定不同标准差

        //本模型所需要的数据
        //价格指标/参考值内置默认

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {            
            //获取数据
            JqbDataGetFromClient从客户端获取数据(listObjectIn);

            //指标计算
            //-----------------------------------------------------------

            //用局部变量用基本类型调用（不用matrix数据结构）
            List<float> vMid = new List<float>();
            // BOLLList fills these lists through ref, so they must be created before the call.
            List<float> vUp = new List<float>();
            List<float> vDown = new List<float>();
            List<float> vTmd = new List<float>();

            // vTmd receives the standard-deviation series but is not drawn; only the middle, upper
            // and lower lines go to the client.
            JqbHanShu函数.BOLLList(CLOSE, (uint)nSecond,p, ref vMid, ref vUp, ref vDown, ref vTmd);

            // The returned order is middle, then upper, then lower, and the client relies on this
            // position.
            JqbQuXianAdd添加曲线(vMid);
            JqbQuXianAdd添加曲线(vUp);
            JqbQuXianAdd添加曲线(vDown);

            //结果传输到客户端
            return JqbDataTransToClient传递数据到客户端();
        }
    }

}
