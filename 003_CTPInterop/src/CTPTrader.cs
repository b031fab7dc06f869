#define TRACE
using System;
using System.Diagnostics;
using SolbeTix;

namespace CTPInterop
{
    #region CTPTrader
    public class CTPTrader : IDisposable
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// 创建交易请求实例
        /// </summary>
        public CTPTrader()
        {
            _instance = CTPWrapper.CreateTraderApi("");
            _listener = new CTPTraderListener();
            _listener.trader = this;

            CTPWrapper.TraderRegisterSpi(_instance, _listener.Instance);
        }
        #endregion

        #region Initialize
        /// <summary>
        /// 跟交易托管系统建立连接之后，用户需要进行登录。
        /// 只有当登录成功后，才能够进行报单。
        /// </summary>
        /// <param name="frontAddress"></param>
        public void Init(string[] frontAddress)
        {
            CTPWrapper.TraderSubscribePublicTopic(_instance, (int)THOST_TE_RESUME_TYPE.THOST_TERT_RESTART);
            CTPWrapper.TraderSubscribePrivateTopic(_instance, (int)THOST_TE_RESUME_TYPE.THOST_TERT_RESTART);

            foreach (string address in frontAddress)
            {
                CTPWrapper.TraderRegisterFront(_instance, address);
            }

            FrontAddress = frontAddress;

            CTPWrapper.TraderInit(_instance);
        }
        #endregion

        #region Login
        public bool Login(string brokerID, string userID, string password)
        {
            BrokerID = brokerID;
            InvestorID = userID;

            CThostFtdcReqUserLoginField loginreq = new CThostFtdcReqUserLoginField();
            loginreq.BrokerID = BrokerID;
            loginreq.UserID = InvestorID;
            loginreq.Password = password;

            string productinfo = "jqbats";
            loginreq.UserProductInfo = productinfo;
            int rt = CTPWrapper.TraderReqUserLogin(_instance, loginreq, ++nRequestID);

            Trace.WriteLine("UserLoginning : " + rt);
            return rt == 0 ? true : false;
        }
        #endregion

        #region Logout
        public bool Logout()
        {
            CThostFtdcUserLogoutField logout = new CThostFtdcUserLogoutField();
            logout.BrokerID = BrokerID;
            logout.UserID = InvestorID;

            int rt = CTPWrapper.TraderReqUserLogout(_instance, logout, ++nRequestID);
            return rt == 0 ? true : false;
        }
        #endregion

        #region UnLogin
        public void UnLogin()
        {
            // The handle is cleared once released, so a later Dispose does not release it again.
            if (_instance == IntPtr.Zero)
                return;
            CTPWrapper.TraderRelease(_instance);
            _instance = IntPtr.Zero;
        }
        #endregion

        #region QueryTradingAccount
        public bool QueryTradingAccount()
        {
            CThostFtdcQryTradingAccountField qry_req = new CThostFtdcQryTradingAccountField();
            qry_req.BrokerID = BrokerID;
            qry_req.InvestorID = InvestorID;

            int rt = CTPWrapper.TraderReqQryTradingAccount(_instance, qry_req, ++nRequestID);
            return rt == 0 ? true : false;
        }
        #endregion

        #region SettlementInfoConfirm
        public bool SettlementInfoConfirm()
        {
            CThostFtdcSettlementInfoConfirmField conf = new CThostFtdcSettlementInfoConfirmField();
            conf.BrokerID = BrokerID;
            conf.InvestorID = InvestorID;

            int rt = CTPWrapper.TraderReqSettlementInfoConfirm(_instance, conf, ++nRequestID);
            return rt == 0 ? true : false;
        }
        #endregion

        #region OpenPositionOrder
        #region OpenPositionOrder
        /// <summary>
        /// 开仓
        /// </summary>
        /// <param name="symbolCode">代码</param>
        /// <param name="price">价格</param>
        /// <param name="direct">买卖</param>
        /// <param name="orderpricetype">价格类型</param>
        /// <param name="volume">数量</param>
        public CThostFtdcInputOrderField OpenOrder(string symbolCode, double price, CTPDirectionType direct, OrderPriceType orderpricetype, int volume)
        {
            ///框架指定为投机
            CThostFtdcInputOrderField order_in = InsertOrder(symbolCode, price, direct, orderpricetype, volume, OffsetFlagType.Open);
            return order_in;
        }
        #endregion

        #region ClosePosition
        /// <summary>
        /// 平仓
        /// </summary>
        /// <param name="symbolCode">代码</param>
        /// <param name="price">价格</param>
        /// <param name="direct">买卖</param>
        /// <param name="orderpricetype">价格类型</param>
        /// <param name="volume">数量</param>
        public CThostFtdcInputOrderField CloseOrder(string symbolCode, double price, CTPDirectionType direct, OrderPriceType orderpricetype, int volume)
        {
            ///框架指定为投机
            CThostFtdcInputOrderField order_in = InsertOrder(symbolCode, price, direct, orderpricetype, volume, OffsetFlagType.Close);
            return order_in;
        }
        #endregion
        #endregion

        #region OrderInsert
        public CThostFtdcInputOrderField InsertOrder(string symbolCode, double price, CTPDirectionType direct, int volume, OffsetFlagType flag)
        {
            return InsertOrder(symbolCode, price, direct, OrderPriceType.LimitPrice, volume, flag);
        }
        public CThostFtdcInputOrderField InsertOrder(string symbolCode, double price, CTPDirectionType direct, OrderPriceType orderpricetype, int volume, OffsetFlagType flag)
        {
            CThostFtdcInputOrderField req = new CThostFtdcInputOrderField();
            req.BrokerID = BrokerID;
            req.InvestorID = InvestorID;
            req.UserID = InvestorID;

            req.InstrumentID = symbolCode;

            req.OrderRef = currentOrderRef.ToString();
            currentOrderRef++;
            req.OrderPriceType = orderpricetype;
            req.Direction = direct;
            req.CombOffsetFlag = new byte[5] { (byte)flag, 0, 0, 0, 0 };
            req.CombHedgeFlag = new byte[5] { (byte)'1', 0, 0, 0, 0 };
            req.LimitPrice = price;
            req.VolumeTotalOriginal = volume;
            req.TimeCondition = TimeConditionType.GFD;
            req.VolumeCondition = VolumeConditionType.AV;
            req.MinVolume = 1;
            req.ContingentCondition = ContingentConditionType.Immediately;
            req.ForceCloseReason = ForceCloseReasonType.NotForceClose;
            req.IsAutoSuspend = true;
            req.UserForceClose = false;

            CTPWrapper.TraderReqOrderInsert(_instance, req, ++nRequestID);
            return req;
        }
        #endregion

