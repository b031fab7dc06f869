/*
 * Applies REF to CLOSE twice, with offsets 1 and 5, and draws the two results in that order,
 * between the DataGet call and the DataReturn call.
 */
using SolbeTix;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class Ref_前置数据 : EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// These static values are shared by all instances and are passed unchanged as the second
        /// argument of REF.
        /// </summary>
        public static int periodShort = 1;
        public static int periodLong = 5;
        /// <summary>
        /// 根据点列表，返回点列表
        /// </summary>
        /// <param name="listObjectIn"></param>
        /// <returns></returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);

            vTmp1 = EldeLio.ObrivexListExtend.REF(this.CLOSE, periodShort);
            vTmp2 = EldeLio.ObrivexListExtend.REF(this.CLOSE, periodLong);
            base.Draw(vTmp1);//点列表，对应的颜色，对应的周期标记，在绘图时使用
            base.Draw(vTmp2);//点列表，对应的颜色，对应的周期标记，在绘图时使用
            return DataReturn();
        }

    }
}
