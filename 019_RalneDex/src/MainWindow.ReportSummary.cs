/*
 * Fills the report summary labels of the WPF main window with trading statistics. The single
 * method takes the descriptive values as parameters and reads every computed figure from members
 * of ReportHomeJiShuanHelp, so those figures must be filled before it is called. Most money and
 * ratio values are shown with two decimals, and each percentage or average guards against a zero
 * count. When reportUnionBool is true, a shorter set of labels is also filled. Any exception is
 * written to the log instead of being rethrown.
 */
using ZendeVo;


using System.Windows;
using System.Windows.Controls;

using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace RalneDex
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window, Service3ForSubDataBase.IMySubscriptionService3Callback
    {
        /// <summary>
        /// Labels are set in order, so if a step throws (for example when fuPanMoXing or zhouQi is
        /// null), the labels before it show new values and the rest keep their previous contents.
        /// </summary>
        private void ObrivexMoXingBaoGaoMainShow(string nameToShow, string zhouQi, DateTime dateTimeStar, DateTime dateTimeEnd, string fuPanMoXing, float volForData, float volForTick, float zhiLiangData, float shouXuFeiMeiShou, float shouXuFeiSum, bool reportUnionBool)
        {
            try
            {
                label1ForPinZhongV.Content = nameToShow;

                label1ForZhouQiV.Content = zhouQi.ToString();

                label1ForShiDuanV.Content = string.Format("{0}" + "--" + "{1}", dateTimeStar.ToString(), dateTimeEnd.ToString());
                // Only the text before the first space is shown, so "ModelA 2" becomes "ModelA"; a
                // string without a space is shown whole.
                label1ForFuPanLeiXingV.Content = fuPanMoXing.Split(' ')[0].ToString();
                // Both counts appear in one label, the second in brackets: 1200 and 35000 give
                // "1200(35000)".
                label1ForFuPanShuLiangV.Content = string.Format("{0}" + "(" + "{1}" + ")", volForData.ToString(), volForTick.ToString());
                // F2 rounds to two decimals before the percent sign is added: 98.456 shows as
                // "98.46%".
                label1ForFuPanZhiLiangV.Content = zhiLiangData.ToString("F2") + "%";

                labelForBalanceStartV.Content = ReportHomeJiShuanHelp.InitialDeposit起始资金.ToString("F2");
                labelForBalanceEndV.Content = ReportHomeJiShuanHelp.balanceEnd结束资金.ToString("F2");
                label1ForZongJingYingLiV.Content = ReportHomeJiShuanHelp.SummaryProfit总净盈利.ToString("F2");
                label1ForZongHuoLiV.Content = ReportHomeJiShuanHelp.GrossProfit所有赢利交易总数的净赢利值.ToString("F2");
                label1ForZongKuiShunV.Content = ReportHomeJiShuanHelp.GrossLoss所有亏损交易总数的净亏损值.ToString("F2");
                label1ForYingLiBiV.Content = ReportHomeJiShuanHelp.ProfitFactor盈亏比.ToString("F2");
                label1ForYuQiYingLiV.Content = ReportHomeJiShuanHelp.ExpectedPayoff预期盈亏.ToString("F2");
                label1ForJueDuiKuiShunV.Content = ReportHomeJiShuanHelp.AbsoluteDrawdown绝对亏损.ToString("F2");
                // The absolute value comes first and the percentage is bracketed, e.g.
                // "500.00(12.50%)".
                label1ForKuiShunJueDuiMaxV.Content = string.Format("{0}" + "(" + "{1}" + "%" + ")", ReportHomeJiShuanHelp.MaxDrawdown最大亏损.ToString("F2"), ReportHomeJiShuanHelp.MaxDrawdownPercent最大亏损比例.ToString("F2"));
                // The order here is the reverse of the maximum drawdown label: the percentage
                // first, then the absolute value in brackets.
                label1ForKuiShunXiangDuiV.Content = string.Format("{0}" + "%(" + "{1}" + ")", ReportHomeJiShuanHelp.RelDrawdownPercent相对亏损比例.ToString("F2"), ReportHomeJiShuanHelp.RelDrawdown相对亏损.ToString("F2"));
                label1ForChengJiaoVolV.Content = ReportHomeJiShuanHelp.SummaryTrades交易总数.ToString();

                // Orders minus trades: 12 orders and 9 trades show 3.
                label1ForCheDanVolV.Content = (ReportHomeJiShuanHelp.SummaryOrders下单委托开仓总数 - ReportHomeJiShuanHelp.SummaryTrades交易总数).ToString();
                label1ForKaiCangWeiTuoVolV.Content = ReportHomeJiShuanHelp.SummaryOrders下单委托开仓总数.ToString();

                // str is reused by the four percentage blocks below and reset to "0" before each
                // one, so a zero count shows "0%" instead of dividing by zero.
                string str = "0";
                if (ReportHomeJiShuanHelp.ShortTrades空单数量 > 0)
                {
                    // The cast to float happens before the division, so the fraction is kept: 3
                    // winning of 7 short trades gives 42.857, shown as "42.86".
                    float temp = (100 * (float)ReportHomeJiShuanHelp.WinShortTrades空单盈利数量) / (ReportHomeJiShuanHelp.ShortTrades空单数量);
                    str = temp.ToString("F2");
                }
                // Shown as count(wins/percent), e.g. "7(3/42.86%)".
                label1ForSellVolV.Content = string.Format("{0}" + "(" + "{1}" + "/" + "{2}" + ")", ReportHomeJiShuanHelp.ShortTrades空单数量, ReportHomeJiShuanHelp.WinShortTrades空单盈利数量, str + "%");
                str = "0";
                if (ReportHomeJiShuanHelp.LongTrades多单数量 > 0)
                {
                    float temp = (100 * (float)ReportHomeJiShuanHelp.WinLongTrades多单盈利数量) / (ReportHomeJiShuanHelp.LongTrades多单数量);
                    str = temp.ToString("F2");
                }
                label1ForBuyVolV.Content = string.Format("{0}" + "(" + "{1}" + "/" + "{2}" + ")", ReportHomeJiShuanHelp.LongTrades多单数量, ReportHomeJiShuanHelp.WinLongTrades多单盈利数量, str + "%");

                str = "0";
                if (ReportHomeJiShuanHelp.SummaryTrades交易总数 > 0)
                {
                    // The arithmetic here is integer, so the percentage is truncated before
                    // formatting: 2 of 3 trades gives 66, shown as "66.00".
                    int temp = (100 * ReportHomeJiShuanHelp.ProfitTrades赢利交易总数) / (ReportHomeJiShuanHelp.SummaryTrades交易总数);
                    str = temp.ToString("F2");
                }
                label1ForYingLiVolV.Content = string.Format("{0}" + "(" + "{1}" + ")", ReportHomeJiShuanHelp.ProfitTrades赢利交易总数, str + "%");

                str = "0";
                if (ReportHomeJiShuanHelp.SummaryTrades交易总数 > 0)
                {
                    // Same integer truncation as the winning percentage: 1 of 3 trades gives 33,
                    // shown as "33.00".
                    int temp = (100 * ReportHomeJiShuanHelp.LossTrades亏损交易总数) / (ReportHomeJiShuanHelp.SummaryTrades交易总数);
                    str = temp.ToString("F2");
                }
                label1ForKuiShunVolV.Content = string.Format("{0}" + "(" + "{1}" + ")", ReportHomeJiShuanHelp.LossTrades亏损交易总数, str + "%");

                label1ForYingLiMaxV.Content = string.Format("{0}", ReportHomeJiShuanHelp.MaxProfit最大盈利.ToString("F2"));
                // The sign is flipped for display, so a MinProfit of -250 shows as "250.00".
                label1ForKuiShunMaxV.Content = string.Format("{0}", (-ReportHomeJiShuanHelp.MinProfit最大亏损).ToString("F2"));

                if (ReportHomeJiShuanHelp.ProfitTrades赢利交易总数 > 0)
                {
                    // The average win is gross profit divided by the number of winning trades,
                    // using double division. For example, 900 over 4 trades gives "225.00"; with
                    // no winning trades it shows "0".
                    label1ForYingLiPingJunV.Content = string.Format("{0}", (ReportHomeJiShuanHelp.GrossProfit所有赢利交易总数的净赢利值 / (double)ReportHomeJiShuanHelp.ProfitTrades赢利交易总数).ToString("F2"));
                }
                else
                {
                    label1ForYingLiPingJunV.Content = string.Format("{0}", "0");
                }
                if (ReportHomeJiShuanHelp.LossTrades亏损交易总数 > 0)
                {
                    // Gross loss is negated before averaging, so -600 over 3 losing trades gives
                    // "200.00".
                    label1ForKuiShunPingJunV.Content = string.Format("{0}", (-ReportHomeJiShuanHelp.GrossLoss所有亏损交易总数的净亏损值 / (double)ReportHomeJiShuanHelp.LossTrades亏损交易总数).ToString("F2"));

                }
                else
                    label1ForKuiShunPingJunV.Content = string.Format("{0}", "0");

                // These two labels show count(amount) for the longest run of wins and of losses.
                // The loss amount is negated like the other loss figures.
                label1ForYingLiLianShuMaxV.Content = string.Format("{0}" + "(" + "{1}" + ")", ReportHomeJiShuanHelp.ConProfitTrades1最多连续盈利次数, ReportHomeJiShuanHelp.ConProfit1最多连续盈利次数的金额.ToString("F2"));
                label1ForKuiShunLianShuMaxV.Content = string.Format("{0}" + "(" + "{1}" + ")", ReportHomeJiShuanHelp.ConLossTrades1最多连续亏损次数, (-ReportHomeJiShuanHelp.ConLoss1最多连续亏损次数的金额).ToString("F2"));

                // The next pair reverses the order to amount(count), for the runs with the largest
                // total win and the largest total loss.
                label1ForYingLiLianShuMaxCiShuV.Content = string.Format("{0}" + "(" + "{1}" + ")", (ReportHomeJiShuanHelp.ConProfit2最多连续盈利金额.ToString("F2")), ReportHomeJiShuanHelp.ConProfitTrades2最多连续盈利金额的次数);
                label1ForKuiShunLianShuMaxCiShuV.Content = string.Format("{0}" + "(" + "{1}" + ")", (-ReportHomeJiShuanHelp.ConLoss2最多连续亏损金额).ToString("F2"), ReportHomeJiShuanHelp.ConLossTrades2最多连续亏损金额的次数);

                // These averages use default formatting with no fixed decimals.
                label1ForYingLiLianShuCiShuV.Content = string.Format("{0}", ReportHomeJiShuanHelp.AvgConWinners平均连续盈利次数);
                label1ForKuiShunLianShuCiShuV.Content = string.Format("{0}", ReportHomeJiShuanHelp.AvgConLosers平均连续亏损次数);
                // The per-unit fee is followed by the total fee in brackets, both in default float
                // format.
                label1ForShouXuFeiV.Content = shouXuFeiMeiShou.ToString() + "(" + shouXuFeiSum.ToString() + ")";
                //合并报告收缩行显示
                if (reportUnionBool)
                {
                    // The short row repeats a subset of the values above with the same formats. It
                    // is filled only for the combined report, so otherwise these labels are left
                    // as they were.
                    labelPinZhongV2.Content = nameToShow;
                    labelZhouQiV2.Content = zhouQi.ToString();
                    labelShiDuanV2.Content = string.Format("{0}" + "--" + "{1}", dateTimeStar.ToString(), dateTimeEnd.ToString());
                    labelBalanceStarV2.Content = ReportHomeJiShuanHelp.InitialDeposit起始资金.ToString("F2");
                    labelBalanceeEndV2.Content = ReportHomeJiShuanHelp.balanceEnd结束资金.ToString("F2");
                    labelYingLiBiV2.Content = ReportHomeJiShuanHelp.ProfitFactor盈亏比.ToString("F2");
                    labelYuQiYingLiV2.Content = ReportHomeJiShuanHelp.ExpectedPayoff预期盈亏.ToString("F2");
                    labelTradeCountV2.Content = ReportHomeJiShuanHelp.SummaryTrades交易总数.ToString();
                    labelKuiShunMaxV2.Content = string.Format("{0}" + "(" + "{1}" + "%" + ")", ReportHomeJiShuanHelp.MaxDrawdown最大亏损.ToString("F2"), ReportHomeJiShuanHelp.MaxDrawdownPercent最大亏损比例.ToString("F2"));
                }
            }
            catch (Exception ee)
            {
                // The full exception text goes to the log file. The window is not told of the
                // failure, so partly filled labels can remain.
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ee.ToString());
            }


        }


    }
}