        #region InsertOrder
        public CThostFtdcInputOrderField InsertOrder(CThostFtdcInputOrderField order)
        {
            order.BrokerID = BrokerID;
            order.InvestorID = InvestorID;
            order.UserID = InvestorID;

            order.OrderRef = currentOrderRef.ToString();
            currentOrderRef++;

            CTPWrapper.TraderReqOrderInsert(_instance, order, ++nRequestID);
            return order;
        }
        #endregion

        #region DeleteOrder
        public void DeleteOrder(CThostFtdcOrderField order)
        {
            CThostFtdcInputOrderActionField req = new CThostFtdcInputOrderActionField();

            req.BrokerID = BrokerID;
            req.InvestorID = InvestorID;
            req.FrontID = order.FrontID;
            req.SessionID = order.SessionID;
            req.OrderRef = order.OrderRef;
            req.ExchangeID = order.ExchangeID;
            req.OrderSysID = order.OrderSysID;
            req.InstrumentID = order.InstrumentID;
            req.UserID = order.UserID;
            req.ActionFlag = ActionFlagType.Delete;

            CTPWrapper.TraderReqOrderAction(_instance, req, ++nRequestID);
        }
        #endregion

        #region QueryInvestorPosition
        public bool QueryInvestorPosition()
        {
            CThostFtdcQryInvestorPositionField qry_req = new CThostFtdcQryInvestorPositionField();
            qry_req.BrokerID = BrokerID;
            qry_req.InvestorID = InvestorID;
            int rt = CTPWrapper.TraderReqQryInvestorPosition(_instance, qry_req, ++nRequestID);

            return rt == 0 ? true : false;
        }
        #endregion

        #region QueryInvestorPositionDetail
        public bool QueryInvestorPositionDetail()
        {
            CThostFtdcQryInvestorPositionDetailField qry_req = new CThostFtdcQryInvestorPositionDetailField();
            qry_req.BrokerID = BrokerID;
            qry_req.InvestorID = InvestorID;
            int rt = CTPWrapper.TraderReqQryInvestorPositionDetail(_instance, qry_req, ++nRequestID);

            return rt == 0 ? true : false;
        }
        #endregion

        #region QueryOrder
        public bool QueryOrder()
        {
            CThostFtdcQryOrderField qry_req = new CThostFtdcQryOrderField();
            qry_req.BrokerID = BrokerID;
            qry_req.InvestorID = InvestorID;
            int rt = CTPWrapper.TraderReqQryOrder(_instance, qry_req, ++nRequestID);
            return rt == 0 ? true : false;
        }
        #endregion

        #region QueryTradingCode
        public bool QueryTradingCode()
        {
            CThostFtdcQryTradingCodeField qry_req = new CThostFtdcQryTradingCodeField();
            qry_req.BrokerID = BrokerID;
            qry_req.InvestorID = InvestorID;
            int rt = CTPWrapper.TraderReqQryTradingCode(_instance, qry_req, ++nRequestID);
            return rt == 0 ? true : false;
        }
        #endregion

        #region QuerySettlementInfo
        public bool QuerySettlementInfo(DateTime date)
        {
            CThostFtdcQrySettlementInfoField qry_req = new CThostFtdcQrySettlementInfoField();
            qry_req.BrokerID = BrokerID;
            qry_req.InvestorID = InvestorID;
            qry_req.TradingDay = date.ToString("yyyyMMdd");
            int rt = CTPWrapper.TraderReqQrySettlementInfo(_instance, qry_req, ++nRequestID);
            return rt == 0 ? true : false;
        }
        #endregion

        #region QueryInvestor
        public bool QueryInvestor()
        {
            CThostFtdcQryInvestorField qry_req = new CThostFtdcQryInvestorField();
            qry_req.BrokerID = BrokerID;
            qry_req.InvestorID = InvestorID;
            int rt = CTPWrapper.TraderReqQryInvestor(_instance, qry_req, ++nRequestID);
            return rt == 0 ? true : false;
        }
        #endregion

        #region QueryInstrument
        public bool QueryInstrument(string instrumentID)
        {
            CThostFtdcQryInstrumentField qry_req = new CThostFtdcQryInstrumentField();
            qry_req.InstrumentID = instrumentID;
            int rt = CTPWrapper.TraderReqQryInstrument(_instance, qry_req, ++nRequestID);
            return rt == 0 ? true : false;
        }
        #endregion

        #region QryInstrumentMarginRate
        public bool QryInstrumentMarginRate(string instrumentID)
        {
            CThostFtdcQryInstrumentMarginRateField qry_req = new CThostFtdcQryInstrumentMarginRateField();
            qry_req.BrokerID = BrokerID;
            qry_req.InvestorID = InvestorID;
            qry_req.InstrumentID = instrumentID;
            qry_req.HedgeFlag = HedgeFlagType.Speculation;
            int rt = CTPWrapper.TraderReqQryInstrumentMarginRate(_instance, qry_req, ++nRequestID);
            return rt == 0 ? true : false;
        }
        #endregion

        #region QryInstrumentCommissionRate
        public bool QryInstrumentCommissionRate(string instrumentID)
        {
            CThostFtdcQryInstrumentCommissionRateField qry_req = new CThostFtdcQryInstrumentCommissionRateField();
            qry_req.BrokerID = BrokerID;
            qry_req.InvestorID = InvestorID;
            qry_req.InstrumentID = instrumentID;
            int rt = CTPWrapper.TraderReqQryInstrumentCommissionRate(_instance, qry_req, ++nRequestID);
            return rt == 0 ? true : false;
        }
        #endregion

        #region QueryInvestorPositionCombineDetail
        public bool QueryInvestorPositionCombineDetail()
        {
            CThostFtdcQryInvestorPositionCombineDetailField qry_req = new CThostFtdcQryInvestorPositionCombineDetailField();
            qry_req.BrokerID = BrokerID;
            qry_req.InvestorID = InvestorID;
            int rt = CTPWrapper.TraderReqQryInvestorPositionCombineDetail(_instance, qry_req, ++nRequestID);
            return rt == 0 ? true : false;
        }
        #endregion

        #region QueryTrade
        public bool QueryTrade()
        {

            CThostFtdcQryTradeField qry_req = new CThostFtdcQryTradeField();
            qry_req.BrokerID = BrokerID;
            qry_req.InvestorID = InvestorID;
            int rt = CTPWrapper.TraderReqQryTrade(_instance, qry_req, ++nRequestID);
            return rt == 0 ? true : false;
        }
        #endregion

