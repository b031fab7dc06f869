using System.Collections.Generic;
using EldeLio;

namespace BranoTro {
    internal class DMI_趋向指标 : JqbZhiBiaoMoXingBase指标模型基类 {
        /// <summary>
        /// Runs once per type. DMI itself is called with 14 and 6, in that order.
        /// </summary>
        static DMI_趋向指标() {
            N = 14;
            M = 6;
        }

        /// <summary>
        /// 指标传入的主要是行情数据
        /// </summary>
        public override List<object> ZhiBiao指标(List<object> listObjectIn) {
            JqbDataGetFromClient从客户端获取数据(listObjectIn);
            // DMI fills all four lists through ref. Each list is added as its own curve, in the
            // order vTmp1 to vTmp4.
            JqbHanShu函数.DMI(HIGH, LOW, CLOSE, 14, 6, ref vTmp1, ref vTmp2, ref vTmp3, ref vTmp4);
            JqbQuXianAdd添加曲线(vTmp1);
            JqbQuXianAdd添加曲线(vTmp2);
            JqbQuXianAdd添加曲线(vTmp3);
            JqbQuXianAdd添加曲线(vTmp4);
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
