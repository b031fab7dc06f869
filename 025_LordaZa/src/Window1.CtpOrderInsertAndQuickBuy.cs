/*
 * Sends futures orders and cancellations from this window to ctpTrader and records each outcome in
 * the window's list views. JqbOrderInsert copies a prepared order, fills in a missing instrument
 * code from the label, passes both prices through CtpCodeAttr and submits it. JqbOrderAction
 * builds a cancel request from the stored action fields plus the window's own broker and user IDs.
 * JqbGetExchangeIDFromLabelForCtp maps numeric label ranges to exchange names. The buy button runs
 * guards on link state, the auto checkbox and the selected label, prices an open-buy off the
 * latest quote, and hands it to JqbCtpInsertOrder, which rethrows failures to its caller.
 */
using ClientMethodClass;

using SolbeTix;

using ZendeVo;




using LorvaRia;

using MyLovePingZhongClass;

using System;

using System.Collections.Generic;

using System.Windows;

namespace LordaZa
{
    public partial class Window1 : LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region CtpOrderInsert
         /// <summary>
         /// i indexes jqbOrderList directly, so an out-of-range i throws and lands in the catch
         /// below as an error-list entry rather than reaching the caller.
         /// </summary>
         void JqbOrderInsert(int label, List<SolbeTix.ObrivexOrderClass> jqbOrderList, int i)
        {
            try
            {
                // An order with no CTP input is reported and skipped; nothing is sent to
                // ctpTrader.
                if (jqbOrderList[i].OrderForCtpInput == null)
                {
                    jqbListViewForErrorInfo.Items.Insert(0, "该报单为空." + DateTime.Now.ToString());
                    return;
                }
                // The stored order is copied into a new object, so the instrument fallback and
                // price conversion below change orderForCtp and leave jqbOrderList[i] as it was.
                SolbeTix.CThostFtdcInputOrderField orderForCtp = new SolbeTix.CThostFtdcInputOrderField();
                SolbeTix.CThostFtdcInputOrderField tempOrderForJqb = jqbOrderList[i].OrderForCtpInput;

                JqbCtpOrderInsertFuZhi(ref orderForCtp, tempOrderForJqb);

                // A blank or whitespace-only instrument code falls back to the trading code looked
                // up from label.
                if (string.IsNullOrWhiteSpace(orderForCtp.InstrumentID))
                {
                    orderForCtp.InstrumentID = ObrivexGetLabelAndName.GetQihuoJiaoYiCode(label);
                }
                // Both prices go through the same conversion for the same instrument; the second
                // call overwrites jiGe, and that value is what the log line shows.
                float jiGe = 0f;
                orderForCtp.LimitPrice = CtpCodeAttr.GetHasMeasureCodePriceFromNotMeasureCode(orderForCtp.InstrumentID, orderForCtp.LimitPrice, out jiGe);
                orderForCtp.StopPrice = CtpCodeAttr.GetHasMeasureCodePriceFromNotMeasureCode(orderForCtp.InstrumentID, orderForCtp.StopPrice, out jiGe);
                ctpTrader.InsertOrder(orderForCtp);



                // The log numbers orders from 1, so i = 0 is shown as "报单:1".
                jqbListViewForWeiTuoHisInfo.Items.Insert(0,  DateTime.Now.ToString() + "报单:" + (i + 1) + "合约:" + orderForCtp.InstrumentID + ";方向:" + orderForCtp.Direction
                    + ";手数:" + orderForCtp.VolumeTotalOriginal + ";价格:" + orderForCtp.LimitPrice+ ";精度:" + jiGe);
            }
            catch (Exception err)
            {
                jqbListViewForErrorInfo.Items.Insert(0, err.ToString());
            }
        }

         /// <summary>
         /// Only the 22 fields listed are assigned; any other field of order keeps whatever it
         /// already held.
         /// </summary>
         void JqbCtpOrderInsertFuZhi(ref SolbeTix.CThostFtdcInputOrderField order, SolbeTix.CThostFtdcInputOrderField orderForDll)
         {
             try
             {
                 order.BrokerID = orderForDll.BrokerID;
                 order.BusinessUnit = orderForDll.BusinessUnit;
                 order.CombHedgeFlag = orderForDll.CombHedgeFlag;
                 order.CombOffsetFlag = orderForDll.CombOffsetFlag;
                 order.ContingentCondition = orderForDll.ContingentCondition;
                 order.Direction = orderForDll.Direction;
                 order.ForceCloseReason = orderForDll.ForceCloseReason;
                 order.GTDDate = orderForDll.GTDDate;
                 order.InstrumentID = orderForDll.InstrumentID;
                 order.InvestorID = orderForDll.InvestorID;
                 order.IsAutoSuspend = orderForDll.IsAutoSuspend;
                 order.LimitPrice = orderForDll.LimitPrice;
                 order.MinVolume = orderForDll.MinVolume;
                 order.OrderPriceType = orderForDll.OrderPriceType;
                 order.OrderRef = orderForDll.OrderRef;
                 order.RequestID = orderForDll.RequestID;
                 order.StopPrice = orderForDll.StopPrice;
                 order.TimeCondition = orderForDll.TimeCondition;
                 order.UserForceClose = orderForDll.UserForceClose;
                 order.UserID = orderForDll.UserID;
                 order.VolumeCondition = orderForDll.VolumeCondition;
                 order.VolumeTotalOriginal = orderForDll.VolumeTotalOriginal;
             }
             catch (Exception err)
             {
                 jqbListViewForErrorInfo.Items.Insert(0, err.ToString());
             }
         }


