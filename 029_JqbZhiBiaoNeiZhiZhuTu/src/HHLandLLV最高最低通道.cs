/*
 * Draws HighestHighValue over HIGH and then LowestLowValue over LOW, with DataGet called first and
 * DataReturn last.
 */
using SolbeTix;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class HHLandLLV最高最低通道 : EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public static int nSecond = 20;
        /// <summary>
        /// 根据点列表，返回点列表
        /// </summary>
        /// <param name="listObjectIn"></param>
        /// <returns></returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);

            base.Draw(EldeLio.ObrivexHanShu函数.HighestHighValue(this.HIGH, nSecond));
            // This call reuses the same static nSecond as the line above, so both lines always
            // share one period and changing it moves both together.
            base.Draw(EldeLio.ObrivexHanShu函数.LowestLowValue(this.LOW, nSecond));
            return DataReturn();
        }
    }
}
