/*
 * Wraps a native market-data API handle as a managed client that connects to front servers, logs
 * in and subscribes to instruments, and raises .NET events for the native callbacks. The
 * constructor creates the native API, then builds a private listener whose delegate table becomes
 * a native spi object, then registers that spi. Init registers the fronts and starts the
 * connection, and Login sends a login request. As callbacks arrive, the listener writes the
 * connection and login flags, FrontID and SessionID back into the owning client.
 */
using System;
using System.Runtime.InteropServices;
using SolbeTix;

namespace CTPInterop
{
    /// <summary>
    /// 行情客户端
    /// </summary>
    public class CTPMarketData : IDisposable
    {
        public String BrokerID = "";
        public String InvestorID = "";
        public String FrontAddress = "";
        /// <summary>
        /// FrontID and SessionID stay 0 until a login response without error copies them in, and a
        /// disconnect does not reset them.
        /// </summary>
        public int FrontID = 0;
        public int SessionID = 0;

        /// <summary>
        /// Only the listener's callbacks write these flags: a connect sets isConnect, a login
        /// without error sets isLogin, and a disconnect clears both.
        /// </summary>
        private bool isConnect = false;
        private bool isLogin = false;

        public bool IsConnect { get { return isConnect; } }
        public bool IsLogin { get { return isLogin; } }

        public event UserLoginEventHandler UserLoginResponse;
        public event ErrorEventHandler ErrorResponse;
        public event FrontConnectedEventHandler FrontConnectedResponse;
        public event FrontDisconnectedEventHandler FrontDisconnectedResponse;
        public event HeartBeatWarningEventHandler HeartBeatWarningResponse;
        public event UserLogoutEventHandler UserLogoutResponse;

        public event DepthMarketDataEventHandler DepthMarketDataResponse;

        private IntPtr _instance = IntPtr.Zero;

        private CTPMarketDataListener _listener = null;

        public CTPMarketData()
        {
            // The native factory gets an empty flow path, and every later call on this client uses
            // the returned handle.
            this._instance = CTPWrapper.CreateMarketDataApi("");
            this._listener = new CTPMarketDataListener();
            // Every listener callback that touches the client reads MarketData, so it is set right
            // after the listener is built and before the spi is registered with native code.
            this._listener.MarketData = this;
            CTPWrapper.MarketDataRegisterSpi(this._instance, this._listener.Instance);
        }

        /// <summary>
        /// The counter is pre-incremented for each request, so the first login uses request ID 1.
        /// </summary>
        private int nRequestID = 0;

        public void Init(String[] frontAddress)
        {
            // Every address is registered on the native side, but FrontAddress keeps only the last
            // one. With an empty array no front is registered, and MarketDataInit still runs.
            foreach (var address in frontAddress)
            {
                CTPWrapper.MarketDataRegisterFront(this._instance, address);
                this.FrontAddress = address;
            }
            CTPWrapper.MarketDataInit(this._instance);
        }

        /// <summary>
        /// 请求登录
        /// </summary>
        public void Login(String brokerID, String userID, String password)
        {
            this.BrokerID = brokerID;
            this.InvestorID = userID;
            CThostFtdcReqUserLoginField field = new CThostFtdcReqUserLoginField();
            field.BrokerID = this.BrokerID;
            field.UserID = this.InvestorID;
            field.Password = password;
            // The request is sent whether or not IsConnect is set. Its outcome comes later through
            // OnUserLogin and UserLoginResponse, not through rv.
            int rv = CTPWrapper.MarketDataReqUserLogin(this._instance, field, ++this.nRequestID);
        }

        public void SubscribeMarketData(string[] symbols)
        {
            IntPtr[] pArr = new IntPtr[symbols.Length];
            for (int i = 0; i < symbols.Length; i++)
            {
                // Each symbol is copied into unmanaged ANSI memory, and the pointer array is
                // passed along with its count; for example, two symbols give a two-element array
                // and a count of 2.
                pArr[i] = Marshal.StringToHGlobalAnsi(symbols[i]);
            }
            CTPWrapper.MarketDataSubscribeMarketData(this._instance, pArr, symbols.Length);
        }

        public void UnSubscribeMarketData(string[] symbols)
        {
            IntPtr[] pArr = new IntPtr[symbols.Length];
            for (int i = 0; i < symbols.Length; i++)
            {
                pArr[i] = Marshal.StringToHGlobalAnsi(symbols[i]);
            }
            CTPWrapper.MarketDataUnSubscribeMarketData(this._instance, pArr, symbols.Length);
        }

        public void Dispose()
        {
            // Releases the native API handle that the constructor created.
            CTPWrapper.MarketDataRelease(this._instance);
        }

        /// <summary>
        /// 行情事件接收
        /// </summary>
        private class CTPMarketDataListener
        {
            /// <summary>
            /// Kept as a field so the delegates inside it stay reachable as long as the listener
            /// is, which keeps the native function pointers built from them valid. The client's
            /// _listener field in turn holds the listener.
            /// </summary>
            internal CTPMarketDataSpiCallbackStruct callbackStruct;
            public IntPtr Instance
            {
                get { return this._instance; }
            }

            private IntPtr _instance = IntPtr.Zero;

            internal CTPMarketDataListener()
            {
                this.InitCallbackList();
                // InitCallbackList must run first, because the native spi is built from the
                // callback table as it stands at this call; before that the table's delegates are
                // null.
                this._instance = CTPWrapper.CreateMarketDataSpiClass(this.callbackStruct);
            }

            internal CTPMarketData MarketData = null;

