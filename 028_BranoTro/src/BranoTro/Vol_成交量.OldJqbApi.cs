/*
 * Produces no curves; the VOLV result from volume, time and zhouQi goes out as juXingListOut.
 */
using System.Collections.Generic;
using EldeLio;
using BranoTro;

namespace BranoTro {
    public class Vol_成交量 : JqbZhiBiaoMoXingBase指标模型基类 {
        /// <summary>
        /// 指标传入的主要是行情数据
        /// </summary>
        public override List<object> ZhiBiao指标(List<object> listObjectIn) {
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            // zhouQi is inherited and is not set in this class.
            juXingListOut = JqbHanShu函数.VOLV(VOL, TIME, zhouQi);
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
