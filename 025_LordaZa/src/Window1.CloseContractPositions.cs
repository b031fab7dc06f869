using ClientMethodClass;
using ZendeVo;
using SolbeTix;
using ObrivexOrder;
using ObrivexQiHuoClass;
using LorvaRia;
using GalleRix;
using SelvoLin;
using MyLovePingZhongClass;
using ObservableClass;
using System;
using System.Threading;
namespace LordaZa
{
public partial class Window1
{        

/// <summary>
/// Closes every listed position of the contract chosen in the combo box. It sends one order for the
/// today lots (CloseToday) and one for the yesterday lots (Close) of each matching row.
/// </summary>
void ObrivexCtpYuSheCloseF8()
        {
            // Before any check runs, the pending request on ObrivexRequestInstance is aborted for
            // this window, and then the calling thread sleeps 200 ms. Because the button handler
            // calls this method directly, that pause happens on the click's thread.
            Sers.ClientService.ObrivexRequestInstance.Abort(this);
            Thread.Sleep(200);
            try
            {
                // Orders go out only when both CTP trade-link flags are true. If either one is
                // false, the method reports on the status bar and returns.
                if (!jqbCtpTradeLinkBool || !jqbCtpTradeLinkShouDongBool)
                {
                    statusBarLabelForDongTaiZiXun.Content = @"未连接CTP服务器!" + DateTime.Now;
                    return;
                }
                // IsChecked is a nullable bool, so only an explicit false stops here. An
                // indeterminate (null) check box passes through.
                if (jqbCtpTradeCheckBoxForAuto.IsChecked == false)
                {
                    statusBarLabelForDongTaiZiXun.Content = @"请勾选CTP自动交易开关!" + DateTime.Now;
                    return;
                }
                if (string.IsNullOrEmpty(jqbComboBoxForPinZhong.Text))
                {
                    statusBarLabelForDongTaiZiXun.Content = @"请选择品种!" + DateTime.Now;
                    return;
                }
                #region//自动交易相关
                // Non-numeric combo text makes Convert.ToInt32 throw, which lands in the catch
                // below. Zero and negative ids are rejected on the next line.
                int instrumentIDInt = Convert.ToInt32(jqbComboBoxForPinZhong.Text);
                if (instrumentIDInt <= 0)
                {
                    statusBarLabelForDongTaiZiXun.Content = @"请选择品种!" + DateTime.Now;
                    return;
                }
                // Grid rows hold the CTP contract (e.g. "rb1810"): the label's trading code, as
                // the order button matches them and sends their orders.
                string instrumentID = ObrivexGetLabelAndName.GetQihuoJiaoYiCode(instrumentIDInt);
                float priceAdd = 1f;
                // The price step is read from the order settings on every call and multiplies
                // forPriceClose in both branches. For example, forPriceClose 2 with priceAdd 1
                // gives an offset of 2.
                priceAdd = Convert.ToSingle(jqbCtpOrderSetClass.priceAdd);
                // One counter is shared by all the orders. It is reassigned just before each send,
                // so it never carries a stale quantity into an order.
                int orderQty = 0;

                // Every row whose contract matches is handled, so several rows for the same
                // contract each produce their own orders.
                foreach (ObrivexZhangHaoCangDanObservableClassForCtp itemClass in jqbGridViewFroZahngHaoCangDanObservColForCtp)
                {
                    if (itemClass.InstrumentID == instrumentID)
                    {
                        // Stays 0 when the contract has no entry in jqbQihuoAllNewestDict, and
                        // the orders are still sent at that price.
                        double price=0;
                        // Only the two direction strings are handled. A row with any other
                        // Direction sends nothing.
                        switch (itemClass.Direction)
                        {
                            case "买":
                                {
                                    if (jqbQihuoAllNewestDict.ContainsKey(instrumentIDInt))
                                    {
                                        // Closing a long sells under the best bid. With bid 3500
                                        // and an offset of 2, the price is 3498, but it never goes
                                        // below the day's lower limit.
                                        price = jqbQihuoAllNewestDict[instrumentIDInt].mfBuyPrice1 - jqbCtpOrderSetClass.forPriceClose * priceAdd;
                                        price = Math.Max(price, jqbQihuoAllNewestDict[instrumentIDInt].lowerLimitPrice);
                                    }
                                    // Today's lots are closed with CloseToday and yesterday's lots
                                    // with Close. A row holding both kinds sends two separate
                                    // orders.
                                    if (itemClass.OpenVolume > 0)
                                    {
                                        #region//平多仓
                                        orderQty = (int)itemClass.OpenVolume;
                                        // price is passed by ref, so the value that is logged and
                                        // reused for the yesterday order below is whatever
                                        // JqbCtpInsertOrder leaves in it.
                                        JqbCtpInsertOrder(instrumentID, ref price, CTPDirectionType.Sell, orderQty, SolbeTix.OffsetFlagType.CloseToday);
                                        statusBarLabelForDongTaiZiXun.Content = @"成功发送CTP卖平今单!" + DateTime.Now;
                                        // Each sent order is inserted at index 0, so the newest
                                        // entry shows at the top of the order history list.
                                        jqbListViewForWeiTuoHisInfo.Items.Insert(0, @"期货CTP品种：" + jqbComboBoxForPinZhong.Text + @" instrumentIDInt:" + instrumentIDInt + @" instrumentID:" + instrumentID + @" |价格:" + price + @"|手数:" + orderQty + @"|-" + DateTime.Now);
                                        #endregion

                                    }
                                    if (itemClass.YdPosition > 0)
                                    {
                                        #region//卖平仓
                                        orderQty = (int)itemClass.YdPosition;
                                        JqbCtpInsertOrder(instrumentID, ref price, CTPDirectionType.Sell, orderQty, SolbeTix.OffsetFlagType.Close);
                                        statusBarLabelForDongTaiZiXun.Content = @"成功发送CTP卖平单!" + DateTime.Now;
                                        jqbListViewForWeiTuoHisInfo.Items.Insert(0, @"期货CTP品种：" + jqbComboBoxForPinZhong.Text + @" instrumentIDInt:" + instrumentIDInt + @" instrumentID:" + instrumentID + @" |价格:" + price + @"|手数:" + orderQty + @"|-" + DateTime.Now);
                                        #endregion

                                    }
                                    // The break ends the switch only, so the foreach goes on to
                                    // the next row.
                                    break;
                                }
                            case "卖":
                                {
                                    if (jqbQihuoAllNewestDict.ContainsKey(instrumentIDInt))
                                    {
                                        // Closing a short buys over the best ask. With ask 3502
                                        // and an offset of 2, the result is 3504, which is capped
                                        // at the upper limit; an upper limit of 3503 gives 3503.
                                        price = jqbQihuoAllNewestDict[instrumentIDInt].mfSellPrice1 + jqbCtpOrderSetClass.forPriceClose * priceAdd;
                                        price = Math.Min(price, jqbQihuoAllNewestDict[instrumentIDInt].upperLimitPrice);
                                    }
                                    if (itemClass.OpenVolume > 0)
                                    {
                                        #region//平空仓 
                                        orderQty = (int)itemClass.OpenVolume;
                                        // This mirrors the long side with Buy in place of Sell.
                                        // The same price variable is shared by both orders of the
                                        // row.
                                        JqbCtpInsertOrder(instrumentID, ref price, CTPDirectionType.Buy, orderQty, SolbeTix.OffsetFlagType.CloseToday);
                                        statusBarLabelForDongTaiZiXun.Content = @"成功发送CTP买平今单!" + DateTime.Now;
                                        jqbListViewForWeiTuoHisInfo.Items.Insert(0, @"期货CTP品种：" + jqbComboBoxForPinZhong.Text + @" instrumentIDInt:" + instrumentIDInt + @" instrumentID:" + instrumentID + @" |价格:" + price + @"|手数:" + orderQty + @"|-" + DateTime.Now);
                                        #endregion

                                    }
                                    if (itemClass.YdPosition > 0)
                                    {
                                        #region//买平仓
                                        orderQty = (int)itemClass.YdPosition;
                                        JqbCtpInsertOrder(instrumentID, ref price, CTPDirectionType.Buy, orderQty, SolbeTix.OffsetFlagType.Close);
                                        statusBarLabelForDongTaiZiXun.Content = @"成功发送CTP买平单!" + DateTime.Now;
                                        jqbListViewForWeiTuoHisInfo.Items.Insert(0, @"期货CTP品种：" + jqbComboBoxForPinZhong.Text + @" instrumentIDInt:" + instrumentIDInt + @" instrumentID:" + instrumentID + @" |价格:" + price + @"|手数:" + orderQty + @"|-" + DateTime.Now);
                                        #endregion

                                    }
                                    break;
                                }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception, including one from the conversions above, is added to the error
                // list. Orders already sent in earlier loop iterations are not undone.
                jqbListViewForErrorInfo.Items.Add(ex.ToString());
            }
            return;
        }
        private void button1_Click_1ForOrderCloseAll(object sender, System.Windows.RoutedEventArgs e)
        {
            // The click handler only forwards to the close routine and adds no checks of its own.
            ObrivexCtpYuSheCloseF8();
        }
    }
 }
