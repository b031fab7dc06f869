/*
 * Computes DeviationBiasCross of the close price with windows N, M and T, then a 5-bar moving
 * average of that series, and draws both.
 */
using System.Windows;
using EldeLio;
using SolbeTix;

namespace BranoTro
{
    class DBCD_异同离差乖离率 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public DBCD_异同离差乖离率()
            : base()
        {
        }

        static int N;
        static int M;
        static int T;
        /// <summary>
        /// N = 5, M = 16 and T = 76 are static and shared by every instance.
        /// </summary>
        static DBCD_异同离差乖离率()
        {
            N = 5;
            M = 16;
            T = 76;
        }

        /// <summary>
        /// 用于计算指标数据并返回
        /// </summary>
        /// <param name="listObjectIn">类ListObjectIn内部有获取sessionId和jobid的方法</param>
        /// <returns>返回值是指标数据,需放入类ListObjectOut中返回</returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            base.DataGet(listObjectIn);
            //以上为调用不同项目时固定方式编写
            //----------------------------------------------------------------------
            //以下为调用不同项目时需要修改地方

            vTmp1 = ObrivexHanShu函数.DeviationBiasCross(CLOSE,N,M,T);
            // The smoothing length here is the literal 5, not N, so changing N leaves this
            // average's window unchanged.
            vTmp2 = ObrivexHanShu函数.MovingAverage(vTmp1,5);

            base.Draw(vTmp1);
            base.Draw(vTmp2);
            return base.DataReturn();

            //----------------------------------------------------------------------
            //以下为调用不同项目时固定方式编写
        }
    }
}
