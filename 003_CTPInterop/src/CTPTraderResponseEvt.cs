using System;
using System.Runtime.InteropServices;

namespace CTPInterop
{
    // called when a error occurs
    public delegate void ErrorEventHandler(CTPTrader trader, ErrorEventArgs args);

    // called when the front is connected
    public delegate void FrontConnectedEventHandler(Object sender, FrontConnectedEventArgs args);

    // called when the front is disconnected
    public delegate void FrontDisconnectedEventHandler(CTPTrader trader, FrontDisconnectedEventArgs args);

    // called when a heart beat warning is returned
    public delegate void HeartBeatWarningEventHandler(CTPTrader trader, HeartBeatWarningEventArgs args);

    // called when a order action response is returned
    public delegate void OrderActionEventHandler(CTPTrader trader, OrderActionEventArgs args);

    // called when a order insert response is returned
    public delegate void OrderInsertEventHandler(CTPTrader trader, OrderInsertEventArgs args);

    // called when a parked order action response is returned
    public delegate void ParkedOrderActionEventHandler(CTPTrader trader, ParkedOrderActionEventArgs args);

    // called when a response with error is returned after order action
    public delegate void ErrorReturnOrderActionEventHandler(CTPTrader trader, ErrorReturnOrderActionEventArgs args);

    // called when a response with error is returned after order insert
    public delegate void ErrorReturnOrderInsertEventHandler(CTPTrader trader, ErrorReturnOrderInsertEventArgs args);

    // called when a parked order insert response is returned
    public delegate void ParkedOrderInsertEventHandler(CTPTrader trader, ParkedOrderInsertEventArgs args);

    // called when querying a contract bank is returned
    public delegate void QueryContractBankEventHandler(CTPTrader trader, QueryContractBankEventArgs args);

    // called when depth market data is returned
    public delegate void QueryDepthMarketDataEventHandler(CTPTrader trader, QueryDepthMarketDataEventArgs args);

    // called when exchange information is returned
    public delegate void QueryExchangeEventHandler(CTPTrader trader, QueryExchangeEventArgs args);

    // called when an instrument query is returned
    public delegate void QueryInstrumentEventHandler(CTPTrader trader, QueryInstrumentEventArgs args);

    // called when querying the commission rate of the instrument is returned
    public delegate void QueryInstrumentCommissionRateEventHandler(CTPTrader trader, QueryInstrumentCommissionRateEventArgs args);

    // called when querying the instrument margin rate is returned
    public delegate void QueryInstrumentMarginRateEventHandler(CTPTrader trader, QueryInstrumentMarginRateEventArgs args);

    // called when querying an investor is returned
    public delegate void QueryInvestorEventHandler(CTPTrader trader, QueryInvestorEventArgs args);

    // called when a query to investor position is returned
    public delegate void QueryInvestorPositionEventHandler(CTPTrader trader, QueryInvestorPositionEventArgs args);

    // called when querying an investor position combine detail is returned
    public delegate void QueryInvestorPositionCombineDetailEventHandler(CTPTrader trader, QueryInvestorPositionCombineDetailEventArgs args);

    // called when querying an investor position detail is returned
    public delegate void QueryInvestorPositionDetailEventHandler(CTPTrader trader, QueryInvestorPositionDetailEventArgs args);

    // called when querying the maximum available volume is returned
    public delegate void QueryMaxOrderVolumeEventHandler(CTPTrader trader, QueryMaxOrderVolumeEventArgs args);

    // called when a member futures company messages is returned
    public delegate void QueryNoticeEventHandler(CTPTrader trader, QueryNoticeEventArgs args);

    // called in return of order information query
    public delegate void QueryOrderEventHandler(CTPTrader trader, QueryOrderEventArgs args);

    // called when a parked order action response is returned
    public delegate void QueryParkedOrderActionEventHandler(CTPTrader trader, QueryParkedOrderActionEventArgs args);

    // called when a parked order response is returned
    public delegate void QueryParkedOrderEventHandler(CTPTrader trader, QueryParkedOrderEventArgs args);

    // called when the confirmation of settlement information set is returned
    public delegate void QuerySettlementInfoConfirmEventHandler(CTPTrader trader, QuerySettlementInfoConfirmEventArgs args);

    // called when a query to settlement information is returned
    public delegate void QuerySettlementInfoEventHandler(CTPTrader trader, QuerySettlementInfoEventArgs args);

