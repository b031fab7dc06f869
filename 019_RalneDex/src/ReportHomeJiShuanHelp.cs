using System;
using System.Collections.Generic;

namespace RalneDex
{
    /// <summary>
    /// 回测报告的统计数字: 由成交明细(开仓行与带盈亏的平仓行)算出, 存在静态字段里供报告页和优化结果读取
    /// </summary>
    public class ReportHomeJiShuanHelp
    {
        public static double InitialDeposit起始资金;
        public static double balanceEnd结束资金;
        public static double SummaryProfit总净盈利;
        public static double GrossProfit所有赢利交易总数的净赢利值;
        public static double GrossLoss所有亏损交易总数的净亏损值;
        public static double ProfitFactor盈亏比;
        public static double ExpectedPayoff预期盈亏;
        public static double AbsoluteDrawdown绝对亏损;
        public static double MaxDrawdown最大亏损;
        public static double MaxDrawdownPercent最大亏损比例;
        public static double RelDrawdown相对亏损;
        public static double RelDrawdownPercent相对亏损比例;
        public static double YingLiNengLi盈利能力;
        public static double Profitkoef胜率;
        public static int SummaryOrders下单委托开仓总数;
        public static int SummaryTrades交易总数;
        public static int ProfitTrades赢利交易总数;
        public static int LossTrades亏损交易总数;
        public static int ShortTrades空单数量;
        public static int WinShortTrades空单盈利数量;
        public static int LongTrades多单数量;
        public static int WinLongTrades多单盈利数量;
        public static double MaxProfit最大盈利;
        public static double MinProfit最大亏损;
        public static int ConProfitTrades1最多连续盈利次数;
        public static double ConProfit1最多连续盈利次数的金额;
        public static double ConProfit2最多连续盈利金额;
        public static int ConProfitTrades2最多连续盈利金额的次数;
        public static int ConLossTrades1最多连续亏损次数;
        public static double ConLoss1最多连续亏损次数的金额;
        public static double ConLoss2最多连续亏损金额;
        public static int ConLossTrades2最多连续亏损金额的次数;
        public static int AvgConWinners平均连续盈利次数;
        public static int AvgConLosers平均连续亏损次数;

