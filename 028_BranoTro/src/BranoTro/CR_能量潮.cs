/*
 * Calls MomentumRatio once with open, close, high and low prices and four window lengths, gets
 * four series back by reference and draws them all.
 */
using System.Windows;
using EldeLio;
using SolbeTix;


namespace BranoTro
{
    class CR_能量潮 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public CR_能量潮()
            : base()
        {
        }

        static int N;
        static int M1;
        static int M2;
        static int M3;

        /// <summary>
        /// N = 26 is passed with M1, M2 and M3 (5, 10 and 20) to the same single call.
        /// </summary>
        static CR_能量潮()
        {
            N = 26;
            M1 = 5;
            M2 = 10;
            M3 = 20;
        }

        /// <summary>
        /// 用于计算指标数据并返回
        /// </summary>
        /// <param name="listObjectIn">类ListObjectIn内部有获取sessionId和jobid的方法</param>
        /// <returns>返回值是指标数据,需放入类ListObjectOut中返回</returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            base.DataGet(listObjectIn);

            ObrivexHanShu函数.MomentumRatio(OPEN, CLOSE, HIGH, LOW, N,M1,M2,M3,
                ref vTmp1, ref vTmp2, ref vTmp3, ref vTmp4);

            // These fields are filled by the ref call above, so the draws must come after it.
            base.Draw(vTmp1);
            base.Draw(vTmp2);
            base.Draw(vTmp3);
            base.Draw(vTmp4);
            return base.DataReturn();
        }
    }
}
