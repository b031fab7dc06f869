/*
 * Builds a volume indicator that draws no lines and instead sends the result of VolumeChange over
 * VOL, TIME and zhouQi as bars.
 */
using System.Windows;
using EldeLio;
using SolbeTix;


namespace BranoTro
{
    public class Vol_成交量 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// 用于计算指标数据并返回
        /// </summary>
        /// <param name="listObjectIn">类ListObjectIn内部有获取sessionId和jobid的方法</param>
        /// <returns>返回值是指标数据,需放入类ListObjectOut中返回</returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            // Called before VOL and TIME are read below.
            base.DataGet(listObjectIn);
            //以上为调用不同项目时固定方式编写
            //----------------------------------------------------------------------
            //以下为调用不同项目时需要修改地方
            juXingListOut = ObrivexHanShu函数.VolumeChange(VOL,TIME,zhouQi);
            // No Draw call comes before this, so the bars are the only output set here.
            return base.DataReturn();
        }
    }
}
