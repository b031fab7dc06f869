/*
 * Computes one adaptive-average curve: CLOSE and the fixed parameter n go to JqbHanShu函数.MD after
 * the client data is loaded. The result is stored in the inherited vTmp1 field and added as the
 * only curve before the base class returns the packaged data.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using EldeLio;//本地库文件（用于调用一些公共函数）

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    // 自适应均线 MD 函数
    //
    // MD
    // 　　（1）返回指定品种第n（参数2）根K线在条件(参数1)下的计算后数值。
    //   (2)在非条件状态下，返回与MA参数相同的数值。但MD会在当前的调用点的当前的周期上改变参数的数值。
    //      如：对处于上升的5分钟线，参数正常极限2，5MIN,就是MA(CLOSE,2.5)
    //一个MD函数调用后，这个周期的系统会自动调整参数，不影响其他的函数体系统和调用参数。
    // 　　例1：MD（C,10）表示取出10个周期内均值数据
    //    用处：收盘价自适应均线指由一自适应的价格构成的一N日均线，
    //    当CLOSE在其n日均线与最高价之间时，使用最高价格来计算n日均线，会愈来愈接近最高价；
    //    当CLOSE在其n日均线与最低价之间时，使用最低价格来计算n日均线，则会愈来愈接近最低价。

    public class MD_自适应均线 : JqbZhiBiaoMoXingBase指标模型基类
    {//指标特有的部分
        /// <summary>
        /// Shared by every instance because it is static; changing it changes the MD argument for
        /// all calls.
        /// </summary>
        static int n = 10;//返回指定品种第n（参数2）根K线

        //本模型所需要的数据
        //价格指标/参考值内置默认

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            //获取数据
            JqbDataGetFromClient从客户端获取数据(listObjectIn);

            //指标计算
            //-----------------------------------------------------------
            vTmp1 = JqbHanShu函数.MD(CLOSE, n);
            // vTmp1 is not declared here, so it is base-class state and each call overwrites it.
            JqbQuXianAdd添加曲线(vTmp1);

            //结果传输到客户端
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
