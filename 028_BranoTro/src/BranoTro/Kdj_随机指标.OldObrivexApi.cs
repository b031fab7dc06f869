/*
 * Computes a three-line indicator from close, high and low. The base class loads the client input
 * into its fields, ObrivexHanShu函数.Kdj fills three lists, each list is added as a curve, and the
 * base class builds the returned data. The static constructor sets the defaults once, before the
 * class is first used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EldeLio;

namespace BranoTro
{
    class Kdj_随机指标 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        // 默认参数
        static Kdj_随机指标()
        {
            obrivexKdjOfQuanZhongFirst = 2;
            obrivexKdjOfQuanZhongSecond = 1;
            periodLong = 9;
        }

        // 指标计算
        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            // 从客户端获取数据
            base.ObrivexDataGetFromClient从客户端获取数据(listObjectIn);


            // 指标业务处理逻辑
            List<float> listJuXingListOut1 = new List<float>(close.Count);
            // Sizing to close.Count only reserves capacity; the lists start empty and Kdj fills
            // them.
            List<float> listJuXingListOut2 = new List<float>(close.Count);
            List<float> listJuXingListOut3 = new List<float>(close.Count);
            ObrivexHanShu函数.Kdj(listJuXingListOut1, listJuXingListOut2, listJuXingListOut3, close, high, low,
                obrivexKdjOfQuanZhongFirst, obrivexKdjOfQuanZhongSecond, periodLong, true);

            // 指标曲线
            base.ObrivexQuXianAdd添加曲线(listJuXingListOut1);
            base.ObrivexQuXianAdd添加曲线(listJuXingListOut2);
            base.ObrivexQuXianAdd添加曲线(listJuXingListOut3);

            // 把数据传回到客户端
            return base.ObrivexDataTransToClient传递数据到客户端();
        }
    }
}