        /// <summary>
        /// 开仓行("开多"/"开空")计入下单数, 平仓行("平多"/"平空")是一笔交易, 其盈亏(YingKui)依次加到起始资金上成为资金曲线
        /// </summary>
        public static void JqbJiShuanSummaryEndValue(float balanceStart, List<OrderMinXiDataGridClass> orderMinXiList)
        {
            InitialDeposit起始资金 = balanceStart;
            SummaryOrders下单委托开仓总数 = SummaryTrades交易总数 = ProfitTrades赢利交易总数 = LossTrades亏损交易总数 = 0;
            ShortTrades空单数量 = WinShortTrades空单盈利数量 = LongTrades多单数量 = WinLongTrades多单盈利数量 = 0;
            GrossProfit所有赢利交易总数的净赢利值 = GrossLoss所有亏损交易总数的净亏损值 = MaxProfit最大盈利 = MinProfit最大亏损 = 0;
            ConProfitTrades1最多连续盈利次数 = ConProfitTrades2最多连续盈利金额的次数 = ConLossTrades1最多连续亏损次数 = ConLossTrades2最多连续亏损金额的次数 = 0;
            ConProfit1最多连续盈利次数的金额 = ConProfit2最多连续盈利金额 = ConLoss1最多连续亏损次数的金额 = ConLoss2最多连续亏损金额 = 0;
            AbsoluteDrawdown绝对亏损 = MaxDrawdown最大亏损 = MaxDrawdownPercent最大亏损比例 = RelDrawdown相对亏损 = RelDrawdownPercent相对亏损比例 = 0;

            double balance = balanceStart, peak = balanceStart, lowest = balanceStart;
            int runCount = 0, winRuns = 0, winRunTrades = 0, lossRuns = 0, lossRunTrades = 0;
            double runSum = 0;
            foreach (OrderMinXiDataGridClass order in orderMinXiList)
            {
                string openClose = order.OpenClose ?? "";
                if (openClose.StartsWith("开"))
                {
                    SummaryOrders下单委托开仓总数++;
                    continue;
                }
                if (!openClose.StartsWith("平"))
                {
                    continue;
                }
                double profit = order.YingKui;
                SummaryTrades交易总数++;
                bool isLong = openClose.Contains("多");
                if (isLong) LongTrades多单数量++; else ShortTrades空单数量++;
                if (profit > 0)
                {
                    ProfitTrades赢利交易总数++;
                    GrossProfit所有赢利交易总数的净赢利值 += profit;
                    if (isLong) WinLongTrades多单盈利数量++; else WinShortTrades空单盈利数量++;
                }
                else if (profit < 0)
                {
                    LossTrades亏损交易总数++;
                    GrossLoss所有亏损交易总数的净亏损值 += profit;
                }
                MaxProfit最大盈利 = Math.Max(MaxProfit最大盈利, profit);
                MinProfit最大亏损 = Math.Min(MinProfit最大亏损, profit);

                //连续盈利或亏损: 与上一笔同号则接上, 否则先结束上一段
                if (runCount != 0 && (profit > 0) != (runCount > 0))
                {
                    EndRun(runCount, runSum, ref winRuns, ref winRunTrades, ref lossRuns, ref lossRunTrades);
                    runCount = 0;
                    runSum = 0;
                }
                if (profit != 0)
                {
                    runCount += profit > 0 ? 1 : -1;
                    runSum += profit;
                }

                //资金曲线的回撤
                balance += profit;
                if (balance > peak)
                {
                    peak = balance;
                }
                lowest = Math.Min(lowest, balance);
                double drawdown = peak - balance;
                double drawdownPercent = peak > 0 ? drawdown * 100 / peak : 0;
                if (drawdown > MaxDrawdown最大亏损)
                {
                    MaxDrawdown最大亏损 = drawdown;
                    MaxDrawdownPercent最大亏损比例 = drawdownPercent;
                }
                if (drawdownPercent > RelDrawdownPercent相对亏损比例)
                {
                    RelDrawdownPercent相对亏损比例 = drawdownPercent;
                    RelDrawdown相对亏损 = drawdown;
                }
            }
            EndRun(runCount, runSum, ref winRuns, ref winRunTrades, ref lossRuns, ref lossRunTrades);

            balanceEnd结束资金 = balance;
            SummaryProfit总净盈利 = balance - balanceStart;
            AbsoluteDrawdown绝对亏损 = balanceStart - lowest;
            ProfitFactor盈亏比 = GrossLoss所有亏损交易总数的净亏损值 < 0 ? GrossProfit所有赢利交易总数的净赢利值 / -GrossLoss所有亏损交易总数的净亏损值 : 0;
            ExpectedPayoff预期盈亏 = SummaryTrades交易总数 > 0 ? SummaryProfit总净盈利 / SummaryTrades交易总数 : 0;
            Profitkoef胜率 = SummaryTrades交易总数 > 0 ? 100.0 * ProfitTrades赢利交易总数 / SummaryTrades交易总数 : 0;
            YingLiNengLi盈利能力 = balanceStart != 0 ? SummaryProfit总净盈利 * 100 / balanceStart : 0;
            AvgConWinners平均连续盈利次数 = winRuns > 0 ? winRunTrades / winRuns : 0;
            AvgConLosers平均连续亏损次数 = lossRuns > 0 ? lossRunTrades / lossRuns : 0;
        }

        /// <summary>一段连续盈利(runCount大于0)或连续亏损(小于0)结束时更新最多次数与最多金额</summary>
        static void EndRun(int runCount, double runSum, ref int winRuns, ref int winRunTrades, ref int lossRuns, ref int lossRunTrades)
        {
            if (runCount > 0)
            {
                winRuns++;
                winRunTrades += runCount;
                if (runCount > ConProfitTrades1最多连续盈利次数)
                {
                    ConProfitTrades1最多连续盈利次数 = runCount;
                    ConProfit1最多连续盈利次数的金额 = runSum;
                }
                if (runSum > ConProfit2最多连续盈利金额)
                {
                    ConProfit2最多连续盈利金额 = runSum;
                    ConProfitTrades2最多连续盈利金额的次数 = runCount;
                }
            }
            else if (runCount < 0)
            {
                lossRuns++;
                lossRunTrades -= runCount;
                if (-runCount > ConLossTrades1最多连续亏损次数)
                {
                    ConLossTrades1最多连续亏损次数 = -runCount;
                    ConLoss1最多连续亏损次数的金额 = runSum;
                }
                if (runSum < ConLoss2最多连续亏损金额)
                {
                    ConLoss2最多连续亏损金额 = runSum;
                    ConLossTrades2最多连续亏损金额的次数 = -runCount;
                }
            }
        }
    }
}
