/*
 * Connects one CTP trading account, logs in when the front connects, and then drives a set of
 * timed queries: instruments, then one margin-rate and one commission-rate request per kept
 * instrument, plus the account and the position details. Each query timer resends its request on
 * every tick until the first response for that query arrives and stops it. When the last
 * position-detail record arrives, positionDetailQueryFinsshed is set, and the orders, trades,
 * positions and stop-loss/take-profit values are rebuilt, merged with trades kept in SQLite and
 * pushed to the data grids. Before that point, order and trade returns only fill the order and
 * trade dictionaries; after it, they also update the account, positions, grids and storage one
 * return at a time. Three seconds after each rebuild, and every three seconds after that, a check
 * throws the position state away and queries again while any fill is newer than ten seconds.
 */
namespace LordaZa {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Threading;
    using SolbeTix;
    using CTPInterop;
    using ClientMethodClass;
    using GalleRix;
    using LorvaRia;
    using System.Windows;
    using ObrivexQiHuoClass;
    using System.Data.SQLite;
    
    
    /// <summary>
    /// Keeps one trading session's contract data, account, positions, orders and fills in memory,
    /// and mirrors fills, stop-loss/take-profit and close sources to SQLite. Trade callbacks write
    /// the dictionaries under Window1.jqbLockForRecData, so any new writer must take the same
    /// lock.
    /// </summary>
    public class ObrivexCtpTradeHelp {
        
        /// <summary>
        /// Created anew by each Init call and null until then; every timer tick and query method
        /// checks it for null before sending anything.
        /// </summary>
        public CTPInterop.CTPTrader ctpTrader;
        
        /// <summary>
        /// Front addresses passed to Init, kept next to the credentials.
        /// </summary>
        private string[] obrivexFrontAddressForTrade;
        
        /// <summary>
        /// The credentials are stored by Init before the connection is started, because
        /// ctpTrader_FrontConnectedResponse reads them to send the login.
        /// </summary>
        public string obrivexBrokeId;
        
        public string obrivexUserId;
        
        public string obrivexPassword;
        
        /// <summary>
        /// Set true after a login response without error and false by UnLogin; every timer tick and
        /// QueryPosition send a request only while it is true.
        /// </summary>
        public bool obrivexCtpTradeLinkBool;
        
        //期货合约信息
        public System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInstrumentField> instrumentFieldDict;
        
        //期货合约保证金率信息
        public System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInstrumentMarginRateField> marginRateDict;
        
        //期货合约手续费率信息
        public System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInstrumentCommissionRateField> commisionRateDict;
        
        //交易账户信息
        public SolbeTix.CThostFtdcTradingAccountFieldExtend account;
        
        //成交合同
        public System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInvestorPositionDetailField> positionDetailDict;
        
        //成交合同
        public System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend;
        
        //合约聚合持仓信息
        public System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInvestorPositionField> positionDict;
        
        //合约聚合持仓信息
        public System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInvestorPositionFieldExtend> positionDictExtend;
        
        //交易下单信息
        public System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcOrderFieldExtend> orderDict;
        
        /// <summary>
        /// Working orders only: the orders JqbCtpOrderHelp.GuaDanBool accepts, kept under the same
        /// key as in orderDict and removed once an order no longer qualifies.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcOrderFieldExtend> orderDictGuaDan;
        
        //交易成交信息
        public System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcTradeFieldExtend> tradeDict;
        
        /// <summary>
        /// Filled after login by AccountSubHelp and looked up by a key built from FrontID and
        /// SessionID, to find the sender of orders and trades that have no stored insert action.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, AccountSub> accountSubDict;
        
        /// <summary>
        /// Replaced after login by the records read from SQLite, keyed by the CTP order key, so an
        /// order return can get back its sender, SL, TP and close target.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, OrderInsertAction> orderInsertActionDict;
        
        /// <summary>
        /// Keyed by OrderSysID; the first order return for an id creates the entry and later
        /// returns never change it, and trade returns read their sender and close target from it.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, OrderSysIdInfo> orderSysIdInfoDict;
        
        /// <summary>
        /// Display grouping of trades, cleared when the position state is rebuilt and filled again
        /// from the trades in memory and in SQLite.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcTradeFieldExtend>> tradeDictForShow;
        
        /// <summary>
        /// Reloaded from storage by TradeCheckAndReadFromSqlite and then updated by each trade that
        /// is applied to the extended position details.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>> closeSourceDict;
        
        /// <summary>
        /// Stop-loss/take-profit records read from SQLite, keyed like positionDetailDictExtend,
        /// whose SL and TP are copied from here.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, PositionDetailSlTpForSqlite> positionDetailSlTpDict;
        
        /// <summary>
        /// Passed by ref to OrderActionHelpClass on order returns and on DeleteOrderEvent, which
        /// keep it up to date.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, OrderActionHelpClass> orderActionHelpDict;
        
        /// <summary>
        /// Rebuilt by PositionDetailCloseStatusDictHelp.Init after each full position query and
        /// cleared entry by entry by order returns.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> positionDetailCloseStatusHelpDict;
        
        /// <summary>
        /// The three query timers run as retries: each tick sends the query, and the matching
        /// response handler stops the timer on its first record.
        /// </summary>
        private DispatcherTimer timerForQueryAccount;
        
        private DispatcherTimer timerForQueryPositionDetail;
        
        private DispatcherTimer timerForQueryInstrument;
        
        /// <summary>
        /// Cut-off for kept instruments: day 1 of the current month one year ahead.
        /// </summary>
        private System.DateTime dateTimeForNextYearCurrentMonthStar;
        
        /// <summary>
        /// Paces margin-rate and commission-rate requests at one per second, walked by indexOfSub.
        /// </summary>
        private DispatcherTimer timerForChaXunMaarginRate;
        
        /// <summary>
        /// Position in the rate walk: values below the instrument count are margin-rate requests,
        /// the next equal span are commission-rate requests, and anything above ends the walk.
        /// </summary>
        private int indexOfSub;
        
        /// <summary>
        /// Runs every three seconds after a full position-detail query, until no fill is newer than
        /// ten seconds.
        /// </summary>
        private DispatcherTimer timerAfterQueryPositionDetail;
        
        /// <summary>
        /// False until the last position-detail record is handled; order and trade returns update
        /// the account, positions, grids and storage only while it is true.
        /// </summary>
        private bool positionDetailQueryFinsshed;
        
        /// <summary>
        /// Starts with empty dictionaries, idle timers and empty credentials; nothing connects
        /// until Init is called.
        /// </summary>
        public ObrivexCtpTradeHelp() {
            this.obrivexBrokeId = "";
            this.obrivexUserId = "";
            this.obrivexPassword = "";
            this.instrumentFieldDict = new System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInstrumentField>();
            this.marginRateDict = new System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInstrumentMarginRateField>();
            this.commisionRateDict = new System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInstrumentCommissionRateField>();
            this.account = new SolbeTix.CThostFtdcTradingAccountFieldExtend();
            this.positionDetailDict = new System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInvestorPositionDetailField>();
            this.positionDetailDictExtend = new System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInvestorPositionDetailFieldExtend>();
            this.positionDict = new System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInvestorPositionField>();
            this.positionDictExtend = new System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInvestorPositionFieldExtend>();
            this.orderDict = new System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcOrderFieldExtend>();
            this.orderDictGuaDan = new System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcOrderFieldExtend>();
            this.tradeDict = new System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcTradeFieldExtend>();
            this.accountSubDict = new System.Collections.Generic.Dictionary<string, AccountSub>();
            this.orderInsertActionDict = new System.Collections.Generic.Dictionary<string, OrderInsertAction>();
            this.orderSysIdInfoDict = new System.Collections.Generic.Dictionary<string, OrderSysIdInfo>();
            this.tradeDictForShow = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcTradeFieldExtend>>();
            this.closeSourceDict = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>>();
            this.positionDetailSlTpDict = new System.Collections.Generic.Dictionary<string, PositionDetailSlTpForSqlite>();
            this.orderActionHelpDict = new System.Collections.Generic.Dictionary<string, OrderActionHelpClass>();
            this.positionDetailCloseStatusHelpDict = new System.Collections.Generic.Dictionary<string, string>();
            this.timerForQueryAccount = new DispatcherTimer();
            this.timerForQueryPositionDetail = new DispatcherTimer();
            this.timerForQueryInstrument = new DispatcherTimer();
            // The cut-off is built from the first day of the current month, plus twelve months:
            // run in month M of year Y, it holds day 1 of month M in year Y+1.
            System.DateTime tempStar = DateTime.Now;
            int tempYear = tempStar.Year;
            System.DateTime tempSeco = DateTime.Now;
            System.DateTime tempThir = new System.DateTime(tempYear, tempSeco.Month, 1);
            this.dateTimeForNextYearCurrentMonthStar = tempThir.AddMonths(12);
            this.timerForChaXunMaarginRate = new DispatcherTimer();
            this.timerAfterQueryPositionDetail = new DispatcherTimer();
        }

