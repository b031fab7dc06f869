/*
 * Returns the WR series of high, low and close over 14 bars as a single curve.
 */
using System.Collections.Generic;
using EldeLio;

namespace BranoTro {
    internal class WR_威廉指标 : JqbZhiBiaoMoXingBase指标模型基类 {
        static WR_威廉指标() {
            // Writes the base's shared static nSecond1; Bias hides its own, so its periods are
            // unaffected.
            nSecond1 = 14;
        }

        /// <summary>
        /// 指标传入的主要是行情数据
        /// </summary>
        public override List<object> ZhiBiao指标(List<object> listObjectIn) {
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            vTmp1 = JqbHanShu函数.WR(HIGH, LOW, CLOSE, nSecond1);
            JqbQuXianAdd添加曲线(vTmp1);
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
