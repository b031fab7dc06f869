/*
 * Computes DirectionalMovementIndex from high, low and close prices with N = 14 and M = 6, then
 * draws the four series it fills by reference.
 */
using System.Windows;
using EldeLio;
using SolbeTix;

namespace BranoTro
{
    class DMI_趋向指标 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public DMI_趋向指标()
            : base()
        {
        }

        static int N;
        static int M;

        static DMI_趋向指标()
        {
            N = 14;
            M = 6;
        }


        /// <summary>
        /// 用于计算指标数据并返回
        /// </summary>
        /// <param name="listObjectIn">类ListObjectIn内部有获取sessionId和jobid的方法</param>
        /// <returns>返回值是指标数据,需放入类ListObjectOut中返回</returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            base.DataGet(listObjectIn);

            // Each of vTmp1 to vTmp4 is written through ref here, so the Draw calls below see this
            // call's results.
            ObrivexHanShu函数.DirectionalMovementIndex(HIGH,LOW,CLOSE,N,M, ref vTmp1,ref vTmp2,ref vTmp3,ref vTmp4);
            base.Draw(vTmp1);
            base.Draw(vTmp2);
            base.Draw(vTmp3);
            base.Draw(vTmp4);
            return base.DataReturn();
        }
    }
}
