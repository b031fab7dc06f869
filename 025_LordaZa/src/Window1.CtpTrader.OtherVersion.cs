/*
 * Links the window to a CTP trader and turns the trader's callbacks into grid rows, next to two
 * helpers for indicator settings and assembly loading. JqbCtpLink takes a trader, hooks its events
 * through InitTraderResponse and starts it. The front-connected event then sends the login, and a
 * successful manual login confirms the settlement, starts a one-second timer and refreshes the
 * trading menu. Each tick queries positions and then the account, and the account, order and trade
 * callbacks build rows that are posted through m_Context to the grid methods. JqbCtpUnLink undoes
 * the link only while both the link flag and the manual flag are set.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.ServiceModel;
using AvalonDock;
using System.Windows.Interop;
using System.Windows.Threading;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using ClientStatusSaveHelp;
using NPH;
using ZendeVo;
using AxTWSLib;
using TPLib;
using SolbeTix;
using ObservableClass;
using JqbQiHuoClass;
using System.Threading;
using StatusJsonHelper;
using LordaZa.IbLoginSer4;
using ClientJsonHelper;
using ClientMethodClass;
using WindowResizer;
using SelvoLin;
using System.IO;
using Microsoft.Win32;
using DataAdapter;
using StringAndHexBytesConvert;
using StatusKChart;
using System.Windows.Forms.Integration;
using JqbSetSelectedForDiyLib;
using CTPInterop;
using JqbOrder;
using JqbStraForTrans;
using XmlHelper;
using JqbMoXingYouHua;
using JqbMoXingSelected;
using MyLovePingZhongClass;
using JqbMap;
using JqbMyselfSelectedDiyXuanDingMethodClass;
using JqbTickAndGongShi;
using MyLoveZiYuanDiaoDuClass;
using RenveNix;
using JqbMoXingYouHuaTplLib;
using JqbCTPFData;
using JqbKLineGongShi;
using JqbReportToZhouQiDateMethodClass;
using JqbMyselfMenuSelectedMethodClass;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
using LordaZa.Service3ForQiHuo;
using LordaZa.Service3ForZhuanFaSbujectClient;
using SpecialDataBases;
using JqbBanGongShouDongJiaoYi;
using WPFMDIFromOneToMoreClient;
using LorvaRia;
using JqbStrtctForTransNew;
using JqbSystemForSetupMao;
using UserLogFromOutClassLib;
using GalleRix;
using JqbClienMethodClass;
 
namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IMySubscriptionServiceCallback
    {
        #region jqbCtpMethod
        /// <summary>
        /// For each indicator name of a chart, makes sure the settings dictionary has an entry
        /// under this chart label at the name's position in the list. Entries that already exist
        /// are left as they are, so a second call adds nothing. The position, not the name, is the
        /// inner key, so a chart that lists the same indicator twice gets two entries under that
        /// indicator.
        /// </summary>
        private static void JqbZhiBiaoMoXingInfoDictDictCheckForCreateKChart(string labelForTuXing)
        {
            // Any exception ends the loop: names after the failing one are not processed, and the
            // error is only logged.
            try
            {
                List<string> zhiBiaoNameList = JqbGetZhiBiaoNameListForTuXing(labelForTuXing);
                for (int i = 0; i < zhiBiaoNameList.Count; i++)
                {
                    // The index is the name's slot in the list and becomes the inner key. An empty
                    // name skips its slot without shifting the later ones, so names at slots 0 and
                    // 2 with an empty one at slot 1 get keys 0 and 2.
                    int index = i;
                    string zhiBiaoName = zhiBiaoNameList[index];
                    if (!string.IsNullOrEmpty(zhiBiaoName))
                    {
                        // The lookup is made per indicator name, and the result must itself
                        // contain that name as a key; when it is null or lacks the name, the
                        // indicator is skipped without any log entry.
                        Dictionary<string, Dictionary<string, Dictionary<int, JqbZhiBiaoMoXingInfoClass>>> moXingInfoDict = JqbGetZhiBiaoMoXingInfoDictDict(zhiBiaoName);
                        if (moXingInfoDict != null && moXingInfoDict.ContainsKey(zhiBiaoName))
                        {
                            if (!moXingInfoDict[zhiBiaoName].ContainsKey(labelForTuXing))
                            {
                                // A chart label seen for the first time under this indicator gets
                                // an empty per-slot dictionary before its slot is filled.
                                moXingInfoDict[zhiBiaoName].Add(labelForTuXing, new Dictionary<int, JqbZhiBiaoMoXingInfoClass>());
                            }
                            if (!moXingInfoDict[zhiBiaoName][labelForTuXing].ContainsKey(index))
                            {
                                // The settings for the new slot come from
                                // JqbCreateZhiBiaoMoXingInfo, which receives the whole dictionary
                                // and the indicator name.
                                moXingInfoDict[zhiBiaoName][labelForTuXing].Add(index, JqbCreateZhiBiaoMoXingInfo(moXingInfoDict, zhiBiaoName));
                            }
                        }
                    }
                }
            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
            }
        }

        /// <summary>
        /// Each call adds one more subscription of the resolver to the current AppDomain. The
        /// runtime then calls it whenever it cannot find an assembly by its normal probing.
        /// </summary>
        public void JqbAppDomainMainResolve()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }
        /// <summary>
        /// Returning null tells the runtime the assembly was not found, so the load that asked for
        /// it then fails in the usual way.
        /// </summary>
        private System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            try
            {
                // A requested display name looks like "Name, Version=..., Culture=...,
                // PublicKeyToken=...". The text before the first comma plus ".dll" gives the
                // lookup key, so "QiHuoWaiPanJinJieBan, Version=..." becomes
                // "QiHuoWaiPanJinJieBan.dll".
                String strDllShortName = args.Name.Split(',')[0] + ".dll";
                // Only this one assembly name is served; every other request falls through to the
                // final null.
                if (strDllShortName == "QiHuoWaiPanJinJieBan.dll")
                {
                    // The loaders of jqbFilesWatcherForTrade are tried in the fixed order
                    // MoXingDiy, MoXingNeiZhi, ZhiBiaoDiy, ZhiBiaoNeiZhiZhuTu, ZhiBiaoNeiZhiFuTu.
                    // The first dictionary that holds the name supplies the assembly, so an entry
                    // in an earlier dictionary hides any entry in a later one. When none holds it,
                    // the method returns null.
                    if (jqbFilesWatcherForTrade.brineDorBytesLoadDictForMoXingDiy.assemblyDictionary.ContainsKey(strDllShortName))
                    {
                        return System.Reflection.Assembly.Load(jqbFilesWatcherForTrade.brineDorBytesLoadDictForMoXingDiy.assemblyDictionary[strDllShortName]);
                    }
                    else if (jqbFilesWatcherForTrade.brineDorBytesLoadDictForMoXingNeiZhi.assemblyDictionary.ContainsKey(strDllShortName))
                    {
                        return System.Reflection.Assembly.Load(jqbFilesWatcherForTrade.brineDorBytesLoadDictForMoXingNeiZhi.assemblyDictionary[strDllShortName]);
                    }
                    else if (jqbFilesWatcherForTrade.brineDorBytesLoadDictForZhiBiaoDiy.assemblyDictionary.ContainsKey(strDllShortName))
                    {
                        return System.Reflection.Assembly.Load(jqbFilesWatcherForTrade.brineDorBytesLoadDictForZhiBiaoDiy.assemblyDictionary[strDllShortName]);
                    }
                    else if (jqbFilesWatcherForTrade.brineDorBytesLoadDictForZhiBiaoNeiZhiZhuTu.assemblyDictionary.ContainsKey(strDllShortName))
                    {
                        return System.Reflection.Assembly.Load(jqbFilesWatcherForTrade.brineDorBytesLoadDictForZhiBiaoNeiZhiZhuTu.assemblyDictionary[strDllShortName]);
                    }
                    else if (jqbFilesWatcherForTrade.brineDorBytesLoadDictForZhiBiaoNeiZhiFuTu.assemblyDictionary.ContainsKey(strDllShortName))
                    {
                        return System.Reflection.Assembly.Load(jqbFilesWatcherForTrade.brineDorBytesLoadDictForZhiBiaoNeiZhiFuTu.assemblyDictionary[strDllShortName]);
                    }
                }

            }
            catch(Exception ext)
            {
                // A failed lookup or load is logged and reported to the runtime as not found.
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return null;
            }
            return null;
        }
        #endregion 

        #region JqbCtpMethod
        /// <summary>
        /// The manual flag is set before anything starts, because the login handler checks it to
        /// decide whether to confirm settlement and start polling. The handlers are hooked before
        /// StartEx, so the front-connected and login events have subscribers by the time they can
        /// arrive.
        /// </summary>
        private void JqbCtpLink()
        {
            try
            {
                jqbCtpTradeLinkShouDongBool = true;
                ctpTrader = QiJinDaoWeiYuanSameClass.JqbTraderClassMethod.JqbGetTrader();
                InitTraderResponse();
                // Blocks the calling thread for one second between hooking the events and starting
                // the trader on the trading front address.
                Thread.Sleep(1000);
                ctpTrader.StartEx(frontAddrForTrade);
         
                // The timer is only created and wired here. ctpTrader_UserLoginResponse starts it
                // after a successful manual login, and JqbCtpUnLink stops it.
                timerForCtpCangDan = new DispatcherTimer();
                timerForCtpCangDan.Interval = new TimeSpan(0, 0, 1);
                timerForCtpCangDan.Tick += new EventHandler(timerForCtpCangDan_Tick);
                // Refreshes the trading menu for the current link state; the login handler
                // refreshes it again once the login succeeds.
                jqbAddCtpTradeMenuRoutedEvent(this);

            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            } 

        }

        /// <summary>
        /// Binds each trading grid to its collection and sets its tab place, and empties the order
        /// and trade dictionaries so keys from an earlier session are not matched again. The
        /// position and account collections are not cleared here.
        /// </summary>
        private void JqbCtpDataInit()
        {
            try
            {
                jqbDataGridDisplayMethod(jqbdataGrid2ForZhangHaoCangDanOneInfoForCtp, jqbGridViewFroZahngHaoCangDanObservColForCtp);
                jqbDataGridZhangHaoCangDanOneJqbGridSetTabIndex(jqbGridViewFroZahngHaoCangDanObservColForCtp);
                jqbDataGridDisplayMethod(jqbdataGrid2ForOrderInfoForCtp, jqbGridViewForOrderObsForCtp);
                jqbDataGridOrderJqbSetTabIndex(jqbGridViewForOrderObsForCtp);
                jqbOrderForCtpDict.Clear();
                jqbDataGridDisplayMethod(jqbdataGrid2ForTradeInfoForCtp, jqbGridViewForTradeObsFroCtp);
                jqbDataGridTradeJqbSetTabIndex(jqbGridViewForTradeObsFroCtp);
                jqbTradeForCtpDict.Clear();
                jqbDataGridDisplayMethod(jqbdataGrid2ForAccountInfoForCtp, jqbGridViewForAccountObsForCtp);
                jqbDataGridAccountJqbSetTabIndex(jqbGridViewForAccountObsForCtp);
            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            }
        }
        /// <summary>
        /// Acts only when the link is up and was started manually; in any other state the call does
        /// nothing.
        /// </summary>
        private void JqbCtpUnLink()
        {
            try
            {
                if (jqbCtpTradeLinkBool && jqbCtpTradeLinkShouDongBool)
                {
                    // Both flags are cleared before the menu refresh so the trading menu sees the
                    // link as down. The status text is built after that, so it shows the flag's
                    // new value, False.
                    jqbCtpTradeLinkShouDongBool = false;
                    jqbCtpTradeLinkBool = false;
                    statusBarLabelForDongTaiZiXun.Content = "ctp交易系统断开:" + jqbCtpTradeLinkBool +" 时间:"+ DateTime.Now; 
                    jqbAddCtpTradeMenuRoutedEvent(this);
                    // The timer is stopped before the trader, so no further tick sends a position
                    // or account query.
                    timerForCtpCangDan.Stop();
                    ctpTrader.Stop();
                }
            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            }
        }

       /// <summary>
       /// Hooks nine trader events to this window's handlers. Each call adds another set of
       /// handlers, and an exception partway leaves only the events before it hooked.
       /// </summary>
       private void InitTraderResponse()
        {
            try
            {
                ctpTrader.ErrorResponse += new CTPInterop.ErrorEventHandler(ctpTrader_ErrorResponse);
                ctpTrader.FrontConnectedResponse += new FrontConnectedEventHandler(ctpTrader_FrontConnectedResponse);
                ctpTrader.UserLoginResponse += new UserLoginEventHandler(ctpTrader_UserLoginResponse);
                ctpTrader.UserLogoutResponse += new UserLogoutEventHandler(ctpTrader_UserLogoutResponse);
                ctpTrader.ReturnOrderResponse += new ReturnOrderEventHandler(ctpTrader_ReturnOrderResponse);
                ctpTrader.ReturnTradeResponse += new ReturnTradeEventHandler(ctpTrader_ReturnTradeResponse);
                ctpTrader.QueryInvestorPositionResponse += new QueryInvestorPositionEventHandler(ctpTrader_QueryInvestorPositionResponse);
                ctpTrader.QueryTradingAccountResponse += new QueryTradingAccountEventHandler(ctpTrader_QueryTradingAccountResponse);
                ctpTrader.QuerySettlementInfoResponse += new QuerySettlementInfoEventHandler(ctpTrader_QuerySettlementInfoResponse);
            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            }
             
        }
        /// <summary>
        /// First step after StartEx: once the front reports a connection, the login is requested
        /// with the window's broker, user and password, and the answer comes back in
        /// ctpTrader_UserLoginResponse.
        /// </summary>
        private void ctpTrader_FrontConnectedResponse(object sender, FrontConnectedEventArgs args)
       {
           
           try
           {
               ctpTrader.ReqUserLogin(jqbBrokeId, jqbUserId, jqbPassword);
           }
           catch (Exception ext)
           {
               QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
               return;
           }
       }

        private void ctpTrader_UserLoginResponse(object sender, UserLoginEventArgs args)
        {
            try
            {
                
                // Only ErrorID values above 1 count as a failure, so 0 and 1 both take the success
                // path. For example, ErrorID 3 shows the trader's message followed by
                // "&&ErrorID=3" and leaves the link flag unchanged.
                if (args.ResponseInfo.ErrorID > 1)
                {
                    
                    MessageBox.Show(args.ResponseInfo.Message + "&&" + "ErrorID=" + args.ResponseInfo.ErrorID);
                }
                else
                {
                    // The link flag is set on every successful login. The settlement confirmation,
                    // the polling timer and the status text follow only for a link started through
                    // JqbCtpLink.
                    jqbCtpTradeLinkBool = true;
                    if (jqbCtpTradeLinkShouDongBool)
                    {
                        ctpTrader.ReqSettlementInfoConfirm();
                        timerForCtpCangDan.Start();
                        // The status bar and menu update is posted through m_Context rather than
                        // run inline on the callback, and it runs under jqbLockForRecData together
                        // with other code that takes that lock.
                        m_Context.Post(delegate
                        {
                            try
                            {
                                lock (jqbLockForRecData)
                                {
                                    statusBarLabelForDongTaiZiXun.Content = "ctp交易系统连接成功:" + " 时间:" + DateTime.Now;
                                    jqbAddCtpTradeMenuRoutedEvent(this);
                                }
                            }
                            catch (Exception ext)
                            {
                                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                            }
                        }, null);
                    }

                }
            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            }
        }

        /// <summary>
        /// The logout, error and settlement handlers below take no action.
        /// </summary>
        private void ctpTrader_UserLogoutResponse(CTPTrader trader, UserLogoutEventArgs args)
        {
        }
        private void ctpTrader_ErrorResponse(CTPTrader trader, CTPInterop.ErrorEventArgs args)
        {

        }

        private void ctpTrader_QuerySettlementInfoResponse(CTPTrader trader, QuerySettlementInfoEventArgs args)
        {
                     
        }
        private void ctpTrader_QuerySettlementInfoConfirmResponse(CTPTrader trader, QuerySettlementInfoConfirmEventArgs args)
        {
            
        }
        private void ctpTrader_SettlementInfoConfirmResponse(CTPTrader trader, SettlementInfoConfirmEventArgs args)
        {
            
        }
        /// <summary>
        /// Order reports are handed to JqbCtpOrderRecMethod with false as its second argument.
        /// </summary>
        private void ctpTrader_ReturnOrderResponse(CTPTrader trader, ReturnOrderEventArgs args)
        {
            try
            {
                var order = args.Order;
                order = JqbCtpOrderRecMethod(order, false);
                
            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            }
        }
        private void ctpTrader_ReturnTradeResponse(CTPTrader trader, ReturnTradeEventArgs args)
        {
            try
            {
                var trade = args.Trade;
                trade = JqbCtpTradeRecMethod(trade, false);
               
            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            }
        }
        /// <summary>
        /// Joins the trade id and the direction's enum name with no separator, so the same trade id
        /// gives a different key for each direction.
        /// </summary>
        public static string GetKeyForTradeDict(string tradeId, CTPDirectionType direction)
        {
            return tradeId + (direction).ToString();

        }

        /// <summary>
        /// Returns the trade at once and unchanged. The row is built later, when m_Context runs the
        /// posted delegate, and the grid update inside it goes through Dispatcher.Invoke. The catch
        /// covers only the Post call, so an error inside the delegate is not logged here.
        /// </summary>
        private CThostFtdcTradeField JqbCtpTradeRecMethod(CThostFtdcTradeField trade, bool isLastBool)
        {

            try
            {
                m_Context.Post(delegate
                {
                    JqbTradeObservableClassForCtp jqbTradeObsClassForCtp = new JqbTradeObservableClassForCtp();
                    JqbCtpTradeFuZhi(trade, ref jqbTradeObsClassForCtp);
                    this.Dispatcher.Invoke(new Action<Window1, JqbTradeObservableClassForCtp>(jqbTradeSetSaveInGridView), this, jqbTradeObsClassForCtp);


                }, null);


            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return trade;
            }
            return trade;
        }

          /// <summary>
          /// Copies a CTP trade into a grid row. Ids and text fields go through Convert.ToString,
          /// the price is narrowed to float, volume and trade time are copied as they are, and
          /// "ctp" marks the source. An exception stops the copy: fields set before it keep their
          /// values and later ones stay at their defaults.
          /// </summary>
          private static void JqbCtpTradeFuZhi(CThostFtdcTradeField trade, ref JqbTradeObservableClassForCtp jqbTradeObsClassForCtp)
        {
            try
            {

                jqbTradeObsClassForCtp.jqbTradeId = Convert.ToString(trade.TradeID);
                jqbTradeObsClassForCtp.jqbOrderInstrumentID = Convert.ToString(trade.InstrumentID); 
                jqbTradeObsClassForCtp.jqbExecSellOrBuyType = Convert.ToString(trade.Direction);
                jqbTradeObsClassForCtp.jqbOrderOffSetFlag = Convert.ToString(trade.OffsetFlag); 
                jqbTradeObsClassForCtp.jqbOrderPrice = (float)(trade.Price);
                jqbTradeObsClassForCtp.jqbOrderVolumeTotalOriginal = trade.Volume;
                jqbTradeObsClassForCtp.jqbInsertTime = trade.TradeTime;
                jqbTradeObsClassForCtp.jqbOrderSysIdForCTP = Convert.ToString(trade.OrderSysID);
                jqbTradeObsClassForCtp.jqbCta = "ctp"; 
                // A hedge flag whose text is "S" gets the 投机 label; every other value, whatever it
                // is, gets 套利.
                if (Convert.ToString(trade.HedgeFlag) == "S")
                {
                    jqbTradeObsClassForCtp.jqbOrderHedgeFlag = "投机"; 
                }
                else
                {
                    jqbTradeObsClassForCtp.jqbOrderHedgeFlag = "套利"; 
                }
                string instrumentIDForTrade = trade.InstrumentID;
                // The section ID is taken from the instrument ID after its product letters
                // (JqbFileHelp.JqbInstrumentIdTrLite). For example, "rb1810" gives 1810 and "SR901"
                // gives 901. A tail that is not digits throws. The exception is logged and the
                // section ID stays at its default.
                jqbTradeObsClassForCtp.jqbOrderSectionID = Convert.ToInt32(instrumentIDForTrade.Substring(JqbFileHelp.JqbInstrumentIdTrLite(instrumentIDForTrade).Length).Trim()); 

            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            }
        }

        /// <summary>
        /// Equity is the sum of current margin, available funds and position profit; for example
        /// 20000 + 80000 + 1500 gives 101500. It is computed on the callback thread, before the row
        /// is built in the posted delegate.
        /// </summary>
        private void ctpTrader_QueryTradingAccountResponse(CTPTrader trader, QueryTradingAccountEventArgs args)
        {
            try
            {
                var account = args.Account; 
                var quanYi = account.CurrMargin + account.Available + account.PositionProfit;
                m_Context.Post(delegate
                {
                    JqbAccountObservableClassForCtp jqbAccountObsClassForCtp = new JqbAccountObservableClassForCtp();
                    // Every money field is narrowed to float, which keeps about seven significant
                    // digits, so an amount of 12345678.91 shows as 12345679.
                    jqbAccountObsClassForCtp.jqbUserEquity = (float)quanYi;
                    jqbAccountObsClassForCtp.jqbBrokerID = Convert.ToString(account.BrokerID);
                    jqbAccountObsClassForCtp.jqbAccountID = Convert.ToString(account.AccountID);
                    jqbAccountObsClassForCtp.jqbPreBalance = (float)(account.PreBalance);
                    jqbAccountObsClassForCtp.jqbCurrMargin = (float)(account.CurrMargin);
                    jqbAccountObsClassForCtp.jqbCommission = (float)(account.Commission);
                    jqbAccountObsClassForCtp.jqbCloseProfit = (float)(account.CloseProfit);
                    jqbAccountObsClassForCtp.jqbAvailable = (float)(account.Available);
                    jqbAccountObsClassForCtp.jqbWithdrawQuota = (float)(account.WithdrawQuota);
                    jqbAccountObsClassForCtp.jqbBalance = (float)(account.Balance);
                    jqbAccountObsClassForCtp.jqbPositionProfit = (float)(account.PositionProfit);

                    this.Dispatcher.Invoke(new Action<Window1, JqbAccountObservableClassForCtp>(jqbAccountSetSaveInGridView), this, jqbAccountObsClassForCtp);
                }, null);

            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            }
        }

        /// <summary>
        /// Runs each second once the login handler starts the timer. Positions are queried first
        /// and, after a 500 ms wait, the trading account, so the two requests go out half a second
        /// apart. The wait blocks the dispatcher thread the timer ticks on.
        /// </summary>
        private void timerForCtpCangDan_Tick(object sender, EventArgs e)
        {
            try
            {
                ctpTrader.ReqQryInvestorPosition();
                Thread.Sleep(500);
                ctpTrader.ReqQryTradingAccount();
            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            }
         
        }
 
        /// <summary>
        /// Sends a single trading account query; the answer goes through
        /// ctpTrader_QueryTradingAccountResponse, the same path the timer's queries take.
        /// </summary>
        private void button5_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ctpTrader.ReqQryTradingAccount();
            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            }
        }
        #endregion
    }
}