        /// <summary>
        /// Creates a new trader, attaches its handlers, stores the credentials and fronts, and only
        /// then starts the connection, so the login that follows a front connection finds the
        /// handlers and credentials in place.
        /// </summary>
        public void Init(string brokeId, string userId, string password, string[] frontAddressForTrade) {
            this.ctpTrader = new CTPInterop.CTPTrader();
            // The handlers are attached before ctpTrader.Init is called with the fronts, so
            // responses raised once the connection starts are routed to this object.
            this.InitTraderResponse();
            this.obrivexBrokeId = brokeId;
            this.obrivexUserId = userId;
            this.obrivexPassword = password;
            this.obrivexFrontAddressForTrade = frontAddressForTrade;
            this.ctpTrader.Init(frontAddressForTrade);
        }

        /// <summary>
        /// Routes each trader response to the matching handler of this class.
        /// </summary>
        private void InitTraderResponse() {
            this.ctpTrader.ErrorResponse += new CTPInterop.ErrorEventHandler(this.ctpTrader_ErrorResponse);
            this.ctpTrader.FrontConnectedResponse += new CTPInterop.FrontConnectedEventHandler(this.ctpTrader_FrontConnectedResponse);
            this.ctpTrader.UserLoginResponse += new CTPInterop.UserLoginEventHandler(this.ctpTrader_UserLoginResponse);
            this.ctpTrader.UserLogoutResponse += new CTPInterop.UserLogoutEventHandler(this.ctpTrader_UserLogoutResponse);
            this.ctpTrader.QuerySettlementInfoResponse += new CTPInterop.QuerySettlementInfoEventHandler(this.ctpTrader_QuerySettlementInfoResponse);
            this.ctpTrader.QueryInstrumentResponse += new CTPInterop.QueryInstrumentEventHandler(this.ctpTrader_QueryInstrumentResponse);
            this.ctpTrader.QueryInstrumentMarginRateResponse += new CTPInterop.QueryInstrumentMarginRateEventHandler(this.ctpTrader_QueryInstrumentMarginRateResponse);
            this.ctpTrader.QueryInstrumentCommissionRateResponse += new CTPInterop.QueryInstrumentCommissionRateEventHandler(this.ctpTrader_QueryInstrumentCommissionRateResponse);
            this.ctpTrader.ReturnOrderResponse += new CTPInterop.ReturnOrderEventHandler(this.ctpTrader_ReturnOrderResponse);
            this.ctpTrader.ReturnTradeResponse += new CTPInterop.ReturnTradeEventHandler(this.ctpTrader_ReturnTradeResponse);
            this.ctpTrader.QueryInvestorPositionDetailResponse += new CTPInterop.QueryInvestorPositionDetailEventHandler(this.ctpTrader_QueryInvestorPositionDetailResponse);
            this.ctpTrader.QueryTradingAccountResponse += new CTPInterop.QueryTradingAccountEventHandler(this.ctpTrader_QueryTradingAccountResponse);
            // DeleteOrderEvent is static on NJqbCtpTradeFunction, so each call of this method adds
            // one more subscription of this object to it.
            NJqbCtpTradeFunction.DeleteOrderEvent += new NJqbCtpTradeFunction.DeleteOrderHandler(this.ctpTrader_DeleteOrderEvent);
        }

        /// <summary>
        /// Every trader error is reported to the user as a message window; no state is changed.
        /// </summary>
        private void ctpTrader_ErrorResponse(CTPInterop.CTPTrader trader, CTPInterop.ErrorEventArgs args) {
            NotifyMessageHelp.ShowMessageWindow("CTP error: " + args.ResponseInfo.Message);
        }

        /// <summary>
        /// Sends a login with the stored credentials each time a front connection is reported,
        /// including later reconnections.
        /// </summary>
        private void ctpTrader_FrontConnectedResponse(object sender, CTPInterop.FrontConnectedEventArgs args) {
            this.ctpTrader.Login(this.obrivexBrokeId, this.obrivexUserId, this.obrivexPassword);
        }

