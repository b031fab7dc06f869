/*
 * Maps a futures product code to a numeric factor using three lookup tables written as switch
 * statements. GetQihuoAvlK and GetQihuoAvlKForCtp take an int label, turn it into a trading-code
 * string with GetTradingCodeHelp.GetTradingCode, and switch on that string. GetQihuoDunShuK takes
 * the code string directly. GetQihuoAvlK and GetQihuoDunShuK give the same number for every listed
 * code, while GetQihuoAvlKForCtp gives 1 for eight codes that the other two map to 5 or 10. Each
 * method falls back to 10 for a code that matches no case, and the class keeps no state, so calls
 * need no particular order.
 */
using System;
using InsertBytesAndGetBytesFromSqlHelp;

namespace LorvaRia
{
    /// <summary>
    /// The three tables are separate copies with nothing linking them, so changing one product's
    /// value in one method leaves the other two unchanged; a new product must be added to each
    /// table where it should differ from the default of 10.
    /// </summary>
    public class JqbQihuoAvlHuanShan
    {
        /// <summary>
        /// 多市-只是channel promapply 当前的映射关系 
        /// </summary>
        public static float GetQihuoAvlK(int label)
        {
            int applyId = label / 100;
            float k = 1;
            // The switch below compares against this string using ordinal, case-sensitive
            // matching. Case labels must be compile-time constants, so every QiHuoConstInfo member
            // used here is a const string. If the returned code is null it matches no case and
            // ends in the default.
            string tradingCode = GetTradingCodeHelp.GetTradingCode(label);//获取typeindex
            switch (tradingCode)
            { 
                 
                // Example: a label whose trading code equals QiHuoConstInfo.白糖 returns 300f. The
                // values in this table run from 5 up to 1000 for 棉花, and all of them are whole
                // numbers even though the return type is float.
                case QiHuoConstInfo.白糖:
                    {
                        k = 300;
                        break;
                    }
                case QiHuoConstInfo.棉花:
                    {
                        k = 1000;
                        break;
                    }
                case QiHuoConstInfo.玻璃:
                    {
                        k = 5;
                        break;
                    }
                // 胶16 and PTAMini are separate entries, so each keeps its own factor, 10 and 50
                // here.
                case QiHuoConstInfo.胶16:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.PTAMini:
                    {
                        k = 50;
                        break;
                    }
                case QiHuoConstInfo.铜:
                    {
                        k = 5;
                        break;
                    }
                case QiHuoConstInfo.铝:
                    {
                        k = 5;
                        break;
                    }
                case QiHuoConstInfo.硅铁:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.锰硅:
                    {
                        k = 10;
                        break;
                    }
                // 线材 gets 25 and 螺纹 gets 15, while their 日 counterparts further down both get 10.
                // Code strings that differ only by that prefix still match different cases.
                case QiHuoConstInfo.线材:
                    {
                        k = 25;
                        break;
                    }
                case QiHuoConstInfo.螺纹:
                    {
                        k = 15;
                        break;
                    }
                case QiHuoConstInfo.日线材:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.日螺纹:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.不锈钢线材:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.锌:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.铅:
                    {
                        k = 10;
                        break;
                    }
                // The metals do not share one value: 铜, 铝, 镍 and 锡 get 5, 锌 and 铅 get 10, and 白银
                // gets 100.
                case QiHuoConstInfo.镍:
                    {
                        k = 5;
                        break;
                    }
                case QiHuoConstInfo.锡:
                    {
                        k = 5;
                        break;
                    }
                case QiHuoConstInfo.白银:
                    {
                        k = 100;
                        break;
                    }
                case QiHuoConstInfo.豆粕:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.焦炭:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.焦煤:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.乙二醇:
                    {
                        k = 5;
                        break;
                    }
                case QiHuoConstInfo.短纤:
                    {
                        k = 5;
                        break;
                    }
                case QiHuoConstInfo.商品指数:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.豆二:
                    {
                        k = 5;
                        break;
                    }
                case QiHuoConstInfo.聚丙烯:
                    {
                        k = 10;
                        break;
                    }
                // 动力煤 gets 50, the same as PTAMini. 动力煤 is the only one of the later products that
                // keeps this value in the Ctp table as well.
                case QiHuoConstInfo.动力煤:
                    {
                        k = 50;
                        break;
                    }
                case QiHuoConstInfo.滕PP01:
                    {
                        k = 10;
                        break;
                    }
                // Any code not listed gets 10, the same value many listed products have. A caller
                // therefore cannot tell an unmapped product from one mapped to 10 by looking at
                // the result alone.
                default:
                    k = 10;
                    break;
            }
            return k;
        }


