/*
 * Closes every position listed in the CTP position grid when the button is clicked, by sending an
 * opposite-side limit order for each one. The method first lets the dispatcher run its queued
 * work. It then stops with a status-bar message unless both trade-link flags are set and the
 * auto-trading checkbox is checked. For each row it prices the order from the latest quote in
 * jqbQihuoAllNewestDict, moved by the configured close offset times the contract's tick and kept
 * within the limit prices. It sends today's volume with CloseToday and yesterday's with Close, and
 * logs each order at the top of the history list.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Threading;
using SolbeTix;
using GalleRix;
using MyLovePingZhongClass;
using ObservableClass;
namespace LordaZa
{
    /// <summary>
    /// 主窗体代码
    /// </summary>
    public partial class Window1 : CustomWindow,
        LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback,
        LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// 界面关闭所有手动交易的持仓
        /// </summary>
        private void JqbCtpYuSheCloseAllF11()
        {
            //立即处理
            System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(
                            DispatcherPriority.Send, new Action(() => { }));
            // Invoking an empty action synchronously on the current dispatcher at Render priority
            // returns only after queued work at that priority or higher has run. This lets pending
            // layout and render updates, such as a status change, show before the loop starts.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(
                            DispatcherPriority.Render, new Action(() => { }));


            // This blocks the calling thread for 200 ms before any check. When run from the
            // button, that is the UI thread.
            Thread.Sleep(200);
            try
            {
                //交易数据链路还没有连接
                if (jqbCtpTradeLinkBool == false ||
                    jqbCtpTradeLinkShouDongBool == false)
                {
                    // Nothing is sent if either trade link flag is false. The reason goes to the
                    // status bar with the current time.
                    statusBarLabelForDongTaiZiXun.Content
                        = "CTP交易" + "," +
                        "未激活，请确认投资者，密码，和交易数据服务器正确后重试"
                        + "," + DateTime.Now;
                    // Returning here leaves every position untouched.
                    return;
                }

                // IsChecked is a nullable bool, so only an explicit false stops here. An
                // indeterminate (null) state passes the check.
                if (jqbCtpTradeCheckBoxForAuto.IsChecked == false)
                {
                    statusBarLabelForDongTaiZiXun.Content
                        = "CTP交易" + "," +
                        "模型自动交易激活后才能关闭所有持仓"
                        + "," + DateTime.Now;
                    // Closing all positions is refused unless auto trading is switched on.
                    return;
                }
                //清仓
                //完成挂滑点单据
                int iColHold = 0;
                // Each grid row stands for one position and can produce up to two orders: one for
                // today's volume and one for yesterday's. All rows share the single iColHold
                // variable.
                foreach (ObrivexZhangHaoCangDanObservableClassForCtp jqbZhangHaoCangDanObservableClassForCtp in this.jqbGridViewFroZahngHaoCangDanObservColForCtp)
                {
                    // The row's CTP contract (e.g. "rb1810") gives its label, the key into
                    // jqbQihuoAllNewestDict (as the double-click close takes it).
                    int iColRow = LorvaRia.ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(jqbZhangHaoCangDanObservableClassForCtp.InstrumentID);
                    // The raw instrument ID, not the label, is what goes to JqbCtpInsertOrder and
                    // into the log text.
                    string strInstrumentId = jqbZhangHaoCangDanObservableClassForCtp.InstrumentID;
                    string strInstrumentIdStyle = Convert.ToString(jqbZhangHaoCangDanObservableClassForCtp.InstrumentID);
                    float floWinSliPage = 1;
                    // The slippage counts price ticks of the contract (as the quick buy and sell
                    // do), e.g. 2 ticks of 0.5 move the price by 1; a contract the broker has not
                    // sent keeps a tick of 1.
                    CtpCodeAttr.GetHasMeasureCodePriceFromNotMeasureCode(strInstrumentIdStyle, 0, out floWinSliPage);

                    // The price is set only when a quote exists for the row's label.
                    double dbOrderPrice = 0;


                    // The Direction text picks the side: "买" is a long position closed by a sell,
                    // and "卖" is a short closed by a buy. Any other text falls to default and the
                    // row is skipped.
                    switch (jqbZhangHaoCangDanObservableClassForCtp.Direction)
                    {

                        case "买":

                            //特殊情况下交易，防止交易发送给引擎的数据不正常
                            if (jqbQihuoAllNewestDict.ContainsKey(iColRow))
                            {
                                // A long position is closed by selling below the best bid so that
                                // it fills. For example, a bid of 100, floHuaDian of 2 and a
                                // tick of 1 give 98.
                                dbOrderPrice = jqbQihuoAllNewestDict[iColRow].mfBuyPrice1 -
                                    jqbCtpOrderSetClass.forPriceClose
                                    * floWinSliPage;
                                // This keeps the sell price at or above the limit-down price. For
                                // example, 98 from the calculation against a lower limit of 99
                                // gives 99.
                                dbOrderPrice = Math.Max(dbOrderPrice,
                                    jqbQihuoAllNewestDict[iColRow].lowerLimitPrice
                                    );
                            }


                            // Today's part of the position is closed with CloseToday. A zero
                            // volume sends nothing.
                            if (jqbZhangHaoCangDanObservableClassForCtp
                                .OpenVolume > 0)
                            {
                                // The cast to int drops any fraction of the volume.
                                iColHold = (int)jqbZhangHaoCangDanObservableClassForCtp
                                .OpenVolume;
                                // dbOrderPrice is passed by ref. Whatever value it holds after the
                                // call is what the log line records, and what the yesterday order
                                // for this row then uses.
                                JqbCtpInsertOrder
                                    (strInstrumentId,
                                        ref dbOrderPrice,
                                        SolbeTix.CTPDirectionType.Sell,
                                         iColHold,
                                         SolbeTix.OffsetFlagType.CloseToday);
                                //显示交易的状态
                                statusBarLabelForDongTaiZiXun.Content = "CTP交易开启" + "," +
                                    "已经挂平仓今仓单" + "," + DateTime.Now;


                                //交易记录
                                this.jqbListViewForWeiTuoHisInfo.Items.Insert(0,
                        "平仓今仓" +
                    jqbComboBoxForPinZhong.Text +
                    "," + iColRow.ToString()
                    + "," + strInstrumentId.ToString() + "," + dbOrderPrice.ToString() +
                    "," + iColHold.ToString() +
                    "," + DateTime.Now.ToString());

                            }


                            // Yesterday's part is closed separately with the plain Close flag. It
                            // goes after the today order at the same price variable.
                            if (jqbZhangHaoCangDanObservableClassForCtp
                                .YdPosition > 0)
                            {
                                iColHold = (int)jqbZhangHaoCangDanObservableClassForCtp
                             .YdPosition;


                                JqbCtpInsertOrder
                                    (strInstrumentId,
                                       ref dbOrderPrice,
                                        SolbeTix.CTPDirectionType.Sell,
                                         iColHold,
                                         SolbeTix.OffsetFlagType.Close);
                                //显示交易的状态
                                statusBarLabelForDongTaiZiXun.Content = "CTP交易开启" + "," +
                                    "已经挂平仓今仓单" + "," + DateTime.Now;


                                //交易记录
                                this.jqbListViewForWeiTuoHisInfo.Items.Insert(0,
                        "平仓平老仓" +
                    jqbComboBoxForPinZhong.Text +
                    "," + iColRow.ToString()
                    + "," + strInstrumentId.ToString() + "," + dbOrderPrice.ToString() +
                    "," + iColHold.ToString() +
                    "," + DateTime.Now.ToString());


                            }

                            // A long row ends here and does not fall into the short handling.
                            break;
                        case "卖":
                            //特殊情况下交易，防止交易发送给引擎的数据不正常
                            if (jqbQihuoAllNewestDict.ContainsKey(iColRow))
                            {
                                // A short position is closed by buying above the best ask. For
                                // example, an ask of 100, floHuaDian of 2 and a tick of 1
                                // give 102.
                                dbOrderPrice = jqbQihuoAllNewestDict[iColRow].mfSellPrice1 +
                                    jqbCtpOrderSetClass.forPriceClose
                                    * floWinSliPage;
                                // This keeps the buy price at or below the limit-up price. For
                                // example, 102 from the calculation against an upper limit of 101
                                // gives 101.
                                dbOrderPrice = Math.Min(dbOrderPrice,
                                    jqbQihuoAllNewestDict[iColRow].upperLimitPrice);
                            }

                            // As for longs, today's volume is closed with CloseToday, and only
                            // when above zero.
                            if (jqbZhangHaoCangDanObservableClassForCtp
                                .OpenVolume > 0)
                            {
                                iColHold = (int)jqbZhangHaoCangDanObservableClassForCtp
                                .OpenVolume;
                                // The buy side mirrors the long case: same quantity source, same
                                // ref price, opposite direction.
                                JqbCtpInsertOrder
                                    (strInstrumentId,
                                        ref dbOrderPrice,
                                        SolbeTix.CTPDirectionType.Buy,
                                         iColHold,
                                         SolbeTix.OffsetFlagType.CloseToday);
                                //显示交易的状态
                                statusBarLabelForDongTaiZiXun.Content = "CTP交易开启" + "," +
                                    "已经挂平仓今仓单" + "," + DateTime.Now;

                                //交易记录
                                this.jqbListViewForWeiTuoHisInfo.Items.Insert(0,
                        "平仓今仓" +
                    jqbComboBoxForPinZhong.Text +
                    "," + iColRow.ToString()
                    + "," + strInstrumentId.ToString() + "," + dbOrderPrice.ToString() +
                    "," + iColHold.ToString() +
                    "," + DateTime.Now.ToString());
                            }

                            // Yesterday's short volume gets its own Close order.
                            if (jqbZhangHaoCangDanObservableClassForCtp
                                .YdPosition > 0)
                            {


                                iColHold = (int)jqbZhangHaoCangDanObservableClassForCtp
                             .YdPosition;
                                // The price here may already have been changed by the today order
                                // above, because it was passed by ref.
                                JqbCtpInsertOrder
                                    (strInstrumentId,
                                        ref dbOrderPrice,
                                        SolbeTix.CTPDirectionType.Buy,
                                         iColHold,
                                         SolbeTix.OffsetFlagType.Close);
                                //显示交易的状态
                                statusBarLabelForDongTaiZiXun.Content = "CTP交易开启" + "," +
                                    "已经挂平仓今仓单" + "," + DateTime.Now;


                                //交易记录
                                this.jqbListViewForWeiTuoHisInfo.Items.Insert(0,
                        "平仓平老仓" +
                    jqbComboBoxForPinZhong.Text +
                    "," + iColRow.ToString()
                    + "," + strInstrumentId.ToString() + "," + dbOrderPrice.ToString() +
                    "," + iColHold.ToString() +
                    "," + DateTime.Now.ToString());
                            }



                            break;
                        // Rows whose direction is neither "买" nor "卖" produce no order and no log
                        // line.
                        default:
                            break;
                    }

                }

            }
            catch (Exception ex)
            {
                // An exception from any row ends the whole loop, so later rows are not closed. The
                // full exception text, including the stack trace, goes to the error list.
                this.jqbListViewForErrorInfo.Items.Add(ex.ToString());
                statusBarLabelForDongTaiZiXun.Content
    = "关闭所有持仓函数("
              + "),"
              + "," + DateTime.Now;
            }

        }




        /// <summary>
        /// 关闭今日所有的手动交易单据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click_1ForOrderCloseToday(object sender, RoutedEventArgs e)
        {
            // The button only delegates. All checks and ordering happen in JqbCtpYuSheCloseAllF11.
            JqbCtpYuSheCloseAllF11();
        }
    }
}
