/*
 * Computes the two ARBR series over 26 bars and returns them as two curves, in the order ARBR
 * fills them.
 */
using System.Collections.Generic;
using EldeLio;

namespace BranoTro {
    internal class ARBR_人气意愿 : JqbZhiBiaoMoXingBase指标模型基类 {
        static ARBR_人气意愿() {
            // Writes the base class's shared static N; the calculation below passes the constant,
            // not N.
            N = ArbrPeriod;
        }

        private const int ArbrPeriod = 26;

        /// <summary>
        /// 指标传入的主要是行情数据
        /// </summary>
        public override List<object> ZhiBiao指标(List<object> listObjectIn) {
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            JqbHanShu函数.ARBR(OPEN, CLOSE, HIGH, LOW, ArbrPeriod, ref vTmp1, ref vTmp2);
            JqbQuXianAdd添加曲线(vTmp1);
            JqbQuXianAdd添加曲线(vTmp2);
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
