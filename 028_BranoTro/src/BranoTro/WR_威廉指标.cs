/*
 * Computes Williams %R from high, low and close prices over nSecond1 bars and draws it as a single
 * series.
 */
using System.Windows;
using EldeLio;
using SolbeTix;


namespace BranoTro
{
    class WR_威廉指标 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public WR_威廉指标() : base()
        {
        }

        static int nSecond1;

        /// <summary>
        /// nSecond1 = 14 is set once for the class and shared by every instance.
        /// </summary>
        static WR_威廉指标()
        {
            nSecond1 = 14;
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

            vTmp1 = ObrivexHanShu函数.WilliamsR(HIGH,LOW,CLOSE,nSecond1);

            // vTmp1 is the only series this method sets, so it is the one line drawn before
            // DataReturn builds the output.
            base.Draw(vTmp1);
            return base.DataReturn();
        }

        //----------------------------------------------------------------------
        //以下为调用不同项目时固定方式编写
    }
}
