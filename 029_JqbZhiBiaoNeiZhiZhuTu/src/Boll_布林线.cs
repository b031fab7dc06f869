/*
 * Passes CLOSE, a period and a multiplier to BOLLList, which fills four lists by reference, then
 * draws three of those lists before DataReturn builds the output.
 */
using System.Collections.Generic;
using SolbeTix;

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    public class Boll_布林线 : EldeLio.ObrivexZhiBiaoMoXingBase指标模型基类
    { 
        /// <summary>
        /// These fields are static, so every instance shares nSecond and p, and a change made
        /// through one instance applies to all of them.
        /// </summary>
        public static int nSecond = 20;
        public static int p = 2;
        /// <summary>
        /// 根据点列表，返回点列表
        /// </summary>
        /// <param name="listObjectIn"></param>
        /// <returns></returns>
        public override OutputClassForDll ZhiBiao指标(InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);
            List<float> vTmpDivLine, vTmpUpLine, vTmpDownLine,vTmpLeftLine;
            // All four lists are created empty because C# requires a ref argument to be definitely
            // assigned before the call that receives it.
            vTmpDivLine = new List<float>();
            vTmpUpLine = new List<float>();
            vTmpDownLine = new List<float>();
            vTmpLeftLine = new List<float>();
            EldeLio.ObrivexHanShu函数.BOLLList(this.CLOSE,nSecond,p,  ref vTmpDivLine,  ref vTmpUpLine, ref vTmpDownLine, ref vTmpLeftLine);
            
            base.Draw(vTmpDivLine);//点列表，对应的颜色，对应的周期标记，在绘图时使用
            base.Draw(vTmpUpLine);//点列表，对应的颜色，对应的周期标记，在绘图时使用
            base.Draw(vTmpDownLine);//点列表，对应的颜色，对应的周期标记，在绘图时使用
            return DataReturn();
        }

    }
}
