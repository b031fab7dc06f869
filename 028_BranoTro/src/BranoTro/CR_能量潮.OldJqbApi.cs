/*
 * Runs CR over 26 bars with 5, 10 and 20 as its further periods, and returns all four outputs as
 * curves in the order CR fills them.
 */
using System.Collections.Generic;
using EldeLio;

namespace BranoTro {
    internal class CR_能量潮 : JqbZhiBiaoMoXingBase指标模型基类 {
        static CR_能量潮() {
            // These are the base class's shared static fields; N is also assigned by ARBR and MFI.
            N = 26;
            M1 = 5;
            M2 = 10;
            M3 = 20;
        }

        /// <summary>
        /// 指标传入的主要是行情数据
        /// </summary>
        public override List<object> ZhiBiao指标(List<object> listObjectIn) {
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            JqbHanShu函数.CR(OPEN, CLOSE, HIGH, LOW, N, M1, M2, M3, ref vTmp1, ref vTmp2, ref vTmp3, ref vTmp4);
            JqbQuXianAdd添加曲线(vTmp1);
            JqbQuXianAdd添加曲线(vTmp2);
            JqbQuXianAdd添加曲线(vTmp3);
            JqbQuXianAdd添加曲线(vTmp4);
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
