/*
 * Scores each optimization result on a 0–100 scale by min-max scaling selected metrics across all
 * results and summing them. GetGuiYi always takes the ending balance and adds further metrics
 * chosen by MainWindow.muBiao. It splits the 100 points evenly among the metrics in use. GuiYiInit
 * scales each metric's dictionary separately, and the per-key shares are then added together.
 */
using ObservableClass;

using System;
using System.Collections.Generic;
using System.Linq;

namespace RalneDex
{
    /// <summary>
    /// 数据归一化
    /// </summary>
    public class JqbGuiYiHelp
    {

        /// <summary>
        /// Min-max scales every value into the range 0 to fenMax, so the smallest value maps to 0
        /// and the largest to fenMax; an empty input gives an empty dictionary.
        /// </summary>
        private static Dictionary<string, double> GuiYiInit(Dictionary<string, double> dictIn,
            double fenMax)
        {

            if (dictIn.Count < 1)///如果传入参数为空，则返回空字典
            {
                return new Dictionary<string, double>();
            }
            Dictionary<string, double> dictReturn = new Dictionary<string, double>();

            double dictValueMin = dictIn.Values.ToList().Min();
            // Stores (max - min) / fenMax so that dividing by it performs the scaling; for values
            // 10, 20, 30 with fenMax 50 this is 0.4, giving 0, 25 and 50.
            double dictValueRange = (dictIn.Values.ToList().Max() - dictValueMin) / fenMax;
            foreach (var item in dictIn)
            {
                // When every value is equal the range is zero, so each key gets 0 instead of a
                // division by zero.
                if (dictValueRange == 0)
                {
                    dictReturn.Add(item.Key, 0);
                    continue;
                }

                dictReturn.Add(item.Key, (item.Value - dictValueMin) / dictValueRange);

            }
            return dictReturn;
        }
        /// <summary>
        /// 传入优化结果集合，对不同品种品种数据之间进行归一化处理
        /// </summary>
        public static Dictionary<string, double> GetGuiYi(Dictionary<string, YouHuaReturnZiDuanClass> youHuaReturnDictTmp)
        {
            #region ___初始化归一化参数

            Dictionary<string, double> dictReturn = new Dictionary<string, double>();

            Dictionary<string, double> dictBalance = new Dictionary<string, double>();

            // Counts the metrics that share the 100 points; it starts at 1 because the ending
            // balance is always scored.
            int dictGuiYiCount = 1;
            double fenMax = 100;
            Dictionary<string, double> dictTotalProfit = new Dictionary<string, double>();
            Dictionary<string, double> dictProfitFactor = new Dictionary<string, double>();
            Dictionary<string, double> dictMaxDrawdownPercent = new Dictionary<string, double>();

            #endregion

            #region ___获取归一化字典数据
            foreach (var item in youHuaReturnDictTmp)
            {
                // Balance is gathered for every key regardless of the target, so the default and
                // stability targets score on balance alone.
                dictBalance.Add(item.Key, item.Value.balanceEnd结束资金);
            }
            // The target string decides which extra metric dictionaries are filled; any value not
            // listed here falls to default and leaves only balance.
            switch (MainWindow.muBiao)
            {
                case "JqbYouHuaMuBiao稳定性":
                    break;
                case "JqbYouHuaMuBiao绩效":
                    dictGuiYiCount = 2;
                    foreach (var item in youHuaReturnDictTmp)
                    {
                        dictTotalProfit.Add(item.Key, item.Value.ExpectedPayoff预期盈亏);
                    }
                    break;
                case "JqbYouHuaMuBiao风险收益比":
                    dictGuiYiCount = 2;
                    foreach (var item in youHuaReturnDictTmp)
                    {
                        dictProfitFactor.Add(item.Key, item.Value.ProfitFactor盈亏比);
                    }
                    break;
                case "JqbYouHuaMuBiao回报回撤比":
                    dictGuiYiCount = 2;
                    foreach (var item in youHuaReturnDictTmp)
                    {
                        // Drawdown is stored as 100 minus the percentage so that a smaller
                        // drawdown scales to a higher score like the other metrics.
                        dictMaxDrawdownPercent.Add(item.Key, 100 - item.Value.MaxDrawdownPercent最大亏损比例);
                    }
                    break;
                case "JqbYouHuaMuBiao绩效和回报回撤比":
                    dictGuiYiCount = 3;
                    foreach (var item in youHuaReturnDictTmp)
                    {
                        dictTotalProfit.Add(item.Key, item.Value.ExpectedPayoff预期盈亏);
                        dictMaxDrawdownPercent.Add(item.Key, 100 - item.Value.MaxDrawdownPercent最大亏损比例);
                    }
                    break;
                case "JqbYouHuaMuBiao风险收益比和回报回撤比":
                    dictGuiYiCount = 3;
                    foreach (var item in youHuaReturnDictTmp)
                    {
                        dictProfitFactor.Add(item.Key, item.Value.ProfitFactor盈亏比);
                        dictMaxDrawdownPercent.Add(item.Key, 100 - item.Value.MaxDrawdownPercent最大亏损比例);
                    }
                    break;
                case "JqbYouHuaMuBiaoOntester":
                    // Uses all four metrics, so each one can contribute at most 25 points.
                    dictGuiYiCount = 4;
                    foreach (var item in youHuaReturnDictTmp)
                    {
                        dictTotalProfit.Add(item.Key, item.Value.ExpectedPayoff预期盈亏);
                        dictProfitFactor.Add(item.Key, item.Value.ProfitFactor盈亏比);
                        dictMaxDrawdownPercent.Add(item.Key, 100 - item.Value.MaxDrawdownPercent最大亏损比例);
                    }
                    break;
                default:
                    break;
            }


            #endregion

            #region ___初始化归一化结果
            // Gives each metric an equal share, for example 100 / 3 ≈ 33.3 when balance, expected
            // payoff and drawdown are combined; the summed score therefore never exceeds 100.
            double fenGuiYi = fenMax / dictGuiYiCount;//将100分进行归一化
            Dictionary<string, double> dictBalanceGuiYi = GuiYiInit(dictBalance, fenGuiYi);
            Dictionary<string, double> dictTotalProfitGuiYi = GuiYiInit(dictTotalProfit, fenGuiYi);
            Dictionary<string, double> dictProfitFactorGuiYi = GuiYiInit(dictProfitFactor, fenGuiYi);
            Dictionary<string, double> dictMaxDrawdownPercentGuiYi = GuiYiInit(dictMaxDrawdownPercent, fenGuiYi);
            // The result's keys come from the balance dictionary, and an unselected metric's
            // dictionary is empty, so ContainsKey is false and it adds nothing.
            foreach (var itemBanlance in dictBalanceGuiYi)
            {
                dictReturn.Add(itemBanlance.Key, itemBanlance.Value);

                string key = itemBanlance.Key;
                if (dictTotalProfitGuiYi.ContainsKey(key))
                {
                    dictReturn[key] = dictReturn[key] + dictTotalProfitGuiYi[key];
                }
                if (dictProfitFactorGuiYi.ContainsKey(key))
                {
                    dictReturn[key] = dictReturn[key] + dictProfitFactorGuiYi[key];
                }
                if (dictMaxDrawdownPercentGuiYi.ContainsKey(key))
                {
                    dictReturn[key] = dictReturn[key] + dictMaxDrawdownPercentGuiYi[key];
                }
            }
            #endregion
            return dictReturn;
        }
    }

}
