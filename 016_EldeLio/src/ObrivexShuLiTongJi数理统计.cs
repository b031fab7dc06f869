/*
 * Computes a rolling population standard deviation over a float list, one value per element, with
 * the same window rules as the moving average: shorter windows at the start, then the last nSecond
 * values. Boll uses it for its band width.
 */
using System;
using System.Collections.Generic;
namespace EldeLio
{
    public class ObrivexShuLiTongJi数理统计
    {
        #region STD
        /// <summary>
        /// Std用于计算Boll线
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> Std(List<float> obrivexFloatIn, int nSecond)
        {
            // A period below 1, or null or empty input, gives null.
            if (nSecond < 1) return null;
            if (obrivexFloatIn == null) return null;
            if (obrivexFloatIn.Count < 1) return null;
            //
            List<float> std = new List<float>(obrivexFloatIn.Count);
            Std(obrivexFloatIn, nSecond, std);
            return std;
        }
        /// <summary>
        /// std
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <param name="std"></param>
        private static void Std(List<float> obrivexFloatIn, int nSecond, List<float> std)
        {
            // sz holds the last nSecond values as a ring buffer, and sum tracks their total.
            float[] sz = new float[nSecond];
            float sum = 0;
            for (int i = 0; i < obrivexFloatIn.Count; i++)
            {
                sum += obrivexFloatIn[i];
                sz[i % nSecond] = obrivexFloatIn[i];
                if (i < nSecond)
                {
                    // During warm-up only slots 0 to i are filled, so StdMethod reads just those.
                    StdMethod(std, sz, sum, i + 1);
                }
                else
                {
                    sum -= obrivexFloatIn[i - nSecond];
                    StdMethod(std, sz, sum, nSecond);
                }
            }
        }
        private static void StdMethod(List<float> std, float[] sz, float sum, int count)
        {
            // Divides by count, not count - 1: with window 2, values 2 and 4 have mean 3 and
            // deviation 1.
            float mean = sum / count;
            double d = 0;
            for (int i = 0; i < count; i++) d += Math.Pow(sz[i] - mean, 2);
            d /= count;
            std.Add((float)Math.Sqrt(d));
        }
        /// <summary>
        /// Std用于计算Boll线
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static VfClass StdV(VfClass obrivexFloatIn, int nSecond)
        {
            // Same checks as Std, with the result in a VfClass.
            if (nSecond < 1) return null;
            if (obrivexFloatIn == null) return null;
            if (obrivexFloatIn.Count < 1) return null;
            //
            VfClass std = new VfClass(obrivexFloatIn.Count);
            ObrivexShuLiTongJi数理统计.Std(obrivexFloatIn, nSecond, std);
            return std;
        }
        #endregion
    }
}
