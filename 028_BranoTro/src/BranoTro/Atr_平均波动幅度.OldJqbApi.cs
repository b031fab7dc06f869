/*
 * Returns two curves: the true range per bar and its 26-bar average true range.
 */
using System.Collections.Generic;
using EldeLio;

namespace BranoTro {
    internal class Atr_平均波动幅度 : JqbZhiBiaoMoXingBase指标模型基类 {
        static Atr_平均波动幅度() {
            // nSecond is the base class's static field, shared by every subclass that does not
            // hide it.
            nSecond = 26;
        }

        /// <summary>
        /// 指标传入的主要是行情数据
        /// </summary>
        public override List<object> ZhiBiao指标(List<object> listObjectIn) {
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            vTmp1 = JqbHanShu函数.TR(HIGH, LOW, CLOSE);
            vTmp2 = JqbHanShu函数.ATR(HIGH, LOW, CLOSE, nSecond);
            JqbQuXianAdd添加曲线(vTmp1);
            JqbQuXianAdd添加曲线(vTmp2);
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