    // called when a trade information is returned
    public delegate void QueryTradeEventHandler(CTPTrader trader, QueryTradeEventArgs args);

    // called when a trading account query is returned
    public delegate void QueryTradingAccountEventHandler(CTPTrader trader, QueryTradingAccountEventArgs args);

    // called when the query on client trading code available for trading authority is returned
    public delegate void QueryTradingCodeEventHandler(CTPTrader trader, QueryTradingCodeEventArgs args);

    // called when querying the information of member futures companies
    public delegate void QueryTradingNoticeEventHandler(CTPTrader trader, QueryTradingNoticeEventArgs args);

    // called when querying the information of bank between futures
    public delegate void QueryTransferBankEventHandler(CTPTrader trader, QueryTransferBankEventArgs args);

    // called when removing a parked order action request is returned
    public delegate void RemoveParkedOrderActionEventHandler(CTPTrader trader, RemoveParkedOrderActionEventArgs args);

    // called when removing a parked order request is returned
    public delegate void RemoveParkedOrderEventHandler(CTPTrader trader, RemoveParkedOrderEventArgs args);

    // called when an instrument trading status is pushed
    public delegate void ReturnInstrumentStatusEventHandler(CTPTrader trader, ReturnInstrumentStatusEventArgs args);

    // called when an order is pushed
    public delegate void ReturnOrderEventHandler(CTPTrader trader, ReturnOrderEventArgs args);

    // called when a trade is reported
    public delegate void ReturnTradeEventHandler(CTPTrader trader, ReturnTradeEventArgs args);

    // called with notification message is pushed
    public delegate void ReturnTradingNoticeEventHandler(CTPTrader trader, ReturnTradingNoticeEventArgs args);

    // called when the confirmation of settlement information set is returned
    public delegate void SettlementInfoConfirmEventHandler(CTPTrader trader, SettlementInfoConfirmEventArgs args);

    // called when the response to trading account password update is returned
    public delegate void TradingAccountPasswordUpdateEventHandler(CTPTrader trader, TradingAccountPasswordUpdateEventArgs args);

    // called when a response is returned from a request to transfer funds from the bank to futures
    public delegate void TransferBankToFutureEventHandler(CTPTrader trader, TransferBankToFutureEventArgs args);

    // called when a response is returned from a request to transfer funds from futures to the bank
    public delegate void TransferFutureToBankEventHandler(CTPTrader trader, TransferFutureToBankEventArgs args);

