/*
 * Produces two series from high, low and close prices: the per-bar true range, and its average
 * over nSecond bars, drawn in that order.
 */
using System.Windows;
using EldeLio;
using SolbeTix;


namespace BranoTro
{
    /// <summary>
    /// Declares no instance constructor, so the default parameterless one applies.
    /// </summary>
    class Atr_平均波动幅度 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        static int nSecond;

        static Atr_平均波动幅度()
        {
            nSecond = 26;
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
            vTmp1 = ObrivexHanShu函数.TrueRange(HIGH,LOW,CLOSE);
            // Unlike TrueRange, this call takes a window, here nSecond = 26 from the static
            // constructor.
            vTmp2 = ObrivexHanShu函数.AverageTrueRange(HIGH,LOW,CLOSE,nSecond);

            base.Draw(vTmp1);
            base.Draw(vTmp2);
            return base.DataReturn();
        }

        //----------------------------------------------------------------------
        //以下为调用不同项目时固定方式编写
    }
}
