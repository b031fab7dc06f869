/*
 * Computes the relative strength index of the close price twice, over 7 and 14 bars, and draws the
 * short series before the long one.
 */
using System.Windows;
using EldeLio;
using SolbeTix;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    /// <summary>
    /// Public and declared in namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图, not BranoTro, so callers must
    /// import or qualify that namespace.
    /// </summary>
    public class Rsi_相对强弱指标 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public Rsi_相对强弱指标()
            : base()
        {
        }

        static int periodShort;
        static int periodLong;

        /// <summary>
        /// periodShort = 7 feeds vTmp1 and periodLong = 14 feeds vTmp2; both are static, so every
        /// instance shares them.
        /// </summary>
        static Rsi_相对强弱指标()
        {
            periodShort = 7;
            periodLong = 14;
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

            vTmp1 = ObrivexHanShu函数.RelativeStrengthIndex(CLOSE,periodShort);
            vTmp2 = ObrivexHanShu函数.RelativeStrengthIndex(CLOSE,periodLong);

            base.Draw(vTmp1);
            base.Draw(vTmp2);
            return base.DataReturn();
        }

        //----------------------------------------------------------------------
        //以下为调用不同项目时固定方式编写
    }
}
