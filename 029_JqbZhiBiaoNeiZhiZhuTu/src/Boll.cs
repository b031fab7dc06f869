/*
 * Loads client data, runs the Boll helper on close prices, and draws its middle, upper and lower
 * outputs as three curves.
 */
using System.Collections.Generic;
using EldeLio;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class Boll_布林线 : JqbZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// These are static members from the base class, so their values are shared with other
        /// indicators that assign them.
        /// </summary>
        static Boll_布林线()
        {
            nSecond = 20;
            p = 2;
        }

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            //把数据从客户端搬移到需求工作区
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            //计算指标后，把计算结果添加到曲线数组
            List<float> boolMidMe = new List<float>();
            List<float> bollUpMe = new List<float>();
            List<float> bollDownMe = new List<float>();
            List<float> sd = new List<float>();
            // Boll fills the four empty lists; sd is filled but not drawn.
            JqbHanShu函数.Boll(close, nSecond, p, boolMidMe, bollUpMe, bollDownMe, sd);
            JqbQuXianAdd添加曲线(boolMidMe);
            JqbQuXianAdd添加曲线(bollUpMe);
            JqbQuXianAdd添加曲线(bollDownMe);

            //指标数据转移到绘图客户端工作区
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
