/*
 * Computes MACD from the close price with periods 12, 26 and 9, draws DIFF and DEA as lines, and
 * hands the BAR series to juXingListOut.
 */
using System.Collections.Generic;
using System.Windows;
using EldeLio;
using SolbeTix;

namespace BranoTro
{
    public class Macd_指数平滑异向移动平均线 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public Macd_指数平滑异向移动平均线()
            : base()
        {
        }

        static int periodMiddle;
        static int periodLong;
        static int periodShort;

        static Macd_指数平滑异向移动平均线()
        {
            periodMiddle = 12;
            periodLong = 26;
            periodShort = 9;
        }


        /// <summary>
        /// 用于计算指标数据并返回
        /// </summary>
        /// <param name="listObjectIn">类ListObjectIn内部有获取sessionId和jobid的方法</param>
        /// <returns>返回值是指标数据,需放入类ListObjectOut中返回</returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            base.DataGet(listObjectIn);

            // New lists are made on each call and passed by ref, so MACDList may fill or replace
            // them, and no result carries over between calls.
            List<float> MACD_DIFF = new List<float>();
            List<float> MACD_DEA = new List<float>();
            List<float> MACD_BAR = new List<float>();

            ObrivexHanShu函数.MACDList(ref MACD_DIFF, ref MACD_DEA, ref MACD_BAR, CLOSE, periodMiddle, periodLong, periodShort);

            base.Draw(MACD_DIFF);
            base.Draw(MACD_DEA);

            // The BAR series is not drawn; it is assigned to juXingListOut before DataReturn.
            juXingListOut = MACD_BAR;
            return base.DataReturn();
        }
    }
}
