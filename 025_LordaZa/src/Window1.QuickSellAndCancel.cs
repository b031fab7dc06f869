/*
 * Places a quick sell-to-open futures order and cancels resting orders for the instrument chosen
 * in the combo box, both from the trading window. Each action first passes the same guards: both
 * trade-link flags, the auto checkbox and a non-empty combo box whose text parses to a positive
 * integer. That integer is the key for the instrument-code lookup and for the latest-quote
 * dictionary. Results go to the status bar and the front of the order-history list, and exceptions
 * are appended to the error list.
 */
using AvalonDock;
using ZendeVo;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Security.Cryptography;
using System.Windows.Threading;
using System.ServiceModel;
using SolbeTix;
using System.Net.NetworkInformation;
using CTPInterop;
using System.Collections.Concurrent;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {


        /// <summary>
        /// Builds a sell-to-open order priced below the best bid by a configured offset, then hands
        /// it to JqbCtpInsertOrder.
        /// </summary>
        private void JqbCtpYuSheSellF4()
        {
            try
            {
                if (!jqbCtpTradeLinkBool || !jqbCtpTradeLinkShouDongBool) { statusBarLabelForDongTaiZiXun.Content = "交易未登录" + DateTime.Now; return; }
                // Execution continues only when the auto checkbox is checked.
                if (jqbCtpTradeCheckBoxForAuto.IsChecked == false) { statusBarLabelForDongTaiZiXun.Content = "自动下单中，请取消后操作" + DateTime.Now; return; }
                if (string.IsNullOrEmpty(this.jqbComboBoxForPinZhong.Text)) { statusBarLabelForDongTaiZiXun.Content = "请选择下单品种" + DateTime.Now; return; }

                // A non-numeric combo box text throws here and lands in the catch block.
                int zhengShuShuliang = Convert.ToInt32(this.jqbComboBoxForPinZhong.Text);
                if (zhengShuShuliang <= 0) { statusBarLabelForDongTaiZiXun.Content = "请填写正确的下单数量" + DateTime.Now; return; }

                string instrumentIdStr = LorvaRia.ObrivexGetLabelAndName.GetQihuoJiaoYiCode(zhengShuShuliang);
                string instrumentIdStrOfFloatLen = Convert.ToString(this.jqbComboBoxForPinZhong.Text);
                float fClosePriceJiaoZhun = 1.0f;
                // The out argument overwrites the initial 1.0 with the scaling factor for the
                // resolved instrument code.
                CtpCodeAttr.GetHasMeasureCodePriceFromNotMeasureCode(LorvaRia.ObrivexGetLabelAndName.GetQihuoJiaoYiCode(zhengShuShuliang), 0, out fClosePriceJiaoZhun);

                // The volume comes from the per-instrument table keyed by the raw combo box text,
                // falling back to the default opening volume.
                int varietyOrderAddNumInt = jqbCtpOrderSetClass.volOpen;
                if (jqbCtpOrderSetClass.jqbCtpOrderVolDict.ContainsKey(instrumentIdStrOfFloatLen))
                {
                    varietyOrderAddNumInt = jqbCtpOrderSetClass.jqbCtpOrderVolDict[instrumentIdStrOfFloatLen];
                }

                // If there is no quote for the key, the price stays 0.0 and is sent as is.
                double priceCancelSell = 0.0;
                if (jqbQihuoAllNewestDict.ContainsKey(zhengShuShuliang))
                {
                    // For example, bid 3500, offset 2 and factor 1 give 3498. The Max below lifts
                    // a result under the lower limit price up to that limit.
                    priceCancelSell = jqbQihuoAllNewestDict[zhengShuShuliang].mfBuyPrice1 - jqbCtpOrderSetClass.forPriceOpen * fClosePriceJiaoZhun;
                    priceCancelSell = Math.Max(priceCancelSell, jqbQihuoAllNewestDict[zhengShuShuliang].lowerLimitPrice);
                }

                // The price is passed by ref, so the price written to the history line afterwards
                // is whatever value the call leaves.
                JqbCtpInsertOrder(
                instrumentIdStr, ref priceCancelSell, CTPDirectionType.Sell, varietyOrderAddNumInt, OffsetFlagType.Open
                );

                statusBarLabelForDongTaiZiXun.Content = "交易所快速委托卖出F4！" + DateTime.Now;
                jqbListViewForWeiTuoHisInfo.Items.Insert(0, "" + this.jqbComboBoxForPinZhong.Text + "数量:" + zhengShuShuliang + "合约:" + instrumentIdStr + "报价:" + priceCancelSell + "数量下浮:" + varietyOrderAddNumInt + " " + DateTime.Now);


            }
            catch (Exception ex)
            { this.jqbListViewForErrorInfo.Items.Add(ex.ToString()); }
        }

        private void button1_Click_1ForOrderCancel(object sender, RoutedEventArgs e)
        {
            JqbOrderCancelMethod();
        }

        /// <summary>
        /// Sends a cancel for every stored order on the selected instrument that has volume
        /// remaining and status character 'a'. A history line is logged for each one.
        /// </summary>
        private void JqbOrderCancelMethod()
        {
            try
            {
                if (!jqbCtpTradeLinkBool || !jqbCtpTradeLinkShouDongBool) { statusBarLabelForDongTaiZiXun.Content = "交易未登录" + DateTime.Now; return; }
                if (jqbCtpTradeCheckBoxForAuto.IsChecked == false) { statusBarLabelForDongTaiZiXun.Content = "自动下单中，请取消后操作" + DateTime.Now; return; }
                if (string.IsNullOrEmpty(this.jqbComboBoxForPinZhong.Text)) { statusBarLabelForDongTaiZiXun.Content = "请选择下单品种" + DateTime.Now; return; }

                int zhengShuShuliang = Convert.ToInt32(this.jqbComboBoxForPinZhong.Text);
                if (zhengShuShuliang <= 0) { statusBarLabelForDongTaiZiXun.Content = "请填写正确的下单数量" + DateTime.Now; return; }

                string instrumentIdStr = LorvaRia.ObrivexGetLabelAndName.GetQihuoJiaoYiCode(zhengShuShuliang);
                
                // An exception while handling one order ends the loop, so later matching orders
                // get no cancel.
                foreach (var varOrder in jqbOrderForCtpDict)
                {
                    if (varOrder.Value.InstrumentID == instrumentIdStr && varOrder.Value.VolumeTotal > 0 && Convert.ToString((char)varOrder.Value.OrderStatus) == "a")
                    {
                        // The cancel request identifies the order by exchange, instrument,
                        // FrontID, SessionID and OrderRef, all copied from the stored order.
                        // Broker and user come from the session fields.
                        CThostFtdcOrderField cancelOrder = new CThostFtdcOrderField();
                        cancelOrder.BrokerID = jqbBrokeId;
                        cancelOrder.InvestorID = jqbUserId;
                        cancelOrder.UserID = jqbUserId;
                        cancelOrder.ExchangeID = varOrder.Value.ExchangeID;
                        cancelOrder.InstrumentID = varOrder.Value.InstrumentID;
                        cancelOrder.FrontID = varOrder.Value.FrontID;
                        cancelOrder.SessionID = varOrder.Value.SessionID;
                        cancelOrder.OrderRef = varOrder.Value.OrderRef;
                        ctpTrader.DeleteOrder(cancelOrder);
                        statusBarLabelForDongTaiZiXun.Content = "撤单任务已发出！" + DateTime.Now;
                        jqbListViewForWeiTuoHisInfo.Items.Insert(0, "" + this.jqbComboBoxForPinZhong.Text + "数量:" + zhengShuShuliang + "合约:" + instrumentIdStr + "报价:" + varOrder.Value.LimitPrice + "原下单数量:" + varOrder.Value.VolumeTotalOriginal + "原委托时间" + varOrder.Value.InsertTime + " " + DateTime.Now);
                    }
                }
                
            }
            catch (Exception ex)
            { this.jqbListViewForErrorInfo.Items.Add(ex.ToString()); }

        }
    }
}
