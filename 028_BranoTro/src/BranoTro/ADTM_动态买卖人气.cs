/*
 * Builds a two-line indicator from OPEN, CLOSE, HIGH and LOW: the dynamic buy-sell series, then
 * its M-bar moving average, both drawn and returned through the base class.
 */
using System.Windows;
using EldeLio;
using SolbeTix;


namespace BranoTro
{
    class ADTM_动态买卖人气 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public ADTM_动态买卖人气()
            : base()
        {
        }

        static int N;
        static int M;

        /// <summary>
        /// N = 23 and M = 8 are static, so every instance shares them; N feeds only the raw series,
        /// while M feeds both the raw series and its average.
        /// </summary>
        static ADTM_动态买卖人气()
        {
            N = 23;
            M = 8;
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

            vTmp1 = ObrivexHanShu函数.DynamicBuySellIndicator(OPEN, CLOSE, HIGH, LOW, N, M);
            vTmp2 = ObrivexHanShu函数.MovingAverage(vTmp1, M);
            base.Draw(vTmp1);
            base.Draw(vTmp2);
            return base.DataReturn();
        }


        //----------------------------------------------------------------------
        //以下为调用不同项目时固定方式编写
    }
}
