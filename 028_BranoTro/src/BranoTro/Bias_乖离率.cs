/*
 * Computes the bias of the close price over three windows of 6, 12 and 24 bars, and draws the
 * three resulting series in that order.
 */
using System.Windows;
using EldeLio;
using SolbeTix;

namespace BranoTro
{
    class Bias_乖离率 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public Bias_乖离率()
            : base()
        {
        }

        static int nSecond1;
        static int nSecond2;
        static int nSecond3;

        /// <summary>
        /// Runs once and sets static values shared by all instances, so changing one window changes
        /// it for every user of this class.
        /// </summary>
        static Bias_乖离率()
        {
            nSecond1 = 6;
            nSecond2 = 12;
            nSecond3 = 24;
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

            vTmp1 = ObrivexHanShu函数.BIAS(CLOSE,nSecond1);
            vTmp2 = ObrivexHanShu函数.BIAS(CLOSE,nSecond2);
            vTmp3 = ObrivexHanShu函数.BIAS(CLOSE,nSecond3);

            // Draw order follows the windows from shortest to longest: vTmp1 uses 6 bars and vTmp3
            // uses 24.
            base.Draw(vTmp1);
            base.Draw(vTmp2);
            base.Draw(vTmp3);
            return base.DataReturn();
        }

        //----------------------------------------------------------------------
        //以下为调用不同项目时固定方式编写
    }
}