        #region QueryDepthMarketData
        public bool QueryDepthMarketData(string instrumentID)
        {
            CThostFtdcQryDepthMarketDataField qry_req = new CThostFtdcQryDepthMarketDataField();
            qry_req.InstrumentID = instrumentID;
            int rt = CTPWrapper.TraderReqQryDepthMarketData(_instance, qry_req, ++nRequestID);
            return rt == 0 ? true : false;
        }
        #endregion

        #region QueryExchange
        /// <summary>
        /// 请求查询交易所
        /// </summary>
        /// <param name="exchangeID"></param>
        /// <returns></returns>
        public bool QueryExchange(string exchangeID)
        {

            CThostFtdcQryExchangeField qry_req = new CThostFtdcQryExchangeField();
            qry_req.ExchangeID = exchangeID;
            int rt = CTPWrapper.TraderReqQryExchange(_instance, qry_req, ++nRequestID);
            return rt == 0 ? true : false;
        }
        #endregion

        #region Dispose
        public void Dispose()
        {
            // UnLogin releases the handle once and clears it.
            UnLogin();
        }
        #endregion

        #region CTPTraderListener
        private class CTPTraderListener
        {
            public IntPtr Instance { get => _instance; }
            internal CTPTraderSpiCallbackStruct callbackStruct;

            #region Fields
            internal CTPTrader trader = null;
            private IntPtr _instance = IntPtr.Zero;
            private OutputCallback outputCallback = null;
            #endregion

            #region Initialize
            internal CTPTraderListener()
            {
                InitCallbackList();

                _instance = CTPWrapper.CreateTraderSpiClass(callbackStruct);

                outputCallback = new OutputCallback(OutputString);
                CTPWrapper.SetOutputCallback(_instance, outputCallback);
            }

            public void OutputString(string msg)
            {
                Trace.WriteLine(msg);
            }

            private void InitCallbackList()
            {
                callbackStruct = new CTPTraderSpiCallbackStruct();

                // Frequent Response
                callbackStruct.FrontConnectedCallback = new FrontConnectedCallback(OnFrontConnected);
                callbackStruct.FrontDisconnectedCallback = new FrontDisconnectedCallback(OnFrontDisconnected);
                callbackStruct.HeartBeatWarningCallback = new HeartBeatWarningCallback(OnHeartBeatWarning);
                callbackStruct.UserLoginCallback = new UserLoginCallback(OnUserLogin);
                callbackStruct.UserLogoutCallback = new UserLogoutCallback(OnUserLogout);
                callbackStruct.UserPasswordUpdateCallback = new UserPasswordUpdateCallback(OnUserPasswordUpdate);
                callbackStruct.TradingAccountPasswordUpdateCallback = new TradingAccountPasswordUpdateCallback(OnTradingAccountPasswordUpdate);
                callbackStruct.OrderInsertCallback = new OrderInsertCallback(OnOrderInsert);
                callbackStruct.ParkedOrderInsertCallback = new ParkedOrderInsertCallback(OnParkedOrderInsert);
                callbackStruct.ParkedOrderActionCallback = new ParkedOrderActionCallback(OnParkedOrderAction);
                callbackStruct.OrderActionCallback = new OrderActionCallback(OnOrderAction);
                callbackStruct.QueryMaxOrderVolumeCallback = new QueryMaxOrderVolumeCallback(OnQueryMaxOrderVolume);
                callbackStruct.SettlementInfoConfirmCallback = new SettlementInfoConfirmCallback(OnSettlementInfoConfirm);
                callbackStruct.RemoveParkedOrderCallback = new RemoveParkedOrderCallback(OnRemoveParkedOrder);
                callbackStruct.RemoveParkedOrderActionCallback = new RemoveParkedOrderActionCallback(OnRemoveParkedOrderAction);
                //查询流程
                callbackStruct.QueryOrderCallback = new QueryOrderCallback(OnQueryOrder);
                callbackStruct.QueryTradeCallback = new QueryTradeCallback(OnQueryTrade);
                callbackStruct.QueryInvestorPositionCallback = new QueryInvestorPositionCallback(OnQueryInvestorPosition);
                callbackStruct.QueryTradingAccountCallback = new QueryTradingAccountCallback(OnQueryTradingAccount);
                callbackStruct.QueryInvestorCallback = new QueryInvestorCallback(OnQueryInvestor);
                callbackStruct.QueryTradingCodeCallback = new QueryTradingCodeCallback(OnQueryTradingCode);
                callbackStruct.QueryInstrumentMarginRateCallback = new QueryInstrumentMarginRateCallback(OnQueryInstrumentMarginRate);
                callbackStruct.QueryInstrumentCommissionRateCallback = new QueryInstrumentCommissionRateCallback(OnQueryInstrumentCommissionRate);
                callbackStruct.QueryExchangeCallback = new QueryExchangeCallback(OnQueryExchange);
                callbackStruct.QueryInstrumentCallback = new QueryInstrumentCallback(OnQueryInstrument);
                callbackStruct.QueryDepthMarketDataCallback = new QueryDepthMarketDataCallback(OnQueryDepthMarketData);
                callbackStruct.QuerySettlementInfoCallback = new QuerySettlementInfoCallback(OnQuerySettlementInfo);
                callbackStruct.QueryTransferBankCallback = new QueryTransferBankCallback(OnQueryTransferBank);
                callbackStruct.QueryInvestorPositionDetailCallback = new QueryInvestorPositionDetailCallback(OnQueryInvestorPositionDetail);
                callbackStruct.QueryNoticeCallback = new QueryNoticeCallback(OnQueryNotice);
                callbackStruct.QuerySettlementInfoConfirmCallback = new QuerySettlementInfoConfirmCallback(OnQuerySettlementInfoConfirm);
                callbackStruct.QueryInvestorPositionCombineDetailCallback = new QueryInvestorPositionCombineDetailCallback(OnQueryInvestorPositionCombineDetail);
                //Error回调
                callbackStruct.ErrorCallback = new ErrorCallback(OnError);
                //主动回报
                callbackStruct.ReturnOrderCallback = new ReturnOrderCallback(OnReturnOrder);
                callbackStruct.ReturnTradeCallback = new ReturnTradeCallback(OnReturnTrade);
                callbackStruct.ErrorReturnOrderInsertCallback = new ErrorReturnOrderInsertCallback(OnErrorReturnOrderInsert);
                callbackStruct.ErrorReturnOrderActionCallback = new ErrorReturnOrderActionCallback(OnErrorReturnOrderAction);
                callbackStruct.ReturnInstrumentStatusCallback = new ReturnInstrumentStatusCallback(OnReturnInstrumentStatus);
                callbackStruct.ReturnTradingNoticeCallback = new ReturnTradingNoticeCallback(OnReturnTradingNotice);
                callbackStruct.QueryContractBankCallback = new QueryContractBankCallback(OnQueryContractBank);
                callbackStruct.QueryParkedOrderCallback = new QueryParkedOrderCallback(OnQueryParkedOrder);
                callbackStruct.QueryParkedOrderActionCallback = new QueryParkedOrderActionCallback(OnQueryParkedOrderAction);
                callbackStruct.QueryTradingNoticeCallback = new QueryTradingNoticeCallback(OnQueryTradingNotice);
            }
            #endregion

