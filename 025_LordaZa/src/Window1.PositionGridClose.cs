/*
 * Flattens the position on a double-clicked row of the CTP account grid. It reads the selected row
 * and looks up the contract's label. It cancels matching pending orders through
 * ctpTrader.DeleteOrder, waits briefly, then sends closing orders through JqbCtpInsertOrder,
 * priced off the latest quote in jqbQihuoAllNewestDict. Yesterday's and today's volumes go out as
 * separate orders with the Close and CloseToday flags. Each step is echoed to the status bar and
 * prepended to the order-history list, and any exception is logged and swallowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading;
using System.Windows.Threading;
using SolbeTix;
using System.Windows.Forms.Integration;
using System.Windows.Forms;
using System.Windows.Controls.Primitives;
using AvalonDock;
using System.ServiceModel;
using System.Linq.Expressions;
using System.Xml.Serialization;
using ObservableClass;
using GalleRix;
using CTPInterop;


namespace LordaZa
{
    public partial class Window1
    {
        /// <summary>
        /// Runs as a WPF grid event handler on the window's thread, so the wait and the order calls
        /// below hold up the window until they return.
        /// </summary>
        private void jqbdataGrid2ForZhangHaoCangDanOneInfoForCtp_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ObservableClass.ObrivexZhangHaoCangDanObservableClassForCtp jqbDataContextForZhangHaoCangDanOneInfoForCtp = new ObservableClass.ObrivexZhangHaoCangDanObservableClassForCtp();

                // A double-click with no selection gives SelectedIndex -1, and the handler returns
                // before anything is sent.
                if (jqbdataGrid2ForZhangHaoCangDanOneInfoForCtp.SelectedIndex > -1 && jqbdataGrid2ForZhangHaoCangDanOneInfoForCtp.SelectedIndex < jqbdataGrid2ForZhangHaoCangDanOneInfoForCtp.Items.Count)
                {
                    // The cast throws if the selected item is not this row type; the catch below
                    // then logs it and nothing is sent.
                    jqbDataContextForZhangHaoCangDanOneInfoForCtp = (ObservableClass.ObrivexZhangHaoCangDanObservableClassForCtp)jqbdataGrid2ForZhangHaoCangDanOneInfoForCtp.SelectedItem;
                }
                else
                {
                    return;
                }

                // The contract's label is the key into jqbQihuoAllNewestDict.
                int jqbID = LorvaRia.ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(jqbDataContextForZhangHaoCangDanOneInfoForCtp.InstrumentID);

                // A label of zero or below stops the handler before any cancel or close is
                // attempted.
                if (!(jqbID > 0))
                {
                    return;
                }


                string jqbInstrument = jqbDataContextForZhangHaoCangDanOneInfoForCtp.InstrumentID;

                string jqbPosType = jqbDataContextForZhangHaoCangDanOneInfoForCtp.Direction;

                // Stays empty for any PosiType other than "买" or "卖". No pending order then
                // matches, so nothing is cancelled.
                string jqbZhangHaoCangDanOneInfoForCtpDirection = "";

                // A "买" row maps to "1" and a "卖" row to "0". Only pending orders whose Direction
                // char equals this value are cancelled, e.g. a "买" row cancels orders with
                // Direction "1".
                if (jqbPosType == "买")
                {
                    jqbZhangHaoCangDanOneInfoForCtpDirection = "1";
                }

                if (jqbPosType == "卖")
                {
                    jqbZhangHaoCangDanOneInfoForCtpDirection = "0";
                }

                #region [-- 撤订单 --]
                // Cancels are only tried when the row's Position is above zero.
                if (jqbDataContextForZhangHaoCangDanOneInfoForCtp.Position > 0)
                {
                    foreach (KeyValuePair<string, SolbeTix.CThostFtdcOrderField> pair in jqbOrderForCtpDict)
                    {
                        // An order qualifies only if it is for the same instrument, still has
                        // VolumeTotal left, has OrderStatus char "6" and matches the mapped
                        // direction.
                        if (pair.Value.InstrumentID.Equals(jqbInstrument) && pair.Value.VolumeTotal > 0 && "6".Equals(((char)pair.Value.OrderStatus).ToString()) && jqbZhangHaoCangDanOneInfoForCtpDirection.Equals(((char)pair.Value.Direction).ToString()))
                        {
                            CThostFtdcOrderField ctpOrderField = new SolbeTix.CThostFtdcOrderField();

                            // Broker and investor come from the logged-in account. FrontID,
                            // SessionID and OrderRef, plus the exchange and instrument, identify
                            // the order being cancelled.
                            ctpOrderField.BrokerID = jqbBrokeId;
                            ctpOrderField.InvestorID = jqbUserId;
                            ctpOrderField.UserID = jqbUserId;

                            ctpOrderField.ExchangeID = pair.Value.ExchangeID;
                            ctpOrderField.InstrumentID = pair.Value.InstrumentID;
                            ctpOrderField.FrontID = pair.Value.FrontID;
                            ctpOrderField.SessionID = pair.Value.SessionID;
                            ctpOrderField.OrderRef = pair.Value.OrderRef;

                            ctpTrader.DeleteOrder(ctpOrderField);

                            statusBarLabelForDongTaiZiXun.Content = "尝试撤单：" + DateTime.Now;

                            // Entries are inserted at index 0 so the newest shows at the top. The
                            // record lists the instrument, the label, the instrument again, the
                            // limit price, the original volume, the insert time and the current
                            // time.
                            jqbListViewForWeiTuoHisInfo.Items.Insert(0, "尝试撤单：" + jqbInstrument + "，" + jqbID + "，" + jqbInstrument + "，" + pair.Value.LimitPrice + "，" + pair.Value.VolumeTotalOriginal + "，" + pair.Value.InsertTime + "，" + DateTime.Now);
                        }
                    }
                    // Blocks this thread for 200 ms between the cancel requests and the closing
                    // orders; it only runs when Position is above zero.
                    Thread.Sleep(200);
                }
                #endregion

                float tFloat = 1.0f;
                // The contract's price tick (1 for a contract the broker has not sent).
                CtpCodeAttr.GetHasMeasureCodePriceFromNotMeasureCode(jqbInstrument, 0, out tFloat);

                int tInt = 0;
                double tDouble = 0;


                // A Direction other than "买" or "卖" sends no closing order.
                if (jqbDataContextForZhangHaoCangDanOneInfoForCtp.Direction != null)
                {
                    if (jqbDataContextForZhangHaoCangDanOneInfoForCtp.Direction.Equals("买"))
                    {

                        if (jqbQihuoAllNewestDict.ContainsKey(jqbID))
                        {
                            // For a long row the close price starts from the best bid and moves
                            // down by fJqbSetPoint times the price tick, e.g. bid 3500,
                            // fJqbSetPoint 1 and a tick of 2 give 3498. If the
                            // dictionary has no quote for jqbID, tDouble stays 0.
                            tDouble = jqbQihuoAllNewestDict[jqbID].mfBuyPrice1 - jqbCtpOrderSetClass.forPriceClose * tFloat;
                        }

                        // Yesterday's holding and today's opened volume go out as two orders at
                        // the same price. For example, YdPosition 3 and OpenVolume 2 on a long row
                        // send Sell 3 with Close and then Sell 2 with CloseToday.
                        if (jqbDataContextForZhangHaoCangDanOneInfoForCtp.YdPosition > 0)
                        {
                            tInt = (int)jqbDataContextForZhangHaoCangDanOneInfoForCtp.YdPosition;
                            // tDouble is passed by ref, so the log line below and the CloseToday
                            // order after it use whatever price this call leaves in it.
                            JqbCtpInsertOrder(jqbInstrument, ref tDouble, SolbeTix.CTPDirectionType.Sell, tInt, SolbeTix.OffsetFlagType.Close);
                            statusBarLabelForDongTaiZiXun.Content = "尝试平昨多仓：" + DateTime.Now;
                            jqbListViewForWeiTuoHisInfo.Items.Insert(0, "尝试平昨多仓：" + jqbInstrument + "，" + jqbID + "，" + jqbInstrument + "，" + tDouble + "，" + tInt + "，" + DateTime.Now);
                        }

                        if (jqbDataContextForZhangHaoCangDanOneInfoForCtp.OpenVolume > 0)
                        {
                            tInt = (int)jqbDataContextForZhangHaoCangDanOneInfoForCtp.OpenVolume;
                            JqbCtpInsertOrder(jqbInstrument, ref tDouble, SolbeTix.CTPDirectionType.Sell, tInt, SolbeTix.OffsetFlagType.CloseToday);
                            statusBarLabelForDongTaiZiXun.Content = "尝试平今多仓：" + DateTime.Now;
                            jqbListViewForWeiTuoHisInfo.Items.Insert(0, "尝试平今多仓：" + jqbInstrument + "，" + jqbID + "，" + jqbInstrument + "，" + tDouble + "，" + tInt + "，" + DateTime.Now);
                        }
                    }
                    else if (jqbDataContextForZhangHaoCangDanOneInfoForCtp.Direction.Equals("卖"))
                    {
                        if (jqbQihuoAllNewestDict.ContainsKey(jqbID))
                        {
                            // For a short row the price starts from the best ask and moves up by
                            // the same product, e.g. ask 3500, fJqbSetPoint 1 and a tick of 2
                            // give 3502.
                            tDouble = jqbQihuoAllNewestDict[jqbID].mfSellPrice1 + jqbCtpOrderSetClass.forPriceClose * tFloat;//作平仓捞单，故增加一个价位操作。
                        }

                        if (jqbDataContextForZhangHaoCangDanOneInfoForCtp.YdPosition > 0)
                        {
                            tInt = (int)jqbDataContextForZhangHaoCangDanOneInfoForCtp.YdPosition;

                            // Short rows buy back, again with Close for YdPosition and CloseToday
                            // for OpenVolume, and the price is shared through ref the same way.
                            JqbCtpInsertOrder(jqbInstrument, ref tDouble, SolbeTix.CTPDirectionType.Buy, tInt, SolbeTix.OffsetFlagType.Close);

                            statusBarLabelForDongTaiZiXun.Content = "尝试平昨空仓：" + DateTime.Now;

                            jqbListViewForWeiTuoHisInfo.Items.Insert(0, "尝试平昨空仓：" + jqbInstrument + "，" + jqbID + "，" + jqbInstrument + "，" + tDouble + "，" + tInt + "，" + DateTime.Now);
                        }

                        if (jqbDataContextForZhangHaoCangDanOneInfoForCtp.OpenVolume > 0)
                        {
                            tInt = (int)jqbDataContextForZhangHaoCangDanOneInfoForCtp.OpenVolume;

                            JqbCtpInsertOrder(jqbInstrument, ref tDouble, SolbeTix.CTPDirectionType.Buy, tInt, SolbeTix.OffsetFlagType.CloseToday);

                            statusBarLabelForDongTaiZiXun.Content = "尝试平今空仓：" + DateTime.Now;

                            jqbListViewForWeiTuoHisInfo.Items.Insert(0, "尝试平今空仓：" + jqbInstrument + "，" + jqbID + "，" + jqbInstrument + "，" + tDouble + "，" + tInt + "，" + DateTime.Now);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Cancels or orders sent before the failure are not undone; the exception text is
                // only logged.
                LogHelp.LogError(ex.ToString());
            }
        }
    }
}
