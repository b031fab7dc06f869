/*
 * Element-wise arithmetic, comparison, logic and series helpers over float and bool lists, written
 * as static methods that mostly build and return new lists. Pairwise methods return an empty list
 * when an input is null or the lengths differ, but CROSSBase returns null instead. Scalar
 * overloads broadcast the scalar into a list of the same length through InitList, then call the
 * list-list version. The List<float> helpers have VfClass wrappers that call them and copy the
 * result with ToVfClass, and VfClass values are passed straight into List<float> parameters.
 * REFList and SUMList look back along the list by index and fill the start from the list's own
 * early elements.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Linq;
using System.Collections.Generic;

namespace EldeLio
{
    /// <summary>
    /// Derives from List&lt;float&gt; and is serializable, but every member shown is static and
    /// takes its lists as parameters, so no instance state is read or written.
    /// </summary>
    [Serializable]
    public class ObrivexListExtend : List<float>
    {
        /// <summary>
        /// a + b = result
        /// </summary> 

        public static List<float> ADD(List<float> a, List<float> b)
        {
            List<float> result = new List<float>();
            if (a == null) return result;
            if (b == null) return result;
            // Lengths are compared through their string forms, which are equal exactly when the
            // counts are equal. A mismatch gives an empty list rather than an exception.
            if(a.Count.ToString() != b.Count.ToString()) return result;
            for (int i = 0; i < a.Count; i++)
            {
                 result.Add(a[i] + b[i]);
            }
            return result;
        }

        /// <summary>
        /// Adds b to each element, and a null a gives an empty list. Example: [1, 2] with 0.5 gives
        /// [1.5, 2.5].
        /// </summary>
        public static List<float> ADD(List<float> a, float b)
        {
            List<float> result = new List<float>();
            if (a == null) return result;
            if (0 == 0)
            {
                for (int i = 0; i < a.Count; i++)
                {
                    result.Add(a[i] + b);
                }
                return result;
            }
        }

        /// <summary>
        /// a - b = result
        /// </summary> 
        public static List<float> SUB(List<float> a, List<float> b)
        {
            // Same null and length rules as ADD, with each element computed as a[i] - b[i] in that
            // order.
            List<float> result = new List<float>();
            if (a == null) return result;
            if (b == null) return result;
            if (a.Count.ToString() != b.Count.ToString()) return result;
            for (int i = 0; i < a.Count; i++)
            {
                result.Add(a[i] - b[i]);
            }
            return result;
        }

        /// <summary>
        /// a - f = result
        /// </summary> 
        public static List<float> SUB(List<float> a, float b)
        {
            // Subtracts b from each element. Example: [3, 5] minus 1 gives [2, 4].
            List<float> result = new List<float>();
            if (a == null) return result;
            if (0 == 0)
            {
                for (int i = 0; i < a.Count; i++)
                {
                    result.Add(a[i] - b);
                }
                return result;
            }
        }


        /// <summary>
        /// a * b = result
        /// </summary> 
        public static List<float> MUL(List<float> a, List<float> b)
        {
            // Same null and length rules as ADD, multiplying index by index.
            List<float> result = new List<float>();
            if (a == null) return result;
            if (b == null) return result;
            if (a.Count.ToString() != b.Count.ToString()) return result;
            for (int i = 0; i < a.Count; i++)
            {
                result.Add(a[i] * b[i]);
            }
            return result;
        }


        /// <summary>
        /// a * f = result
        /// </summary> 
        public static List<float> MUL(List<float> a, float b)
        {
            // Scales each element by b. Example: [1, 2] times 3 gives [3, 6].
            List<float> result = new List<float>();
            if (a == null) return result;
            if (0 == 0)
            {
                for (int i = 0; i < a.Count; i++)
                {
                    result.Add(a[i] * b);
                }
                return result;
            }
        }

        /// <summary>
        /// a / b = result
        /// </summary> 
        public static List<float> DIV(List<float> a, List<float> b)
        {
            // This value is written wherever the divisor is zero, in place of the infinity or NaN
            // that float division would give.
            float errVal = 0.5f;
            List<float> result = new List<float>();
            if (a == null) return result;
            if (b == null) return result;
            if (a.Count.ToString() != b.Count.ToString()) return result;
            for (int i = 0; i < a.Count; i++)
            {
                // The zero test is done on the text form of b[i]. Example: a = [3, 4], b = [2, 0]
                // gives [1.5, 0.5].
                if (b[i].ToString() == "0")
                {
                    result.Add(errVal);
                }
                else
                {
                    result.Add(a[i] / b[i]);
                }
            }
            return result;
        }



        /// <summary>
        /// a / f = result
        /// </summary> 
        public static List<float> DIV(List<float> a, float b)
        {
            List<float> result = new List<float>();
            if (a == null) return result;
            if (0 == 0)
            {
                if (b.ToString() == "0")
                {
                    // A zero divisor returns a.Count copies of 0.5 without dividing.
                    return InitList(0.5f, a.Count);
                }
                else
                {
                    for (int i = 0; i < a.Count; i++)
                    {
                        result.Add(a[i] / b);
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// try a>b
        /// </summary> 
        public static List<bool> GREATER(List<float> a, List<float> b)
        {
            // Produces one flag per index, with the same empty-list rules for null or unequal
            // lengths as the arithmetic helpers.
            List<bool> result = new List<bool>();
            if (a == null) return result;
            if (b == null) return result;
            if (a.Count.ToString() != b.Count.ToString()) return result;
            for (int i = 0; i < a.Count; i++)
            {
                if (a[i] > b[i])
                    result.Add(true);
                else
                    result.Add(false);
            }
            return result;
        }

        /// <summary>
        /// try a>b
        /// </summary> 
        public static List<bool> GREATER(List<float> a, float b)
        {
            if (a == null) return new List<bool>();
            // An empty a returns early. Otherwise b is broadcast to a.Count entries, so the count
            // check in the list overload always passes.
            if (a.Count < 1) return new List<bool>();
            return GREATER(a, InitList(b, a.Count));
        }

        /// <summary>
        /// try a<b
        /// </summary> 
        public static List<bool> LESS(List<float> a, List<float> b)
        {
            List<bool> result = new List<bool>();
            if (a == null) return result;
            if (b == null) return result;
            if (a.Count.ToString() != b.Count.ToString()) return result;
            for (int i = 0; i < a.Count; i++)
            {
                if (a[i] < b[i])
                    result.Add(true);
                else
                    result.Add(false);
            }
            return result;
        }

        /// <summary>
        /// try a<b
        /// </summary> 
        public static List<bool> LESS(List<float> a, float b)
        {
            // Broadcasts b to a's length, the same way as the GREATER scalar form.
            if (a == null) return new List<bool>();
            if (a.Count < 1) return new List<bool>();
            return LESS(a, InitList(b, a.Count));
        }

        /// <summary>
        /// try a>=b
        /// </summary> 
        public static List<bool> GREATEROrEqual(List<float> a, List<float> b)
        {
            List<bool> result = new List<bool>();
            if (a == null) return result;
            if (b == null) return result;
            if (a.Count.ToString() != b.Count.ToString()) return result;
            for (int i = 0; i < a.Count; i++)
            {
                if (a[i] >= b[i])
                    result.Add(true);
                else
                    result.Add(false);
            }
            return result;
        }

        /// <summary>
        /// try a>=b
        /// </summary> 
        public static List<bool> GREATEROrEqual(List<float> a, float b)
        {
            // Empty or null a gives an empty list, and otherwise b is broadcast and compared with
            // >=.
            if (a == null) return new List<bool>();
            if (a.Count < 1) return new List<bool>();
            return GREATEROrEqual(a, InitList(b, a.Count));
        }




        /// <summary>
        /// try a<=b
        /// </summary> 
        public static List<bool> LESSOrEqual(List<float> a, List<float> b)
        {
            List<bool> result = new List<bool>();
            if (a == null) return result;
            if (b == null) return result;
            if (a.Count.ToString() != b.Count.ToString()) return result;
            for (int i = 0; i < a.Count; i++)
            {
                if (a[i] <= b[i])
                    result.Add(true);
                else
                    result.Add(false);
            }
            return result;
        }


        /// <summary>
        /// try a<=b
        /// </summary> 
        public static List<bool> LESSOrEqual(List<float> a, float b)
        {
            // Empty or null a gives an empty list, and otherwise b is broadcast and compared with
            // <=.
            if (a == null) return new List<bool>();
            if (a.Count < 1) return new List<bool>();
            return LESSOrEqual(a, InitList(b, a.Count));
        }

        /// <summary>
        /// try a=b
        /// </summary> 
        public static List<bool> EQUAL(List<float> a, List<float> b)
        {
            List<bool> result = new List<bool>();
            if (a == null) return result;
            if (b == null) return result;
            if (a.Count.ToString() != b.Count.ToString()) return result;
            for (int i = 0; i < a.Count; i++)
            {
                // Uses exact float equality, so values that differ only by rounding compare
                // unequal.
                if (a[i] == b[i])
                    result.Add(true);
                else
                    result.Add(false);
            }
            return result;
        }

        /// <summary>
        /// try a=b
        /// </summary> 
        public static List<bool> EQUAL(List<float> a, float b)
        {
            // Broadcasts b so each element of a is tested against the same value.
            if (a == null) return new List<bool>();
            if (a.Count < 1) return new List<bool>();
            return EQUAL(a, InitList(b, a.Count));
        }

        /// <summary>
        /// try a!=b
        /// </summary> 
        public static List<bool> EQUALNOT(List<float> a, List<float> b)
        {
            List<bool> result = new List<bool>();
            if (a == null) return result;
            if (b == null) return result;
            if (a.Count.ToString() != b.Count.ToString()) return result;
            for (int i = 0; i < a.Count; i++)
            {
                if (a[i] != b[i])
                    result.Add(true);
                else
                    result.Add(false);
            }
            return result;
        }

        /// <summary>
        /// try a!=b
        /// </summary> 
        public static List<bool> EQUALNOT(List<float> a, float b)
        {
            // Broadcasts b and flags every element that is not exactly equal to it.
            if (a == null) return new List<bool>();
            if (a.Count < 1) return new List<bool>();
            return EQUALNOT(a, InitList(b, a.Count));
        }



        /// <summary>
        /// try a and b
        /// </summary> 
        public static List<bool> AND(List<bool> a, List<bool> b)
        {
            // Element-wise logical and, where null or differently sized inputs give an empty list.
            List<bool> result = new List<bool>();
            if (a == null) return new List<bool>();
            if (b == null) return new List<bool>();
            if (a.Count.ToString() != b.Count.ToString()) return new List<bool>();
            for (int i = 0; i < a.Count; i++)
            {
                if (a[i] && b[i]) 
                {
                    result.Add(true);
                }
                else
                {
                    result.Add(false);
                }
            }
            return result;
        }

        /// <summary>
        /// try a and b
        /// </summary> 
        public static List<bool> AND(List<bool> a, bool b)
        {
            // The returned list is a itself, not a new list. Its last element is and-ed with b,
            // and the earlier elements are left as they were.
            List<bool> result = new List<bool>(a.Count);
            result = a;
            // With an empty a the index is -1, so the List indexer throws
            // ArgumentOutOfRangeException.
            result[result.Count - 1] = result[result.Count - 1] && b;
            return result;
        }

        /// <summary>
        /// try a or b
        /// </summary> 
        public static List<bool> Or(List<bool> a, List<bool> b)
        {
            // Element-wise logical or, with the same null and length rules as the list form of
            // AND.
            List<bool> result = new List<bool>();
            if (a == null) return new List<bool>();
            if (b == null) return new List<bool>();
            if (a.Count.ToString() != b.Count.ToString()) return new List<bool>();
            for (int i = 0; i < a.Count; i++)
            {
                if (a[i] || b[i])
                {
                    result.Add(true);
                }
                else
                {
                    result.Add(false);
                }
            }
            return result;
        }


        /// <summary>
        /// Swaps the arguments of CROSSBase, so an entry is true when listIn2 moved from at or
        /// below listIn1 to above it, that is, when listIn1 dropped under listIn2.
        /// </summary>
        public static List<bool> CROSSDownBase(List<float> listIn1, List<float> listIn2)
        {
            return CROSSBase(listIn2, listIn1);
        }




        /// <summary>
        /// Flags upward crossings of listIn1 over listIn2 one step late: entry i is true when
        /// listIn1 was above at i-1 and at or below at i-2. Example: listIn1 = [1, 1, 3, 3] and
        /// listIn2 = [2, 2, 2, 2] give [false, false, false, true], marking at index 3 the cross
        /// that happened at index 2.
        /// </summary>
        public static List<bool> CROSSBase(List<float> listIn1, List<float> listIn2)
        {
            // Unlike the element-wise helpers, bad input returns null here rather than an empty
            // list.
            if (listIn1 == null) return null;
            if (listIn2 == null) return null;
            if (listIn1.Count.ToString() != listIn2.Count.ToString()) return null;
            List<bool> result = new List<bool>(listIn1.Count);
            for (int i = 0; i < listIn1.Count; i++)
            {
                // The first two entries have no i-2 to look back to, so they are always false.
                if (i < 2)
                {
                    result.Add(false);
                    continue;
                }
                if (listIn1[i - 1] > listIn2[i - 1] && listIn1[i - 2] <= listIn2[i - 2])
                    result.Add(true);
                else
                    result.Add(false);
            }
            return result;
        }


        /// <summary>
        /// Shifts the series back by n: entry i takes a[i - n], and the first n entries keep their
        /// own values. Example: a = [5, 6, 7, 8] with n = 2 gives [5, 6, 5, 6]. Both n = 0 and n at
        /// or above a.Count return a copy of a.
        /// </summary>
        public static List<float> REFList(List<float> a, int n)
        {
            List<float> result = new List<float>();
            if (a == null) return result;
            if (n < 0) return result;
            if (a.Count < 1) return result;
            for (int i = 0; i < a.Count; i++)
            {
                if (i < n)
                {
                    result.Add(a[i]);
                }
                else
                {
                    result.Add(a[i - n]);
                }
            }
            return result;
        }

        /// <summary>
        /// The cast truncates toward zero, so 2.9 becomes 2 and -0.5 becomes 0.
        /// </summary>
        public static List<float> REFList(List<float> a, float n)
        {
            return REFList(a, (int)n);
        }

        /// <summary>
        /// The VfClass goes to the List&lt;float&gt; overload, and the shifted result is copied
        /// into a new VfClass.
        /// </summary>
        public static VfClass REF(VfClass a, int n)
        {
            return ToVfClass(REFList(a, n));
        }

        public static VfClass REF(VfClass a, float n)
        {
            return REF(a, (int)n);
        }

        /// <summary>
        /// Element-wise Math.Max. Null, empty or differently sized inputs give an empty list.
        /// </summary>
        public static List<float> MAXList(List<float> listIn1, List<float> listIn2)
        {
            List<float> result = new List<float>();
            if (listIn1 == null) return new List<float>();
            if (listIn1.Count < 1) return new List<float>();
            if (listIn2 == null) return new List<float>();
            if (listIn2.Count < 1) return new List<float>();
            if (listIn1.Count != listIn2.Count) return new List<float>();
            result.Capacity = listIn1.Count;
            for (int i = 0; i < listIn1.Count; i++)
            {
                result.Add(Math.Max(listIn1[i], listIn2[i]));
            }
            return result;
        }

        public static List<float> MAXList(List<float> listIn1, float b)
        {
            if (listIn1 == null) return new List<float>();
            if (listIn1.Count < 1) return new List<float>();
            List<float> listIn2 = InitList(b, listIn1.Count);
            return MAXList(listIn1, listIn2);
        }

        /// <summary>
        /// The reversed argument order only selects this overload; max does not depend on order, so
        /// the result matches MAXList(listIn1, b).
        /// </summary>
        public static List<float> MAXList(float b, List<float> listIn1)
        {
            if (listIn1 == null) return new List<float>();
            if (listIn1.Count < 1) return new List<float>();
            List<float> listIn2 = InitList(b, listIn1.Count);
            return MAXList(listIn1, listIn2);
        }

        /// <summary>
        /// Folds pairwise, so any null, empty or differently sized input makes the intermediate
        /// empty, and the next step then returns an empty list.
        /// </summary>
        public static List<float> MAXList(List<float> listIn1, List<float> listIn2, List<float> listIn3)
        {
            List<float> tmpListIn = MAXList(listIn1, listIn2);
            return MAXList(tmpListIn, listIn3);
        }

        public static List<float> MAXList(List<float> listIn1, List<float> listIn2, List<float> listIn3, List<float> listIn4)
        {
            List<float> tmpListIn = MAXList(listIn1, listIn2, listIn3);
            return MAXList(tmpListIn, listIn4);
        }

        public static VfClass MAX(VfClass listIn1, VfClass listIn2)
        {
            return ToVfClass(MAXList(listIn1, listIn2));
        }
        public static VfClass MAX(VfClass listIn1, float b)
        {
            return ToVfClass(MAXList(listIn1, b));
        }
        /// <summary>
        /// Calls the (list, scalar) form, since max does not depend on argument order.
        /// </summary>
        public static VfClass MAX(float b, VfClass listIn1)
        {
            return ToVfClass(MAXList(listIn1, b));
        }

        public static VfClass MAX(VfClass listIn1, VfClass listIn2, VfClass listIn3)
        {
            return ToVfClass(MAXList(listIn1, listIn2, listIn3));
        }

        public static VfClass MAX(VfClass listIn1, VfClass listIn2, VfClass listIn3, VfClass listIn4)
        {
            return ToVfClass(MAXList(listIn1, listIn2, listIn3, listIn4));
        }
        /// <summary>
        /// Element-wise absolute value, where null or empty input gives an empty list.
        /// </summary>
        public static List<float> ABSList(List<float> listIn)
        {
            List<float> result = new List<float>();
            if (listIn == null) return new List<float>();
            if (listIn.Count < 1) return new List<float>();
            result.Capacity = listIn.Count;
            for (int i = 0; i < listIn.Count; i++)
            {
                result.Add(Math.Abs(listIn[i]));
            }
            return result;
        }

        public static VfClass ABS(VfClass listIn)
        {
            return ToVfClass(ABSList(listIn));
        }
        /// <summary>
        /// Builds count copies of a, which the scalar overloads use to broadcast. A count below 1
        /// gives an empty list.
        /// </summary>
        public static List<float> InitList(float a, int count)
        {
            List<float> result = new List<float>();
            if (count < 1) return result;
            result.Capacity = count;
            for (int i = 0; i < count; i++) result.Add(a);
            return result;
        }

        // 初始化， 但返回VfClass
        public static VfClass Init(float a, int count)
        {
            VfClass result = new VfClass();
            // Does the same as InitList but fills a new VfClass directly.
            if (count < 1) return result;
            result.Capacity = count;
            for (int i = 0; i < count; i++) result.Add(a);
            return result;
        }


        // 将 List<float> 转化成 VfClass
        public static VfClass ToVfClass(List<float> listIn)
        {
            // A null input gives an empty VfClass, so these wrappers never return null, even when
            // the list helper did.
            if (listIn != null)
            {
                VfClass tmp = new VfClass();
                tmp.AddRange(listIn);
                return tmp;
            }
            else
                return new VfClass();
        }


        // 将 List<bool> 转化成 List<float>
        public static List<float> ToListFloat(List<bool> listIn)
        {
            // Maps true to 1 and false to 0 and keeps the length. Example: [true, false] gives [1,
            // 0], and null gives an empty list.
            if (listIn != null)
            {
                List<float> tmpList = new List<float>(listIn.Count);
                for (int i = 0; i < listIn.Count; i++)
                {
                    if (listIn[i])
                    {
                        tmpList.Add(1);
                    }
                    else
                    {
                        tmpList.Add(0);
                    }
                }
                return tmpList;
            }
            else
            {
                return new List<float>();
            }
        }

        public static VfClass ToVfClass(List<bool> listIn)
        {
           return ToVfClass(ToListFloat(listIn));
        }




        // 类似数组CopyTo的函数； 
        // 它是从listIn列表的indexForStart开始复制一段数据， 将复制的数量为count的数据存放到f的数组中了。
        // 返回值是数组。
        public static float[] COPY(List<float> listIn, int indexForStar, int count)
        {
   
          
            // A negative start is moved to 0, but count is not checked. A negative count fails
            // when the array is created, and a range past the end of the list makes CopyTo throw
            // ArgumentException.
            if (indexForStar < 0) indexForStar = 0;
            float[] result = new float[count];
            listIn.CopyTo(indexForStar, result, 0, count);
            return result;
        }

        // 返回值是数组
        public static float[] COPY(List<float> listIn, int indexForStar)
        {
            // Copies from indexForStar to the end. Example: 5 items with a start of 2 give a
            // 3-element array.
            return COPY(listIn, indexForStar, listIn.Count - indexForStar);
        }


        /// <summary>
        /// Computes a running sum of the last nSecond values, counting positions before the start
        /// as copies of listIn[0]. ret starts at listIn[0] * nSecond, the full padded window, and
        /// each step adds the new value and drops the oldest. Example: [1, 2, 3, 4] with nSecond 2
        /// gives [2, 3, 5, 7].
        /// </summary>
        public static List<float> SUMList(List<float> listIn, int nSecond)
        {
            List<float> result = new List<float>();
            // An nSecond below 1, or a null or empty list, gives an empty list.
            if (nSecond < 1) return result;
            if (listIn == null) return result;
            if (listIn.Count < 1) return result;
            result.Capacity = listIn.Count;
            float ret = listIn[0] * (float)nSecond;
            for (int i = 0; i < listIn.Count; i++)
            {
                ret = ret + listIn[i];
                if (i < nSecond)
                {
                    // The value leaving the window here is still one of the padding copies of
                    // listIn[0].
                    ret = ret - listIn[0];
                    result.Add(ret);

                }
                else
                {
                    // Once the window has moved past the padding, the real value nSecond steps
                    // back is dropped.
                    ret = ret - listIn[i - nSecond];
                    result.Add(ret);
                }
            }
            return result;
        }

        public static VfClass SUM(VfClass listIn, int nSecond)
        {
            return ToVfClass(SUMList(listIn, nSecond));
        }

        /// <summary>
        /// Picks A[i] where the flag is true and B[i] otherwise. A and B must match in length, but
        /// boolListIn is not compared with them: the result has boolListIn.Count entries, and a
        /// flag list longer than A makes A[i] throw ArgumentOutOfRangeException. Example: [true,
        /// false] with A = [1, 2] and B = [9, 8] gives [1, 8].
        /// </summary>
        public static List<float> IFELSEList(List<bool> boolListIn, List<float> A, List<float> B)
        {
            if (boolListIn == null) return new List<float>();
            if(boolListIn.Count < 1) return new List<float>();
            if(A == null) return new List<float>();
            if(A.Count < 1) return new List<float>();
            if(B == null) return new List<float>();
            if(B.Count < 1) return new List<float>();
            if(A.Count != B.Count) return new List<float>();
            List<float> result = new List<float>();
            result.Capacity = boolListIn.Count;
            for (int i = 0; i < boolListIn.Count; i++)
            {
                if (boolListIn[i])
                    result.Add(A[i]);
                else
                    result.Add(B[i]);
            }
            return result;
        }

        public static List<float> IFELSEList(List<bool> boolListIn, List<float> A, float B)
        {
            if (A == null) return new List<float>();
            if (A.Count < 1) return new List<float>();
            // B is broadcast to A's length, so the length check in the list form passes.
            return IFELSEList(boolListIn, A, InitList(B, A.Count));
        }

        public static List<float> IFELSEList(List<bool> boolListIn, float A, List<float> B)
        {
            if (B == null) return new List<float>();
            if (B.Count < 1) return new List<float>();
            // A is broadcast to B's length before the list form is called.
            return IFELSEList(boolListIn, InitList(A, B.Count), B);
        }

        public static List<float> IFELSEList(List<bool> boolListIn, List<float> A, List<bool> B)
        {
            // The bool list B becomes 1/0 floats, so it can be chosen from like numbers.
            return IFELSEList(boolListIn, A, ToListFloat(B));
        }

        public static List<float> IFELSEList(List<bool> boolListIn, List<bool> A, List<float> B)
        {
            // The bool list A becomes 1/0 floats before the selection.
            return IFELSEList(boolListIn, ToListFloat(A), B);
        }

        /// <summary>
        /// The VfClass arguments go to the matching List&lt;float&gt; overload, and the chosen
        /// values are copied into a new VfClass.
        /// </summary>
        public static VfClass IFELSE(List<bool> boolListIn, VfClass A, VfClass B)
        {
            return ToVfClass(IFELSEList(boolListIn, A, B));
        }
        public static VfClass IFELSE(List<bool> boolListIn, VfClass A, float B)
        {
            return ToVfClass(IFELSEList(boolListIn, A, B));
        }
        public static VfClass IFELSE(List<bool> boolListIn, float A, VfClass B)
        {
            return ToVfClass(IFELSEList(boolListIn, A, B));
        }
        public static VfClass IFELSE(List<bool> boolListIn, VfClass A,List<bool>  B)
        {
            return ToVfClass(IFELSEList(boolListIn, A, B));
        }
        public static VfClass IFELSE(List<bool> boolListIn,List<bool> A, VfClass B )
        {
            return ToVfClass(IFELSEList(boolListIn, A, B));
        }
        
    }
}
