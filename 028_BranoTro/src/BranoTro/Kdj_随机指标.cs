/*
 * Computes the stochastic KDJ lines from close, high and low prices using two float weights and a
 * 9-bar period, then draws the three series returned by reference.
 */
using System.Windows;
using EldeLio;
using SolbeTix;


namespace BranoTro
{
    class Kdj_随机指标 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public Kdj_随机指标()
            : base()
        {
        }

        static float jqbKdjOfQuanZhongFirst;
        static float jqbKdjOfQuanZhongSecond;
        static int periodLong;


        /// <summary>
        /// The weights are float fields set from the integer literals 2 and 1, and periodLong = 9;
        /// all three are static and shared by instances.
        /// </summary>
        static Kdj_随机指标()
        {
            jqbKdjOfQuanZhongFirst = 2;
            jqbKdjOfQuanZhongSecond = 1;
            periodLong = 9;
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

            ObrivexHanShu函数.StochasticKdj(ref vTmp1, ref vTmp2, ref vTmp3, CLOSE, HIGH, LOW, jqbKdjOfQuanZhongFirst, jqbKdjOfQuanZhongSecond, periodLong, true);

            // StochasticKdj takes its three output references first in its argument list, before
            // the price series, and the draws then use them in that order.
            base.Draw(vTmp1);
            base.Draw(vTmp2);
            base.Draw(vTmp3);
            return base.DataReturn();
        }

        //----------------------------------------------------------------------
        //以下为调用不同项目时固定方式编写
    }
}
