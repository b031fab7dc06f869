/*
 * Runs automatic CTP futures order actions, each gated by the same two static link flags and the
 * auto-trade checkbox. One method walks the position grid collection and, for each row with a
 * positive DIFF, sends a CloseToday order priced one step through the best quote in
 * jqbQihuoAllNewestDict and held within the day's price limit. The other walks jqbOrderForCtpDict
 * and sends a cancel for each order that has volume left and a status character of '3'. Both write
 * to the status bar, put a line at the top of the order history list and send any exception to the
 * error list, so they touch WPF controls and must run on the UI thread.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using ObservableClass;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region 定时或自动交易
        private void JqbCtpYuSheCloseTodayF12()
        {
               // The position refresh runs first and the 200 ms pause follows before the grid is
               // read; both sit outside the try, so a failure here is not caught by this method,
               // and the sleep blocks the calling thread.
               this.CtpQuerZiJinCangDanAll();


               Thread.Sleep(200); 
            try
            { 
        
                int jqbSubmitVolume;

                // Both flags are checked once before the loop, and either one being false ends the
                // run before any order is sent.
                if (Window1.jqbCtpTradeLinkBool == false || Window1.jqbCtpTradeLinkShouDongBool == false)
                {
                    this.statusBarLabelForDongTaiZiXun.Content = "报单执行," + "手动交易未打开联动,退出执行" + DateTime.Now;

                    return;
                }


                // IsChecked is a nullable bool, so the undecided null state counts as unchecked.
                if (this.jqbCtpTradeCheckBoxForAuto.IsChecked == false || this.jqbCtpTradeCheckBoxForAuto.IsChecked == null)
                {
                    this.statusBarLabelForDongTaiZiXun.Content = "报单执行," + "自动交易未打开,退出执行" + DateTime.Now;

                    return;
                }

                foreach (ObrivexZhangHaoCangDanObservableClassForCtp temp in this.jqbGridViewFroZahngHaoCangDanObservColForCtp)
                {
                    // The instrument code must parse as an integer because it keys
                    // jqbQihuoAllNewestDict; a non-numeric code throws FormatException, which
                    // jumps to the catch and skips every remaining row.
                    int jqbQiHuoDmId = Convert.ToInt32(temp.InstrumentID);

                    string jqbColumnKong = temp.COLUMN1;

                    string jqbColumnInstrumentIdTemp = temp.InstrumentID;
                    float jqbBiLiTemp = 1;
                    // The multiplier stays at its default of 1, so the offset is one price
                    // step unit.
                    jqbBiLiTemp = 1;

                    double jqbKongBianDongDuiYingZhi = 0;

                    switch (jqbColumnKong)
                    {
                        #region -做空-
                        case "做空":

                            if (jqbQihuoAllNewestDict.ContainsKey(jqbQiHuoDmId))
                            {
                                 
                                // A short position is closed by selling at the best bid minus one
                                // step. For example, a bid of 3500 with a step of 2 gives 3498,
                                // and a lower limit of 3499 raises it to 3499 so the price stays
                                // inside the allowed band.
                                jqbKongBianDongDuiYingZhi = jqbQihuoAllNewestDict[jqbQiHuoDmId].mfBuyPrice1 - Window1.jqbCtpOrderSetClass.jqbChanPinDanWeiBianDong * jqbBiLiTemp;


                                if (jqbKongBianDongDuiYingZhi<jqbQihuoAllNewestDict[jqbQiHuoDmId].lowerLimitPrice)
                                {
                                    jqbKongBianDongDuiYingZhi = jqbQihuoAllNewestDict[jqbQiHuoDmId].lowerLimitPrice;
                                }
                            }

                            if (temp.DIFF > 0)
                            {
                                // DIFF is cut to an int, so 2.7 becomes 2 lots, and rows with a
                                // DIFF of 0 or less send nothing.
                                jqbSubmitVolume = (int)temp.DIFF;
                                // The price is passed by ref, so the value in the log line is
                                // whatever JqbCtpInsertOrder leaves in it.
                                JqbCtpInsertOrder(jqbColumnInstrumentIdTemp, ref jqbKongBianDongDuiYingZhi, SolbeTix.CTPDirectionType.Sell, jqbSubmitVolume, SolbeTix.OffsetFlagType.CloseToday);
                                this.statusBarLabelForDongTaiZiXun.Content = "自动平昨," + "成功下单," + DateTime.Now;
                                this.jqbListViewForWeiTuoHisInfo.Items.Insert(0, "自动平昨,下单:" + this.jqbComboBoxForPinZhong.Text + "," + "下单序号：" + jqbQiHuoDmId + "," + "合同/方向/手数/价格：" + "/" + jqbColumnInstrumentIdTemp + "/" + "开空/" + jqbKongBianDongDuiYingZhi + "/" + jqbSubmitVolume + "," + DateTime.Now);

                            }


                            break;
                        #endregion
                        #region -做多-
                        case "做多":

                            if (jqbQihuoAllNewestDict.ContainsKey(jqbQiHuoDmId))
                            {
                                 
                                // A long position is closed by buying at the best ask plus one
                                // step. For example, an ask of 3500 with a step of 2 gives 3502,
                                // which drops to 3501 when the upper limit is 3501.
                                jqbKongBianDongDuiYingZhi = jqbQihuoAllNewestDict[jqbQiHuoDmId].mfSellPrice1 + Window1.jqbCtpOrderSetClass.jqbChanPinDanWeiBianDong * jqbBiLiTemp;
                                if (jqbKongBianDongDuiYingZhi > jqbQihuoAllNewestDict[jqbQiHuoDmId].upperLimitPrice)
                                {
                                    jqbKongBianDongDuiYingZhi = jqbQihuoAllNewestDict[jqbQiHuoDmId].upperLimitPrice;
                                }
                            }

                            if (temp.DIFF > 0)
                            {
                                jqbSubmitVolume = (int)temp.DIFF;
                                JqbCtpInsertOrder(jqbColumnInstrumentIdTemp, ref jqbKongBianDongDuiYingZhi, SolbeTix.CTPDirectionType.Buy, jqbSubmitVolume, SolbeTix.OffsetFlagType.CloseToday);
                                this.statusBarLabelForDongTaiZiXun.Content = "自动平昨," + "成功下单,多开," + DateTime.Now;
                                this.jqbListViewForWeiTuoHisInfo.Items.Insert(0, "自动平昨,下单:" + this.jqbComboBoxForPinZhong.Text + "," + "下单序号：" + jqbQiHuoDmId + "," + "合同/方向/手数/价格：" + "/" + jqbColumnInstrumentIdTemp + "/" + "开多/" + jqbKongBianDongDuiYingZhi + "/" + jqbSubmitVolume + "," + DateTime.Now);
                            }


                            break;
                        #endregion 
                        // Rows whose COLUMN1 holds neither direction label are passed over.
                        default:
                            break;

                    }

                }

            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, goes to the error list, and the
                // loop does not resume.
                this.jqbListViewForErrorInfo.Items.Add(ex.ToString());
                this.statusBarLabelForDongTaiZiXun.Content = "自动平昨异常," + DateTime.Now;
            }
        }


        /// <summary>
        /// Sends a cancel request for each stored order with VolumeTotal above zero whose
        /// OrderStatus, read as a character, is '3'. It logs right after each request and does not
        /// wait for the result.
        /// </summary>
        private void JqbOrderCancelMethodMulPinZhong()
        {

            try
            {
               
                if (Window1.jqbCtpTradeLinkBool == false || Window1.jqbCtpTradeLinkShouDongBool == false)
                {
                    this.statusBarLabelForDongTaiZiXun.Content = "报单执行," + "手动交易未打开联动,退出执行" + DateTime.Now;

                    return;
                }


                if (this.jqbCtpTradeCheckBoxForAuto.IsChecked == false || this.jqbCtpTradeCheckBoxForAuto.IsChecked == null)
                {
                    this.statusBarLabelForDongTaiZiXun.Content = "报单执行," + "自动交易未打开,退出执行" + DateTime.Now;

                    return;
                }



            foreach (var temp in Window1.jqbOrderForCtpDict)
            {
                if (temp.Value.VolumeTotal>0&&Convert.ToString((char)temp.Value.OrderStatus) == "3")
                {
                                   
                    // Only the identifying fields are filled. CTP finds an order by FrontID,
                    // SessionID and OrderRef along with its exchange and instrument, so all of
                    // these are copied from the stored order.
                    SolbeTix.CThostFtdcOrderField jqbInputOrderActionCtpTemp = new SolbeTix.CThostFtdcOrderField();
                  
                    jqbInputOrderActionCtpTemp.BrokerID = Window1.jqbBrokeId;
                    jqbInputOrderActionCtpTemp.InvestorID = Window1.jqbUserId;
                    jqbInputOrderActionCtpTemp.UserID = Window1.jqbUserId;

                    jqbInputOrderActionCtpTemp.ExchangeID = temp.Value.ExchangeID;
                    jqbInputOrderActionCtpTemp.InstrumentID = temp.Value.InstrumentID;
                    jqbInputOrderActionCtpTemp.FrontID = temp.Value.FrontID;
                    jqbInputOrderActionCtpTemp.SessionID = temp.Value.SessionID;
                    jqbInputOrderActionCtpTemp.OrderRef = temp.Value.OrderRef;

                    ctpTrader.DeleteOrder(jqbInputOrderActionCtpTemp);

                    this.statusBarLabelForDongTaiZiXun.Content = "自动撤昨," + "成功撤单" + DateTime.Now;
                    // The log line uses the order's original volume and insert time, not the
                    // remaining VolumeTotal.
                    this.jqbListViewForWeiTuoHisInfo.Items.Insert(0, "自动撤昨，" + "撤单合同名/方向/手数/价格/成交手数/委托时间：" + this.jqbComboBoxForPinZhong.Text + "/" + temp.Value.InstrumentID + "/" + temp.Value.LimitPrice + "/" + temp.Value.VolumeTotalOriginal + "/" + temp.Value.InsertTime + "/" + DateTime.Now);

                }
            }

            }
            catch (Exception ex)
            {
                // An exception here shows the same status text as the close-today method, so only
                // the error list tells the two apart.
                this.jqbListViewForErrorInfo.Items.Add(ex.ToString());
                this.statusBarLabelForDongTaiZiXun.Content = "自动平昨异常," + DateTime.Now;
            }


        }




        #endregion

    }
}
