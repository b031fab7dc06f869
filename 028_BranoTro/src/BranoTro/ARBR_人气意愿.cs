/*
 * Fills two series with ARBR over N bars from open, close, high and low prices, draws both and
 * returns the base class output.
 */
using System.Windows;
using EldeLio;
using SolbeTix;

namespace BranoTro
{
    class ARBR_人气意愿 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public ARBR_人气意愿()
            : base()
        {
        }

        static int N;

        /// <summary>
        /// Sets the shared window N = 26 once, before the class is first used; all instances read
        /// the same value.
        /// </summary>
        static ARBR_人气意愿()
        {
            N = 26;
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

            ObrivexHanShu函数.ARBR(OPEN, CLOSE, HIGH, LOW, N, ref vTmp1, ref vTmp2);

            // vTmp1 and vTmp2 were filled by reference in the ARBR call, so Draw must come after
            // it.
            base.Draw(vTmp1);
            base.Draw(vTmp2);
            return base.DataReturn();
        }

        //----------------------------------------------------------------------
        //以下为调用不同项目时固定方式编写
    }
}
