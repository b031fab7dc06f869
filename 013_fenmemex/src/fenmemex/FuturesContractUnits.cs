/*
 * Maps a futures label or a variety letter code to a numeric factor using fixed switch tables. The
 * two label-keyed methods switch on label / 100, so the last two digits never change the result.
 * Those digits are the month part, or 00 for the index series. The third method switches on the
 * plain letter code, and its values match GetContractMultiplier row for row via the group each
 * code gets in ObrivexGetLabelAndName.GetQiHuoLabel. The two label tables differ only in the
 * 8201–8222 groups, and every method falls back to 10 for an unknown key.
 */
namespace fenmemex
{
    /// <summary>
    /// 用于计算杠杆的方法类
    /// </summary>
    public class FuturesContractUnits
    {
        #region 用于计算杠杆的方法
        /// <summary>
        /// 期货杠杆倍数计算
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        public static float GetContractMultiplier(int label)
        {
            // The starting value 1 never survives, because every branch, the default included,
            // assigns K.
            float K = 1;

            // Integer division drops the month digits. For example, 800109 / 100 = 8001 gives
            // 1000, and 880000 / 100 = 8800 gives 300.
            switch (label / 100)
            {
                case 8800:
                    K = 300;
                    break;
                case 8001:
                    K = 1000;
                    break;
                case 8002:
                    K = 5;
                    break;
                case 8003:
                    K = 5;
                    break;
                case 8004:
                    K = 10;
                    break;
                case 8005:
                    K = 5;
                    break;
                case 8006:
                    K = 5;
                    break;
                case 8007:
                    K = 10;
                    break;
                case 8008:
                    K = 10;
                    break;
                case 8009:
                    K = 25;
                    break;
                case 8101:
                    K = 10;
                    break;
                case 8102:
                    K = 10;
                    break;
                case 8103:
                    K = 10;
                    break;
                case 8104:
                    K = 10;
                    break;
                case 8105:
                    K = 10;
                    break;
                case 8106:
                    K = 5;
                    break;
                case 8107:
                    K = 5;
                    break;
                case 8122:
                    K = 10;
                    break;
                case 8201:
                    K = 10;
                    break;
                case 8202:
                    K = 10;
                    break;
                case 8203:
                    K = 5;
                    break;
                case 8204:
                    K = 5;
                    break;
                case 8205:
                    K = 10;
                    break;
                case 8206:
                    K = 5;
                    break;
                case 8207:
                    K = 10;
                    break;
                case 8222:
                    K = 10;
                    break;
                // Unlisted groups, including 0 for any label below 100, return 10 rather than
                // failing. A caller therefore cannot tell an unknown label from a real 10 row.
                default:
                    K = 10;
                    break;
            }
            return K;
        }
        /// <summary>
        /// This repeats GetContractMultiplier's rows for every group up to 8122 and for the
        /// default. The tables are separate copies, so editing a shared row in one leaves the other
        /// unchanged.
        /// </summary>
        public static float GetCtpContractMultiplier(int label)
        {
            float k = 1;

            switch (label / 100)
            {
                case 8800:
                    k = 300;
                    break;
                case 8001:
                    k = 1000;
                    break;
                case 8002:
                    k = 5;
                    break;
                case 8003:
                    k = 5;
                    break;
                case 8004:
                    k = 10;
                    break;
                case 8005:
                    k = 5;
                    break;
                case 8006:
                    k = 5;
                    break;
                case 8007:
                    k = 10;
                    break;
                case 8008:
                    k = 10;
                    break;
                case 8009:
                    k = 25;
                    break;
                case 8101:
                    k = 10;
                    break;
                case 8102:
                    k = 10;
                    break;
                case 8103:
                    k = 10;
                    break;
                case 8104:
                    k = 10;
                    break;
                case 8105:
                    k = 10;
                    break;
                case 8106:
                    k = 5;
                    break;
                case 8107:
                    k = 5;
                    break;
                case 8122:
                    k = 10;
                    break;
                // From here through 8222 this variant returns 1. GetContractMultiplier returns 10,
                // 10, 5, 5, 10, 5, 10 and 10 for the same groups.
                case 8201:
                    k = 1;
                    break;
                case 8202:
                    k = 1;
                    break;
                case 8203:
                    k = 1;
                    break;
                case 8204:
                    k = 1;
                    break;
                case 8205:
                    k = 1;
                    break;
                case 8206:
                    k = 1;
                    break;
                case 8207:
                    k = 1;
                    break;
                case 8222:
                    k = 1;
                    break;
                default:
                    k = 10;
                    break;
            }
            return k;
        }
        /// <summary>
        /// 期货托管盯市金额最小变动计算
        /// </summary>
        /// <param name="pinZhong"></param>
        /// <returns></returns>
        public static int GetQihuoDunShuK(string pinZhong)
        {
            int K = 1;

            // The match is exact and case-sensitive with no trimming, so "IF" matches but "if" or
            // "au " fall to the default 10. Each row equals the label table's value for the same
            // variety, for example "pb" → 25 just like group 8009.
            switch (pinZhong)
            {
                case "IF":
                    K = 300;
                    break;
                case "au":
                    K = 1000;
                    break;
                case "cu":
                    K = 5;
                    break;
                case "ru":
                    K = 5;
                    break;
                case "fu":
                    K = 10;
                    break;
                case "al":
                    K = 5;
                    break;
                case "zn":
                    K = 5;
                    break;
                case "rb":
                    K = 10;
                    break;
                case "wr":
                    K = 10;
                    break;
                case "pb":
                    K = 25;
                    break;
                case "a":
                    K = 10;
                    break;
                case "y":
                    K = 10;
                    break;
                case "m":
                    K = 10;
                    break;
                case "c":
                    K = 10;
                    break;
                case "p":
                    K = 10;
                    break;
                case "l":
                    K = 5;
                    break;
                case "v":
                    K = 5;
                    break;
                case "b":
                    K = 10;
                    break;
                case "SR":
                    K = 10;
                    break;
                case "WS":
                    K = 10;
                    break;
                case "CF":
                    K = 5;
                    break;
                case "TA":
                    K = 5;
                    break;
                case "ER":
                    K = 10;
                    break;
                case "RO":
                    K = 5;
                    break;
                case "GN":
                    K = 10;
                    break;
                case "WT":
                    K = 10;
                    break;
                // Unknown codes, including the empty string, get 10, the same fallback the label
                // tables use.
                default:
                    K = 10;
                    break;
            }

            return K;
        }
        #endregion
    }
}