            #region Request
            #region IsResponseError
            internal bool IsResponseError(IntPtr pRspInfo)
            {
                if (pRspInfo == IntPtr.Zero)
                {
                    return false;
                }
                CThostFtdcRspInfoField rspInfo = PInvokeUtility<CThostFtdcRspInfoField>.GetObjectFromIntPtr(pRspInfo);

                if (rspInfo.ErrorID != 0)
                {
                    string ErrorMsg = PInvokeUtility.GetGB2312String(rspInfo.ErrorMsg);
                    Trace.WriteLine(ErrorMsg);

                    return true;
                }
                return false;
            }
            #endregion
            #endregion

            #region Callback Implement
            #region Frequent Response
            #region OnFrontConnected
            internal void OnFrontConnected()
            {
                //触发连接成功事件
                trader.isConnect = true;

#if TRACE
                Trace.WriteLine("Connected OK!!  ");
#endif
                if (trader.FrontConnectedResponse != null)
                {
                    trader.FrontConnectedResponse(trader, new FrontConnectedEventArgs());
                }
            }
            #endregion

            #region OnFrontDisconnected
            internal void OnFrontDisconnected(int nReason)
            {
                string strReason = string.Empty;
                switch (nReason)
                {
                    case 0x1001:
                        strReason = "网络读失败";
                        break;
                    case 0x1002:
                        strReason = "网络写失败";
                        break;
                    case 0x2001:
                        strReason = "接收心跳超时";
                        break;
                    case 0x2002:
                        strReason = "发送心跳失败";
                        break;
                    case 0x2003:
                        strReason = "收到错误报文";
                        break;
                    default:
                        strReason = "不明原因";
                        break;
                }

#if TRACE
                Trace.WriteLine(string.Format("Disconnected!!  {0}  \t {1} " , nReason, strReason));
#endif
                trader.isConnect = false;
                trader.isLogin = false;
                if (trader.FrontDisconnectedResponse != null)
                {
                    trader.FrontDisconnectedResponse(trader, new FrontDisconnectedEventArgs(IntPtr.Zero, new CTPResponseInfo(IntPtr.Zero) { ErrorID = nReason, Message = strReason }, 0, true));
                }
            }
            #endregion

            #region OnHeartBeatWarning
            internal void OnHeartBeatWarning(int nTimeLapse)
            {

            }
            #endregion

            #region OnUserLogin
            internal void OnUserLogin(IntPtr pRspUserLogin, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                if (!IsResponseError(pRspInfo))
                {
                    CThostFtdcRspUserLoginField loginRsp = PInvokeUtility<CThostFtdcRspUserLoginField>.GetObjectFromIntPtr(pRspUserLogin);
                    trader.isLogin = true;
                    trader.loginField = loginRsp;

                    trader.FrontID = loginRsp.FrontID;
                    trader.SessionID = loginRsp.SessionID;
                    trader.currentOrderRef = ConvertStringToInt32(loginRsp.MaxOrderRef);
                    trader.currentOrderRef++;
                }

                if (trader.UserLoginResponse != null)
                {
                    trader.UserLoginResponse(trader, new UserLoginEventArgs(pRspUserLogin, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast));
                }

            }
            #endregion

            public static Int32 ConvertStringToInt32(string strings)
            {
                int icount;
                return Int32.TryParse(strings, out icount) ? icount : 0;

            }
            #region OnUserLogout
            internal void OnUserLogout(IntPtr pUserLogout, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

                if (trader.UserLogoutResponse != null)
                    trader.UserLogoutResponse(trader, new UserLogoutEventArgs(pUserLogout, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast));
            }
            #endregion

            #region OnUserPasswordUpdate
            internal void OnUserPasswordUpdate(IntPtr pUserPasswordUpdate, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }
            #endregion

            #region OnTradingAccountPasswordUpdate
            internal void OnTradingAccountPasswordUpdate(IntPtr pTradingAccountPasswordUpdate, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }
            #endregion
            #endregion

            #region OnOrderInsert
            internal void OnOrderInsert(IntPtr pInputOrder, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                //bIsLast为true表示已经请求完毕
#if TRACE
                Trace.WriteLine("【报单录入请求响应 Begin】");
#endif
                CThostFtdcInputOrderField InputOrder = PInvokeUtility<CThostFtdcInputOrderField>.GetObjectFromIntPtr(pInputOrder);
                OrderInsertEventArgs rsp = new OrderInsertEventArgs(InputOrder, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.OrderInsertResponse != null)
                {
                    trader.OrderInsertResponse(trader, rsp);
                }
#if TRACE
                Trace.WriteLine("【报单录入请求响应 End】");
#endif
            }
            #endregion

            #region OnParkedOrderInsert
            internal void OnParkedOrderInsert(IntPtr pParkedOrder, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }
            #endregion

            #region OnParkedOrderAction
            internal void OnParkedOrderAction(IntPtr pParkedOrderAction, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }
            #endregion

            #region OnOrderAction
            internal void OnOrderAction(IntPtr pInputOrderAction, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
#if TRACE
                Trace.WriteLine("【报单操作响应 Begin】");
#endif
                CThostFtdcOrderActionField OrderAction = PInvokeUtility<CThostFtdcOrderActionField>.GetObjectFromIntPtr(pInputOrderAction);
                OrderActionEventArgs rsp = new OrderActionEventArgs(OrderAction, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.OrderActionResponse != null)
                {
                    trader.OrderActionResponse(trader, rsp);
                }
#if TRACE
                Trace.WriteLine("【报单操作响应 End】");
#endif
            }
            #endregion

