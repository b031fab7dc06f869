/*
 * Variant of the moving-average model that builds the same two averages and condition lists. It
 * then narrows the buy condition by a cap on open buy exposure and tests it through Con. SP is
 * called on every pass, whatever the condition holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SolbeTix;
using EldeLio;

namespace PritaVik
{
    public class JqbMaCross模型Ma交叉示例2撤单 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// The host sets these by reflection before a run; every thread reads the same values.
        /// </summary>
        public static int periodShort = 20;
        public static int periodLong = 30;

        public static float kForPriceOpen = 0.001f;

        public static float kForPriceClose = 0.002f;

        public static float newf1 = 0f;

        public static char c = 'c';

        public static byte b = 1;

        public static string s = "ok!";

        public static int volForOrderSend = 2;

        public static int countOfOrderMax = 8;

        public override OutputClassForDll MoXing模型(InputClassForDll listObjectIn)
        {
            try
            {
                DataGet(listObjectIn);

                vTmp1 = ObrivexHanShu函数.MovingAverage(CLOSE, periodShort);
                vTmp2 = ObrivexHanShu函数.MovingAverage(CLOSE, periodLong);

                Draw(vTmp1);
                Draw(vTmp2);

                conditionBK = vTmp1.CROSSBase(vTmp2);
                conditionSK = vTmp1.CROSSDownBase(vTmp2);

                // Folds in a single comparison of buy positions plus buy orders still open against
                // countOfOrderMax; e.g. 6 positions and 1 pending order give 7 < 8, which allows
                // the buy, while 8 in total blocks it.
                conditionBK = conditionBK.AND(PositionsBuy() + OrderNotTradedAndCanceledBuy() < countOfOrderMax);

                if (Con(conditionBK))
                {
                }

                // Uses the latest close unscaled as the price and a literal volume of 2, not
                // volForOrderSend.
                SP(instrumentId, CLOSE.Last() * (1f) , 2);
            }
            catch (Exception ex)
            {
                debugStringOut = ex.ToString();
            }

            return DataReturn();
        }

        /// <summary>
        /// Returns true whenever newBarBool is false, false for an empty list, and otherwise the
        /// list's last element; e.g. on a new bar with [false, true] it returns true.
        /// </summary>
        public bool Con(List<bool> boolList)
        {
            bool b1 = newBarBool;
            if (b1 == false)
            {
                return true;
            }
            // Checking the count first keeps Last() from throwing on an empty list.
            b1 = boolList.Count >= 1;
            if (b1 == false)
            {
                return false;
            }
            return boolList.Last();


        }
    }


}
