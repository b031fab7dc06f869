/*
 * Groups delegate-typed callbacks into two classes with sequential layout: one for the market-data
 * side and one for the trader side. Each class can then be marshaled as a single block of function
 * pointers. The marshaler converts each delegate field to a function pointer in declaration order,
 * so the order of the fields fixes the offsets the receiving code sees. Both classes begin with
 * the same five connection and login fields in the same order.
 */
using System.Runtime.InteropServices;
namespace CTPInterop
{
    /// <summary>
    /// Inserting, removing or reordering a field shifts the offset of every later field in the
    /// marshaled block. Because this is a class, an instance is passed to native code by reference.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal class CTPMarketDataSpiCallbackStruct
    {
        /// <summary>
        /// Any delegate stored here must stay referenced from managed code for as long as its
        /// marshaled function pointer may be called, or the garbage collector may reclaim it.
        /// </summary>
        internal FrontConnectedCallback FrontConnectedCallback;
        internal FrontDisconnectedCallback FrontDisconnectedCallback;
        internal HeartBeatWarningCallback HeartBeatWarningCallback;

        internal UserLoginCallback UserLoginCallback;
        internal UserLogoutCallback UserLogoutCallback;

        /// <summary>
        /// ErrorCallback follows the login pair here but follows the query block in the trader
        /// class, so the two layouts match only in their first five slots.
        /// </summary>
        internal ErrorCallback ErrorCallback;

        internal SubMarketDataCallback SubMarketDataCallback;
        internal UnSubMarketDataCallback UnSubMarketDataCallback;

        /// <summary>
        /// A field left null is marshaled as a null function pointer.
        /// </summary>
        internal DepthMarketDataCallback DepthMarketDataCallback;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal class CTPTraderSpiCallbackStruct
    {
        internal FrontConnectedCallback FrontConnectedCallback;
        internal FrontDisconnectedCallback FrontDisconnectedCallback;
        internal HeartBeatWarningCallback HeartBeatWarningCallback;

        internal UserLoginCallback UserLoginCallback;
        internal UserLogoutCallback UserLogoutCallback;
        internal UserPasswordUpdateCallback UserPasswordUpdateCallback;
        internal TradingAccountPasswordUpdateCallback TradingAccountPasswordUpdateCallback;

        internal OrderInsertCallback OrderInsertCallback;
        internal ParkedOrderInsertCallback ParkedOrderInsertCallback;

        internal ParkedOrderActionCallback ParkedOrderActionCallback;
        internal OrderActionCallback OrderActionCallback;

        internal QueryMaxOrderVolumeCallback QueryMaxOrderVolumeCallback;

        internal SettlementInfoConfirmCallback SettlementInfoConfirmCallback;
        internal RemoveParkedOrderCallback RemoveParkedOrderCallback;
        internal RemoveParkedOrderActionCallback RemoveParkedOrderActionCallback;
        internal QueryOrderCallback QueryOrderCallback;

        internal QueryTradeCallback QueryTradeCallback;
        internal QueryInvestorPositionCallback QueryInvestorPositionCallback;
        internal QueryTradingAccountCallback QueryTradingAccountCallback;
        internal QueryInvestorCallback QueryInvestorCallback;
        internal QueryTradingCodeCallback QueryTradingCodeCallback;
        internal QueryInstrumentMarginRateCallback QueryInstrumentMarginRateCallback;
        internal QueryInstrumentCommissionRateCallback QueryInstrumentCommissionRateCallback;
        internal QueryExchangeCallback QueryExchangeCallback;
        internal QueryInstrumentCallback QueryInstrumentCallback;
        internal QueryDepthMarketDataCallback QueryDepthMarketDataCallback;
        internal QuerySettlementInfoCallback QuerySettlementInfoCallback;
        internal QueryTransferBankCallback QueryTransferBankCallback;
        internal QueryInvestorPositionDetailCallback QueryInvestorPositionDetailCallback;
        internal QueryNoticeCallback QueryNoticeCallback;
        internal QuerySettlementInfoConfirmCallback QuerySettlementInfoConfirmCallback;
        internal QueryInvestorPositionCombineDetailCallback QueryInvestorPositionCombineDetailCallback;


        /// <summary>
        /// This has the same delegate type as the market-data ErrorCallback but sits at a different
        /// offset.
        /// </summary>
        internal ErrorCallback ErrorCallback;

        internal ReturnOrderCallback ReturnOrderCallback;
        internal ReturnTradeCallback ReturnTradeCallback;
        internal ErrorReturnOrderInsertCallback ErrorReturnOrderInsertCallback;
        internal ErrorReturnOrderActionCallback ErrorReturnOrderActionCallback;
        internal ReturnInstrumentStatusCallback ReturnInstrumentStatusCallback;
        internal ReturnTradingNoticeCallback ReturnTradingNoticeCallback;

        /// <summary>
        /// QueryContractBankCallback and the three query fields after it come after the return
        /// notifications, so their position, not their kind, sets their slot.
        /// </summary>
        internal QueryContractBankCallback QueryContractBankCallback;

        internal QueryParkedOrderCallback QueryParkedOrderCallback;
        internal QueryParkedOrderActionCallback QueryParkedOrderActionCallback;
        internal QueryTradingNoticeCallback QueryTradingNoticeCallback;
    }
}
