using System;
using System.Collections.Generic;
using ObrivexZhiBiaoMoXingBase = EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类;
using SolbeTix;
using EldeLio;
using ObrivexOrder;
using ObrivexHanShu = EldeLio.ObrivexHanShu函数;


namespace Alrenix
{
    /// <summary>
    /// Plots the midpoint of each bar's high and low.
    /// </summary>
    public class MiddlleLine_中线VfClass演示:EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        
        public override List<Object> ZhiBiao指标(List<Object> listObjectIn)
        {    
            ObrivexDataGetFromClient从客户端获取数据(listObjectIn);
            
           
            // Each point is the average of that bar's high and low, so high 105 and low 95 give
            // 100.
            vTmp1 =  (high + low) /2;
            
            ObrivexQuXianAdd添加曲线(vTmp1);
            return ObrivexDataTransToClient传递数据到客户端();
            
        }
        
    }
}
