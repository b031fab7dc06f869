/*
 * Computes one series by passing the inherited AMOUNT, VOL, CLOSE and LABEL data to AveragePrice
 * and draws it, with DataGet called first and DataReturn last to build the output.
 */
using SolbeTix;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class Avl_均价线 : EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// 根据点列表，返回点列表
        /// </summary>
        /// <param name="listObjectIn"></param>
        /// <returns></returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);

            vTmp1 = EldeLio.ObrivexHanShu函数.AveragePrice(this.AMOUNT,this.VOL, this.CLOSE, this.LABEL);
            base.Draw(vTmp1);
            return DataReturn();
        }
    }
}