    /// <summary>
    /// bIsLast is marshalled as a one-byte value, not the default four-byte Win32 BOOL; without I1
    /// the flag can be misread.
    /// </summary>
    internal delegate void ErrorCallback(IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    /// <summary>
    /// Carries no request ID or last flag, so this is a pushed error not tied to a request and is
    /// matched only by the order action fields.
    /// </summary>
    internal delegate void ErrorReturnOrderActionCallback(IntPtr pOrderAction, IntPtr pRspInfo);

    /// <summary>
    /// Like the action error callback, this has no request ID; the input order fields are the only
    /// way to relate it to a submitted order.
    /// </summary>
    internal delegate void ErrorReturnOrderInsertCallback(IntPtr pInputOrder, IntPtr pRspInfo);

    /// <summary>
    /// Takes no arguments, which fits its public handler taking a plain Object sender rather than a
    /// trader.
    /// </summary>
    internal delegate void FrontConnectedCallback();

    /// <summary>
    /// nReason is passed through as the raw native int; nothing here narrows its range.
    /// </summary>
    internal delegate void FrontDisconnectedCallback(int nReason);

    /// <summary>
    /// Has no public handler counterpart in this file; its two ints carry no names that explain
    /// them.
    /// </summary>
    internal delegate void FuncCallback(int a, int b);

    /// <summary>
    /// nTimeLapse is a plain int from native code; any unit or range comes from the native side.
    /// </summary>
    internal delegate void HeartBeatWarningCallback(int nTimeLapse);

    /// <summary>
    /// Request ID with the I1 last flag: one request may bring several callbacks, and only bIsLast
    /// marks the end.
    /// </summary>
    internal delegate void OrderActionCallback(IntPtr pInputOrderAction, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void OrderInsertCallback(IntPtr pInputOrder, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    /// <summary>
    /// With no MarshalAs on msg, the platform default string marshalling applies; native code must
    /// send matching text.
    /// </summary>
    internal delegate void OutputCallback(string msg);

    internal delegate void ParkedOrderActionCallback(IntPtr pParkedOrderAction, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void ParkedOrderInsertCallback(IntPtr pParkedOrder, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryContractBankCallback(IntPtr pContractBank, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    /// <summary>
    /// Replies to a query, unlike the pushed market data callback, so it carries response info,
    /// request ID and last flag.
    /// </summary>
    internal delegate void QueryDepthMarketDataCallback(IntPtr pDepthMarketData, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryExchangeCallback(IntPtr pExchange, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    /// <summary>
    /// Instrument queries can return many records for one request ID; collect until bIsLast is true
    /// and do not stop on the first.
    /// </summary>
    internal delegate void QueryInstrumentCallback(IntPtr pInstrument, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryInstrumentCommissionRateCallback(IntPtr pInstrumentCommissionRate, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryInstrumentMarginRateCallback(IntPtr pInstrumentMarginRate, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryInvestorCallback(IntPtr pInvestor, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    /// <summary>
    /// Position results may come as several records; an empty result can still give one callback,
    /// so check pointers before marshalling.
    /// </summary>
    internal delegate void QueryInvestorPositionCallback(IntPtr pInvestorPosition, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryInvestorPositionCombineDetailCallback(IntPtr pInvestorPositionCombineDetail, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryInvestorPositionDetailCallback(IntPtr pInvestorPositionDetail, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryMaxOrderVolumeCallback(IntPtr pQueryMaxOrderVolume, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryNoticeCallback(IntPtr pNotice, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryOrderCallback(IntPtr pOrder, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryParkedOrderActionCallback(IntPtr pParkedOrderAction, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryParkedOrderCallback(IntPtr pParkedOrder, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QuerySettlementInfoCallback(IntPtr pSettlementInfo, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QuerySettlementInfoConfirmCallback(IntPtr pSettlementInfoConfirm, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryTradeCallback(IntPtr pTrade, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryTradingAccountCallback(IntPtr pTradingAccount, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryTradingCodeCallback(IntPtr pTradingCode, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryTradingNoticeCallback(IntPtr pTradingNotice, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void QueryTransferBankCallback(IntPtr pTransferBank, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void RemoveParkedOrderActionCallback(IntPtr pRemoveParkedOrderAction, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void RemoveParkedOrderCallback(IntPtr pRemoveParkedOrder, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    /// <summary>
    /// Pushed callbacks like this one carry a single pointer with no response info or request ID,
    /// so they cannot be tied to a request.
    /// </summary>
    internal delegate void ReturnInstrumentStatusCallback(IntPtr pInstrumentStatus);

    /// <summary>
    /// Order updates are pushed with only the record pointer; the order's own fields are what tie
    /// them to earlier requests.
    /// </summary>
    internal delegate void ReturnOrderCallback(IntPtr pOrder);

    /// <summary>
    /// Trade reports arrive pushed and unsolicited, so the public handler has no request ID to
    /// give.
    /// </summary>
    internal delegate void ReturnTradeCallback(IntPtr pTrade);

    internal delegate void ReturnTradingNoticeCallback(IntPtr pTradingNoticeInfo);

    internal delegate void SettlementInfoConfirmCallback(IntPtr pSettlementInfoConfirm, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    /// <summary>
    /// Subscription replies have no matching public handler in this file; keep the I1 marshalling
    /// on bIsLast like the other replies.
    /// </summary>
    internal delegate void SubMarketDataCallback(IntPtr pSpecificInstrument, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void TradingAccountPasswordUpdateCallback(IntPtr pTradingAccountPasswordUpdate, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    /// <summary>
    /// Pointer arguments here are only valid during the native call; copy the data before the
    /// callback returns.
    /// </summary>
    internal delegate void TransferBankToFutureCallback(IntPtr pTransferBankToFutureRsp, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    internal delegate void TransferFutureToBankCallback(IntPtr pTransferFutureToBankRsp, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);

    /// <summary>
    /// Has no public handler counterpart in this file, though it keeps the standard reply
    /// signature.
    /// </summary>
    internal delegate void TransferQryBankCallback(IntPtr pTransferQryBankRsp, IntPtr pRspInfo, int nRequestID, [MarshalAs(UnmanagedType.I1)] bool bIsLast);
}