         /// <summary>
         /// The cancel takes BrokerID, InvestorID and UserID from the window's login fields, not
         /// from the stored action. The order to cancel is identified by ExchangeID, InstrumentID,
         /// FrontID, SessionID and OrderRef.
         /// </summary>
         void JqbOrderAction(int label, List<SolbeTix.ObrivexOrderClass> jqbOrderList, int i)
         {
             try
             {
                 // A missing action is reported and skipped without calling DeleteOrder.
                 if (jqbOrderList[i].OrderForCtpAction == null)
                 {
                     jqbListViewForErrorInfo.Items.Insert(0, "该报单为空." + DateTime.Now.ToString());
                     return;
                 }

                 SolbeTix.CThostFtdcInputOrderActionField orderAction1 = jqbOrderList[i].OrderForCtpAction;
                 // DeleteOrder here takes a CThostFtdcOrderField, so the action fields are
                 // transferred into one.
                 SolbeTix.CThostFtdcOrderField orderAction = new SolbeTix.CThostFtdcOrderField();
                 orderAction.BrokerID = jqbBrokeId;
                 orderAction.InvestorID = jqbUserId;
                 orderAction.UserID = jqbUserId;

                orderAction.ExchangeID = orderAction1.ExchangeID;
                orderAction.InstrumentID = orderAction1.InstrumentID;
                orderAction.FrontID = orderAction1.FrontID;
                orderAction.SessionID = orderAction1.SessionID;
                orderAction.OrderRef = orderAction1.OrderRef;
                ctpTrader.DeleteOrder(orderAction);

                // Two lines are logged; each insert goes to index 0, so the detailed line below
                // ends up above this one.
                jqbListViewForWeiTuoHisInfo.Items.Insert(0, DateTime.Now.ToString() + "委托撤单:" + (i + 1) + "合约:" + orderAction.InstrumentID);
                
                // This line prints i as stored, while the line above prints i + 1.
                jqbListViewForWeiTuoHisInfo.Items.Insert(0, DateTime.Now.ToString() + "报单:合约:" + i
                    + ";BrokerID:" + orderAction.BrokerID + ";InvestorID:" + jqbUserId
                    + ";ExchangeID:" + orderAction.ExchangeID
                    + ";InstrumentID:" + orderAction.InstrumentID +";FrontID:" + orderAction.FrontID
                    + ";SessionID:" + orderAction.SessionID + ";OrderRef:" + orderAction.OrderRef);
             }
             catch (Exception err)
             {
                 jqbListViewForErrorInfo.Items.Insert(0, err.ToString());
             }
         }
        #endregion

         #region 通过自定义编号获取交易所名称
         /// <summary>
         /// Bounds are exclusive. 880000 to 889999 is SHFE, 800000 to 809999 is CZCE, 810000 to
         /// 819999 is CFFEX and 820000 to 829999 is DCE. For example, 815000 gives "CFFEX", and any
         /// label outside these ranges gives an empty string.
         /// </summary>
         public static string JqbGetExchangeIDFromLabelForCtp(int label)
         {
             try
             {
                 if ((label > 879999) && (label < 890000))
                 {
                     return "SHFE";
                 }
                 else if ((label > 799999) && (label < 810000))
                 {
                     return "CZCE";
                 }
                 else if ((label > 809999) && (label < 820000))
                 {
                     return "CFFEX";
                 }
                 else if ((label > 819999) && (label < 830000))
                 {
                     return "DCE";
                 }
                 else
                 {
                     return "";
                 }
             }
             catch (Exception err)
             {
                 LogHelp.LogError(err.ToString());
                 return "";
             }
         }
         #endregion

