/*
 * Stores SUM applied to CLOSE with periodShort in the inherited vTmp1 and draws it, with DataGet
 * called first and DataReturn last.
 */
using SolbeTix;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class Sum_累加 : EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// This static period is shared by all instances, and 5 is passed as the second argument of
        /// SUM.
        /// </summary>
        public static int periodShort = 5;
        /// <summary>
        /// 根据点列表，返回点列表
        /// </summary>
        /// <param name="listObjectIn"></param>
        /// <returns></returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);

            vTmp1 = EldeLio.ObrivexListExtend.SUM(this.CLOSE, periodShort);
            base.Draw(vTmp1);//点列表，对应的颜色，对应的周期标记，在绘图时使用
            return DataReturn();
        }
    }
}