            #region OnQueryMaxOrderVolume
            internal void OnQueryMaxOrderVolume(IntPtr pQueryMaxOrderVolume, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }
            #endregion

            #region OnSettlementInfoConfirm
            internal void OnSettlementInfoConfirm(IntPtr pSettlementInfoConfirm, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                if (!IsResponseError(pRspInfo))
                {
                    CThostFtdcSettlementInfoConfirmField field = PInvokeUtility<CThostFtdcSettlementInfoConfirmField>.GetObjectFromIntPtr(pSettlementInfoConfirm);
#if TRACE
                    Trace.WriteLine("【投资者结算结果确认响应 Begin】");
#endif
                    trader.isSettlementConfim = true;
#if TRACE
                    Trace.WriteLine("【投资者结算结果确认响应 End】");
#endif
                }
            }
            #endregion

            #region OnTransferBankToFuture
            internal void OnTransferBankToFuture(IntPtr pTransferBankToFutureRsp, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }
            #endregion

            #region OnTransferFutureToBank
            internal void OnTransferFutureToBank(IntPtr pTransferFutureToBankRsp, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }
            #endregion

            #region OnTransferQryBank
            internal void OnTransferQryBank(IntPtr pTransferQryBankRsp, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }
            #endregion

            #region OnTransferQryDetail
            internal void OnTransferQryDetail(IntPtr pTransferQryDetailRsp, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }
            #endregion

            #region OnRemoveParkedOrder
            internal void OnRemoveParkedOrder(IntPtr pRemoveParkedOrder, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }
            #endregion

            #region OnRemoveParkedOrderAction
            internal void OnRemoveParkedOrderAction(IntPtr pRemoveParkedOrderAction, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }
            #endregion

            #region OnQueryOrder
            internal void OnQueryOrder(IntPtr pOrder, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
#if TRACE
                Trace.WriteLine("【查询报单响应 Begin】");
#endif
                CThostFtdcOrderField order = PInvokeUtility<CThostFtdcOrderField>.GetObjectFromIntPtr(pOrder);
                QueryOrderEventArgs rsp = new QueryOrderEventArgs(order, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);

                if (trader.QueryOrderResponse != null)
                {
                    trader.QueryOrderResponse(trader, rsp);
                }
#if TRACE
                Trace.WriteLine("【查询报单响应 End】");
#endif
            }
            #endregion

            #region OnQueryTrade
            internal void OnQueryTrade(IntPtr pTrade, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
#if TRACE
                Trace.WriteLine("【查询成交响应 Begin】");
#endif
                CThostFtdcTradeField order = PInvokeUtility<CThostFtdcTradeField>.GetObjectFromIntPtr(pTrade);
                QueryTradeEventArgs rsp = new QueryTradeEventArgs(order, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);

                if (trader.QueryTradeResponse != null)
                {
                    trader.QueryTradeResponse(trader, rsp);
                }
#if TRACE
                Trace.WriteLine("【查询成交响应 End】");
#endif
            }
            #endregion

            #region OnQueryInvestorPosition
            internal void OnQueryInvestorPosition(IntPtr pInvestorPosition, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
#if TRACE
                Trace.WriteLine("【查询投资者持仓响应 Begin】");
#endif
                CThostFtdcInvestorPositionField InvestorPosition = PInvokeUtility<CThostFtdcInvestorPositionField>.GetObjectFromIntPtr(pInvestorPosition);
                QueryInvestorPositionEventArgs rsp = new QueryInvestorPositionEventArgs(InvestorPosition, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryInvestorPositionResponse != null)
                {
                    trader.QueryInvestorPositionResponse(trader, rsp);
                }
#if TRACE
                Trace.WriteLine(string.Format("InstrumentID:{0}", InvestorPosition.InstrumentID));
                Trace.WriteLine(string.Format("TradingDay:{0}", InvestorPosition.TradingDay));
                Trace.WriteLine(string.Format("OpenVolume:{0}", InvestorPosition.OpenVolume));
                Trace.WriteLine("【查询投资者持仓响应 End】");
#endif
            }
            #endregion

            #region OnQueryTradingAccount
            internal void OnQueryTradingAccount(IntPtr pTradingAccount, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
#if TRACE
                Trace.WriteLine("【查询资金账户响应 Begin】");
#endif
                CThostFtdcTradingAccountField TradingAccount = PInvokeUtility<CThostFtdcTradingAccountField>.GetObjectFromIntPtr(pTradingAccount);
                QueryTradingAccountEventArgs rsp = new QueryTradingAccountEventArgs(TradingAccount, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryTradingAccountResponse != null)
                {
                    trader.QueryTradingAccountResponse(trader, rsp);
                }
#if TRACE
                Trace.WriteLine("【查询资金账户响应 End】");
#endif
            }
            #endregion

            #region OnQueryInvestor
            internal void OnQueryInvestor(IntPtr pInvestor, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
#if TRACE
                Trace.WriteLine("【查询投资者响应 Begin】");
#endif
                if (!IsResponseError(pRspInfo))
                {
                    CThostFtdcInvestorField Investor = PInvokeUtility<CThostFtdcInvestorField>.GetObjectFromIntPtr(pInvestor);
                    Trace.WriteLine(string.Format("InvestorID:{0}", Investor.InvestorID));
                    Trace.WriteLine(string.Format("InvestorName:{0}", Investor.InvestorName));
                }
#if TRACE
                Trace.WriteLine("【查询投资者响应 End】");
#endif
            }
            #endregion

            #region OnQueryTradingCode
            internal void OnQueryTradingCode(IntPtr pTradingCode, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                CThostFtdcTradingCodeField TradingCode = PInvokeUtility<CThostFtdcTradingCodeField>.GetObjectFromIntPtr(pTradingCode);
                QueryTradingCodeEventArgs rsp = new QueryTradingCodeEventArgs(TradingCode, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryTradingCodeResponse != null)
                {
                    trader.QueryTradingCodeResponse(trader, rsp);
                }
            }
            #endregion

            #region OnQueryInstrumentMarginRate
            internal void OnQueryInstrumentMarginRate(IntPtr pInstrumentMarginRate, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                CThostFtdcInstrumentMarginRateField marginRate = PInvokeUtility<CThostFtdcInstrumentMarginRateField>.GetObjectFromIntPtr(pInstrumentMarginRate);
                QueryInstrumentMarginRateEventArgs rsp = new QueryInstrumentMarginRateEventArgs(marginRate, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryInstrumentMarginRateResponse != null)
                {
                    trader.QueryInstrumentMarginRateResponse(trader, rsp);
                }
            }
            #endregion

