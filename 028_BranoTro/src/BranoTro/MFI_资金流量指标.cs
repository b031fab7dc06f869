/*
 * Computes the money flow index from high, low, close and volume over N = 14 bars and draws it as
 * a single series.
 */
using System.Windows;
using EldeLio;
using SolbeTix;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    /// <summary>
    /// Declared public in namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图 rather than BranoTro, so callers
    /// must import or qualify that namespace.
    /// </summary>
    public class MFI_资金流量指标 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public MFI_资金流量指标()
            : base()
        {
        }

        static int N;

        /// <summary>
        /// N is static and set once, shared by every instance.
        /// </summary>
        static MFI_资金流量指标()
        {
            N = 14;
        }



        /// <summary>
        /// 用于计算指标数据并返回
        /// </summary>
        /// <param name="listObjectIn">类ListObjectIn内部有获取sessionId和jobid的方法</param>
        /// <returns>返回值是指标数据,需放入类ListObjectOut中返回</returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            base.DataGet(listObjectIn);

            vTmp1 = ObrivexHanShu函数.MoneyFlowIndex(HIGH,LOW,CLOSE,VOL,N);

            base.Draw(vTmp1);
            return base.DataReturn();

            //----------------------------------------------------------------------
            //以下为调用不同项目时固定方式编写
        }
    }
}
