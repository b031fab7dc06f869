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
    /// Plots the high price series unchanged as a single curve.
    /// </summary>
    public class ObrivexZhiBiaoHigh:EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /*****起什么名字也是自己定的
         * 1*******************************/
        public static int BaseValue = 1;

        public override List<Object> ZhiBiao指标(List<Object> listObjectIn)
        {
            ObrivexDataGetFromClient从客户端获取数据(listObjectIn);
            // The high series is passed as it is; the curve and high are the same object.
            vTmp1 = high; 
            ObrivexQuXianAdd添加曲线(vTmp1);
            return ObrivexDataTransToClient传递数据到客户端();
        }
        
    }
}
