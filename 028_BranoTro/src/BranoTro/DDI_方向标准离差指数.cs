/*
 * Runs DirectionalDeviationIndex over open, high, low and close prices with four windows and gets
 * three series by reference: two are drawn as lines and the first goes to juXingListOut.
 */
using System.Windows;
using EldeLio;
using SolbeTix;


namespace BranoTro
{
    public class DDI_方向标准离差指数 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public DDI_方向标准离差指数()
            : base()
        {
        }

        static int N;
        static int N1;
        static int M;
        static int M1;

        static DDI_方向标准离差指数()
        {
            N = 13;
            N1 = 30;
            M = 10;
            M1 = 5;
        }



        /// <summary>
        /// 用于计算指标数据并返回
        /// </summary>
        /// <param name="listObjectIn">类ListObjectIn内部有获取sessionId和jobid的方法</param>
        /// <returns>返回值是指标数据,需放入类ListObjectOut中返回</returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            base.DataGet(listObjectIn);

            ObrivexHanShu函数.DirectionalDeviationIndex(OPEN, HIGH, LOW, CLOSE, N, N1, M, M1, ref vTmp1, ref vTmp2, ref vTmp3);

            // vTmp1 does not go through Draw; it is assigned to juXingListOut below, before
            // DataReturn.
            base.Draw(vTmp2);
            base.Draw(vTmp3);
            juXingListOut = vTmp1;
            return base.DataReturn();
        }

    }
}
