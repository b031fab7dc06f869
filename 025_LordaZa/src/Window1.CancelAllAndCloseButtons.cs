/*
 * Handles two trading buttons on the main window. Cancel-all checks that both trade-link flags are
 * true and the auto-order box is ticked, reporting any failure on the status bar. It then sends a
 * cancel request for every stored order that is still open, and logs each one at the top of the
 * order history list. Close-all hands off to the position grid's double-click handler.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using CTPInterop;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback {
        
        /// <summary>
        /// 全撤按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click_1ForOrderCancelAll(object sender, RoutedEventArgs e)
        {
            try {
                // Both link flags must be true. If either is false, nothing is sent.
                if(!(Window1.jqbCtpTradeLinkBool && Window1.jqbCtpTradeLinkShouDongBool)) {
                    this.statusBarLabelForDongTaiZiXun.Content = "请登录交易通道_" + DateTime.Now;
                    return;
                }
                // IsChecked is a nullable bool, so only an explicit false stops here. An
                // indeterminate (null) checkbox passes through.
                if(false == this.jqbCtpTradeCheckBoxForAuto.IsChecked) { 
                    this.statusBarLabelForDongTaiZiXun.Content = "请首先勾选交易执行自动下单_" + DateTime.Now;
                    return;
                }
                foreach(System.Collections.Generic.KeyValuePair<string, SolbeTix.CThostFtdcOrderField> orderKp in Window1.jqbOrderForCtpDict) {
                    // An order is skipped if it has no remaining volume or its status character,
                    // compared as a one-character string, is "5".
                    if(orderKp.Value.VolumeTotal > 0 && "5" != ((char)orderKp.Value.OrderStatus).ToString()) {
                        // The stored order is matched by front, session and order reference, plus
                        // its exchange and instrument. Broker and user come from the static login
                        // fields, and InvestorID reuses the user id.
                        SolbeTix.CThostFtdcOrderField obrivexOrderCancelLocal = new SolbeTix.CThostFtdcOrderField();
                        obrivexOrderCancelLocal.BrokerID = Window1.jqbBrokeId;
                        obrivexOrderCancelLocal.InvestorID = Window1.jqbUserId;
                        obrivexOrderCancelLocal.UserID = Window1.jqbUserId;
                        obrivexOrderCancelLocal.ExchangeID = orderKp.Value.ExchangeID;
                        obrivexOrderCancelLocal.InstrumentID = orderKp.Value.InstrumentID;
                        obrivexOrderCancelLocal.FrontID = orderKp.Value.FrontID;
                        obrivexOrderCancelLocal.SessionID = orderKp.Value.SessionID;
                        obrivexOrderCancelLocal.OrderRef = orderKp.Value.OrderRef;
                        this.ctpTrader.DeleteOrder(obrivexOrderCancelLocal);
                        // The status bar is overwritten on each pass, so it only reflects the
                        // latest request.
                        this.statusBarLabelForDongTaiZiXun.Content = "ctp撤单ok-->_" + DateTime.Now;
                        // Inserting at index 0 keeps the newest entry first. The logged quantity
                        // is the original volume, not the remaining volume.
                        this.jqbListViewForWeiTuoHisInfo.Items.Insert(0, "已撤"
                                        + this.jqbComboBoxForPinZhong.Text
                                        + orderKp.Value.InstrumentID
                                        + "价格" + orderKp.Value.LimitPrice
                                        + "数量" + orderKp.Value.VolumeTotalOriginal
                                        + orderKp.Value.InsertTime
                                        + "取消_" + DateTime.Now);
                    }
                }
            }
            catch(System.Exception ex) {
                // An exception ends the loop, so orders after the failing one get no cancel
                // request.
                this.jqbListViewForErrorInfo.Items.Add(ex.ToString());
            }
        }
        
        /// <summary>
        /// 全平按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click_1ForOrderClose(object sender, RoutedEventArgs e) {
            // The event args are null, so the grid handler must not read them.
            this.jqbdataGrid2ForZhangHaoCangDanOneInfoForCtp_MouseDoubleClick(sender, null);
        }
    }
}