         #region 自编报单编程
         /// <summary>
         /// price is passed by ref, so the caller receives the converted price that was actually
         /// submitted and can log it.
         /// </summary>
         void JqbCtpInsertOrder(string jiaoYiCode, ref double price, SolbeTix.CTPDirectionType directionType, int vol, SolbeTix.OffsetFlagType flagType)
         {
             try
             {
                 float jiGe = 0f;
                 price = CtpCodeAttr.GetHasMeasureCodePriceFromNotMeasureCode(jiaoYiCode, price, out jiGe);
                 ctpTrader.InsertOrder(jiaoYiCode, price, directionType, vol, flagType);
             }
             catch (Exception err)
             {
                 // Logged and passed on, so the caller's catch reports the failure instead of
                 // the order.
                 LogHelp.LogError(err.ToString());
                 throw;
             }
         }
        #region 开仓买入
        void button1_Click_1ForOrderBuy(object sender, RoutedEventArgs e)
        {
            JqbCtpYuSheBuyF2();
        }
        void JqbCtpYuSheBuyF2()
        {
            try
            {
                // Both link flags must be true before any order is placed.
                if (!(jqbCtpTradeLinkBool && jqbCtpTradeLinkShouDongBool))
                {
                    statusBarLabelForDongTaiZiXun.Content = "非下单状态!" + DateTime.Now.ToString();
                    return;
                }
                // Only an explicit unchecked state blocks the order; a null IsChecked lets it
                // through.
                if ((jqbCtpTradeCheckBoxForAuto.IsChecked != null) && (!(bool)jqbCtpTradeCheckBoxForAuto.IsChecked))
                {
                    statusBarLabelForDongTaiZiXun.Content = "没有选择下单功能!" + DateTime.Now.ToString();
                    return;
                }

                if (string.IsNullOrWhiteSpace(jqbComboBoxForPinZhong.Text))
                {
                    statusBarLabelForDongTaiZiXun.Content = "没有选择下单合约!" + DateTime.Now.ToString();
                    return;
                }
                // Non-numeric combo text makes Convert.ToInt32 throw, which the catch below
                // appends to the error list.
                int label = Convert.ToInt32(jqbComboBoxForPinZhong.Text);
                // The label must be in myLovePingZhongDict; the later quote lookup uses the same
                // label.
                if (!myLovePingZhongDict.ContainsKey(label))
                {
                    statusBarLabelForDongTaiZiXun.Content = "下单合约不在监控项目中!" + DateTime.Now.ToString();
                    return;
                }
                
                string jiaoYiCode = ObrivexGetLabelAndName.GetQihuoJiaoYiCode(label);
                string jiaoYiCodeName = ObrivexGetLabelAndName.GetQihuoCodeLeiBie(label);
                float jiGe = 1f;
                // This call is made only for its jiGe output; its return value is discarded and
                // the initial 1f is overwritten.
                CtpCodeAttr.GetHasMeasureCodePriceFromNotMeasureCode(jiaoYiCode, 0, out jiGe);
                // Volume defaults to volOpen unless jqbCtpOrderVolDict has an entry for the
                // contract's category name.
                int vol = jqbCtpOrderSetClass.volOpen;
                if (jqbCtpOrderSetClass.jqbCtpOrderVolDict.ContainsKey(jiaoYiCodeName))
                {
                    vol = jqbCtpOrderSetClass.jqbCtpOrderVolDict[jiaoYiCodeName];
                }
                double price = 0;
                // With no latest quote for the label, price stays 0 and is still passed to
                // JqbCtpInsertOrder.
                if (jqbQihuoAllNewestDict.ContainsKey(label))
                {
                    // The ask is raised by forPriceOpen steps of jiGe and capped at the upper
                    // limit. For example, with mfSellPrice1 3500, forPriceOpen 2, jiGe 1 and
                    // upperLimitPrice 3501, the result is 3502 capped to 3501.
                    price = jqbQihuoAllNewestDict[label].mfSellPrice1 + jqbCtpOrderSetClass.forPriceOpen * jiGe;
                    price=Math.Min(price, jqbQihuoAllNewestDict[label].upperLimitPrice);
                }
                // The price logged below is the value written back by this call, not the one
                // computed above.
                JqbCtpInsertOrder(jiaoYiCode, ref price, SolbeTix.CTPDirectionType.Buy, vol, SolbeTix.OffsetFlagType.Open);

                statusBarLabelForDongTaiZiXun.Content = "开仓买入报单:" + DateTime.Now.ToString();
                jqbListViewForWeiTuoHisInfo.Items.Insert(0, "预设合约:" + jqbComboBoxForPinZhong.Text
                                                            + "编号:" + label
                                                            + "交易代码:" + jiaoYiCode
                                                            + "价格:" + price
                                                            + "手数:" + vol
                                                            + "日期:" + DateTime.Now.ToString()
                    );

               
            }
            catch (Exception err)
            {
                // Unlike the other handlers, this one appends to the end of the error list instead
                // of inserting at the top.
                jqbListViewForErrorInfo.Items.Add(err.ToString());
            }
        }

        #endregion
        #region  开仓卖出
        void button1_Click_1ForOrderSell(object sender, RoutedEventArgs e)
        {
            // The sell button delegates directly, just as the buy button does.
            JqbCtpYuSheSellF4();
        }
        #endregion
        #endregion
    }
}
