/*
 * Maps a futures product to its contract multiplier in three ways: two tables keyed by label / 100
 * and one keyed by a product code string. The two numeric tables share their cases and differ only
 * for 8201–8222, where the CTP variant returns 1. Every lookup falls back to 10 for unknown input,
 * so a missing case neither raises an error nor is flagged to the caller.
 */
using SolbeTix;

namespace EldeLio
{
    /// <summary>
    /// 期货常量品种 合约乘数等
    /// </summary>
    public class ObrivexQiHuoHuanShan
    {
        /// <summary>
        /// 根据传进来的label（合约号*100），查找该品种期货的合约乘数
        /// </summary>
        /// <param name="label">合约号</param>
        ///<return>返回该合约品种合约乘数</return>
        public static float GetQihuoAvlK(int label)
        {
            // The initial 1f is never returned, because every branch, the default included,
            // assigns a value.
            float returnValue = 1f;
            // Integer division drops the last two digits; for example, label 800123 becomes 8001
            // and yields 1000f.
            switch (label / 100)
            {
                // Only labels 880000–880099 land here; other labels in the 88xxxx band fall to the
                // default of 10.
                case 8800:
                    returnValue = 300f;
                    break;
                case 8001:
                    returnValue = 1000f;
                    break;
                case 8002:
                    returnValue = 5f;
                    break;
                case 8003:
                    returnValue = 5f;
                    break;
                case 8004:
                    returnValue = 10f;
                    break;
                case 8005:
                    returnValue = 5f;
                    break;
                case 8006:
                    returnValue = 5f;
                    break;
                case 8007:
                    returnValue = 10f;
                    break;
                case 8008:
                    returnValue = 10f;
                    break;
                // 8009 is the only case that returns 25.
                case 8009:
                    returnValue = 25f;
                    break;
                // Cases 8101–8122 cover labels from 810000 upward; 8106 and 8107 return 5, and the
                // rest return 10.
                case 8101:
                    returnValue = 10f;
                    break;
                case 8102:
                    returnValue = 10f;
                    break;
                case 8103:
                    returnValue = 10f;
                    break;
                case 8104:
                    returnValue = 10f;
                    break;
                case 8105:
                    returnValue = 10f;
                    break;
                case 8106:
                    returnValue = 5f;
                    break;
                case 8107:
                    returnValue = 5f;
                    break;
                case 8122:
                    returnValue = 10f;
                    break;
                // In this table, 8201–8222 keep their multipliers of 5 or 10; GetQihuoAvlKForCtp
                // returns 1 for the same cases.
                case 8201:
                    returnValue = 10f;
                    break;
                case 8202:
                    returnValue = 10f;
                    break;
                case 8203:
                    returnValue = 5f;
                    break;
                case 8204:
                    returnValue = 5f;
                    break;
                case 8205:
                    returnValue = 10f;
                    break;
                case 8206:
                    returnValue = 5f;
                    break;
                case 8207:
                    returnValue = 10f;
                    break;
                case 8222:
                    returnValue = 10f;
                    break;
                // Any label without a case, even one outside the futures bands such as 100000,
                // gets 10.
                default:
                    returnValue = 10f;
                    break;
            }
            // Every path returns a positive multiplier, so dividing by the result is always
            // defined.
            return returnValue;
        }   
        /// <summary>
        /// 根据传进来的label（合约号*100），查找该品种期货在CTP中使用的合约乘数
        /// </summary>
        /// <param name="label">合约号</param>
        ///<return>返回该合约品种合约乘数</return>
        public static float GetQihuoAvlKForCtp(int label)
        {
            float returnValue = 1f;
            // Uses the same key as GetQihuoAvlK: label 820105 becomes 8201, which gives 1 here but
            // 10 there.
            switch (label / 100)
            {
                // Cases 8800 through 8122 repeat GetQihuoAvlK value for value, so a change to one
                // table needs the same change in the other if they are to stay in step.
                case 8800:
                    returnValue = 300f;
                    break;
                case 8001:
                    returnValue = 1000f;
                    break;
                case 8002:
                    returnValue = 5f;
                    break;
                case 8003:
                    returnValue = 5f;
                    break;
                case 8004:
                    returnValue = 10f;
                    break;
                case 8005:
                    returnValue = 5f;
                    break;
                case 8006:
                    returnValue = 5f;
                    break;
                case 8007:
                    returnValue = 10f;
                    break;
                case 8008:
                    returnValue = 10f;
                    break;
                case 8009:
                    returnValue = 25f;
                    break;
                case 8101:
                    returnValue = 10f;
                    break;
                case 8102:
                    returnValue = 10f;
                    break;
                case 8103:
                    returnValue = 10f;
                    break;
                case 8104:
                    returnValue = 10f;
                    break;
                case 8105:
                    returnValue = 10f;
                    break;
                case 8106:
                    returnValue = 5f;
                    break;
                case 8107:
                    returnValue = 5f;
                    break;
                case 8122:
                    returnValue = 10f;
                    break;
                // All eight cases 8201–8222 return 1 here, the only place where the two tables
                // disagree.
                case 8201:
                    returnValue = 1f;
                    break;
                case 8202:
                    returnValue = 1f;
                    break;
                case 8203:
                    returnValue = 1f;
                    break;
                case 8204:
                    returnValue = 1f;
                    break;
                case 8205:
                    returnValue = 1f;
                    break;
                case 8206:
                    returnValue = 1f;
                    break;
                case 8207:
                    returnValue = 1f;
                    break;
                case 8222:
                    returnValue = 1f;
                    break;
                // Unknown labels get 10, as in GetQihuoAvlK.
                default:
                    returnValue = 10f;
                    break;
            }
            return returnValue;
        }
        /// <summary>
        /// 根据传进来的品种名称，查找该品种期货的合约乘数
        /// </summary>
        public static int GetQihuoDunShuK(string pinZhong)
        {
            // The initial 1 is always replaced, since the default branch also assigns a value.
            int returnValue = 1;
            // Matching is exact and case-sensitive, so "AU" or "au " falls to the default of 10,
            // not 1000. This method returns an int, unlike the float results of the label tables.
            switch (pinZhong)
            {
                case "IF":
                    returnValue = 300;
                    break;
                // The values run in the same order as the numeric tables' cases (1000, 5, 5, 10,
                // …), but nothing in the code ties a code string to a label.
                case "au":
                    returnValue = 1000;
                    break;
                case "cu":
                    returnValue = 5;
                    break;
                case "ru":
                    returnValue = 5;
                    break;
                case "fu":
                    returnValue = 10;
                    break;
                case "al":
                    returnValue = 5;
                    break;
                case "zn":
                    returnValue = 5;
                    break;
                case "rb":
                    returnValue = 10;
                    break;
                case "wr":
                    returnValue = 10;
                    break;
                case "pb":
                    returnValue = 25;
                    break;
                // Single lowercase letters are distinct keys; "a" and "al" do not match each
                // other.
                case "a":
                    returnValue = 10;
                    break;
                case "y":
                    returnValue = 10;
                    break;
                case "m":
                    returnValue = 10;
                    break;
                case "c":
                    returnValue = 10;
                    break;
                case "p":
                    returnValue = 10;
                    break;
                case "l":
                    returnValue = 5;
                    break;
                case "v":
                    returnValue = 5;
                    break;
                case "b":
                    returnValue = 10;
                    break;
                // These are uppercase codes; their values mirror cases 8201–8222 of GetQihuoAvlK,
                // not the 1 used by GetQihuoAvlKForCtp.
                case "SR":
                    returnValue = 10;
                    break;
                case "WS":
                    returnValue = 10;
                    break;
                case "CF":
                    returnValue = 5;
                    break;
                case "TA":
                    returnValue = 5;
                    break;
                case "ER":
                    returnValue = 10;
                    break;
                case "RO":
                    returnValue = 5;
                    break;
                case "GN":
                    returnValue = 10;
                    break;
                case "WT":
                    returnValue = 10;
                    break;
                // Empty or unknown codes get 10; a null pinZhong also reaches this branch, since a
                // switch on a null string takes the default.
                default:
                    returnValue = 10;
                    break;
            }
            return returnValue;
        }
    }
}
