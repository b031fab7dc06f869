/*
 * Computes the bias of the close price over 6, 12 and 24 bars and returns the three series as
 * curves in that order.
 */
using System.Collections.Generic;
using EldeLio;

namespace BranoTro {
    internal class Bias_乖离率 : JqbZhiBiaoMoXingBase指标模型基类 {
        /// <summary>
        /// Hiding the base fields with new keeps these periods apart from nSecond1 as set by other
        /// indicators, such as 14 in WR.
        /// </summary>
        private static new int nSecond1, nSecond2, nSecond3;
        static Bias_乖离率() {
            nSecond1 = 6;
            nSecond2 = 12;
            nSecond3 = 24;
        }

        /// <summary>
        /// 指标传入的主要是行情数据
        /// </summary>
        public override List<object> ZhiBiao指标(List<object> listObjectIn) {
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            vTmp1 = JqbHanShu函数.BIAS(CLOSE, nSecond1);
            vTmp2 = JqbHanShu函数.BIAS(CLOSE, nSecond2);
            vTmp3 = JqbHanShu函数.BIAS(CLOSE, nSecond3);
            JqbQuXianAdd添加曲线(vTmp1);
            JqbQuXianAdd添加曲线(vTmp2);
            JqbQuXianAdd添加曲线(vTmp3);
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
