using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Serialization;

using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.ServiceModel;

namespace LordaZa
{
    public partial class Window1 :
        CustomWindow,
        PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        Service3ForQiHuo.IMySubscriptionService3Callback,
        IbLoginSer4.IMySubscriptionServiceCallback
    {
        private void ctpTrader_QueryInvestorPositionResponse(CTPInterop.CTPTrader trader, CTPInterop.QueryInvestorPositionEventArgs args)
        {
            try
            {
                // The positions are merged into the position grid on the window's thread
                // (PositionQueryState).
                m_Context.Post(new PositionQueryState { Owner = this, args = args }.OnQueryInvestorPosition, null);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void button6_Click(object sender, RoutedEventArgs e)
        {
            //===测试查询订单
            try
            {
                // The query runs on the UI thread, so exceptions thrown while it is being sent
                // show here; results come back through the callbacks.
                ctpTrader.QueryOrder();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void button7_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //===测试查询报单成交情况
                ctpTrader.QueryTrade();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 处理期货模拟平台的所有订单返回抬头
        /// </summary>
        /// <param name="order">接受的订单包</param>
        private SolbeTix.CThostFtdcOrderField JqbOrderForCtpRecMethod(SolbeTix.CThostFtdcOrderField order,
            bool isLastBool)
        {
            try
            {
                // The order is kept under its FrontID+SessionID+OrderRef key (the cancel buttons
                // read jqbOrderForCtpDict) and shown in the order grid, on the context thread
                // (OrderCallbackContext.HandleOrderRecord); the order is returned unchanged.
                m_Context.Send(new OrderCallbackContext { Owner = this, order = order, isLastBool = isLastBool }.HandleOrderRecord, null);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            return order;
        }

        /// <summary>
        /// 给ctp的订单数据包赋值到observo对象集合当中
        /// </summary>
        /// <param name="order">报单包</param>
        /// <param name="jqbOrderObsClassForCtp">需要接受报单数据的对象</param>
        private static void JqbOrderObsClassForCtpFuzhi(SolbeTix.CThostFtdcOrderField order, ref ObservableClass.ObrivexOrderObservableClassForCtp jqbOrderObsClassForCtp)
        {
            try
            {
                jqbOrderObsClassForCtp.OrderSysID = order.OrderSysID;

                jqbOrderObsClassForCtp.InstrumentID = order.InstrumentID;

                jqbOrderObsClassForCtp.Direction = order.Direction.ToString();

                string kongKaiPinStratg = "";

                if (order.CombOffsetFlag != null && order.CombOffsetFlag.Length > 0)
                {
                    // CombOffsetFlag holds one flag per combination leg, padded with '\0'; only
                    // the first leg's text before the first NUL is kept, so a zero-filled buffer
                    // gives an empty string.
                    kongKaiPinStratg = new string(
                        System.Text.Encoding.GetEncoding(936).GetString(order.CombOffsetFlag).Split(new char[] { '\0' }).First()
                        .ToCharArray());
                }
                // Only "0", "1" and "3" are mapped to words; any other flag text, including the
                // empty string, is shown to the user unchanged.
                switch (kongKaiPinStratg)
                {
                    case "0":
                        {
                            kongKaiPinStratg = "Open";
                        }
                        break;
                    case "1":
                        {
                            kongKaiPinStratg = "Close";
                        }
                        break;
                    case "3":
                        {
                            kongKaiPinStratg = "CloseToday";
                        }
                        break;
                    default:
                        {

                        }
                        break;
                }

                jqbOrderObsClassForCtp.CombOffsetFlag = kongKaiPinStratg;

                jqbOrderObsClassForCtp.OrderStatus = order.OrderStatus.ToString();

                // LimitPrice is narrowed to float for display, so prices with more significant
                // digits than float can hold are rounded.
                jqbOrderObsClassForCtp.LimitPrice = (float)order.LimitPrice;


                jqbOrderObsClassForCtp.VolumeTotalOriginal = order.VolumeTotalOriginal;

                jqbOrderObsClassForCtp.VolumeTotal = order.VolumeTotal;

                jqbOrderObsClassForCtp.VolumeTraded = order.VolumeTraded;

                // Unlike the two flag arrays, StatusMsg is decoded without a null or length check,
                // so a null array throws here and the fields after it are not filled.
                jqbOrderObsClassForCtp.StatusMsg = new string(
System.Text.Encoding.GetEncoding(936).GetString(order.StatusMsg).Split(new char[] { '\0' }).First()
.ToCharArray());
                string buIdanBiaoZhi = "";


                if (order.CombHedgeFlag != null && order.CombHedgeFlag.Length > 0)
                {
                    // Decoding stops at the first NUL, the same way as the offset flag, so
                    // trailing buffer padding never reaches the switch below.
                    string zhuYaoSheng = System.Text.Encoding.GetEncoding(936).GetString(order.CombHedgeFlag).Split(new char[] { '\0' }).First();
                    buIdanBiaoZhi =
                        (new string(
                        zhuYaoSheng
                        .ToCharArray()));

                }
                // Only "1" and "3" get a name; any other hedge flag text is kept as decoded, and
                // an empty array leaves HedgeMark empty.
                switch (buIdanBiaoZhi)
                {
                    case "1":
                        {
                            buIdanBiaoZhi = "Speculation";
                        }
                        break;
                    case "3":
                        {
                            buIdanBiaoZhi = "Hedge";
                        }
                        break;
                    default:
                        {

                        }
                        break;
                }

                jqbOrderObsClassForCtp.InsertTime = order.InsertTime;
                jqbOrderObsClassForCtp.CombHedgeFlag = buIdanBiaoZhi;

                // The futures-or-stock label is worked out from the instrument ID alone, not from
                // any exchange field.
                string instrumnetType = JqbOrderMethod.JqbJudgeFutrueOrStockMethod(order.InstrumentID);

                jqbOrderObsClassForCtp.InstrumentType = instrumnetType;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// 查找ctp的订单key值
        /// </summary>
        /// <param name="order"></param>
        /// <param name="keyForOrder"></param>
        private static void JqbOrderKeyForCtp(SolbeTix.CThostFtdcOrderField order, ref string keyForOrder)
        {
            // When an exception is caught, keyForOrder keeps the value the caller passed in.
            try
            {
                // Orders without an OrderRef get an empty key, so callers must treat "" as "no
                // key" and not as a real entry.
                if (string.IsNullOrEmpty(order.OrderRef))
                {
                    keyForOrder = "";
                    return;
                }
                string orderRefF = order.OrderRef;
                int frontIDF = order.FrontID;
                int sessionIDF = order.SessionID;

                //======一下拼接key

                keyForOrder = frontIDF.ToString() + sessionIDF + orderRefF;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// 匹配期货模拟平台的订单字段
        /// </summary>
        /// <param name="order"></param>
        /// <param name="outString"></param>
        private static void JqbOrderFiledOut(ref SolbeTix.CThostFtdcOrderField order,
            ref string outString)
        {
            try
            {
                #region 0+0+0
                //BrokerID，经纪公司代码
                //InvestorID，投资者代码
                //InstrumentID，合约代码
                //OrderRef，报单引用
                //UserID，用户代码
                #endregion
                #region 3
                //OrderPriceType，未定义
                //Direction，未定义
                // CombOffsetFlag，组合开平标志

                #endregion
                #region 3+

                //CombHedgeFlag，组合投机套保标志
                //LimitPrice，价格
                //VolumeTotalOriginal，数量
                #endregion
                #region 1+2+
                // TimeCondition，有效期类型
                // GTDDate，GTD日期

                //VolumeCondition，成交量类型
                //MinVolume，最小成交量
                #endregion
                #region 1+3

                //ContingentCondition，触发条件
                //StopPrice，止损价
                //ForceCloseReason，强平原因
                #endregion
                #region 2+1
                //IsAutoSuspend，自动挂起标志
                //BusinessUnit，业务单元
                //RequestID，请求编号
                #endregion
                #region 3+
                //OrderLocalID，本地报单编号
                //ExchangeID，交易所代码
                //ParticipantID，会员代码
                //ClientID，客户代码
                //ExchangeInstID，合约在交易所的代码
                //TraderID，交易所交易员代码
                #endregion
                #region 1+
                //InstallID，安装编号
                #endregion
                #region 2
                //OrderSubmitStatus，报单提交状态
                //NotifySequence，报单提示序号
                #endregion
                #region 3
                //TradingDay，交易日
                //SettlementID，结算编号
                //OrderSysID，报单编号
                #endregion
                #region 1
                //OrderSource，报单来源
                #endregion
                #region 3
                //OrderStatus，报单状态
                //OrderType，报单类型
                //VolumeTraded，今成交数量
                #endregion
                #region 3
                //VolumeTotal，剩余数量
                //InsertDate，报单日期
                //InsertTime，委托时间
                #endregion
                #region 10
                //ActiveTime，激活时间
                //SuspendTime，挂起时间
                //UpdateTime，最后修改时间
                //CancelTime，撤销时间
                //ActiveTraderID，最后修改交易所交易员代码
                //ClearingPartID，结算会员编号
                //SequenceNo，序号
                //FrontID，前置编号
                //SessionID，会话编号
                //UserProductInfo，用户端产品信息
                #endregion
                #region 2+1
                //StatusMsg，状态信息
                //UserForceClose，用户强平标志
                //ActiveUserID，操作用户代码
                //BrokerOrderSeq，经纪公司报单编号
                #endregion


                outString = string.Concat(order.BrokerID, " ",
                     order.InvestorID, " ", order.InstrumentID, " ", order.OrderRef, " ", order.UserID, " ",
                     order.OrderPriceType.ToString(), " ", order.Direction.ToString(), " ", System.Text.Encoding.GetEncoding(936).GetString(order.CombOffsetFlag), " ",
                     System.Text.Encoding.GetEncoding(936).GetString(order.CombHedgeFlag), " ",
                     order.LimitPrice.ToString(), " ", order.VolumeTotalOriginal.ToString(), " ", order.TimeCondition.ToString(), " ",
                     order.GTDDate, " ", order.VolumeCondition.ToString(), " ", order.MinVolume.ToString(), " ",
                     order.ContingentCondition.ToString(), " ", order.StopPrice.ToString(), " ", order.ForceCloseReason.ToString(), " ", order.IsAutoSuspend.ToString(), " ",
                     order.BusinessUnit, " ", order.RequestID.ToString(), " ", order.OrderLocalID, " ", order.ExchangeID, " ", order.ParticipantID, " ", order.ClientID, " ",
                     order.ExchangeInstID, " ", order.TraderID, " ", order.InstallID.ToString(), " ", order.OrderSubmitStatus.ToString(), " ", order.NotifySequence.ToString(), " ",
                     order.TradingDay, " ", order.SettlementID.ToString(), " ", order.OrderSysID, " ", order.OrderSource.ToString(), " ", order.OrderStatus.ToString(), " ", order.OrderType.ToString(), " ",
                     order.VolumeTraded.ToString(), " ", order.VolumeTotal.ToString(), " "
                     , order.InsertDate, " ", order.InsertTime, " ", order.ActiveTime, " ", order.SuspendTime, " ",
                     order.UpdateTime, " ", order.CancelTime, " ", order.ActiveTraderID, " ", order.ClearingPartID, " ",
                     order.SequenceNo.ToString(), " ", order.FrontID.ToString(), " ", order.SessionID.ToString(), " ", order.UserProductInfo, " ",
                     System.Text.Encoding.GetEncoding(936).GetString(order.StatusMsg), " ", order.UserForceClose.ToString(), " ", order.ActiveUserID, " ", order.BrokerOrderSeq.ToString());
            }
            catch (Exception e)
            {
                // Any failure leaves outString as the caller passed it.
                MessageBox.Show(e.Message);
            }
        }

#if OTHER_VERSION
        public void JqbRequestYahooRealData(int label, string labelForTuXing)
        {
            //获取iyahoolabel
            try
            {
                TreeViewLabelAndNameClass labelAndNameClass =
                   LableAndIyahooRealSName(label);
             // A label with no mapping returns quietly, while a mapping with an empty source is
             // reported in the status bar below.
             if (labelAndNameClass == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(labelAndNameClass.Yahoo))
            {
                // The report carries the time of the failure so that repeated failures for the
                // same label can be told apart.
                statusBarLabelForDongTaiZiXun.Content = labelForTuXing + " : " + "Cann't get Yahoo RealData of: " + DateTime.Now;
                return;
            }
            string uri = labelAndNameClass.Yahoo;
            // A label of -1 still goes through the lookup and the status-bar check, but no request
            // is sent.
            if (label!=-1)
            {
                JqbRealTimeYahooDataReqRes(this, labelForTuXing, uri);
            }
            
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            
        }
#endif
    }
}
