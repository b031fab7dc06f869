/*
 * Runs DDI with periods 13, 30, 10 and 5, which fills three series: the second and third go out as
 * curves, the first as juXingListOut.
 */
using System.Collections.Generic;
using EldeLio;
using BranoTro;

namespace BranoTro {
    public class DDI_方向标准离差指数 : JqbZhiBiaoMoXingBase指标模型基类 {
        /// <summary>
        /// Hidden with new, so these values do not touch the base fields of the same names.
        /// </summary>
        private static new int N, N1, M, M1;
        static DDI_方向标准离差指数() {
            N = 13;
            N1 = 30;
            M = 10;
            M1 = 5;
        }

        /// <summary>
        /// 指标传入的主要是行情数据
        /// </summary>
        public override List<object> ZhiBiao指标(List<object> listObjectIn) {
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            JqbHanShu函数.DDI(OPEN, HIGH, LOW, CLOSE, N, N1, M, M1, ref vTmp1, ref vTmp2, ref vTmp3);
            JqbQuXianAdd添加曲线(vTmp2);
            JqbQuXianAdd添加曲线(vTmp3);
            juXingListOut = vTmp1;
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
