/*
 * Computes a midline indicator: after DataGet loads the input, it averages HIGH and LOW into
 * vTmp1, draws that one series, and returns DataReturn's output.
 */
using System;
using System.Collections.Generic;
using ObrivexZhiBiaoMoXingBase = EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类;
using SolbeTix;
using EldeLio;
using ObrivexHanShu = EldeLio.ObrivexHanShu函数;


namespace Alrenix
{
    public class MiddlleLine_中线VfClass演示:EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {    
            DataGet(listObjectIn);
            
           
            // Takes the sum of HIGH and LOW over 2, using the operators their type defines. A bar
            // with high 12 and low 8 gives 10.
            vTmp1 =  (HIGH + LOW) /2;
            
            Draw(vTmp1);
            return DataReturn();
            
        }
        
    }
}
