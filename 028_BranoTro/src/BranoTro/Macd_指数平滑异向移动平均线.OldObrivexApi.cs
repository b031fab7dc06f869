/*
 * Computes a three-series indicator from close prices only, with default periods of 12, 26 and 9.
 * The first two series are added as curves. The third is assigned to juXingListOut, so it reaches
 * the client by a different path.
 */
using System.Collections.Generic;
using EldeLio;

namespace BranoTro
{
    public class Macd_指数平滑异向移动平均线 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        // 默认参数
        static Macd_指数平滑异向移动平均线()
        {
            periodMiddle = 12;
            periodLong = 26;
            periodShort = 9;
        }

        // 指标计算
        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            // 从客户端获取数据
            base.ObrivexDataGetFromClient从客户端获取数据(listObjectIn);


            // 指标业务处理逻辑
            List<float> listJuXingListOut1 = new List<float>();
            List<float> listJuXingListOut2 = new List<float>();
            List<float> listJuXingListOut3 = new List<float>();
            ObrivexHanShu函数.Macd(listJuXingListOut1, listJuXingListOut2, listJuXingListOut3, close, periodMiddle, periodLong, periodShort);

            // 指标曲线
            base.ObrivexQuXianAdd添加曲线(listJuXingListOut1);
            base.ObrivexQuXianAdd添加曲线(listJuXingListOut2);
            // Assigned rather than added with ObrivexQuXianAdd添加曲线, unlike the other two outputs.
            juXingListOut = listJuXingListOut3;

            // 把数据传回到客户端
            return base.ObrivexDataTransToClient传递数据到客户端();
        }
    }
}
