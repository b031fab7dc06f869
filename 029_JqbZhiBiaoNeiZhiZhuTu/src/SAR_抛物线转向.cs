/*
 * Passes HIGH, LOW, OPEN and CLOSE with N, STEP and MVALUE to ParabolicSar, in namespace BranoTro
 * and with default internal access.
 */
using SolbeTix;

namespace BranoTro
{
    class SAR_抛物线转向 : EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public static int N = 4;
        public static float STEP = 0.02F;
        public static float MVALUE = 0.2F;
        /// <summary>
        /// 根据点列表，返回点列表
        /// </summary>
        /// <param name="listObjectIn"></param>
        /// <returns></returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);

            vTmp1 = EldeLio.ObrivexHanShu函数.ParabolicSar(this.HIGH,this.LOW,this.OPEN,this.CLOSE,N,STEP,MVALUE);
            // The result is assigned straight to pointListOut instead of going through Draw.
            pointListOut = vTmp1;

            return DataReturn();
        }
    }
}
