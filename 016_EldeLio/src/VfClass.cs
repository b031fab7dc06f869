/*
 * A serializable list of floats with operator overloads. The arithmetic operators pass two lists,
 * or a list and a scalar, to ADD, SUB, MUL or DIV from ObrivexListExtend and wrap the result with
 * ToVfClass, so results can be chained. The comparison operators, with & and | used for equality
 * and inequality, return the helpers' List<bool> directly.
 */
using System;
using System.Collections.Generic;

namespace EldeLio
{
    [Serializable]
    public class VfClass : ObrivexListExtend
    {
        /// <summary>
        /// Copies the given floats into the new list through AddRange.
        /// </summary>
        public VfClass(List<float> list1) { AddRange(list1); }
        public VfClass(float a, int count) { AddRange(InitList(a, count)); }

        public VfClass() { }

        /// <summary>
        /// Sets only Capacity; this constructor adds no elements itself.
        /// </summary>
        public VfClass(int count)
        {
            Capacity = count;
        }

        public static VfClass operator +(VfClass v1, VfClass v2) { return ToVfClass(ADD(v1, v2)); }
        public static VfClass operator +(VfClass v1, float f2) { return ToVfClass(ADD(v1, f2)); }

        public static VfClass operator -(VfClass v1, VfClass v2) { return ToVfClass(SUB(v1, v2)); }
        public static VfClass operator -(VfClass v1, float f2) { return ToVfClass(SUB(v1, f2)); }

        public static VfClass operator *(VfClass v1, VfClass v2) { return ToVfClass(MUL(v1, v2)); }
        public static VfClass operator *(VfClass v1, float f2) { return ToVfClass(MUL(v1, f2)); }

        public static VfClass operator /(VfClass v1, VfClass v2) { return ToVfClass(DIV(v1, v2)); }
        public static VfClass operator /(VfClass v1, float f2) { return ToVfClass(DIV(v1, f2)); }

        /// <summary>
        /// These return List&lt;bool&gt; rather than VfClass, so a comparison result cannot feed
        /// the arithmetic operators. C# requires &gt; and &lt;, and &gt;= and &lt;=, to be declared
        /// in pairs.
        /// </summary>
        public static List<bool> operator >(VfClass v1, VfClass v2) { return GREATER(v1, v2); }
        public static List<bool> operator >(VfClass v1, float v2) { return GREATER(v1, v2); }

        public static List<bool> operator <(VfClass v1, VfClass v2) { return LESS(v1, v2); }
        public static List<bool> operator <(VfClass v1, float v2) { return LESS(v1, v2); }

        public static List<bool> operator >=(VfClass v1, VfClass v2) { return GREATEROrEqual(v1, v2); }
        public static List<bool> operator >=(VfClass v1, float v2) { return GREATEROrEqual(v1, v2); }

        public static List<bool> operator <=(VfClass v1, VfClass v2) { return LESSOrEqual(v1, v2); }
        public static List<bool> operator <=(VfClass v1, float v2) { return LESSOrEqual(v1, v2); }

        //&是等于号 modify 20150611
        public static List<bool> operator &(VfClass v1, VfClass v2) { return EQUAL(v1, v2); }
        public static List<bool> operator &(VfClass v1, float v2) { return EQUAL(v1, v2); }
        //|是不等于号 modify 20150611
        public static List<bool> operator |(VfClass v1, VfClass v2) { return EQUALNOT(v1, v2); }
        /// <summary>
        /// Because &amp; and | here yield List&lt;bool&gt; rather than VfClass, the short-circuit
        /// forms &amp;&amp; and || are not available on VfClass.
        /// </summary>
        public static List<bool> operator |(VfClass v1, float v2) { return EQUALNOT(v1, v2); }

    }
}
