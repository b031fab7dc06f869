using System.Collections.Generic;
namespace EldeLio
{
    /// <summary>
    /// Every method changes the list a in place. A null list or a length mismatch makes the call
    /// return silently with nothing changed.
    /// </summary>
    public class ObrivexListHelp
    {
        #region 加减乘除

        /// <summary>
        /// list 四则运算用于平滑数据
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public static void Add(List<float> a, List<float> b)
        {
            if (a == null) return;
            if (b == null) return;
            // Comparing the counts as strings gives the same result as comparing them as integers.
            if (a.Count.ToString() != b.Count.ToString()) return;
            //
            for (int i = 0; i < a.Count; i++)
            {
                a[i] = a[i] + b[i];
            }
        }
        /// <summary>
        /// list 四则运算用于平滑数据
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public static void Add(List<float> a, float b)
        {
            if (a == null) return;
            //
            for (int i = 0; i < a.Count; i++)
            {
                a[i] = a[i] + b;
            }
        }
        /// <summary>
        /// 加法ok 减法ok 乘法ok 除法ok
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public static void Sub(List<float> a, List<float> b)
        {
            if (a == null) return;
            if (b == null) return;
            if (a.Count.ToString() != b.Count.ToString()) return;
            //
            for (int i = 0; i < a.Count; i++)
            {
                a[i] = a[i] - b[i];
            }
        }
        /// <summary>
        /// 加法ok 减法ok 乘法ok 除法ok
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public static void Sub(List<float> a, float b)
        {
            if (a == null) return;
            //
            for (int i = 0; i < a.Count; i++)
            {
                a[i] = a[i] - b;
            }
        }
        /// <summary>
        /// 加法ok 减法ok 乘法ok 除法ok
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public static void Mul(List<float> a, List<float> b)
        {
            if (a == null) return;
            if (b == null) return;
            if (a.Count.ToString() != b.Count.ToString()) return;
            //
            for (int i = 0; i < a.Count; i++)
            {
                a[i] = a[i] * b[i];
            }
        }
        /// <summary>
        /// 加法ok 减法ok 乘法ok 除法ok
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public static void Mul(List<float> a, float b)
        {
            if (a == null) return;
            //
            for (int i = 0; i < a.Count; i++)
            {
                a[i] = a[i] * b;
            }
        }
        /// <summary>
        /// 加法ok 减法ok 乘法ok 除法ok
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public static void Div(List<float> a, List<float> b)
        {
            if (a == null) return;
            if (b == null) return;
            if (a.Count.ToString() != b.Count.ToString()) return;
            //
            for (int i = 0; i < a.Count; i++)
            {
                // Float division by zero does not throw. It leaves infinity or NaN in a.
                a[i] = a[i] / b[i];
            }
        }
        /// <summary>
        /// 加法ok 减法ok 乘法ok 除法ok
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public static void Div(List<float> a, float b)
        {
            if (a == null) return;
            //
            for (int i = 0; i < a.Count; i++)
            {
                a[i] = a[i] / b;
            }
        }
        #endregion 加减乘除
        #region 用于判断当前数组大小和前一个数组
        /// <summary>
        /// cross
        /// </summary>
        /// <param name="listIn1"></param>
        /// <param name="listIn2"></param>
        /// <returns></returns>
        public static List<bool> CrossUp(List<float> listIn1, List<float> listIn2)
        {
            // Unequal lengths return null, not an empty list.
            if (listIn1 == null) return null;
            if (listIn2 == null) return null;
            if (listIn1.Count.ToString() != listIn2.Count.ToString()) return null;
            //
            List<bool> ret = new List<bool>(listIn1.Count);
            CrossUp(listIn1, listIn2, ret);
            return ret;
        }
        /// <summary>
        /// cross
        /// </summary>
        /// <param name="listIn1"></param>
        /// <param name="listIn2"></param>
        /// <param name="crossBoolList"></param>
        public static void CrossUp(List<float> listIn1, List<float> listIn2, List<bool> crossBoolList)
        {
            for (int i = 0; i < listIn1.Count; i++)
            {
                // The first two entries are always false, because the test looks back two bars.
                if (i < 2) crossBoolList.Add(false);
                else
                {
                    // This tests bars i − 2 and i − 1, so true at i marks an upward cross finished
                    // on the previous bar. Touching (equal) counts as being below before the
                    // cross.
                    if (listIn1[i - 1] > listIn2[i - 1] && listIn1[i - 2] <= listIn2[i - 2]) crossBoolList.Add(true);
                    else crossBoolList.Add(false);
                }
            }
        }
        #endregion
    }
}
