/*
 * Links the window to a CTP trading session kept in a shared per-user dictionary and shows that
 * session's data in the trading grids. JqbCtpLink binds the grids, registers the session, takes
 * its trader and hooks this window's handlers. After a successful manual login, a one-second timer
 * queries positions and then the account. Trade and account callbacks are wrapped in
 * TradeRecordUpdater and AccountUpdater objects posted to m_Context, and JqbCtpUnLink stops the
 * timer, drops the session and logs out. The file also fills per-chart indicator settings by slot
 * and serves one assembly by name from the file watcher's loaders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.ServiceModel;
using AvalonDock;
using System.Windows.Interop;
using System.Windows.Threading;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using ZendeVo;
using SolbeTix;
using ObservableClass;
using System.Threading;
using LordaZa.IbLoginSer4;
using ClientMethodClass;
using SelvoLin;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms.Integration;
using CTPInterop;
using MyLovePingZhongClass;
using RenveNix;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
using LordaZa.Service3ForQiHuo;
using LordaZa.Service3ForZhuanFaSbujectClient;
using LorvaRia;
using JqbStrtctForTransNew;
using GalleRix;
 
namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IMySubscriptionServiceCallback
    {
        #region jqbCtpMethod
        /// <summary>
        /// For each indicator of a chart, makes sure the settings dictionary has an entry under
        /// this chart label at the indicator's position, filled from JqbCreateZhiBiaoMoXingInfo.
        /// Entries that already exist are kept, so repeated calls add nothing, and an indicator
        /// listed twice gets one entry per position.
        /// </summary>
        internal static void JqbZhiBiaoMoXingInfoDictDictCheckForCreateKChart(string labelForTuXing)
        {
            // Any exception ends the loop and is only logged, leaving later indicators without an
            // entry. Examples are a chart label absent from rowDefStatueDictOfListHelp, or an
            // indicator with no entry 0 under SerStatusKey.
            try
            {
                List<string> zhiBiaoNameList = JqbGetZhiBiaoNameListForTuXing(labelForTuXing);
                for (int i = 0; i < zhiBiaoNameList.Count; i++)
                {
                    // Keys count from the first indicator, not from the stored row list. A row
                    // list ["5m", "MA", "", "KDJ"] gives the names "MA", "", "KDJ", so MA gets key
                    // 0, the empty slot 1 is skipped and KDJ gets key 2.
                    int index = i;
                    string zhiBiaoName = zhiBiaoNameList[index];
                    if (!string.IsNullOrEmpty(zhiBiaoName))
                    {
                        // The lookup is per indicator name, and the result must contain that name
                        // as a key; a null result or a missing name skips the indicator without a
                        // log entry.
                        Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> moXingInfoDict = JqbGetZhiBiaoMoXingInfoDictDict(zhiBiaoName);
                        if (moXingInfoDict != null && moXingInfoDict.ContainsKey(zhiBiaoName))
                        {
                            if (!moXingInfoDict[zhiBiaoName].ContainsKey(labelForTuXing))
                            {
                                // A chart label seen for the first time under this indicator gets
                                // an empty per-slot dictionary before the slot is filled.
                                moXingInfoDict[zhiBiaoName].Add(labelForTuXing, new Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>());
                            }
                            if (!moXingInfoDict[zhiBiaoName][labelForTuXing].ContainsKey(index))
                            {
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

        /// <summary>The indicators of a chart's rows, canvas by canvas (slot 0 of its row list is the chart's period).</summary>
        private static List<string> JqbGetZhiBiaoNameListForTuXing(string labelForTuXing)
        {
            // The indexer throws KeyNotFoundException for a label that is not in
            // rowDefStatueDictOfListHelp. A list holding only slot 0 gives an empty result, and
            // the caller then adds nothing.
            return rowDefStatueDictOfListHelp[labelForTuXing].Skip(1).ToList();
        }

        /// <summary>A new row's settings of a plug-in: a copy of the ones it was listed with.</summary>
        private static ObrivexZhiBiaoMoXingInfoClass JqbCreateZhiBiaoMoXingInfo(Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> moXingInfoDict, string zhiBiaoName)
        {
            // Always clones entry 0 under SerStatusKey, whichever chart slot is being filled. A
            // missing key or entry throws KeyNotFoundException, which lands in the caller's catch.
            return moXingInfoDict[zhiBiaoName][ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.SerStatusKey][0].ObrivexClone();
        }

        /// <summary>
        /// Each call adds one more subscription of the resolver to the current AppDomain; the
        /// runtime calls it whenever normal probing cannot find an assembly.
        /// </summary>
        public void JqbAppDomainMainResolve()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }
        /// <summary>
        /// Returning null reports the assembly as not found, so the load that asked for it then
        /// fails in the usual way.
        /// </summary>
        private System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            try
            {
                // The display name's text before the first comma plus ".dll" is the lookup key, so
                // "QiHuoWaiPanJinJieBan, Culture=..." becomes "QiHuoWaiPanJinJieBan.dll".
                String strDllShortName = args.Name.Split(',')[0] + ".dll";
                // Only this one assembly name is served; every other request ends at the final
                // null.
                if (strDllShortName == "QiHuoWaiPanJinJieBan.dll")
                {
                    // The five loaders are tried in the fixed order MoXingDiy, MoXingNeiZhi,
                    // ZhiBiaoDiy, ZhiBiaoNeiZhiZhuTu, ZhiBiaoNeiZhiFuTu. The first dictionary
                    // holding the name wins, so an entry in an earlier dictionary hides the same
                    // name in any later one.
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
                // A failed lookup or load is logged and answered with null, which the runtime
                // treats as not found.
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return null;
            }
            return null;
        }
        #endregion 

        #region JqbCtpMethod
        /// <summary>
        /// The CTP trading sessions of the window, one per logged-in account (key: user id).
        /// </summary>
        public static JqbCtpTradeDictHelp jqbCtpTradeDictHelp = new JqbCtpTradeDictHelp();

        /// <summary>
        /// Sets the manual-link flag first so the login callback starts polling. The account's
        /// session (login, settlement, contracts, journal, SL/TP, position check) is registered
        /// under the user and connects; the window's views and order buttons use its trader.
        /// </summary>
        private void JqbCtpLink()
        {
            try
            {
                jqbCtpTradeLinkShouDongBool = true;
                JqbCtpDataInit();
                // The grids are bound and the order and trade dictionaries cleared before the
                // session is added and its trader taken.
                jqbCtpTradeDictHelp.Add(jqbBrokeId, jqbUserId, jqbPassword, frontAddrForTrade);
                // The trader is read back by jqbUserId, so Add must have stored the session under
                // that key. Otherwise the indexer throws, the rest of the link is skipped, the
                // manual flag stays set and the error is logged.
                ctpTrader = jqbCtpTradeDictHelp.jqbCtpTradeDict[jqbUserId].ctpTrader;
                JqbDataGridShowHelp.ShowInit(jqbCtpTradeDictHelp.jqbCtpTradeDict, jqbUserId);
                // The window's handlers are hooked on the session's trader after the session
                // exists; each call adds another set.
                InitTraderResponse();
         
                // The timer is only created and wired here. ctpTrader_UserLoginResponse starts it
                // after a manual login, and JqbCtpUnLink stops it.
                timerForCtpCangDan = new DispatcherTimer();
                timerForCtpCangDan.Interval = new TimeSpan(0, 0, 1);
                timerForCtpCangDan.Tick += new EventHandler(timerForCtpCangDan_Tick);
                jqbAddCtpTradeMenuRoutedEvent(this);

            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            } 

        }

        /// <summary>
        /// Binds the trading grids to their collections and clears the order and trade lookup
        /// dictionaries, so a new session does not match stale keys.
        /// </summary>
        private void JqbCtpDataInit()
        {
            try
            {
                // Each grid is bound before it gets its tab place, because
                // jqbDataGridJqbSetTabIndex finds the grid by comparing its ItemsSource with the
                // collection.
                jqbDataGridDisplayMethod(jqbdataGrid2ForZhangHaoCangDanOneInfoForCtp, jqbGridViewFroZahngHaoCangDanObservColForCtp);
                jqbDataGridJqbSetTabIndex(jqbGridViewFroZahngHaoCangDanObservColForCtp);
                jqbDataGridDisplayMethod(jqbdataGrid2ForOrderInfoForCtp, jqbGridViewForOrderObsForCtp);
                jqbDataGridJqbSetTabIndex(jqbGridViewForOrderObsForCtp);
                jqbOrderForCtpDict.Clear();
                jqbDataGridDisplayMethod(jqbdataGrid2ForTradeInfoForCtp, jqbGridViewForTradeObsFroCtp);
                jqbDataGridJqbSetTabIndex(jqbGridViewForTradeObsFroCtp);
                jqbTradeForCtpDict.Clear();
                jqbDataGridDisplayMethod(jqbdataGrid2ForAccountInfoForCtp, jqbGridViewForAccountObsForCtp);
                jqbDataGridJqbSetTabIndex(jqbGridViewForAccountObsForCtp);
                // The position details are the session's (kept up to date from its fills and the quotes).
                jqbDataGridDisplayMethod(jqbdataGridForPositionDetailForCtp, JqbDataGridShowHelp.jqbGridViewForPositionDetailObsForCtp.observableCollection);
            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            }
        }
        /// <summary>
        /// Shows a collection in a grid: the grid lists the collection's rows, one column per
        /// property of the row when the grid defines no columns itself.
        /// </summary>
        /// <summary>
        /// The grid that shows these rows takes its place in the keyboard order of the trading
        /// grids (positions, orders, trades, account), so Tab walks them in that order.
        /// </summary>
        private void jqbDataGridJqbSetTabIndex(System.Collections.IEnumerable rows)
        {
            // The array order fixes the tab indices 0 to 3. ItemsSource is compared by reference,
            // so the order collection bound to the second grid sets TabIndex 1. A collection bound
            // to none of these grids changes nothing.
            DataGrid[] grids = { jqbdataGrid2ForZhangHaoCangDanOneInfoForCtp, jqbdataGrid2ForOrderInfoForCtp, jqbdataGrid2ForTradeInfoForCtp, jqbdataGrid2ForAccountInfoForCtp };
            for (int i = 0; i < grids.Length; i++)
            {
                if (grids[i].ItemsSource == rows)
                {
                    grids[i].TabIndex = i;
                }
            }
        }

        /// <summary>
        /// The trading menu follows the CTP link: its views (trade panel, account, closes, fills,
        /// funds) answer clicks only while the session is linked.
        /// </summary>
        private static void jqbAddCtpTradeMenuRoutedEvent(Window1 window)
        {
            // The static method reads jqbCtpTradeLinkBool without an instance, so that flag is a
            // static member shared by every window, and all five items take its value together.
            MenuItem[] menuItems = { window.jqbMenuItemForCtpXiaDanBan, window.jqbMenuItemForViewAccountForCtp, window.jqbMenuItemForViewLiShiWeiTuoForCtp, window.jqbMenuItemForViewChengJiaoTodayForCtp, window.jqbMenuItemForViewZijinForCtp };
            foreach (MenuItem menuItem in menuItems)
            {
                menuItem.IsEnabled = jqbCtpTradeLinkBool;
            }
        }

        private static void jqbDataGridDisplayMethod(DataGrid dataGrid, System.Collections.IEnumerable rows)
        {
            // Columns already defined on the grid are kept, and setting ItemsSource replaces any
            // earlier source, so calling this again simply rebinds the grid.
            if (dataGrid.Columns.Count == 0)
            {
                dataGrid.AutoGenerateColumns = true;
            }
            dataGrid.ItemsSource = rows;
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
                    // Both flags are cleared before the menu refresh so the menu sees the link as
                    // down. The status text is built afterwards and so shows False.
                    jqbCtpTradeLinkShouDongBool = false;
                    jqbCtpTradeLinkBool = false;
                    statusBarLabelForDongTaiZiXun.Content = "ctp交易系统断开:" + jqbCtpTradeLinkBool +" 时间:"+ DateTime.Now; 
                    jqbAddCtpTradeMenuRoutedEvent(this);
                    // The timer is stopped first so no tick queries a session that is being
                    // removed.
                    timerForCtpCangDan.Stop();
                    // The session leaves the shared dictionary before UnLogin, but ctpTrader still
                    // refers to its trader, so the logout still reaches it.
                    jqbCtpTradeDictHelp.Remove(jqbUserId);
                    ctpTrader.UnLogin();
                }
            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            }
        }

       /// <summary>
       /// Hooks eight trader events (error, login, logout, order and trade reports, position,
       /// account and settlement queries) to this window's handlers. Each call adds another set,
       /// and an exception partway leaves only the earlier events hooked.
       /// </summary>
       private void InitTraderResponse()
        {
            try
            {
                ctpTrader.ErrorResponse += new CTPInterop.ErrorEventHandler(ctpTrader_ErrorResponse);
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
        /// When the trader reports the front as connected, logs in with the window's broker, user
        /// and password.
        /// </summary>
        private void ctpTrader_FrontConnectedResponse(object sender, FrontConnectedEventArgs args)
       {
           
           try
           {
               ctpTrader.Login(jqbBrokeId, jqbUserId, jqbPassword);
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
                
                // Only ErrorID values above 1 count as a failure, so 0 and 1 both succeed. ErrorID
                // 3, for example, shows the message followed by "&&ErrorID=3" and leaves the link
                // flag as it was.
                if (args.ResponseInfo.ErrorID > 1)
                {
                    
                    MessageBox.Show(args.ResponseInfo.Message + "&&" + "ErrorID=" + args.ResponseInfo.ErrorID);
                }
                else
                {
                    // The link flag is set for every successful login, whether or not the link was
                    // started manually.
                    jqbCtpTradeLinkBool = true;
                    // Polling starts only for a manually started link (the session confirms the
                    // settlement).
                    if (jqbCtpTradeLinkShouDongBool)
                    {
                        timerForCtpCangDan.Start();
                        // The status bar and menu update is posted through m_Context instead of
                        // running inline on the callback, and it runs under jqbLockForRecData with
                        // other code that takes that lock.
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
        private void ctpTrader_ReturnOrderResponse(CTPTrader trader, ReturnOrderEventArgs args)
        {
            try
            {
                var order = args.Order;
                // Order reports are handed to JqbOrderForCtpRecMethod with false as its second
                // argument.
                order = JqbOrderForCtpRecMethod(order, false);
                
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
        public static string GetKeyForTradeDict(string tradeId, CTPDirectionType direction)
        {
            // Joins the trade id and the direction's enum name with no separator, so one trade id
            // yields a distinct key per direction.
            return tradeId + (direction).ToString();

        }

        /// <summary>
        /// Posts the trade to the UI context and returns the same struct at once. The grid update
        /// happens later (TradeRecordUpdater); isLastBool re-sorts the trade grid.
        /// </summary>
        private CThostFtdcTradeField JqbCtpTradeRecMethod(CThostFtdcTradeField trade, bool isLastBool)
        {

            try
            {
                // The updater object carries the window, the trade and the flag, and its
                // UpdateTradeRecord method is the posted callback. The catch covers only the Post
                // call, so an error while updating the grid is not logged here.
                m_Context.Post(new TradeRecordUpdater { Window = this, trade = trade, isLastBool = isLastBool }.UpdateTradeRecord, null);


            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return trade;
            }
            return trade;
        }

          /// <summary>
          /// Copies a CTP trade into a grid row. Ids and text go through Convert.ToString, the
          /// price is narrowed to float, volume and trade time are copied as they are, and Sender
          /// is "ctp". An exception keeps the fields already set and leaves the rest at their
          /// defaults.
          /// </summary>
          private static void JqbCtpTradeFuZhi(CThostFtdcTradeField trade, ref ObrivexTradeObservableClassForCtp jqbTradeObsClassForCtp)
        {
            try
            {

                jqbTradeObsClassForCtp.TradeID = Convert.ToString(trade.TradeID);
                jqbTradeObsClassForCtp.InstrumentID = Convert.ToString(trade.InstrumentID); 
                jqbTradeObsClassForCtp.Direction = Convert.ToString(trade.Direction);
                jqbTradeObsClassForCtp.OffsetFlag = Convert.ToString(trade.OffsetFlag); 
                jqbTradeObsClassForCtp.Price = (float)(trade.Price);
                jqbTradeObsClassForCtp.Volume = trade.Volume;
                jqbTradeObsClassForCtp.TradeTime = trade.TradeTime;
                jqbTradeObsClassForCtp.OrderSysID = Convert.ToString(trade.OrderSysID);
                jqbTradeObsClassForCtp.Sender = "ctp"; 
                // A hedge flag whose text is "S" gets the 投机 label; any other value gets 套利.
                if (Convert.ToString(trade.HedgeFlag) == "S")
                {
                    jqbTradeObsClassForCtp.HedgeFlag = "投机"; 
                }
                else
                {
                    jqbTradeObsClassForCtp.HedgeFlag = "套利"; 
                }
                string instrumentIDForTrade = trade.InstrumentID;
                // Uses the instrument ID after its product letters (JqbFileHelp.JqbInstrumentIdTrLite).
                // For example, "rb1810" gives 1810 and "SR901" gives 901. A non-numeric tail throws. The
                // exception is logged and the section ID stays at its default.
                jqbTradeObsClassForCtp.jqbOrderSectionID = Convert.ToInt32(instrumentIDForTrade.Substring(JqbFileHelp.JqbInstrumentIdTrLite(instrumentIDForTrade).Length).Trim()); 

            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            }
        }

        private void ctpTrader_QueryTradingAccountResponse(CTPTrader trader, QueryTradingAccountEventArgs args)
        {
            try
            {
                var account = args.Account; 
                // Equity is current margin plus available funds plus position profit; 20000 +
                // 80000 + 1500 gives 101500. It is computed on the callback thread and handed to
                // AccountUpdater together with the account, and AccountUpdater builds the row when
                // m_Context runs it.
                var quanYi = account.CurrMargin + account.Available + account.PositionProfit;
                m_Context.Post(new AccountUpdater { account = account, quanYi = quanYi, Window = this }.UpdateAccount, null);

            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            }
        }

        /// <summary>
        /// Runs each second once the login handler starts the timer. It queries positions, waits
        /// 500 ms, then queries the trading account, so the two requests go out half a second
        /// apart. The wait blocks the dispatcher thread the timer ticks on.
        /// </summary>
        private void timerForCtpCangDan_Tick(object sender, EventArgs e)
        {
            try
            {
                ctpTrader.QueryInvestorPosition();
                Thread.Sleep(500);
                ctpTrader.QueryTradingAccount();
            }
            catch (Exception ext)
            {
                QiHuoFileLog.QiHuoFileLog.LogMessage(ext);
                return;
            }
         
        }
 
        /// <summary>
        /// Sends a single trading account query; the answer takes the same
        /// ctpTrader_QueryTradingAccountResponse path as the timer's queries.
        /// </summary>
        private void button5_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ctpTrader.QueryTradingAccount();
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