        /// <summary>
        /// On a successful login, confirms settlement, asks for instruments, starts the account,
        /// position-detail and instrument retry timers, records the trading day, raises
        /// CtpUserLoginEvent, and prepares the SQLite tables, account subs, insert actions and
        /// cached instrument data.
        /// </summary>
        private void ctpTrader_UserLoginResponse(object sender, CTPInterop.UserLoginEventArgs args) {
            try {
                // Only an ErrorID above 1 counts as a failure here; 0 and 1 both continue with the
                // login steps.
                if ((args.ResponseInfo.ErrorID > 1)) {
                    NotifyMessageHelp.ShowMessageWindow(args.ResponseInfo.Message + "|" + args.ResponseInfo.ErrorID);
                    return;
                }
                // The flag is set before the timers start, because their ticks send nothing while
                // it is false.
                this.obrivexCtpTradeLinkBool = true;
                this.ctpTrader.SettlementInfoConfirm();
                this.ctpTrader.QueryInstrument(this.obrivexUserId);
                // The timers fire at 1.5, 3 and 4.5 seconds; each keeps resending its query until
                // its response handler stops it.
                this.timerForQueryAccount.Interval = new System.TimeSpan(0, 0, 0, 0, 1500);
                this.timerForQueryAccount.Tick += new System.EventHandler(this.timerForQueryAccount_Tick);
                this.timerForQueryAccount.Start();
                this.timerForQueryPositionDetail.Interval = new System.TimeSpan(0, 0, 0, 0, 3000);
                this.timerForQueryPositionDetail.Tick += new System.EventHandler(this.timerForQueryPositionDetail_Tick);
                this.timerForQueryPositionDetail.Start();
                this.timerForQueryInstrument.Interval = new System.TimeSpan(0, 0, 0, 0, 4500);
                this.timerForQueryInstrument.Tick += new System.EventHandler(this.timerForQueryInstrument_Tick);
                this.timerForQueryInstrument.Start();
                // 交易日
                TradingDayHelp.TradingDay = this.ctpTrader.loginField.TradingDay;
                // Subscribers are called on the trader's thread after the trading day is set, but
                // before the SQLite tables and account subs are prepared below.
                if ((this.CtpUserLoginEvent != null)) {
                    this.CtpUserLoginEvent(sender, args);
                }
                // Creates the account-sub table for this investor before AccountSubHelp reads and
                // writes the sub-account records.
                SqliteHelpForOrder.CreateDbAndTable(SqliteHelpForOrder.tableNameForAccountSub, DateTime.Now, "", "", ctpTrader.InvestorID);
                AccountSubHelp.AccountSubDictReadWriteAndAddAfterLogined(ctpTrader, ref this.accountSubDict);
                // Replaces orderInsertActionDict with the records stored for this user, so order
                // returns can look up the sender, SL, TP and close target.
                this.orderInsertActionDict = OrderInsertActionHelp.ObrivexOrderInsertActionReadSqlite(this.obrivexUserId);
                Directory.CreateDirectory(SqliteHelpForOrder.ObrivexGetDirectoryForLogDataForUserForPositionDetailSlTp(ctpTrader.InvestorID));
                SqliteHelpForOrder.CreateDbAndTable(SqliteHelpForOrder.tableNameForOrderInsertAction, DateTime.Now, "", "", ctpTrader.InvestorID);
                // Fills the instrument, margin-rate and commission-rate dictionaries by ref from
                // the data this helper keeps for the user.
                CtpTradeInstrumentDictAndDictSerAndDesHelp.ObrivexInstrumentDictAndAndDesSerStart(this.obrivexUserId, ref this.instrumentFieldDict, ref this.marginRateDict, ref this.commisionRateDict);
            }
            catch (System.Exception ex) {
                // Any failure in the login steps is shown in a message box and stops the steps
                // that follow.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Raised after a successful login, with the trader's sender and the login arguments.
        /// </summary>
        public event CtpUserLoginHandler CtpUserLoginEvent;

        /// <summary>
        /// Asks the broker again for the account and the position details (JqbCtpTradeDictHelp.ShowOn:
        /// the session's data are shown afresh).
        /// </summary>
        public void QueryQihuoInfo() {
            // Only the timers are restarted; their ticks check the connection, and the response
            // handlers stop them.
            this.timerForQueryAccount.Start();
            this.timerForQueryPositionDetail.Start();
        }

        /// <summary>
        /// The broker's positions and position details asked for again for the chart views; the
        /// chart overlays that draw them (OrderShow, TradeShow) are not in the build.
        /// </summary>
        public void QueryPosition(Dictionary<string, List<System.Windows.Controls.Canvas>> canvasDict, Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp,
            Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict,
            Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi,
            Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictForMoXingDiy,
            System.Threading.SynchronizationContext m_Context, Dictionary<string, List<string>> rowDefStatueDictOfListHelp,
            Dictionary<string, List<ObrivexHistory>> jqbHistoryDateOfShowForRectsDateDict, Dictionary<string, int> jqbPeriodForNSecondDict,
            Dictionary<string, int> obrivexPeriodforMinuteMulDict, Dictionary<string, int> obrivexPeriodForDayMulDict) {
            // Only the aggregate position query is sent, and only while a trader exists and the
            // login flag is set; the chart arguments are not read here.
            if (this.ctpTrader != null && this.obrivexCtpTradeLinkBool) {
                this.ctpTrader.QueryInvestorPosition();
            }
        }

        public void QueryPositionDetail(Dictionary<string, List<System.Windows.Controls.Canvas>> canvasDict, Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp,
            Dictionary<string, List<float>> kDanYuanScanleYHeightDict, Dictionary<string, double> kDanYuanWidthDict,
            Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi,
            Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictForMoXingDiy,
            System.Threading.SynchronizationContext m_Context, Dictionary<string, List<string>> rowDefStatueDictOfListHelp,
            Dictionary<string, List<ObrivexHistory>> jqbHistoryDateOfShowForRectsDateDict, Dictionary<string, int> jqbPeriodForNSecondDict,
            Dictionary<string, int> obrivexPeriodforMinuteMulDict, Dictionary<string, int> obrivexPeriodForDayMulDict) {
            // Restarts the position-detail retry timer; its response handler stops it on the first
            // record and rebuilds everything on the last.
            this.timerForQueryPositionDetail.Start();
        }

        /// <summary>
        /// Closes, at the quote's newest price, each position detail whose stop-loss the quote
        /// crossed (SlAfterRecNewDataHelp) and that is still open; sendBool false only looks.
        /// A detail with a close already on its way is skipped by CloseHelp.
        /// </summary>
        public void AddStopLossOrderType(Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend, Dictionary<string, OrderInsertAction> orderInsertActionDict,
            Dictionary<string, SlChuFaBoolDictPrice> slChuFaBoolDict, bool sendBool) {
            // The positionDetailDictExtend read here is the parameter, not the field with the same
            // name.
            foreach (KeyValuePair<string, SlChuFaBoolDictPrice> kv in slChuFaBoolDict) {
                CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend;
                // A detail is closed only if sending is on, its stop-loss was triggered, its key
                // exists in the given details and it still holds volume.
                if (sendBool && kv.Value.chuFaBool && positionDetailDictExtend.TryGetValue(kv.Key, out positionDetailExtend) && positionDetailExtend.Volume > 0) {
                    CloseHelp.JqbCtpOrderActionAndClose(this, positionDetailExtend, kv.Value.priceNew);
                }
            }
        }

        /// <summary>
        /// Sends the account query on each 1.5 second tick until
        /// ctpTrader_QueryTradingAccountResponse stops this timer.
        /// </summary>
        private void timerForQueryAccount_Tick(object sender, System.EventArgs e) {
            if ((this.ctpTrader != null
                        && this.obrivexCtpTradeLinkBool)) {
                this.ctpTrader.QueryTradingAccount();
            }
        }

        /// <summary>
        /// Sends the position-detail query on each 3 second tick until the first position-detail
        /// response stops this timer.
        /// </summary>
        private void timerForQueryPositionDetail_Tick(object sender, System.EventArgs e) {
            if ((this.ctpTrader != null
                        && this.obrivexCtpTradeLinkBool)) {
                this.ctpTrader.QueryInvestorPositionDetail();
            }
        }

        /// <summary>
        /// Sends the instrument query on each 4.5 second tick until the first instrument response
        /// stops this timer.
        /// </summary>
        private void timerForQueryInstrument_Tick(object sender, System.EventArgs e) {
            if ((this.ctpTrader != null
                        && this.obrivexCtpTradeLinkBool)) {
                // The retry asks with an empty string, while the login sends the user id for the
                // first instrument query.
                this.ctpTrader.QueryInstrument("");
            }
        }

        /// <summary>
        /// Settlement info responses are received and ignored.
        /// </summary>
        private void ctpTrader_QuerySettlementInfoResponse(CTPInterop.CTPTrader trader, CTPInterop.QuerySettlementInfoEventArgs args) {
        }

        /// <summary>
        /// The flag is cleared before Logout, so ticks stop sending queries at once; a second call
        /// does nothing because the flag is already false.
        /// </summary>
        public void UnLogin() {
            if ((this.ctpTrader != null
                        && this.obrivexCtpTradeLinkBool)) {
                this.obrivexCtpTradeLinkBool = false;
                this.ctpTrader.Logout();
            }
        }

        /// <summary>
        /// Logout responses are received and ignored.
        /// </summary>
        private void ctpTrader_UserLogoutResponse(object sender, CTPInterop.UserLogoutEventArgs args) {
        }

        /// <summary>
        /// Each instrument arrives as a separate response; the kept instruments are upserted under
        /// the shared lock, and the last one starts the one-per-second rate walk.
        /// </summary>
        private void ctpTrader_QueryInstrumentResponse(CTPInterop.CTPTrader trader, CTPInterop.QueryInstrumentEventArgs args) {
            // The timer is stopped on the first response, so the instrument query is not resent
            // while the rest of the records arrive.
            this.timerForQueryInstrument.Stop();
            try {
                // A failed response is only reported, and the timer stays stopped.
                if ((args.ResponseInfo.ErrorID > 1)) {
                    NotifyMessageHelp.ShowMessageWindow(args.ResponseInfo.Message + "|" + args.ResponseInfo.ErrorID);
                }
                else {
                    lock (Window1.jqbLockForRecData) {
                        // An instrument is kept only with a positive delivery year and month, a
                        // non-empty id, and a delivery month no later than the cut-off: with the
                        // cut-off on day 1 of month M of year Y+1, delivery in month M of Y+1 is
                        // kept and in month M+1 of Y+1 is dropped.
                        if ((((args.Instrument.DeliveryYear > 0)
                                    && ((args.Instrument.DeliveryMonth > 0)
                                    && ((new System.DateTime(args.Instrument.DeliveryYear, args.Instrument.DeliveryMonth, 1) <= this.dateTimeForNextYearCurrentMonthStar)
                                    && (!string.IsNullOrEmpty(args.Instrument.InstrumentID))))))) {
                            // A repeated id replaces the stored instrument, so a later query
                            // refreshes the data.
                            if ((!this.instrumentFieldDict.ContainsKey(args.Instrument.InstrumentID))) {
                                this.instrumentFieldDict.Add(args.Instrument.InstrumentID, args.Instrument);
                            }
                            else {
                                this.instrumentFieldDict[args.Instrument.InstrumentID] = args.Instrument;
                            }
                        }
                        // The rate walk starts on the last record even when that record itself was
                        // filtered out.
                        if (args.Islast) {
                            // One request per second is sent for the margin-rate and
                            // commission-rate queries.
                            timerForChaXunMaarginRate.Interval = new System.TimeSpan(0, 0, 1);
                            this.timerForChaXunMaarginRate.Tick += new System.EventHandler(this.timerForChaXunMaarginRate_Tick);
                            timerForChaXunMaarginRate.Start();
                            // Passes the kept instruments to the price-tick and rate helper once
                            // the list is complete.
                            PrickTickAndVolMulAndMarginRateAndComminHelp.InstrumentIdUpdate(this.instrumentFieldDict);
                        }
                    }
                }
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Sends one rate request per tick: with 3 instruments, ticks with indexOfSub 0, 1, 2 ask
        /// margin rates for keys 0, 1, 2, ticks 3, 4, 5 ask commission rates for the same keys, and
        /// the tick at 6 saves the dictionaries and stops the timer.
        /// </summary>
        private void timerForChaXunMaarginRate_Tick(object sender, System.EventArgs e) {
            try {
                string idList = "";
                // The key list is taken again on every tick, so the walk assumes the instrument
                // dictionary does not change while it runs.
                if ((this.indexOfSub < this.instrumentFieldDict.Count * 2)) {
                    if ((this.indexOfSub < this.instrumentFieldDict.Count)) {
                        idList = this.instrumentFieldDict.Keys.ToList()[this.indexOfSub];
                        if ((this.ctpTrader != null
                                    && this.obrivexCtpTradeLinkBool)) {
                            this.ctpTrader.QryInstrumentMarginRate(idList);
                        }
                        // The index moves on even when nothing was sent because the session is not
                        // logged in, so that instrument is skipped in this walk.
                        this.indexOfSub = (this.indexOfSub + 1);
                    }
                    else {
                        // Subtracting the count restarts at the first key for the commission-rate
                        // half.
                        idList = this.instrumentFieldDict.Keys.ToList()[(this.indexOfSub - this.instrumentFieldDict.Count)];
                        if ((this.ctpTrader != null
                                    && this.obrivexCtpTradeLinkBool)) {
                            this.ctpTrader.QryInstrumentCommissionRate(idList);
                        }
                        this.indexOfSub = (this.indexOfSub + 1);
                    }
                }
                else {
                    // Once both halves are done, the instrument, margin-rate and commission-rate
                    // dictionaries are handed to the helper that stores them for the user.
                    CtpTradeInstrumentDictAndDictSerAndDesHelp.ObrivexInstrumentDictAndAndSerEnd(this.obrivexUserId, this.instrumentFieldDict, this.marginRateDict, this.commisionRateDict);
                    timerForChaXunMaarginRate.Stop();
                }
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Stores a margin-rate record under the shared lock, for instruments with a non-empty id.
        /// </summary>
        private void ctpTrader_QueryInstrumentMarginRateResponse(CTPInterop.CTPTrader trader, CTPInterop.QueryInstrumentMarginRateEventArgs args) {
            try {
                if ((args.ResponseInfo.ErrorID > 1)) {
                    NotifyMessageHelp.ShowMessageWindow(args.ResponseInfo.Message + "|" + args.ResponseInfo.ErrorID);
                }
                else {
                    lock (Window1.jqbLockForRecData) {
                        // Only the first margin rate for an instrument is kept; later responses
                        // for the same id are ignored.
                        if (((!string.IsNullOrEmpty(args.instrumentMarginRate.InstrumentID))
                                    && (!this.marginRateDict.ContainsKey(args.instrumentMarginRate.InstrumentID)))) {
                            this.marginRateDict.Add(args.instrumentMarginRate.InstrumentID, args.instrumentMarginRate);
                        }
                    }
                }
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Stores a commission-rate record under the shared lock, replacing any earlier record for
        /// the same instrument id.
        /// </summary>
        private void ctpTrader_QueryInstrumentCommissionRateResponse(CTPInterop.CTPTrader trader, CTPInterop.QueryInstrumentCommissionRateEventArgs args) {
            try {
                if ((args.ResponseInfo.ErrorID > 1)) {
                    NotifyMessageHelp.ShowMessageWindow(args.ResponseInfo.Message + "|" + args.ResponseInfo.ErrorID);
                }
                else {
                    lock (Window1.jqbLockForRecData) {
                        // Records with an empty instrument id are dropped.
                        if ((!string.IsNullOrEmpty(args.instrumentComissionRate.InstrumentID))) {
                            if ((!this.commisionRateDict.ContainsKey(args.instrumentComissionRate.InstrumentID))) {
                                this.commisionRateDict.Add(args.instrumentComissionRate.InstrumentID, args.instrumentComissionRate);
                            }
                            else {
                                this.commisionRateDict[args.instrumentComissionRate.InstrumentID] = args.instrumentComissionRate;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Stops the account retry timer and replaces the account with a copy of the broker's
        /// figures.
        /// </summary>
        private void ctpTrader_QueryTradingAccountResponse(CTPInterop.CTPTrader trader, CTPInterop.QueryTradingAccountEventArgs args) {
            this.timerForQueryAccount.Stop();
            try {
                if ((args.ResponseInfo.ErrorID > 1)) {
                    NotifyMessageHelp.ShowMessageWindow(args.ResponseInfo.Message + "|" + args.ResponseInfo.ErrorID);
                }
                else {
                    lock (Window1.jqbLockForRecData) {
                        // The whole account object is replaced, so values the order and trade
                        // handlers added to it give way to the broker's figures.
                        this.account = args.Account.Clone();
                    }
                }
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Collects one position-detail record per response; the last record rebuilds all position,
        /// order, trade and stop-loss/take-profit state, which the order and trade returns then
        /// update one at a time.
        /// </summary>
        private void ctpTrader_QueryInvestorPositionDetailResponse(CTPInterop.CTPTrader trader, CTPInterop.QueryInvestorPositionDetailEventArgs args) {
            // Stopping on the first record ends the retries while the rest of the records arrive.
            this.timerForQueryPositionDetail.Stop();
            try {
                if ((args.ResponseInfo.ErrorID > 1)) {
                    NotifyMessageHelp.ShowMessageWindow(args.ResponseInfo.Message + "|" + args.ResponseInfo.ErrorID);
                }
                else {
                    lock (Window1.jqbLockForRecData) {
                        SolbeTix.CThostFtdcInvestorPositionDetailField tempBefore = args.PositionDetail;
                        // A record whose BrokerID is empty is not stored, but its Islast flag is
                        // still handled below.
                        if ((!string.IsNullOrEmpty(tempBefore.BrokerID))) {
                            tempBefore = ObrivexCtpPositionDetailHelp.StringTrim(tempBefore);
                            ObrivexCtpPositionDetailHelp.ObrivexPositionDetailAddFromQuery(ref this.positionDetailDict, tempBefore);
                        }
                        // 查询完成
                        if (args.Islast) {
                            // From here on, order and trade returns update the account, positions,
                            // grids and storage.
                            this.positionDetailQueryFinsshed = true;
                            // The check three seconds later looks for fills newer than ten seconds
                            // and, if any are found, rebuilds everything from a new query.
                            timerAfterQueryPositionDetail.Interval = new System.TimeSpan(0, 0, 3);
                            this.timerAfterQueryPositionDetail.Tick += new System.EventHandler(this.timerAfterQueryPositionDetail_Tick);
                            this.timerAfterQueryPositionDetail.Start();
                            // Orders, trades and details are sorted by key before anything is
                            // derived from them or shown.
                            this.ObrivexOrderDictSort();
                            this.tradeDict = JqbDictHelp.JqbDictSortByKey(this.tradeDict);
                            this.positionDetailDict = JqbDictHelp.JqbDictSortByKey(this.positionDetailDict);
                            System.Collections.Generic.List<string> keyList = new System.Collections.Generic.List<string>();
                            // Brings the details up to date with the newest quotes, before the
                            // account profit is computed from them.
                            ObrivexCtpPositionDetailHelp.ObrivexPositonDetailUpdateAfterRecObrivexReport(ref this.positionDetailDict, ref keyList, Window1.jqbQihuoAllNewestDict, this.instrumentFieldDict);
                            JqbCtpAccountFieldHelp.JqbCtpAccountProfitUpdate(ref this.account, this.positionDetailDict);
                            // Aggregate positions are derived from the details and orders,
                            // replacing the previous positionDict.
                            this.positionDict = JqbCtpPositionHelp.JqbCtpPositionDictGetFromPositionDetailDict(this.positionDetailDict, this.orderDict);
                            // The extended details are built from the trades in memory, not from
                            // the broker's details, and then sorted by key.
                            this.positionDetailDictExtend = ObrivexPositionDetailExtentHelp.CreatePositionDetailDictExtend(trader.InvestorID, trader.loginField.TradingDay, this.instrumentFieldDict, this.marginRateDict, this.tradeDict);
                            this.positionDetailDictExtend = global::ClientMethodClass.JqbDictHelp.JqbDictSortByKey(this.positionDetailDictExtend);
                            // Must run after the extended details exist: it applies to them each
                            // in-memory trade that is not yet in SQLite.
                            this.TradeCheckAndReadFromSqlite(trader.InvestorID);
                            // Compares the broker's positions and details with the extended
                            // details and may change the extended details by ref, so it runs
                            // before their aggregates and SL/TP values are set.
                            PositionCheckHelp.PositionCheck(this.positionDict, this.positionDetailDict, ref this.positionDetailDictExtend, this.ctpTrader.InvestorID, this.ctpTrader.FrontID, this.ctpTrader.SessionID, this.accountSubDict);
                            // Extended aggregate positions are derived last, from the checked
                            // extended details.
                            this.positionDictExtend = JqbCtpPositionHelpExtend.JqbCtpPositionDictGetFromPositionDetailDict(this.positionDetailDictExtend, this.orderDict);
                            // 持仓保护止损止盈读取
                            this.positionDetailSlTpDict = PositionDetailSlTpForSqliteHelp.ReadeFromSqlite(ctpTrader.InvestorID);
                            // Stored SL/TP values are applied only after the extended details are
                            // final.
                            this.PositionDetailSlTpSetValue();
                            // The grids are filled and CtpRecQueryInvestorPositionDetailEvent is
                            // raised only when this investor is the one shown.
                            if ((JqbDataGridShowHelp.userIdShow == trader.InvestorID)) {
                                JqbDataGridShowHelp.JqbDataGridInit(this.account, this.positionDetailDict, this.orderDict, this.orderDictGuaDan, this.tradeDict, this.positionDict, this.positionDetailDictExtend, this.positionDictExtend);
                                if ((this.CtpRecQueryInvestorPositionDetailEvent != null)) {
                                    this.CtpRecQueryInvestorPositionDetailEvent(trader, args);
                                }
                            }
                            // 恢复操作提示信息
                            PositionDetailCloseStatusDictHelp.Init(ref this.positionDetailCloseStatusHelpDict, this.orderInsertActionDict, this.orderDictGuaDan, this.positionDetailDictExtend);
                        }
                    }
                }
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Copies SL and TP from each stored record onto the extended detail with the same key;
        /// records without a matching detail are left in positionDetailSlTpDict untouched.
        /// </summary>
        private void PositionDetailSlTpSetValue() {
            foreach (System.Collections.Generic.KeyValuePair<string, PositionDetailSlTpForSqlite> kv in positionDetailSlTpDict) {
                if (this.positionDetailDictExtend.ContainsKey(kv.Key)) {
                    this.positionDetailDictExtend[kv.Key].SL = kv.Value.sl;
                    this.positionDetailDictExtend[kv.Key].TP = kv.Value.tp;
                }
            }
        }

        /// <summary>
        /// Merges the trades stored in SQLite with the trades in memory: in-memory trades that are
        /// not stored are applied to the extended details and written to SQLite, and every stored
        /// or new trade is added to the display grouping.
        /// </summary>
        private void TradeCheckAndReadFromSqlite(string investorId) {
            // 成交
            System.Collections.Generic.List<TradeForSqlite> tempStrList = TradeSqliteHelp.ReadeFromSqlite(investorId);
            this.closeSourceDict = CloseSourceDictHelp.CloseSourceInit(investorId);
            System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcTradeFieldExtend> tempDictTableTrade = new System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcTradeFieldExtend>();
            // Stored trades are keyed the same way as tradeDict; if two stored rows share a key,
            // the first one is kept.
            foreach (TradeForSqlite tdSql in tempStrList) {
                SolbeTix.CThostFtdcTradeFieldExtend tempTrade = JqbCtpTradeFiledHelp.TradeSenderToTrade(tdSql);
                string tempKeyTrade = JqbCtpTradeFiledHelp.GetKeyForTradeDict(tempTrade);
                if ((!tempDictTableTrade.ContainsKey(tempKeyTrade))) {
                    tempDictTableTrade.Add(tempKeyTrade, tempTrade);
                }
            }
            // Trades already stored are not applied again here; only the new ones change the
            // extended details, the close sources and the SL/TP records.
            foreach (System.Collections.Generic.KeyValuePair<string, SolbeTix.CThostFtdcTradeFieldExtend> kv in this.tradeDict) {
                // key不一致就add
                if ((!tempDictTableTrade.ContainsKey(kv.Key))) {
                    tempDictTableTrade.Add(kv.Key, kv.Value);
                    System.Collections.Generic.List<string> useStrList = new System.Collections.Generic.List<string>();
                    double dbCloseProfit = 0;
                    double dbMargin = 0;
                    bool closeAllBool = false;
                    // 依据成交反推持仓成交合约信息
                    ObrivexCtpPositionDetailHelpExtend.ObrivexCtpPositionDeatilUpdateFromTradeReturn(kv.Value, ref this.positionDetailDictExtend, this.instrumentFieldDict, this.marginRateDict, ref useStrList, ref dbCloseProfit, ref dbMargin, ref closeAllBool);
                    // 成交数据保存
                    TradeSqliteHelp.TradeWriteTpl(investorId, kv.Value);
                    // The new trade is added to the display grouping here, and again by the last
                    // loop, because it is also placed in tempDictTableTrade.
                    JqbCtpTradeFiledHelp.TradeDictShowHelp(kv.Value, this.tradeDictForShow);
                    System.Collections.Generic.List<string> tempListCloseSource;
                    // The close-source entries are updated with the detail keys the trade used,
                    // taken from useStrList.
                    CloseSourceDictHelp.CloseSourceDictUpdate(kv.Value, useStrList, out tempListCloseSource, this.ctpTrader.InvestorID, ref this.closeSourceDict);
                    OrderSysIdInfo tempOrderSysIdInfo = new OrderSysIdInfo();
                    string tempOrderSysId = kv.Value.OrderSysID;
                    // SL/TP records are updated only for trades whose OrderSysID was seen in an
                    // order return.
                    if (this.orderSysIdInfoDict.ContainsKey(tempOrderSysId)) {
                        tempOrderSysIdInfo = this.orderSysIdInfoDict[tempOrderSysId];
                        // 持仓保护止损数据保存
                        PositionDetailSlTpForSqlite.AddOrUpDateRecodeByTradeVolumeChang(this.ctpTrader, kv.Value, tempOrderSysIdInfo, ref this.positionDetailDictExtend, ref this.positionDetailSlTpDict);
                    }
                }
            }
            // 不在服务器返回值内的tableTrade记录的成交记录，也要和服务器的成交记录合并。
            foreach (System.Collections.Generic.KeyValuePair<string, SolbeTix.CThostFtdcTradeFieldExtend> kv in tempDictTableTrade) {
                // Puts every stored trade, and each newly added one, in the display grouping.
                JqbCtpTradeFiledHelp.TradeDictShowHelp(kv.Value, this.tradeDictForShow);
            }
        }

        /// <summary>
        /// Rebuilds orderDict in insert-time order while keeping the CTP order keys.
        /// </summary>
        private void ObrivexOrderDictSort() {
            System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcOrderFieldExtend> tempDict = new System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcOrderFieldExtend>();
            // The running count is appended to InsertTime so orders with the same time still get
            // different temporary keys: two orders at 09:30:01 become 09:30:011 and 09:30:012.
            int cishu = 0;
            System.Collections.Generic.List<string> sortList = System.Linq.Enumerable.ToList(this.orderDict.Keys);
            foreach (string sortStr in sortList) {
                SolbeTix.CThostFtdcOrderFieldExtend tempOrderFieldExtend = this.orderDict[sortStr];
                cishu = (cishu + 1);
                tempDict.Add((tempOrderFieldExtend.InsertTime + cishu.ToString()), tempOrderFieldExtend);
            }
            System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcOrderFieldExtend> tempDictSort = JqbDictHelp.JqbDictSortByKey(tempDict);
            // The orders are added back under their CTP order keys after clearing, so the
            // dictionary is refilled in the sorted order.
            this.orderDict.Clear();
            foreach (System.Collections.Generic.KeyValuePair<string, SolbeTix.CThostFtdcOrderFieldExtend> kv in tempDictSort) {
                this.orderDict.Add(JqbCtpOrderHelp.JqbOrderKeyForCtp(kv.Value), kv.Value);
            }
        }

        /// <summary>
        /// Runs three seconds after a full position query: if any fill is newer than ten seconds,
        /// it throws the position state away and queries again; otherwise it stops.
        /// </summary>
        private void timerAfterQueryPositionDetail_Tick(object sender, System.EventArgs e) {
            try {
                lock (Window1.jqbLockForRecData) {
                // Trade times are combined with today's date: a tick at 10:00:03 counts a trade at
                // 09:59:58 as recent, because it is later than 09:59:53.
                System.DateTime tenSecondsAgo = DateTime.Now.AddSeconds(-10);
                bool doTiaoZhengBool = false;
                foreach (System.Collections.Generic.KeyValuePair<string, SolbeTix.CThostFtdcTradeFieldExtend> kv in this.tradeDict) {
                    SolbeTix.CThostFtdcTradeFieldExtend cthostTrade = kv.Value;
                    if ((JqbQiHuoDATEandTIMEHelp.GetCtpDateTime(DateTime.Now.ToString("yyyyMMdd"), cthostTrade.TradeTime) > tenSecondsAgo)) {
                        doTiaoZhengBool = true;
                    }
                }
                // Clearing the flag makes order and trade returns skip their account, position and
                // storage updates until the next last position-detail record rebuilds everything;
                // tradeDict itself is kept.
                if (doTiaoZhengBool) {
                    this.positionDetailDict.Clear();
                    this.positionDetailDictExtend.Clear();
                    this.positionDict.Clear();
                    this.positionDictExtend.Clear();
                    this.tradeDictForShow.Clear();
                    this.positionDetailQueryFinsshed = false;
                    this.timerForQueryAccount.Start();
                    this.timerForQueryPositionDetail.Start();
                }
                else {
                    // The timer stops only when no recent fill is found, so a busy period keeps
                    // this check repeating.
                    this.timerAfterQueryPositionDetail.Stop();
                }
                }
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        public event CtpRecQueryInvestorPositionDetailHandler CtpRecQueryInvestorPositionDetailEvent;

        /// <summary>
        /// Records each order return under the shared lock: it computes the frozen amounts, takes
        /// the stored attributes, and upserts orderDict, orderSysIdInfoDict and the working-order
        /// list; once the position query is finished, it also updates the account, positions, grids
        /// and close status.
        /// </summary>
        private void ctpTrader_ReturnOrderResponse(CTPInterop.CTPTrader trader, CTPInterop.ReturnOrderEventArgs args) {
            try {
                lock (Window1.jqbLockForRecData) {
                    SolbeTix.CThostFtdcOrderField tempOrder = args.Order;
                    // orderExtend
                    SolbeTix.CThostFtdcOrderFieldExtend orderExtend = tempOrder.Clone();
                    // Frozen margin and commission are computed from the instrument and rate
                    // dictionaries before the order is stored.
                    JqbCtpOrderHelp.JqbCtpOrderFrozenUpdateAfterRecOrder(ref orderExtend, instrumentFieldDict, marginRateDict, commisionRateDict);
                    // This key joins orderDict, orderDictGuaDan and orderInsertActionDict for the
                    // same order.
                    string orderKeyNow = JqbCtpOrderHelp.JqbOrderKeyForCtp(orderExtend);
                    // OrderInsertAction类
                    if (this.orderInsertActionDict.ContainsKey(orderKeyNow)) {
                        // Orders with a stored insert action get back their sender, SL, TP and
                        // close target from it.
                        orderExtend.Sender = this.orderInsertActionDict[orderKeyNow].sender;
                        orderExtend.SL = this.orderInsertActionDict[orderKeyNow].sl;
                        orderExtend.TP = this.orderInsertActionDict[orderKeyNow].tp;
                        orderExtend.TradeDateForCloseOrder = this.orderInsertActionDict[orderKeyNow].tradeDateForCloseOrder;
                        orderExtend.TradeIDForCloseOrder = this.orderInsertActionDict[orderKeyNow].tradeIDForCloseOrder;
                        orderExtend.DirectionForCloseOrder = this.orderInsertActionDict[orderKeyNow].directionForCloseOrder;
                    }
                    else {
                        // Other orders get the sender of the account sub that matches the order's
                        // own FrontID and SessionID.
                        orderExtend.Sender = AccountSubHelp.GetSender(AccountSubHelp.ObrivexGetKeyForAccountSubDict(orderExtend.FrontID, orderExtend.SessionID), this.accountSubDict);
                    }
                    // orderDict
                    if ((!this.orderDict.ContainsKey(orderKeyNow))) {
                        this.orderDict.Add(orderKeyNow, orderExtend);
                    }
                    else {
                        // A later return for the same order replaces the stored one, so orderDict
                        // always holds its latest status.
                        this.orderDict[orderKeyNow] = orderExtend;
                    }

                    // orderSysIdInfoDict
                    if ((!this.orderSysIdInfoDict.ContainsKey(orderExtend.OrderSysID))) {
                        // The first return seen for an OrderSysID fixes the attributes later
                        // trades read; later returns do not change them.
                        OrderSysIdInfo tempOrderSysIdInfo = new OrderSysIdInfo();
                        tempOrderSysIdInfo.sender = orderExtend.Sender;
                        tempOrderSysIdInfo.sl = orderExtend.SL;
                        tempOrderSysIdInfo.tp = orderExtend.TP;
                        tempOrderSysIdInfo.tradeDateForCloseOrder = orderExtend.TradeDateForCloseOrder;
                        tempOrderSysIdInfo.tradeIDForCloseOrder = orderExtend.TradeIDForCloseOrder;
                        tempOrderSysIdInfo.directionForCloseOrder = orderExtend.DirectionForCloseOrder;
                        this.orderSysIdInfoDict.Add(orderExtend.OrderSysID, tempOrderSysIdInfo);
                    }
                    // orderDictGuaDan
                    bool guaDanRemoveBool = false;
                    // The check decides whether the order stays in the working list or is taken
                    // out of it.
                    bool GuaDanBool = JqbCtpOrderHelp.GuaDanBool(orderExtend);
                    if (GuaDanBool) {
                        if ((!this.orderDictGuaDan.ContainsKey(orderKeyNow))) {
                            this.orderDictGuaDan.Add(orderKeyNow, orderExtend);
                        }
                        else {
                            this.orderDictGuaDan[orderKeyNow] = orderExtend;
                        }
                    }
                    else {
                        // guaDanRemoveBool marks an order that has just left the working list, so
                        // the display can remove its row.
                        if (this.orderDictGuaDan.ContainsKey(orderKeyNow)) {
                            this.orderDictGuaDan.Remove(orderKeyNow);
                            guaDanRemoveBool = true;
                        }
                    }
                    // positionDetailQueryFinsshed
                    if (this.positionDetailQueryFinsshed) {
                        // account
                        JqbCtpAccountFieldHelp.JqbCtpAccountUpdateAfterRecOrder(ref this.account, orderDict);
                        // positionDict
                        string tempStringPositionKey = JqbCtpPositionHelp.JqbPositionDictDongJieUpdateFromOrder(ref this.positionDict, orderDict, tempOrder.InstrumentID, tempOrder.Direction);
                        // The extended positions' frozen amounts are updated by instrument,
                        // direction and sender, while the plain positions use only instrument and
                        // direction.
                        string strPositionExtenKey = JqbCtpPositionHelpExtend.JqbPositionDictDongJieUpdateFromOrder(ref this.positionDictExtend, orderDict, tempOrder.InstrumentID, tempOrder.Direction, orderExtend.Sender);
                        if ((JqbDataGridShowHelp.userIdShow == trader.InvestorID)) {
                            // InsertTime is corrected only on this path, right before the order is
                            // shown.
                            orderExtend.InsertTime = InsertTimeJiaoZheng(orderExtend.InsertDate, orderExtend.InsertTime);
                            JqbDataGridShowHelp.JqbDataGridForOrderUpdate(orderExtend); JqbDataGridShowHelp.JqbDataGridForOrderGuaDanUpdate(orderExtend, guaDanRemoveBool, GuaDanBool);
                            JqbDataGridShowHelp.JqbAccountObsservableUpdateDongJieAfterRecOrder(account);
                            JqbDataGridShowHelp.JqbPositonObsservableUpdateDongJieAfterRecOrder(positionDict, tempStringPositionKey);
                            JqbDataGridShowHelp.JqbPositonObsservableUpdateDongJieAfterRecOrderExtend(positionDictExtend, strPositionExtenKey);
                            if ((this.CtpRecOrderEvent != null)) {
                                this.CtpRecOrderEvent(trader, orderExtend, args);
                            }
                            // The popup is shown only for the investor that is shown.
                            NotifyMessageForOrder(orderExtend);
                        }
                        // The close status is cleared for every investor once the query is
                        // finished, not only for the one shown.
                        PositionDetailCloseStatusDictHelp.ClearAfterRecOrder(orderExtend, ref this.positionDetailCloseStatusHelpDict);
                        // orderActionHelpDict
                        OrderActionHelpClass.OrderReturnActionHelp(this, args.Order, ref this.orderActionHelpDict);
                    }
                }
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the popup text from sender, instrument, direction, offset, price, volume, status
        /// label and status message.
        /// </summary>
        private static void NotifyMessageForOrder(SolbeTix.CThostFtdcOrderFieldExtend orderExtend) {
            string orderActionString = "已委托";
            // AllTraded is labelled as traded, and only that status, NoTradeQueueing or Canceled
            // raises a popup, apart from the partial-cancel case.
            if ((orderExtend.OrderStatus == SolbeTix.CTPOrderStatusType.AllTraded)) {
                orderActionString = "已成交";
            }
            string temp = String.Concat(new string[] { orderExtend.Sender, ObrivexPublicDefine.MiddleWhiteSpace, orderExtend.InstrumentID, ObrivexPublicDefine.MiddleWhiteSpace, orderExtend.Direction.ToString(), ObrivexPublicDefine.MiddleWhiteSpace, CtpEnumHelp.JqbGetOrderComOffsetFlagChineseName(orderExtend.CombOffsetFlag), "委托价格：", orderExtend.LimitPrice.ToString(), "委托数量：", orderExtend.VolumeTotalOriginal.ToString(), ObrivexPublicDefine.MiddleWhiteSpace, orderActionString, ObrivexPublicDefine.MiddleWhiteSpace, CtpEnumHelp.StatusMsg(orderExtend.StatusMsg) });
            // A status message that contains the partial-cancel text uses the cancel window and
            // returns, whatever the order status is.
            if (CtpEnumHelp.StatusMsg(orderExtend.StatusMsg).Contains("部分撤单")) {
                NotifyMessageHelp.ShowMessageWindowForCancel(NotifyMessageHelp.HaveOrderMessage, temp);
                return;
            }
            if (((orderExtend.OrderStatus == SolbeTix.CTPOrderStatusType.NoTradeQueueing)
                        || (orderExtend.OrderStatus == SolbeTix.CTPOrderStatusType.AllTraded)
                        || (orderExtend.OrderStatus == SolbeTix.CTPOrderStatusType.Canceled))) {
                NotifyMessageHelp.ShowMessageWindow(NotifyMessageHelp.HaveOrderMessage, temp);
            }
        }

        public event CtpRecOrderHandler CtpRecOrderEvent;

        /// <summary>
        /// Records each fill in tradeDict under the shared lock; once the position query is
        /// finished, it also applies the fill to both detail models, the account, positions, close
        /// sources, SL/TP records, grids and SQLite.
        /// </summary>
        private void ctpTrader_ReturnTradeResponse(CTPInterop.CTPTrader trader, CTPInterop.ReturnTradeEventArgs args) {
            try {
                lock (Window1.jqbLockForRecData) {
                    SolbeTix.CThostFtdcTradeField tempTrade = args.Trade;
                    // tradeExtend
                    SolbeTix.CThostFtdcTradeFieldExtend tradeExtend = tempTrade.Clone();
                    string orderSysID = tradeExtend.OrderSysID;
                    OrderSysIdInfo tempOrderSysIdInfo = new OrderSysIdInfo();
                    // Fills whose OrderSysID was seen in an order return get their sender and
                    // close target from it; the same info goes on to the detail and SL/TP updates.
                    if (this.orderSysIdInfoDict.ContainsKey(orderSysID)) {
                        tempOrderSysIdInfo = this.orderSysIdInfoDict[orderSysID];
                        tradeExtend.Sender = tempOrderSysIdInfo.sender;
                        tradeExtend.TradeDateForCloseOrder = tempOrderSysIdInfo.tradeDateForCloseOrder;
                        tradeExtend.TradeIDForCloseOrder = tempOrderSysIdInfo.tradeIDForCloseOrder;
                        tradeExtend.DirectionForCloseOrder = tempOrderSysIdInfo.directionForCloseOrder;
                    }
                    else {
                        // Other fills use the account sub matching this trader's own FrontID and
                        // SessionID, not the order's.
                        tradeExtend.Sender = AccountSubHelp.GetSender(AccountSubHelp.ObrivexGetKeyForAccountSubDict(trader.FrontID, trader.SessionID), this.accountSubDict);
                    }
                    string tradeKeyNow = JqbCtpTradeFiledHelp.GetKeyForTradeDict(tradeExtend);
                    // tradeDict is updated even before the query finishes; such fills are later
                    // applied by TradeCheckAndReadFromSqlite if they are not yet in SQLite.
                    if ((!this.tradeDict.ContainsKey(tradeKeyNow))) {
                        this.tradeDict.Add(tradeKeyNow, tradeExtend);
                    }
                    else {
                        this.tradeDict[tradeKeyNow] = tradeExtend;
                    }
                    // The fill is written to SQLite only on this path, after the grids, so fills
                    // that arrive earlier are stored only later, through
                    // TradeCheckAndReadFromSqlite.
                    if (this.positionDetailQueryFinsshed) {
                        System.Collections.Generic.List<string> useStrList = new System.Collections.Generic.List<string>();
                        double dbCloseProfit = 0;
                        double dbMargin = 0;
                        // The plain details are updated from the broker's trade record and report
                        // the detail keys used, the realised profit and the change in margin.
                        ObrivexCtpPositionDetailHelp.ObrivexCtpPositionDeatilUpdateFromTradeReturn(tempTrade, ref this.positionDetailDict, this.instrumentFieldDict, this.marginRateDict, ref useStrList, ref dbCloseProfit, ref dbMargin, tempOrderSysIdInfo);
                        // Realised profit moves from position profit to close profit: with 200 and
                        // -3000 returned, CloseProfit rises by 200, PositionProfit falls by 200,
                        // and CurrMargin falls by 3000.
                        this.account.CloseProfit = (this.account.CloseProfit + dbCloseProfit);
                        this.account.PositionProfit = (this.account.PositionProfit - dbCloseProfit);
                        this.account.CurrMargin = (this.account.CurrMargin + dbMargin);
                        System.Collections.Generic.List<string> useStrListExtend = new System.Collections.Generic.List<string>();
                        double dbCloseProfitExtend = 0;
                        double dbMarginExtend = 0;
                        bool closeAllBoolExtend = false;
                        // 依据成交反推持仓成交合约信息
                        ObrivexCtpPositionDetailHelpExtend.ObrivexCtpPositionDeatilUpdateFromTradeReturn(tradeExtend, ref this.positionDetailDictExtend, this.instrumentFieldDict, this.marginRateDict, ref useStrListExtend, ref dbCloseProfitExtend, ref dbMarginExtend, ref closeAllBoolExtend);
                        // The extended details are updated separately, from the extended trade,
                        // and their used keys feed the close sources and the extended grid.
                        JqbCtpTradeFiledHelp.TradeDictShowHelp(tradeExtend, this.tradeDictForShow);
                        // 读取平仓匹配来源
                        System.Collections.Generic.List<string> openTradeKeyList;
                        // openTradeKeyList receives the open trades this fill was matched against
                        // and is passed on to CtpRecTradeEvent.
                        CloseSourceDictHelp.CloseSourceDictUpdate(tradeExtend, useStrListExtend, out openTradeKeyList, ctpTrader.InvestorID, ref this.closeSourceDict);
                        // Commission is added to the account from the trade and the instrument and
                        // commission-rate dictionaries.
                        JqbCtpAccountFieldHelp.JqbCtpAccountUpdateForCommissionAfterRecTrade(ref account, tempTrade, instrumentFieldDict, commisionRateDict);
                        // 更新
                        JqbCtpPositionHelp.JqbCtpPositionDictGetFromPositionDetailDict(ref positionDict, positionDetailDict, orderDict, tradeExtend.InstrumentID);
                        // Only the traded instrument's aggregates are rebuilt; the extended ones
                        // also use the fill's sender.
                        JqbCtpPositionHelpExtend.JqbCtpPositionDictGetFromPositionDetailDict(ref positionDictExtend, positionDetailDictExtend, orderDict, tradeExtend.InstrumentID, tradeExtend.Sender);
                        // 持仓保护止损数据保存
                        PositionDetailSlTpForSqlite.AddOrUpDateRecodeByTradeVolumeChang(this.ctpTrader, tradeExtend, tempOrderSysIdInfo, ref this.positionDetailDictExtend, ref this.positionDetailSlTpDict);
                        // Grid updates, CtpRecTradeEvent and the popup happen only for the
                        // investor that is shown.
                        if ((JqbDataGridShowHelp.userIdShow == trader.InvestorID)) {
                            JqbDataGridShowHelp.JqbDataGridForTradeUpdate(tradeExtend);
                            // 更新
                            JqbDataGridShowHelp.JqbDataGridForPositionDetailUpdateAfterRecTrade(trader, useStrList, tradeExtend, positionDetailDict, tradeDict);
                            // 更新
                            JqbDataGridShowHelp.JqbDataGridForPositionDetailUpdateAfterRecTradeExtend(trader, useStrListExtend, tradeExtend, positionDetailDictExtend, tradeDict);
                            JqbDataGridShowHelp.JqbAccountObsservableUpdateCommisionAfterRecTrade(account);
                            JqbDataGridShowHelp.JqbPositonObsservableUpdateAfterRecTrade(positionDict, tempTrade);
                            JqbDataGridShowHelp.JqbPositonObsservableUpdateAfterRecTradeExtend(positionDictExtend, tradeExtend);
                            if ((this.CtpRecTradeEvent != null)) {
                                this.CtpRecTradeEvent(trader, tradeExtend, openTradeKeyList, closeAllBoolExtend, args);
                            }
                            NotifyMessageHelp.ShowMessageWindow(NotifyMessageHelp.HaveTradeMessage, (tradeExtend.Sender + (ObrivexPublicDefine.MiddleWhiteSpace + (tradeExtend.InstrumentID + (ObrivexPublicDefine.MiddleWhiteSpace + (tradeExtend.Direction + (ObrivexPublicDefine.MiddleWhiteSpace + (tradeExtend.OffsetFlag + (ObrivexPublicDefine.MiddleWhiteSpace + (tradeExtend.Price.ToString() + ("委托数量：" + tradeExtend.Volume.ToString())))))))))));
                        }
                        // 成交数据保存
                        TradeSqliteHelp.TradeWriteTpl(trader.InvestorID, tradeExtend);
                    }
                }
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        public event CtpRecTradeHandler CtpRecTradeEvent;

        public event CtpRecPositionDetailUpdateHandler CtpRecPositionDetailUpdateEvent;

        /// <summary>
        /// Passes the deletion request, the detail to close and its close price to
        /// OrderActionHelpClass with this session's action dictionary; failures are shown in a
        /// message box.
        /// </summary>
        private void ctpTrader_DeleteOrderEvent(SolbeTix.CThostFtdcOrderField order, SolbeTix.CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend, float priceForClose) {
            try {
                OrderActionHelpClass.ProcessForOrderOptActionHelp(order, positionDetailExtend, priceForClose, ref this.orderActionHelpDict);
            }
            catch (System.Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 矫正
        /// </summary>
        public static string InsertTimeJiaoZheng(string insertDate, string insertTime) {
            // The date and time are parsed together; only the day of the month decides whether the
            // time changes.
            System.DateTime tempDate = JqbQiHuoDATEandTIMEHelp.GetCtpDateTime(insertDate, insertTime);
            // Days 8 and later keep the time as given: on day 8, 09:00:00 stays 09:00:00.
            if ((tempDate.Day > 7)) {
                return insertTime;
            }
            // Days 1 to 7 add seven minutes: on day 3, 09:00:00 becomes 09:07:00, and 23:58:00
            // becomes 00:05:00 because only the time is returned.
            return tempDate.AddMinutes(7).ToString("HH:mm:ss");
        }

        /// <summary>
        /// Signature of CtpRecOrderEvent, which carries the extended order with its stored sender,
        /// SL, TP and close target.
        /// </summary>
        public delegate void CtpRecOrderHandler(CTPInterop.CTPTrader trader, SolbeTix.CThostFtdcOrderFieldExtend orderExtend, CTPInterop.ReturnOrderEventArgs args);

        /// <summary>
        /// Signature of CtpRecPositionDetailUpdateEvent, with the keys of the changed position
        /// details.
        /// </summary>
        public delegate void CtpRecPositionDetailUpdateHandler(CTPInterop.CTPTrader trader, System.Collections.Generic.List<string> keyListForPositionDetailUpdate, CTPInterop.ReturnTradeEventArgs args);

        /// <summary>
        /// Signature of CtpRecQueryInvestorPositionDetailEvent, raised on the last position-detail
        /// record for the investor that is shown.
        /// </summary>
        public delegate void CtpRecQueryInvestorPositionDetailHandler(CTPInterop.CTPTrader trader, CTPInterop.QueryInvestorPositionDetailEventArgs args);

        /// <summary>
        /// Signature of CtpRecTradeEvent: openTradeKeyList and closeAllBool come from the
        /// close-source and extended-detail updates of the same fill.
        /// </summary>
        public delegate void CtpRecTradeHandler(CTPInterop.CTPTrader trader, SolbeTix.CThostFtdcTradeFieldExtend tradeExtend, System.Collections.Generic.List<string> openTradeKeyList, bool closeAllBool, CTPInterop.ReturnTradeEventArgs args);

        /// <summary>
        /// Signature of CtpUserLoginEvent, called with the trader's sender and login arguments.
        /// </summary>
        public delegate void CtpUserLoginHandler(object sender, CTPInterop.UserLoginEventArgs args);
    }
}
