/*
 * Sorts integer labels into instrument groups by testing them against fixed numeric bands, each
 * method an independent open-interval check. The wide bands contain the narrow per-product bands,
 * so one label can pass several checks. For example, 800150 passes
 * ObrivexLabelIsQihuoPinZhongBool, ObrivexLabelIsSQBool and ObrivexLabelIsAuBool.
 */
namespace EldeLio
{
    public class ObrivexLabelFenLeiHelp
    {
        /// <summary>
        /// 根据传进来的label,判断是否期货品种
        /// </summary>
        public static bool ObrivexLabelIsQihuoPinZhongBool(int label)
        {
            // Both ends are exclusive, so this accepts 800000 through 899998 and rejects 899999
            // itself.
            if (label > 799999 && label < 899999)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 根据传进来的label,判断是否股指期货
        /// </summary>
        public static bool ObrivexLabelIsIFBool(int label)
        {
            // Accepts 880000 through 889998; of these, GetQihuoAvlK gives 300 only to
            // 880000–880099.
            if (label > 879999 && label < 889999)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 根据传进来的label,判断是否商品期货
        /// </summary>
        public static bool ObrivexLabelIsSQBool(int label)
        {
            if (label > 799999 && label < 809999)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 根据传进来的label,判断是否大连商品期货
        /// </summary>
        public static bool ObrivexLabelIsDQBool(int label)
        {
            // Accepts 810000 through 819998, the band just above the 800000–809998 one.
            if (label > 809999 && label < 819999)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 根据传进来的label,判断是否郑州商品期货
        /// </summary>
        public static bool ObrivexLabelIsZQBool(int label)
        {
            if (label > 819999 && label < 829999)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 根据传进来的label,判断是否黄金期货
        /// </summary>
        public static bool ObrivexLabelIsAuBool(int label)
        {
            // Accepts 800100 through 800198, which are the labels whose label / 100 is 8001,
            // except 800199.
            if (label > 800099 && label < 800199)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 根据传进来的label,判断是否白糖期货
        /// </summary>
        public static bool ObrivexLabelIsSRBool(int label)
        {
            if (label > 820099 && label < 820199)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 根据传进来的label,判断是否强麦期货
        /// </summary>
        public static bool ObrivexLabelIsWSBool(int label)
        {
            // Accepts 820200 through 820298, the band right after the 8201xx one, with no overlap.
            if (label > 820199 && label < 820299)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 根据传进来的label,判断是否黄大豆1号期货
        /// </summary>
        public static bool ObrivexLabelIsABool(int label)
        {
            // Accepts 810100 through 810198.
            if (label > 810099 && label < 810199)
                return true;
            else
                return false;
        }
    }
}
