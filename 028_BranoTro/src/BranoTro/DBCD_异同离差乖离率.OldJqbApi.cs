/*
 * Computes DBCD from the close price with periods 5, 16 and 76, then a 5-bar moving average of it,
 * and returns both as curves.
 */
using System.Collections.Generic;
using EldeLio;

namespace BranoTro {
    internal class DBCD_异同离差乖离率 : JqbZhiBiaoMoXingBase指标模型基类 {
        private static new int N, M, T;
        static DBCD_异同离差乖离率() {
            N = 5;
            M = 16;
            T = 76;
        }

        /// <summary>
        /// 指标传入的主要是行情数据
        /// </summary>
        public override List<object> ZhiBiao指标(List<object> listObjectIn) {
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            vTmp1 = JqbHanShu函数.DBCD(CLOSE, N, M, T);
            // The average length is the literal 5, so changing N alters only the DBCD call.
            vTmp2 = JqbHanShu函数.MA(vTmp1, 5);
            JqbQuXianAdd添加曲线(vTmp1);
            JqbQuXianAdd添加曲线(vTmp2);
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
