/*
 * Draws two moving averages of CLOSE: a fast one over periodShort bars and a slow one over
 * periodLong bars. It loads the input with DataGet, builds both series, draws them in that order,
 * and returns DataReturn's output.
 */
using System;
using System.Collections.Generic;
using ObrivexZhiBiaoMoXingBase = EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类;
using SolbeTix;
using EldeLio;
using ObrivexHanShu = EldeLio.ObrivexHanShu函数;


namespace Alrenix
{
    public class MovingAverageIndicator:EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        //一个常量
        public static int periodShort = 10;
        /// <summary>
        /// Both periods are public static and mutable. A change made anywhere applies to every
        /// instance on its next ZhiBiao指标 call.
        /// </summary>
        public static int periodLong = 30;

        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);
            vTmp1 = ObrivexHanShu.MovingAverage(CLOSE,periodShort);
            vTmp2 = ObrivexHanShu.MovingAverage(CLOSE,periodLong);
            // The draw order, short average before long, sets the order of the curves in the
            // output.
            Draw(vTmp1);
            Draw(vTmp2);
            return DataReturn();
        }
        
    }
}
