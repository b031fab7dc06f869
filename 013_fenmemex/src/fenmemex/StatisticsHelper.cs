/*
 * Provides two float-list helpers: a population standard deviation and a slice of the last n
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace fenmemex
{
    /// <summary>
    /// 统计类
    /// </summary>
    public class StatisticsHelper
    {
        #region xxx实现
        /// <summary>
        /// 标准差函数
        /// </summary>
        /// <param name="floatList"></param>
        /// <returns></returns>
        public static float StandardDeviation(List<float> floatList)
        {
            float standardDeviation = 0;
            // This is the population form, dividing by Count rather than Count − 1, so [2, 4, 4,
            // 4, 5, 5, 7, 9] gives mean 5 and result 2. An empty list gives 0f / 0 = NaN here and
            // in the result.
            float M = floatList.Sum()/floatList.Count;//求总的各个数的平均数


            float Result = 0;
            foreach (float aFloat in floatList)
            {
                float temp = aFloat;
                Result += (temp - M)*(temp - M);
            }
            standardDeviation = (float) Math.Sqrt(Result/floatList.Count);

            return standardDeviation;
        }

        public static List<float> ObrivexRefList(List<float> floatList, int nSecond)
        {
            List<float> floatsList=new List<float>();
            // With at least nSecond items, a new list of the last nSecond is returned. Otherwise
            // the same input instance comes back, so later edits to the result show in the
            // caller's list. An nSecond of 0 or less yields an empty new list.
            if (floatList.Count >= nSecond)
            {
                for (int i = floatList.Count - nSecond; i < floatList.Count; i++)
                {
                    floatsList.Add(floatList[i]);
                }

                return floatsList;
            }
            else
                {
                    return floatList;
                }

        }

        #endregion
    }
}
