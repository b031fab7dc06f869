/*
 * Stores MeanDeviation of CLOSE with period n in the inherited vTmp1, then draws that field, with
 * DataGet called first and DataReturn last.
 */
using SolbeTix;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class MD_自适应均线 : EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// This static n is shared by all instances, and 10 is passed as the period.
        /// </summary>
        public static int n = 10;
        /// <summary>
        /// 根据点列表，返回点列表
        /// </summary>
        /// <param name="listObjectIn"></param>
        /// <returns></returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);

            vTmp1 = EldeLio.ObrivexHanShu函数.MeanDeviation(this.CLOSE, n);
            base.Draw(vTmp1);
            return DataReturn();
        } 
    }
}
