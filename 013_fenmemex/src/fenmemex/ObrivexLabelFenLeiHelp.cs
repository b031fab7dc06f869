/*
 * Classifies an integer futures label by testing it against fixed ranges whose bounds are both
 * exclusive. One method covers the whole futures band and the others cover a single exchange group
 * or variety. The bands match the group numbers used in ObrivexGetLabelAndName: 80xxxx, 81xxxx,
 * 82xxxx and 88xxxx, with single varieties such as 8001 occupying 800100–800198.
 */
namespace fenmemex
{
    public class ObrivexLabelFenLeiHelp
    {
            #region 简易方法判断是否期货品种

            /// <summary>
            /// 判断是否某个期货品种
            /// </summary>
            /// <param name="label"></param>
            /// <returns></returns>
            public static bool ObrivexLabelIsQihuoPinZhongBool(int label)
            {
                // Accepts 800000 through 899998, so 899999 itself is excluded.
                if (label > 799999 && label < 899999)
                    return true;

                return false;
            }

            /// <summary>
            /// 判断是否IF指数
            /// </summary>
            /// <param name="label"></param>
            /// <returns></returns>
            public static bool ObrivexLabelIsIFBool(int label)
            {
                // Accepts 880000–889998, the band holding group 8800 × 100 + month.
                if (label > 879999 && label < 889999)
                    return true;
                return false;
            }
            /// <summary>
            /// 判断是否上期期货品种
            /// </summary>
            /// <param name="label"></param>
            /// <returns></returns>
            public static bool ObrivexLabelIsSQBool(int label)
            {
                // Accepts 800000–809998, which covers groups 8001–8009.
                if (label > 799999 && label < 809999)
                    return true;
                return false;
            }
            /// <summary>
            /// 判断是否大期期货品种
            /// </summary>
            /// <param name="label"></param>
            /// <returns></returns>
            public static bool ObrivexLabelIsDQBool(int label)
            {
                // Accepts 810000–819998, which covers groups 8101–8107 and 8122.
                if (label > 809999 && label < 819999)
                    return true;
                return false;
            }
            /// <summary>
            /// 判断是否郑商所期货品种
            /// </summary>
            /// <param name="label"></param>
            /// <returns></returns>
            public static bool ObrivexLabelIsZQBool(int label)
            {
                // Accepts 820000–829998. GetTradingCode uses this band to switch to a one-digit
                // year.
                if (label > 819999 && label < 829999)
                    return true;
                return false;
            }

            /// <summary>
            /// 判断是否黄金期货品种
            /// </summary>
            /// <param name="label"></param>
            /// <returns></returns>
            public static bool ObrivexLabelIsAuBool(int label)
            {
                // Accepts group 8001 as 800100–800198, so month 99 (800199) falls outside.
                if (label > 800099 && label < 800199)
                    return true;
                return false;
            }
            /// <summary>
            /// 判断是否白糖期货品种
            /// </summary>
            /// <param name="label"></param>
            /// <returns></returns>
            public static bool ObrivexLabelIsSRBool(int label)
            {
                // Accepts group 8201 as 820100–820198.
                if (label > 820099 && label < 820199)
                    return true;
                return false;
            }
            /// <summary>
            /// 判断是否强麦期货品种
            /// </summary>
            /// <param name="label"></param>
            /// <returns></returns>
            public static bool ObrivexLabelIsWSBool(int label)
            {
                // Accepts group 8202 as 820200–820298.
                if (label > 820199 && label < 820299)
                    return true;
                return false;
            }
            /// <summary>
            /// 判断是否大豆期货品种
            /// </summary>
            /// <param name="label"></param>
            /// <returns></returns>
            public static bool ObrivexLabelIsABool(int label)
            {
                // Accepts group 8101 as 810100–810198.
                if (label > 810099 && label < 810199)
                    return true;
                return false;
            }

            #endregion
        
    }
}