            #region OnQueryInstrumentCommissionRate
            internal void OnQueryInstrumentCommissionRate(IntPtr pInstrumentCommissionRate, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                CThostFtdcInstrumentCommissionRateField commissionRate = PInvokeUtility<CThostFtdcInstrumentCommissionRateField>.GetObjectFromIntPtr(pInstrumentCommissionRate);
                QueryInstrumentCommissionRateEventArgs rsp = new QueryInstrumentCommissionRateEventArgs(commissionRate, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryInstrumentCommissionRateResponse != null)
                {
                    trader.QueryInstrumentCommissionRateResponse(trader, rsp);
                }
            }
            #endregion

            #region OnQueryExchange
            internal void OnQueryExchange(IntPtr pExchange, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
#if TRACE
                Trace.WriteLine("【查询交易所响应 Begin】");
#endif
                CThostFtdcExchangeField Exchange = PInvokeUtility<CThostFtdcExchangeField>.GetObjectFromIntPtr(pExchange);
                QueryExchangeEventArgs rsp = new QueryExchangeEventArgs(Exchange, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryExchangeResponse != null)
                {
                    trader.QueryExchangeResponse.BeginInvoke(trader, rsp, null, null);
                }
#if TRACE
                Trace.WriteLine("【查询交易所响应 End】");
#endif
            }
            #endregion

            #region OnQueryInstrument
            internal void OnQueryInstrument(IntPtr pInstrument, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
#if TRACE
                Trace.WriteLine("【查询合约响应 Begin】");
#endif
                CThostFtdcInstrumentField Instrument = PInvokeUtility<CThostFtdcInstrumentField>.GetObjectFromIntPtr(pInstrument);
                QueryInstrumentEventArgs rsp = new QueryInstrumentEventArgs(Instrument, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryInstrumentResponse != null)
                {
                    trader.QueryInstrumentResponse(trader, rsp);
                }
#if TRACE
                Trace.WriteLine("【查询合约响应 End】");
#endif
            }
            #endregion

            #region OnQueryDepthMarketData
            internal void OnQueryDepthMarketData(IntPtr pDepthMarketData, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
#if TRACE
                Trace.WriteLine("【查询行情响应 Begin】");
#endif
                if (!IsResponseError(pRspInfo))
                {
                    CThostFtdcDepthMarketDataField Instrument = PInvokeUtility<CThostFtdcDepthMarketDataField>.GetObjectFromIntPtr(pDepthMarketData);
                    Trace.WriteLine(string.Format("InstrumentID:{0}", Instrument.InstrumentID));
                    Trace.WriteLine(string.Format("TradingDay:{0}", Instrument.TradingDay));
                    Trace.WriteLine(string.Format("UpdateTime:{0}", Instrument.UpdateTime));
                    Trace.WriteLine(string.Format("LastPrice:{0}", Instrument.LastPrice));
                }
#if TRACE
                Trace.WriteLine("【查询行情响应 End】");
#endif
            }
            #endregion

            #region OnQuerySettlementInfo
            internal void OnQuerySettlementInfo(IntPtr pSettlementInfo, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
#if TRACE
                Trace.WriteLine("【查询投资者结算结果响应 Begin】");
#endif
                if (!IsResponseError(pRspInfo))
                {
                    CThostFtdcSettlementInfoField settlement = PInvokeUtility<CThostFtdcSettlementInfoField>.GetObjectFromIntPtr(pSettlementInfo);
                    Trace.WriteLine(string.Format("SettlementID:{0}", settlement.SettlementID));
                    Trace.WriteLine(string.Format("SequenceNo:{0}", settlement.SequenceNo));
                    Trace.WriteLine(string.Format("TradingDay:{0}", settlement.TradingDay));
                    Trace.WriteLine(string.Format("Content:{0}", settlement.Content));
                }
                if (trader.QuerySettlementInfoResponse != null)
                {
                    trader.QuerySettlementInfoResponse(trader, new QuerySettlementInfoEventArgs(pSettlementInfo, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast));
                }
#if TRACE
                Trace.WriteLine("【查询投资者结算结果响应 End】");
#endif
            }
            #endregion

            #region OnQueryTransferBank
            internal void OnQueryTransferBank(IntPtr pTransferBank, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }
            #endregion

