/*
 * Draws one series from WMAList applied to CLOSE with a shared period, called after DataGet and
 * before DataReturn.
 */
using SolbeTix;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class WMA_加权移动平均线 : EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// This static period is shared by all instances, and 20 is passed unchanged to WMAList.
        /// </summary>
        public static int nSecond = 20;
        /// <summary>
        /// 根据点列表，返回点列表
        /// </summary>
        /// <param name="listObjectIn"></param>
        /// <returns></returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);
            base.Draw(EldeLio.ObrivexHanShu函数.WMAList(this.CLOSE,nSecond));
            return DataReturn();
        } 
    }
}