            private void InitCallbackList()
            {
                this.callbackStruct = new CTPMarketDataSpiCallbackStruct();
                this.callbackStruct.FrontConnectedCallback = new FrontConnectedCallback(this.OnFrontConnected);
                this.callbackStruct.FrontDisconnectedCallback = new FrontDisconnectedCallback(this.OnFrontDisconnected);
                this.callbackStruct.HeartBeatWarningCallback = new HeartBeatWarningCallback(this.OnHeartBeatWarning);
                this.callbackStruct.UserLoginCallback = new UserLoginCallback(this.OnUserLogin);
                this.callbackStruct.UserLogoutCallback = new UserLogoutCallback(this.OnUserLogout);
                this.callbackStruct.ErrorCallback = new ErrorCallback(this.OnError);

                this.callbackStruct.SubMarketDataCallback = new SubMarketDataCallback(this.OnSubMarketData);
                this.callbackStruct.UnSubMarketDataCallback = new UnSubMarketDataCallback(this.OnUnSubMarketData);
                this.callbackStruct.DepthMarketDataCallback = new DepthMarketDataCallback(this.OnDepthMarketData);
            }

            /// <summary>
            /// Returns true only when a response block is present and its ErrorID is nonzero, and
            /// it prints the decoded error message first. A zero pointer counts as success.
            /// </summary>
            internal bool IsResponseError(IntPtr pRspInfo)
            {
                if (pRspInfo == IntPtr.Zero)
                {
                    return false;
                }
                CThostFtdcRspInfoField rspInfoField = PInvokeUtility<CThostFtdcRspInfoField>.GetObjectFromIntPtr(pRspInfo);
                if (rspInfoField.ErrorID != 0)
                {
                    String message = PInvokeUtility.GetGB2312String(rspInfoField.ErrorMsg);
                    Console.WriteLine(message);
                    return true;
                }
                return false;
            }

            internal void OnFrontConnected()
            {
                this.MarketData.isConnect = true;

                if (this.MarketData.FrontConnectedResponse != null)
                {
                    FrontConnectedEventArgs eArgs = new FrontConnectedEventArgs();
                    this.MarketData.FrontConnectedResponse(this.MarketData, eArgs);
                }
            }

            internal void OnFrontDisconnected(int nReason)
            {
                Console.WriteLine("Disconnected!!  " + nReason);
                // Both flags are cleared, so IsLogin stays false until a later login succeeds.
                // nReason reaches handlers as the ErrorID of a response info built on a zero
                // pointer.
                this.MarketData.isConnect = false;
                this.MarketData.isLogin = false;
                if (this.MarketData.FrontDisconnectedResponse != null)
                {
                    // The handler type takes a trader, so no sender is passed.
                    FrontDisconnectedEventArgs eArgs = new FrontDisconnectedEventArgs(IntPtr.Zero, new CTPResponseInfo(IntPtr.Zero) { ErrorID = nReason }, 0, true);
                    this.MarketData.FrontDisconnectedResponse(null, eArgs);
                }
            }

            /// <summary>
            /// Heartbeat warnings are received and ignored.
            /// </summary>
            internal void OnHeartBeatWarning(int nTimeLapse) { }

            internal void OnUserLogin(IntPtr pRspUserLogin, IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                if (!this.IsResponseError(pRspInfo))
                {
                    // This runs only when IsResponseError found no error. A zero pRspUserLogin
                    // still marshals to a default struct, which gives FrontID and SessionID of 0.
                    CThostFtdcRspUserLoginField rspUserLogin = PInvokeUtility<CThostFtdcRspUserLoginField>.GetObjectFromIntPtr(pRspUserLogin);

                    this.MarketData.FrontID = rspUserLogin.FrontID;
                    this.MarketData.SessionID = rspUserLogin.SessionID;

                    this.MarketData.isLogin = true;
                }
                // The event fires on success and failure alike, so handlers must read ResponseInfo
                // to tell them apart. Sender here is the raw login-response pointer, boxed as an
                // object.
                if (this.MarketData.UserLoginResponse != null)
                {
                    UserLoginEventArgs eArgs = new UserLoginEventArgs(pRspUserLogin, new CTPResponseInfo(pRspInfo), nRequestID, bIsLast);
                    this.MarketData.UserLoginResponse(this.MarketData, eArgs);
                }
            }

            internal void OnUserLogout(IntPtr pUserLogout, IntPtr pRspInfo, int nRequestID, bool bIsLast) { }

            internal void OnError(IntPtr pRspInfo, int nRequestID, bool bIsLast)
            {
                // Native error reports only go to the console through IsResponseError.
                this.IsResponseError(pRspInfo);
            }

            internal void OnSubMarketData(IntPtr pSpecificInstrument, IntPtr pRspInfo, int nRequestID, bool bIsLast) { }
            internal void OnUnSubMarketData(IntPtr pSpecificInstrument, IntPtr pRspInfo, int nRequestID, bool bIsLast) { }
            internal void OnDepthMarketData(IntPtr pDepthMarketData)
            {
                // PtrToStructure copies the native block into a managed struct before the args are
                // built, so handlers hold their own data after the callback returns.
                CThostFtdcDepthMarketDataField depthMarketDataField = PInvokeUtility<CThostFtdcDepthMarketDataField>.GetObjectFromIntPtr(pDepthMarketData);
                DepthMarketDataEventArgs eArgs = new DepthMarketDataEventArgs(depthMarketDataField);
                if (this.MarketData.DepthMarketDataResponse != null)
                {
                    this.MarketData.DepthMarketDataResponse(this.MarketData, eArgs);
                }
            }
        }
    }
}