            #region OnQueryInvestorPositionDetail
            internal void OnQueryInvestorPositionDetail(IntPtr pInvestorPositionDetail, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
#if TRACE
                Trace.WriteLine("【查询投资者持仓明细响应 Begin】");
#endif
                CThostFtdcInvestorPositionDetailField InvestorPositionDetail = PInvokeUtility<CThostFtdcInvestorPositionDetailField>.GetObjectFromIntPtr(pInvestorPositionDetail);
                QueryInvestorPositionDetailEventArgs rsp = new QueryInvestorPositionDetailEventArgs(InvestorPositionDetail, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                if (trader.QueryInvestorPositionDetailResponse != null)
                {
                    trader.QueryInvestorPositionDetailResponse(trader, rsp);
                }
#if TRACE
                Trace.WriteLine("【查询投资者持仓明细响应 End】");
#endif
            }
            #endregion

            #region OnQueryNotice
            internal void OnQueryNotice(IntPtr pNotice, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
            }
            #endregion

            #region OnQuerySettlementInfoConfirm
            internal void OnQuerySettlementInfoConfirm(IntPtr pSettlementInfoConfirm, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
#if TRACE
                Trace.WriteLine("【查询结算信息确认响应 Begin】");
#endif
                if (!IsResponseError(pRspInfo))
                {
                    CThostFtdcSettlementInfoConfirmField confirm = PInvokeUtility<CThostFtdcSettlementInfoConfirmField>.GetObjectFromIntPtr(pSettlementInfoConfirm);
                    Trace.WriteLine(string.Format("InvestorID:{0}", confirm.InvestorID));
                    Trace.WriteLine(string.Format("ConfirmDate:{0}", confirm.ConfirmDate));
                    Trace.WriteLine(string.Format("ConfirmTime:{0}", confirm.ConfirmTime));
                }
#if TRACE
                Trace.WriteLine("【查询结算信息确认响应 End】");
#endif
            }
            #endregion

            #region OnQueryInvestorPositionCombineDetail
            internal void OnQueryInvestorPositionCombineDetail(IntPtr pInvestorPositionCombineDetail, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
#if TRACE
                Trace.WriteLine("【查询投资者持仓明细响应 Begin】");
#endif
                if (!IsResponseError(pRspInfo))
                {
                    CThostFtdcInvestorPositionCombineDetailField Investor = PInvokeUtility<CThostFtdcInvestorPositionCombineDetailField>.GetObjectFromIntPtr(pInvestorPositionCombineDetail);
                    Trace.WriteLine(string.Format("CombInstrumentID:{0}", Investor.CombInstrumentID));
                    Trace.WriteLine(string.Format("Direction:{0}", Investor.Direction));
                    Trace.WriteLine(string.Format("OpenDate:{0}", Investor.OpenDate));
                    Trace.WriteLine(string.Format("bIsLast:{0}", bIsLast));
                }
#if TRACE
                Trace.WriteLine("【查询投资者持仓明细响应 End】");
#endif
            }
            #endregion

            #region OnError
            internal void OnError(IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                IsResponseError(pRspInfo);
                if (trader.ErrorResponse != null)
                {
                    trader.ErrorResponse(trader, new ErrorEventArgs(IntPtr.Zero, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast));
                }
            }
            #endregion

            #region OnReturnOrder
            internal void OnReturnOrder(IntPtr pOrder)
            {
                CThostFtdcOrderField order = PInvokeUtility<CThostFtdcOrderField>.GetObjectFromIntPtr(pOrder);
                ReturnOrderEventArgs rsp = new ReturnOrderEventArgs(order);
                if (trader.ReturnOrderResponse != null)
                {
                    trader.ReturnOrderResponse(trader, rsp);
                }
            }
            #endregion

            #region OnReturnTrade
            internal void OnReturnTrade(IntPtr pTrade)
            {
                CThostFtdcTradeField trade = PInvokeUtility<CThostFtdcTradeField>.GetObjectFromIntPtr(pTrade);
                ReturnTradeEventArgs rsp = new ReturnTradeEventArgs(trade);
                if (trader.ReturnTradeResponse != null)
                {
                    trader.ReturnTradeResponse(trader, rsp);
                }
            }
            #endregion

            #region OnErrorReturnOrderInsert
            internal void OnErrorReturnOrderInsert(IntPtr pInputOrder, IntPtr pRspInfo)
            {
#if TRACE
                Trace.WriteLine("【报单录入错误回报 Begin】");
#endif
                CThostFtdcInputOrderField order = PInvokeUtility<CThostFtdcInputOrderField>.GetObjectFromIntPtr(pInputOrder);
                ErrorReturnOrderInsertEventArgs rsp = new ErrorReturnOrderInsertEventArgs(order, new CTPResponseInfo(pRspInfo));
                if (trader.ErrorReturnOrderInsertResponse != null)
                {
                    trader.ErrorReturnOrderInsertResponse.BeginInvoke(trader, rsp, null, null);
                }
#if TRACE
                Trace.WriteLine("【报单录入错误回报 End】");
#endif
            }
            #endregion
            #region OnErrorReturnOrderAction
            internal void OnErrorReturnOrderAction(IntPtr pOrderAction, IntPtr pRspInfo)
            {

            }
            #endregion
            #region OnReturnInstrumentStatus
            internal void OnReturnInstrumentStatus(IntPtr pInstrumentStatus)
            {
#if TRACE
                Trace.WriteLine("【合约交易状态通知 Begin】");
#endif
                CThostFtdcInstrumentStatusField status = PInvokeUtility<CThostFtdcInstrumentStatusField>.GetObjectFromIntPtr(pInstrumentStatus);
                ReturnInstrumentStatusEventArgs rsp = new ReturnInstrumentStatusEventArgs(status);
                if (trader.ReturnInstrumentStatusResponse != null)
                {
                    trader.ReturnInstrumentStatusResponse(trader, rsp);
                }
#if TRACE
                Trace.WriteLine("【合约交易状态通知 End】");
#endif
            }
            #endregion
            #region OnReturnTradingNotice
            internal void OnReturnTradingNotice(IntPtr pTradingNoticeInfo)
            {
#if TRACE
                Trace.WriteLine("【交易通知 Begin】");
#endif
                CThostFtdcTradingNoticeInfoField notice = PInvokeUtility<CThostFtdcTradingNoticeInfoField>.GetObjectFromIntPtr(pTradingNoticeInfo);
                ReturnTradingNoticeEventArgs rsp = new ReturnTradingNoticeEventArgs(notice);
                if (trader.ReturnTradingNoticeResponse != null)
                {
                    trader.ReturnTradingNoticeResponse(trader, rsp);
                }
#if TRACE
                Trace.WriteLine("【交易通知 End】");
#endif
            }
            #endregion

            #region OnQueryContractBank
            internal void OnQueryContractBank(IntPtr pContractBank, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }
            #endregion

            #region OnQueryParkedOrder
            internal void OnQueryParkedOrder(IntPtr pParkedOrder, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }
            #endregion

            #region OnQueryParkedOrderAction
            internal void OnQueryParkedOrderAction(IntPtr pParkedOrderAction, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {

            }
            #endregion

            #region OnQueryTradingNotice
            internal void OnQueryTradingNotice(IntPtr pTradingNotice, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
#if TRACE
                Trace.WriteLine("【查询交易通知响应 Begin】");
#endif
                CThostFtdcTradingNoticeField qry = PInvokeUtility<CThostFtdcTradingNoticeField>.GetObjectFromIntPtr(pTradingNotice);
                QueryTradingNoticeEventArgs rsp = new QueryTradingNoticeEventArgs(qry, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                Trace.WriteLine(string.Format("SendTime:{0}", qry.SendTime));
                Trace.WriteLine(string.Format("FieldContent:{0}", qry.FieldContent));

                if (trader.QueryTradingNoticeResponse != null)
                {
                    trader.QueryTradingNoticeResponse(trader, rsp);
                }
#if TRACE
                Trace.WriteLine("【查询交易通知响应 End】");
#endif
            }
            #endregion
            #endregion
        }
        #endregion

        #region Event

        #region UserLoginResponse
        public event UserLoginEventHandler UserLoginResponse;
        #endregion

        #region ErrorResponse
        public event ErrorEventHandler ErrorResponse;
        #endregion

        #region ErrorReturnOrderActionResponse
        public event ErrorReturnOrderActionEventHandler ErrorReturnOrderActionResponse;
        #endregion

        #region ErrorReturnOrderInsertResponse
        public event ErrorReturnOrderInsertEventHandler ErrorReturnOrderInsertResponse;
        #endregion

        #region FrontConnectedResponse
        public event FrontConnectedEventHandler FrontConnectedResponse;
        #endregion

        #region FrontDisconnectedResponse
        public event FrontDisconnectedEventHandler FrontDisconnectedResponse;
        #endregion

        #region HeartBeatWarningResponse
        public event HeartBeatWarningEventHandler HeartBeatWarningResponse;
        #endregion

        #region OrderActionResponse
        public event OrderActionEventHandler OrderActionResponse;
        #endregion

        #region OrderInsertResponse
        public event OrderInsertEventHandler OrderInsertResponse;
        #endregion

        #region ParkedOrderActionResponse
        public event ParkedOrderActionEventHandler ParkedOrderActionResponse;
        #endregion

        #region ParkedOrderInsertResponse
        public event ParkedOrderInsertEventHandler ParkedOrderInsertResponse;
        #endregion

        #region QueryContractBankResponse
        public event QueryContractBankEventHandler QueryContractBankResponse;
        #endregion

        #region QueryDepthMarketDataResponse
        public event QueryDepthMarketDataEventHandler QueryDepthMarketDataResponse;
        #endregion

        #region QueryExchangeResponse
        public event QueryExchangeEventHandler QueryExchangeResponse;
        #endregion

        #region QueryInstrumentCommissionRateResponse
        public event QueryInstrumentCommissionRateEventHandler QueryInstrumentCommissionRateResponse;
        #endregion

        #region QueryInstrumentResponse
        public event QueryInstrumentEventHandler QueryInstrumentResponse;
        #endregion

        #region QueryInstrumentMarginRateResponse
        public event QueryInstrumentMarginRateEventHandler QueryInstrumentMarginRateResponse;
        #endregion

        #region QueryInvestorResponse
        public event QueryInvestorEventHandler QueryInvestorResponse;
        #endregion

        #region QueryInvestorPositionCombineDetailResponse
        public event QueryInvestorPositionCombineDetailEventHandler QueryInvestorPositionCombineDetailResponse;
        #endregion

        #region QueryInvestorPositionDetailResponse
        public event QueryInvestorPositionDetailEventHandler QueryInvestorPositionDetailResponse;
        #endregion

        #region QueryInvestorPositionResponse
        public event QueryInvestorPositionEventHandler QueryInvestorPositionResponse;
        #endregion

        #region QueryMaxOrderVolumeResponse
        public event QueryMaxOrderVolumeEventHandler QueryMaxOrderVolumeResponse;
        #endregion

        #region QueryNoticeResponse
        public event QueryNoticeEventHandler QueryNoticeResponse;
        #endregion

        #region QueryOrderResponse
        public event QueryOrderEventHandler QueryOrderResponse;
        #endregion

        #region QueryParkedOrderActionResponse
        public event QueryParkedOrderActionEventHandler QueryParkedOrderActionResponse;
        #endregion

        #region QueryParkedOrderResponse
        public event QueryParkedOrderEventHandler QueryParkedOrderResponse;
        #endregion

        #region QuerySettlementInfoConfirmResponse
        public event QuerySettlementInfoConfirmEventHandler QuerySettlementInfoConfirmResponse;
        #endregion

        #region QuerySettlementInfoResponse
        public event QuerySettlementInfoEventHandler QuerySettlementInfoResponse;
        #endregion

        #region QueryTradeResponse
        public event QueryTradeEventHandler QueryTradeResponse;
        #endregion

        #region QueryTradingAccountResponse
        public event QueryTradingAccountEventHandler QueryTradingAccountResponse;
        #endregion

        #region QueryTradingCodeResponse
        public event QueryTradingCodeEventHandler QueryTradingCodeResponse;
        #endregion

        #region QueryTradingNoticeResponse
        public event QueryTradingNoticeEventHandler QueryTradingNoticeResponse;
        #endregion

        #region QueryTransferBankResponse
        public event QueryTransferBankEventHandler QueryTransferBankResponse;
        #endregion

        #region RemoveParkedOrderActionResponse
        public event RemoveParkedOrderActionEventHandler RemoveParkedOrderActionResponse;
        #endregion

        #region RemoveParkedOrderResponse
        public event RemoveParkedOrderEventHandler RemoveParkedOrderResponse;
        #endregion

        #region ReturnInstrumentStatusResponse
        public event ReturnInstrumentStatusEventHandler ReturnInstrumentStatusResponse;
        #endregion

        #region ReturnOrderResponse
        public event ReturnOrderEventHandler ReturnOrderResponse;
        #endregion

        #region ReturnTradeResponse
        public event ReturnTradeEventHandler ReturnTradeResponse;
        #endregion

        #region ReturnTradingNoticeResponse
        public event ReturnTradingNoticeEventHandler ReturnTradingNoticeResponse;
        #endregion

        #region SettlementInfoConfirmResponse
        public event SettlementInfoConfirmEventHandler SettlementInfoConfirmResponse;
        #endregion

        #region TradingAccountPasswordUpdateResponse
        public event TradingAccountPasswordUpdateEventHandler TradingAccountPasswordUpdateResponse;
        #endregion

        #region TransferBankToFutureResponse
        public event TransferBankToFutureEventHandler TransferBankToFutureResponse;
        #endregion

        #region TransferFutureToBankResponse
        public event TransferFutureToBankEventHandler TransferFutureToBankResponse;
        #endregion

        #region TransferQryBankResponse
        public event TransferQryBankEventHandler TransferQryBankResponse;
        #endregion

        #region TransferQryDetailResponse
        public event TransferQryDetailEventHandler TransferQryDetailResponse;
        #endregion

        #region UserLogoutResponse
        public event UserLogoutEventHandler UserLogoutResponse;
        #endregion

        #region UserPasswordUpdateResponse
        public event UserPasswordUpdateEventHandler UserPasswordUpdateResponse;
        #endregion

        #endregion

        #region Properties
        public bool IsConnect { get => isConnect; }
        public bool IsLogin { get => isLogin; }

        public string BrokerID = "";
        public string InvestorID = "";
        public string[] FrontAddress = null;
        public int FrontID = 0;
        public int SessionID = 0;
        public CThostFtdcRspUserLoginField loginField = null;
        #endregion

        #region Fields
        private bool isConnect = false;
        private bool isLogin = false;
        private bool isSettlementConfim = false;
        private int currentOrderRef = 0;

        private IntPtr _instance = IntPtr.Zero;
        private CTPTraderListener _listener = null;

        int nRequestID = 0;
        #endregion
    }
    #endregion
}
