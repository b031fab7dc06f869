/*
 * Builds an ADTM series (periods 23 and 8) and its 8-bar moving average, returning both as curves.
 */
using System.Collections.Generic;
using EldeLio;
using BranoTro;

namespace BranoTro {
    internal class ADTM_动态买卖人气 : JqbZhiBiaoMoXingBase指标模型基类 {
        /// <summary>
        /// The new modifier gives this class its own N and M, so the base class's fields keep their
        /// values.
        /// </summary>
        private static new int N, M;
        static ADTM_动态买卖人气() {
            N = 23;
            M = 8;
        }

        /// <summary>
        /// 指标传入的主要是行情数据
        /// </summary>
        public override List<object> ZhiBiao指标(List<object> listObjectIn) {
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            vTmp1 = JqbHanShu函数.ADTM(OPEN, CLOSE, HIGH, LOW, N, M);
            vTmp2 = JqbHanShu函数.MA(vTmp1, M);
            JqbQuXianAdd添加曲线(vTmp1);
            JqbQuXianAdd添加曲线(vTmp2);
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
