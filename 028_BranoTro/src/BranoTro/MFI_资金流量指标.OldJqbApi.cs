/*
 * Returns the money flow index of high, low, close and volume over N bars as one curve.
 */
using System.Collections.Generic;
using EldeLio;
using BranoTro;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图 {
    public class MFI_资金流量指标 : JqbZhiBiaoMoXingBase指标模型基类 {
        static MFI_资金流量指标() {
            N = 14;
        }

        /// <summary>
        /// 指标传入的主要是行情数据
        /// </summary>
        public override List<object> ZhiBiao指标(List<object> listObjectIn) {
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            // N is the base's shared static, also set to 26 by ARBR and CR, so it holds whichever
            // assignment ran last.
            vTmp1 = JqbHanShu函数.MFI(HIGH, LOW, CLOSE, VOL, N);
            JqbQuXianAdd添加曲线(vTmp1);
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
