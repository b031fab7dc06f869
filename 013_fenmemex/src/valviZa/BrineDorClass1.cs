/*
 * Computes 10, 20, 30 and 40 period averages of a close list with IndicatorCalculator.JqbMa and
 * returns them as the single element of the output list. Both branches of the boolMul test run the
 * same four calls, so the flag does not change the result.
 */
using System.Collections.Generic;

using SolbeTix;
using fenmemex;

namespace valviZa
{
    public class BrineDorClass1
    {
        /// <summary>
        /// 均线系统, boolMul表示用的是合约还是mul
        /// </summary>
        /// <param name="listObjectIn"></param>
        public List<object> ObrivexMaMul(List<object> listObjectIn)
        {
            // Slot 0 must hold a boxed bool and slot 1 a List<float>; any other type throws
            // InvalidCastException.
            bool boolMul = (bool)listObjectIn[0];

            List<float> closeList = (List<float>)listObjectIn[1];

            List<object> listObjectOut = new List<object>();
            List<List<float>> lineList = new List<List<float>>();
            if (boolMul == false)  //如果是合约图分时图
            {
                List<float> ma10 = IndicatorCalculator.JqbMa(closeList, 10);
                List<float> ma20 = IndicatorCalculator.JqbMa(closeList, 20);
                List<float> ma30 = IndicatorCalculator.JqbMa(closeList, 30);
                List<float> ma40 = IndicatorCalculator.JqbMa(closeList, 40);
                lineList.Add(ma10);
                lineList.Add(ma20);
                lineList.Add(ma30);
                lineList.Add(ma40);
            }
            else //如果是Mul
            {
                List<float> ma10 = IndicatorCalculator.JqbMa(closeList, 10);
                List<float> ma20 = IndicatorCalculator.JqbMa(closeList, 20);
                List<float> ma30 = IndicatorCalculator.JqbMa(closeList, 30);
                List<float> ma40 = IndicatorCalculator.JqbMa(closeList, 40);

                lineList.Add(ma10);
                lineList.Add(ma20);
                lineList.Add(ma30);
                lineList.Add(ma40);
            }
            // The output has one slot, which holds the four lines in period order.
            listObjectOut.Add(lineList);
            
            //--
            return listObjectOut;
        }
    }
    

}
