using System.Collections.Generic;

namespace EldeLio
{
    /// <summary>
    /// Instance-style calls (CLOSE.ToVfClass(), vTmp1.CROSSBase(vTmp2) ...) of the ObrivexListExtend statics.
    /// </summary>
    public static class ObrivexListExtendHelp
    {
        public static VfClass ToVfClass(this List<float> listIn) { return ObrivexListExtend.ToVfClass(listIn); }

        public static float[] COPY(this List<float> listIn, int indexForStar, int count) { return ObrivexListExtend.COPY(listIn, indexForStar, count); }

        public static List<bool> CROSSBase(this List<float> listIn1, List<float> listIn2) { return ObrivexListExtend.CROSSBase(listIn1, listIn2); }

        public static List<bool> CROSSDownBase(this List<float> listIn1, List<float> listIn2) { return ObrivexListExtend.CROSSDownBase(listIn1, listIn2); }

        public static List<bool> AND(this List<bool> a, bool b) { return ObrivexListExtend.AND(a, b); }
    }
}
