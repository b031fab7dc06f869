/*
 * Declares the P/Invoke entry points of CTPWrapper.dll for the trader side and the market-data
 * side of the native API. Each extern binds to the export with its own name unless an EntryPoint
 * gives another. Every call after creation takes the opaque handle returned by CreateTraderApi or
 * CreateMarketDataApi. The market-data client follows this order: create the API, build an spi
 * from a delegate table, register the spi, register the fronts, then Init. Later requests reuse
 * the handle until Release. A few managed helpers wrap raw exports: they turn returned char
 * pointers into strings and adapt an object-typed spi argument.
 */
using System;
using System.Runtime.InteropServices;
using SolbeTix;

namespace CTPInterop
{
    /// <summary>
    /// CTPWrapper API
    /// </summary>
    internal class CTPWrapper
    {
        // 交易类
        #region 交易类

        [DllImport("CTPWrapper.dll")]
        internal static extern IntPtr CreateTraderApi(String pszFlowPath);

        /// <summary>
        /// String parameters use the DllImport default character set, so addresses and flow paths
        /// go to native code as null-terminated ANSI text.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern void TraderRegisterFront(IntPtr hTrader, String address);

        /// <summary>
        /// Request functions return the native int result unchanged. The response data itself comes
        /// back later through a callback in the registered spi's table.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqUserLogin(IntPtr hTrader, CThostFtdcReqUserLoginField pReqUserLoginField, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqUserLogout(IntPtr hTrader, CThostFtdcUserLogoutField pUserLogout, int nRequestID);

        /// <summary>
        /// Returns the native trading day as a managed string copied from the native buffer.
        /// </summary>
        internal static String GetTradingDay(IntPtr hTrader)
        {
            // A zero pointer from native code gives null here, not an empty string.
            return Marshal.PtrToStringAnsi(GetTradingDayPtr(hTrader));
        }

        /// <summary>
        /// The extern is private and renamed through EntryPoint because the managed wrapper above
        /// already uses the export's name.
        /// </summary>
        [DllImport("CTPWrapper.dll", EntryPoint = "GetTradingDay")]
        private static extern IntPtr GetTradingDayPtr(IntPtr hTrader);

        /// <summary>
        /// Builds the native trader spi from a delegate table and returns its handle for
        /// TraderRegisterSpi.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern IntPtr CreateTraderSpiClass(CTPTraderSpiCallbackStruct callback);

        /// <summary>
        /// Ties an spi from CreateTraderSpiClass to a trader handle, just as MarketDataRegisterSpi
        /// does for market data.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern void TraderRegisterSpi(IntPtr hTrader, IntPtr hSpi);

        [DllImport("CTPWrapper.dll")]
        internal static extern void TraderSubscribePublicTopic(IntPtr hTrader, int resume);

        [DllImport("CTPWrapper.dll")]
        internal static extern void TraderSubscribePrivateTopic(IntPtr hTrader, int resume);

        /// <summary>
        /// The fronts and the spi are registered before Init, as CTPMarketData.Init does on the
        /// market-data side.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderInit(IntPtr hTrader);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderJoin(IntPtr hTrader);