        /// <summary>
        /// Uses the same label-to-code lookup and the same case order as GetQihuoAvlK, and returns
        /// the same value for every product from 白糖 through 豆粕 and for 动力煤. It returns 1 for 焦炭,
        /// 焦煤, 乙二醇, 短纤, 商品指数, 豆二, 聚丙烯 and 滕PP01. Example: a label resolving to 焦炭 gives 10f from
        /// GetQihuoAvlK but 1f from this method.
        /// </summary>
        public static float GetQihuoAvlKForCtp(int label)
        {
            int applyId = label / 100;
            float k = 1;
            string tradingCode = GetTradingCodeHelp.GetTradingCode(label);//获取typeindex
            switch (tradingCode)
            {

                case QiHuoConstInfo.白糖:
                    {
                        k = 300;
                        break;
                    }
                case QiHuoConstInfo.棉花:
                    {
                        k = 1000;
                        break;
                    }
                case QiHuoConstInfo.玻璃:
                    {
                        k = 5;
                        break;
                    }
                case QiHuoConstInfo.胶16:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.PTAMini:
                    {
                        k = 50;
                        break;
                    }
                case QiHuoConstInfo.铜:
                    {
                        k = 5;
                        break;
                    }
                case QiHuoConstInfo.铝:
                    {
                        k = 5;
                        break;
                    }
                case QiHuoConstInfo.硅铁:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.锰硅:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.线材:
                    {
                        k = 25;
                        break;
                    }
                case QiHuoConstInfo.螺纹:
                    {
                        k = 15;
                        break;
                    }
                case QiHuoConstInfo.日线材:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.日螺纹:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.不锈钢线材:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.锌:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.铅:
                    {
                        k = 10;
                        break;
                    }
                case QiHuoConstInfo.镍:
                    {
                        k = 5;
                        break;
                    }
                case QiHuoConstInfo.锡:
                    {
                        k = 5;
                        break;
                    }
                case QiHuoConstInfo.白银:
                    {
                        k = 100;
                        break;
                    }
                case QiHuoConstInfo.豆粕:
                    {
                        k = 10;
                        break;
                    }
                // From this case through 聚丙烯, this table returns 1, where GetQihuoAvlK returns 10,
                // 10, 5, 5, 10, 5 and 10 in the same order. The result for these products
                // therefore depends on which of the two methods the caller uses.
                case QiHuoConstInfo.焦炭:
                    {
                        k = 1;
                        break;
                    }
                case QiHuoConstInfo.焦煤:
                    {
                        k = 1;
                        break;
                    }
                case QiHuoConstInfo.乙二醇:
                    {
                        k = 1;
                        break;
                    }
                case QiHuoConstInfo.短纤:
                    {
                        k = 1;
                        break;
                    }
                case QiHuoConstInfo.商品指数:
                    {
                        k = 1;
                        break;
                    }
                case QiHuoConstInfo.豆二:
                    {
                        k = 1;
                        break;
                    }
                case QiHuoConstInfo.聚丙烯:
                    {
                        k = 1;
                        break;
                    }
                // 动力煤 stays at 50 here, so it keeps the same value across all three tables.
                case QiHuoConstInfo.动力煤:
                    {
                        k = 50;
                        break;
                    }
                // 滕PP01 is 1 here, but 10 in both GetQihuoAvlK and GetQihuoDunShuK.
                case QiHuoConstInfo.滕PP01:
                    {
                        k = 1;
                        break;
                    }
                // The fallback remains 10 here, so an unlisted code gets a larger factor than the
                // eight overridden products above.
                default:
                    k = 10;
                    break;
            }
            return k;
        }

        /// <summary>
        /// Takes the product code itself rather than a label, so GetTradingCode is not called.
        /// Returns an int. For each listed code the value matches GetQihuoAvlK, not the Ctp table;
        /// for example, 焦炭 gives 10 here.
        /// </summary>
        public static int GetQihuoDunShuK(String pinZhong)//多市
        {

            switch (pinZhong)
            {
                // Putting default first does not change which case matches, because C# checks
                // every case label before using default. Its break leaves the switch and reaches
                // the final return 10.
                default:
                    break;
                // Each case returns directly, so no break is needed.
                case QiHuoConstInfo.白糖:
                    {
                        return 300;
                    }
                case QiHuoConstInfo.棉花:
                    {
                        return 1000;
                    }
                case QiHuoConstInfo.玻璃:
                    {
                        return 5;
                    }
                case QiHuoConstInfo.胶16:
                    {
                        return 10;
                    }
                case QiHuoConstInfo.PTAMini:
                    {
                        return 50;
                    }
                case QiHuoConstInfo.铜:
                    {
                        return 5;
                    }
                case QiHuoConstInfo.铝:
                    {
                        return 5;
                    }
                case QiHuoConstInfo.硅铁:
                    {
                        return 10;
                    }
                case QiHuoConstInfo.锰硅:
                    {
                        return 10;
                    }
                case QiHuoConstInfo.线材:
                    {
                        return 25;
                    }
                case QiHuoConstInfo.螺纹:
                    {
                        return 15;
                    }
                case QiHuoConstInfo.日线材:
                    {
                        return 10;
                    }
                case QiHuoConstInfo.日螺纹:
                    {
                        return 10;
                    }
                case QiHuoConstInfo.不锈钢线材:
                    {
                        return 10;
                    }
                case QiHuoConstInfo.锌:
                    {
                        return 10;
                    }
                case QiHuoConstInfo.铅:
                    {
                        return 10;
                    }
                case QiHuoConstInfo.镍:
                    {
                        return 5;
                    }
                case QiHuoConstInfo.锡:
                    {
                        return 5;
                    }
                case QiHuoConstInfo.白银:
                    {
                        return 100;
                    }
                case QiHuoConstInfo.豆粕:
                    {
                        return 10;
                    }
                case QiHuoConstInfo.焦炭:
                    {
                        return 10;
                    }
                case QiHuoConstInfo.焦煤:
                    {
                        return 10;
                    }
                case QiHuoConstInfo.乙二醇:
                    {
                        return 5;
                    }
                case QiHuoConstInfo.短纤:
                    {
                        return 5;
                    }
                case QiHuoConstInfo.商品指数:
                    {
                        return 10;
                    }
                case QiHuoConstInfo.豆二:
                    {
                        return 5;
                    }
                case QiHuoConstInfo.聚丙烯:
                    {
                        return 10;
                    }
                case QiHuoConstInfo.动力煤:
                    {
                        return 50;
                    }
                case QiHuoConstInfo.滕PP01:
                    {
                        return 10;
                    }
            }
            // Reached only through the default branch, which includes a null or unknown pinZhong.
            // The value 10 matches the fallback used by the other two methods.
            return 10;
        }



    }
}
