/*
 * Computes the three KDJ series from close, high and low with weights 2 and 1 over 9 bars and
 * returns them as three curves.
 */
using System.Collections.Generic;
using EldeLio;
using BranoTro;

namespace BranoTro {
    internal class Kdj_随机指标 : JqbZhiBiaoMoXingBase指标模型基类 {
        static Kdj_随机指标() {
            jqbKdjOfQuanZhongFirst = 2f;
            jqbKdjOfQuanZhongSecond = 1f;
            periodLong = 9;
        }

        /// <summary>
        /// 指标传入的主要是行情数据
        /// </summary>
        public override List<object> ZhiBiao指标(List<object> listObjectIn) {
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            // The literal 9 is passed, not periodLong, so changing the field above leaves this
            // call unchanged.
            JqbHanShu函数.KDJ(ref vTmp1, ref vTmp2, ref vTmp3, CLOSE, HIGH, LOW, jqbKdjOfQuanZhongFirst,
                               jqbKdjOfQuanZhongSecond, 9, true);
            JqbQuXianAdd添加曲线(vTmp1);
            JqbQuXianAdd添加曲线(vTmp2);
            JqbQuXianAdd添加曲线(vTmp3);
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