        [DllImport("CTPWrapper.dll")]
        internal static extern void TraderRelease(IntPtr hTrader);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqUserPasswordUpdate(IntPtr hTrader, CThostFtdcUserPasswordUpdateField pUserPasswordUpdate, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqTradingAccountPasswordUpdate(IntPtr hTrader, CThostFtdcTradingAccountPasswordUpdateField pTradingAccountPasswordUpdate, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqOrderInsert(IntPtr hTrader, CThostFtdcInputOrderField pInputOrder, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqParkedOrderInsert(IntPtr hTrader, CThostFtdcParkedOrderField pParkedOrder, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqParkedOrderAction(IntPtr hTrader, CThostFtdcParkedOrderActionField pParkedOrderAction, int nRequestID);

        /// <summary>
        /// Order actions take their own input field type, while the parked variants take
        /// parked-order fields instead.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqOrderAction(IntPtr hTrader, CThostFtdcInputOrderActionField pInputOrderAction, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQueryMaxOrderVolume(IntPtr hTrader, CThostFtdcQueryMaxOrderVolumeField pQueryMaxOrderVolume, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqSettlementInfoConfirm(IntPtr hTrader, CThostFtdcSettlementInfoConfirmField pSettlementInfoConfirm, int nRequestID);

        /// <summary>
        /// Each bank-transfer call takes a shared transfer header and a request-specific field as
        /// two separate marshaled arguments, followed by the request ID.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqTransferBankToFuture(IntPtr hTrader, CThostFtdcTransferHeaderField pTransferHeader, CThostFtdcTransferBankToFutureReqField pTransferBankToFutureReq, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqTransferFutureToBank(IntPtr hTrader, CThostFtdcTransferHeaderField pTransferHeader, CThostFtdcTransferFutureToBankReqField pTransferFutureToBankReq, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqTransferQryBank(IntPtr hTrader, CThostFtdcTransferHeaderField pTransferHeader, CThostFtdcTransferQryBankReqField pTransferQryBankReq, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqTransferQryDetail(IntPtr hTrader, CThostFtdcTransferHeaderField pTransferHeader, CThostFtdcTransferQryDetailReqField pTransferQryDetailReq, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqRemoveParkedOrder(IntPtr hTrader, CThostFtdcRemoveParkedOrderField pRemoveParkedOrder, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqRemoveParkedOrderAction(IntPtr hTrader, CThostFtdcRemoveParkedOrderActionField pRemoveParkedOrderAction, int nRequestID);

        /// <summary>
        /// The query calls all share one shape: the handle, a query field and a request ID,
        /// returning the native int result.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryOrder(IntPtr hTrader, CThostFtdcQryOrderField pQryOrder, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryTrade(IntPtr hTrader, CThostFtdcQryTradeField pQryTrade, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryInvestorPosition(IntPtr hTrader, CThostFtdcQryInvestorPositionField pQryInvestorPosition, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryTradingAccount(IntPtr hTrader, CThostFtdcQryTradingAccountField pQryTradingAccount, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryInvestor(IntPtr hTrader, CThostFtdcQryInvestorField pQryInvestor, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryTradingCode(IntPtr hTrader, CThostFtdcQryTradingCodeField pQryTradingCode, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryInstrumentMarginRate(IntPtr hTrader, CThostFtdcQryInstrumentMarginRateField pQryInstrumentMarginRate, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryInstrumentCommissionRate(IntPtr hTrader, CThostFtdcQryInstrumentCommissionRateField pQryInstrumentCommissionRate, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryExchange(IntPtr hTrader, CThostFtdcQryExchangeField pQryExchange, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryInstrument(IntPtr hTrader, CThostFtdcQryInstrumentField pQryInstrument, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryDepthMarketData(IntPtr hTrader, CThostFtdcQryDepthMarketDataField pQryDepthMarketData, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQrySettlementInfo(IntPtr hTrader, CThostFtdcQrySettlementInfoField pQrySettlementInfo, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryTransferBank(IntPtr hTrader, CThostFtdcQryTransferBankField pQryTransferBank, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryContractBank(IntPtr hTrader, CThostFtdcQryContractBankField pQryContractBank, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryInvestorPositionDetail(IntPtr hTrader, CThostFtdcQryInvestorPositionDetailField pQryInvestorPositionDetail, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryNotice(IntPtr hTrader, CThostFtdcQryNoticeField pQryNotice, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQrySettlementInfoConfirm(IntPtr hTrader, CThostFtdcQrySettlementInfoConfirmField pQrySettlementInfoConfirm, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryInvestorPositionCombineDetail(IntPtr hTrader, CThostFtdcQryInvestorPositionCombineDetailField pQryInvestorPositionCombineDetail, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryParkedOrder(IntPtr hTrader, CThostFtdcQryParkedOrderField pQryParkedOrder, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryParkedOrderAction(IntPtr hTrader, CThostFtdcQryParkedOrderActionField pQryParkedOrderAction, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int TraderReqQryTradingNotice(IntPtr hTrader, CThostFtdcQryTradingNoticeField pQryTradingNotice, int nRequestID);

        #endregion


        // 行情类
        #region 行情类

        [DllImport("CTPWrapper.dll")]
        internal static extern IntPtr CreateMarketDataApi(String pszFlowPath);

        /// <summary>
        /// CTPMarketData.Init calls this once per address, and the address string goes to native
        /// code as ANSI.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern void MarketDataRegisterFront(IntPtr hMarketData, String address);

        /// <summary>
        /// CTPMarketData.Login calls this with a request ID that starts at 1 and rises by one per
        /// request.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern int MarketDataReqUserLogin(IntPtr hMarketData, CThostFtdcReqUserLoginField pReqUserLoginField, int nRequestID);

        [DllImport("CTPWrapper.dll")]
        internal static extern int MarketDataReqUserLogout(IntPtr hMarketData, CThostFtdcUserLogoutField pUserLogout, int nRequestID);

        internal static String MarketDataGetTradingDay(IntPtr hMarketData)
        {
            // Applies the same pointer-to-string conversion as GetTradingDay, but for the
            // market-data handle.
            return Marshal.PtrToStringAnsi(MarketDataGetTradingDayPtr(hMarketData));
        }

        [DllImport("CTPWrapper.dll", EntryPoint = "MarketDataGetTradingDay")]
        private static extern IntPtr MarketDataGetTradingDayPtr(IntPtr hMarketData);

        /// <summary>
        /// The callback table is passed as a pointer to its native copy; the delegates inside it are
        /// turned into native function pointers that stay valid only while those delegates are kept
        /// alive.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern IntPtr CreateMarketDataSpiClass(CTPMarketDataSpiCallbackStruct callback);

        /// <summary>
        /// Binds the spi built by CreateMarketDataSpiClass to the API handle so the native side can
        /// send market-data callbacks to its delegates.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern void MarketDataRegisterSpi(IntPtr hMarketData, IntPtr hSpi);

        /// <summary>
        /// Runs after every front is registered. From then on the connect and disconnect callbacks
        /// update IsConnect.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern int MarketDataInit(IntPtr hMarketData);

        [DllImport("CTPWrapper.dll")]
        internal static extern int MarketDataJoin(IntPtr hMarketData);

        /// <summary>
        /// CTPMarketData.Dispose calls this with the handle from CreateMarketDataApi.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern void MarketDataRelease(IntPtr hMarketData);

        /// <summary>
        /// ppInstrumentID is an array of pointers to ANSI strings and nCount is its length.
        /// CTPMarketData fills each entry through Marshal.StringToHGlobalAnsi, so each string lives
        /// in unmanaged memory.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern void MarketDataSubscribeMarketData(IntPtr hMarketData, IntPtr[] ppInstrumentID, int nCount);

        [DllImport("CTPWrapper.dll")]
        internal static extern void MarketDataUnSubscribeMarketData(IntPtr hMarketData, IntPtr[] ppInstrumentID, int nCount);

        /// <summary>
        /// This overload takes an object as its second argument and passes it on to the IntPtr
        /// version above, which overload resolution picks for an IntPtr argument. Anything but a
        /// boxed IntPtr, null included, is passed as a null spi handle.
        /// </summary>
        internal static void MarketDataRegisterSpi(IntPtr intPtr, object p)
        {
            // For example, a boxed handle h passes through as h, while a string argument becomes
            // IntPtr.Zero.
            MarketDataRegisterSpi(intPtr, p is IntPtr ? (IntPtr)p : IntPtr.Zero);
        }

        #endregion
        /// <summary>
        /// Registers an OutputCallback delegate against an spi handle. The delegate must stay
        /// reachable from managed code for as long as native code may call it.
        /// </summary>
        [DllImport("CTPWrapper.dll")]
        internal static extern void SetOutputCallback(IntPtr hSpi, OutputCallback cb);

        public void OutputString(string msg)
        {
            // Flushes after writing so the text is pushed out at once and not left in the writer's
            // buffer.
            Console.WriteLine(msg);
            Console.Out.Flush();
        }
    }
}
