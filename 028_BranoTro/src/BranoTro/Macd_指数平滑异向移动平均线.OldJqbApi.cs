/*
 * Computes MACD from the close price with periods 12, 26 and 9, returning the diff and dea lines
 * as curves and the bar series as juXingListOut.
 */
using System.Collections.Generic;
using EldeLio;
using BranoTro;

namespace BranoTro {
    public class Macd_指数平滑异向移动平均线 : JqbZhiBiaoMoXingBase指标模型基类 {
        /// <summary>
        /// Hidden with new, so the 26 here does not replace the base periodLong that Kdj sets to 9.
        /// </summary>
        private static new int periodMiddle, periodLong, periodShort;
        static Macd_指数平滑异向移动平均线() {
            periodMiddle = 12;
            periodLong = 26;
            periodShort = 9;
        }

        /// <summary>
        /// 指标传入的主要是行情数据
        /// </summary>
        public override List<object> ZhiBiao指标(List<object> listObjectIn) {
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            var diffList = new List<float>();
            var deaList = new List<float>();
            var barList = new List<float>();
            JqbHanShu函数.MACDList(ref diffList, ref deaList, ref barList, CLOSE, periodMiddle, periodLong, periodShort);
            JqbQuXianAdd添加曲线(diffList);
            JqbQuXianAdd添加曲线(deaList);
            juXingListOut = barList;
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
