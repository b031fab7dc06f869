/*
 * Returns two RSI curves from the close price, the 7-bar one first and the 14-bar one second.
 */
using System.Collections.Generic;
using EldeLio;
using BranoTro;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图 {
    public class Rsi_相对强弱指标 : JqbZhiBiaoMoXingBase指标模型基类 {
        /// <summary>
        /// Hidden with new, so setting them does not change the base periodLong that Kdj assigns.
        /// </summary>
        private static new int periodShort, periodLong;
        static Rsi_相对强弱指标() {
            periodShort = 7;
            periodLong = 14;
        }

        /// <summary>
        /// 指标传入的主要是行情数据
        /// </summary>
        public override List<object> ZhiBiao指标(List<object> listObjectIn) {
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            vTmp1 = JqbHanShu函数.RSI(CLOSE, periodShort);
            vTmp2 = JqbHanShu函数.RSI(CLOSE, periodLong);
            JqbQuXianAdd添加曲线(vTmp1);
            JqbQuXianAdd添加曲线(vTmp2);
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
