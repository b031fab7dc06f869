/*
 * Draws the high-price series as it stands. DataGet loads the input, HIGH is copied into vTmp1, it
 * is drawn once, and DataReturn's output goes back to the caller. The static BaseValue is not read
 * by ZhiBiao指标.
 */
using System;
using System.Collections.Generic;
using ObrivexZhiBiaoMoXingBase = EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类;
using SolbeTix;
using EldeLio;
using ObrivexHanShu = EldeLio.ObrivexHanShu函数;


namespace Alrenix
{
    public class ObrivexZhiBiaoHigh:EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /*****起什么名字也是自己定的
         * 1*******************************/
        public static int BaseValue = 1;

        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);
            // Passes HIGH straight through, so the curve shows each bar's high.
            vTmp1 = HIGH; 
            Draw(vTmp1);
            return DataReturn();
        }
        
    }
}
