/* Stands in for ThostFtdcUserApiStruct.h of the broker's CTP API: the records CTPInterop marshals, with the
   fields and layout of the classes in 007_SolbeTix/src/CtpFields (char enums are char, BOOL is int). */
#ifndef CTPFIELDS_H
#define CTPFIELDS_H

typedef struct {
    char TradingDay[9];
    char InstrumentID[31];
    double LastPrice;
    int Volume;
    char UpdateTime[9];
    double BidPrice1;
    int BidVolume1;
    double AskPrice1;
    int AskVolume1;
} CThostFtdcDepthMarketDataField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
    char InstrumentID[31];
    char OrderRef[13];
    char UserID[16];
    char OrderPriceType;
    char Direction;
    char CombOffsetFlag[5];
    char CombHedgeFlag[5];
    double LimitPrice;
    int VolumeTotalOriginal;
    char TimeCondition;
    char GTDDate[9];
    char VolumeCondition;
    int MinVolume;
    char ContingentCondition;
    double StopPrice;
    char ForceCloseReason;
    int IsAutoSuspend;
    char BusinessUnit[21];
    int RequestID;
    int UserForceClose;
} CThostFtdcInputOrderField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
    char OrderRef[13];
    int FrontID;
    int SessionID;
    char ExchangeID[9];
    char OrderSysID[21];
    char ActionFlag;
    char UserID[16];
    char InstrumentID[31];
} CThostFtdcInputOrderActionField;

typedef struct {
    char InstrumentID[31];
    int DeliveryYear;
    int DeliveryMonth;
    int VolumeMultiple;
    double PriceTick;
    int IsTrading;
    double LongMarginRatio;
    double ShortMarginRatio;
} CThostFtdcInstrumentField;

typedef struct {
    char InstrumentID[31];
    double OpenRatioByMoney;
    double OpenRatioByVolume;
    double CloseRatioByMoney;
    double CloseRatioByVolume;
    double CloseTodayRatioByMoney;
    double CloseTodayRatioByVolume;
} CThostFtdcInstrumentCommissionRateField;

typedef struct {
    char InstrumentID[31];
    double LongMarginRatioByMoney;
    double LongMarginRatioByVolume;
    double ShortMarginRatioByMoney;
    double ShortMarginRatioByVolume;
} CThostFtdcInstrumentMarginRateField;

typedef struct {
    char InvestorID[13];
    char InvestorName[81];
} CThostFtdcInvestorField;

typedef struct {
    char InstrumentID[31];
    char BrokerID[11];
    char InvestorID[13];
    char PosiDirection;
    char HedgeFlag;
    char PositionDate;
    int YdPosition;
    int Position;
    int LongFrozen;
    int ShortFrozen;
    int OpenVolume;
    int CloseVolume;
    double PositionCost;
    double UseMargin;
    double CloseProfit;
    double PositionProfit;
    double PreSettlementPrice;
    double SettlementPrice;
    char TradingDay[9];
    double OpenCost;
    double ExchangeMargin;
    double CloseProfitByDate;
    double CloseProfitByTrade;
    int TodayPosition;
    double MarginRateByMoney;
    double MarginRateByVolume;
} CThostFtdcInvestorPositionField;

typedef struct {
    char OpenDate[9];
    char Direction;
    char CombInstrumentID[31];
} CThostFtdcInvestorPositionCombineDetailField;

typedef struct {
    char InstrumentID[31];
    char BrokerID[11];
    char InvestorID[13];
    char HedgeFlag;
    char Direction;
    char OpenDate[9];
    char TradeID[21];
    int Volume;
    double OpenPrice;
    char TradingDay[9];
    int SettlementID;
    char TradeType;
    char CombInstrumentID[31];
    char ExchangeID[9];
    double CloseProfitByDate;
    double CloseProfitByTrade;
    double PositionProfitByDate;
    double PositionProfitByTrade;
    double Margin;
    double ExchMargin;
    double MarginRateByMoney;
    double MarginRateByVolume;
    double LastSettlementPrice;
    double SettlementPrice;
    int CloseVolume;
    double CloseAmount;
} CThostFtdcInvestorPositionDetailField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
    char InstrumentID[31];
    char OrderRef[13];
    char UserID[16];
    char OrderPriceType;
    char Direction;
    char CombOffsetFlag[5];
    char CombHedgeFlag[5];
    double LimitPrice;
    int VolumeTotalOriginal;
    char TimeCondition;
    char GTDDate[9];
    char VolumeCondition;
    int MinVolume;
    char ContingentCondition;
    double StopPrice;
    char ForceCloseReason;
    int IsAutoSuspend;
    char BusinessUnit[21];
    int RequestID;
    char OrderLocalID[13];
    char ExchangeID[9];
    char ParticipantID[11];
    char ClientID[11];
    char ExchangeInstID[31];
    char TraderID[21];
    int InstallID;
    char OrderSubmitStatus;
    int NotifySequence;
    char TradingDay[9];
    int SettlementID;
    char OrderSysID[21];
    char OrderSource;
    char OrderStatus;
    char OrderType;
    int VolumeTraded;
    int VolumeTotal;
    char InsertDate[9];
    char InsertTime[9];
    char ActiveTime[9];
    char SuspendTime[9];
    char UpdateTime[9];
    char CancelTime[9];
    char ActiveTraderID[21];
    char ClearingPartID[11];
    int SequenceNo;
    int FrontID;
    int SessionID;
    char UserProductInfo[11];
    char StatusMsg[81];
    int UserForceClose;
    char ActiveUserID[16];
    int BrokerOrderSeq;
} CThostFtdcOrderField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
    char OrderRef[13];
    int FrontID;
    int SessionID;
    char ExchangeID[9];
    char OrderSysID[21];
    char ActionFlag;
    char UserID[16];
    char InstrumentID[31];
} CThostFtdcOrderActionField;

typedef struct {
    char InstrumentID[31];
} CThostFtdcQryDepthMarketDataField;

typedef struct {
    char ExchangeID[9];
} CThostFtdcQryExchangeField;

typedef struct {
    char InstrumentID[31];
} CThostFtdcQryInstrumentField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
    char InstrumentID[31];
} CThostFtdcQryInstrumentCommissionRateField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
    char InstrumentID[31];
    char HedgeFlag;
} CThostFtdcQryInstrumentMarginRateField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
} CThostFtdcQryInvestorField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
} CThostFtdcQryInvestorPositionField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
} CThostFtdcQryInvestorPositionCombineDetailField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
} CThostFtdcQryInvestorPositionDetailField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
} CThostFtdcQryOrderField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
    char TradingDay[9];
} CThostFtdcQrySettlementInfoField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
} CThostFtdcQryTradeField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
} CThostFtdcQryTradingAccountField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
} CThostFtdcQryTradingCodeField;

typedef struct {
    char BrokerID[11];
    char UserID[16];
    char Password[41];
    char UserProductInfo[11];
} CThostFtdcReqUserLoginField;

typedef struct {
    int ErrorID;
    char ErrorMsg[81];
} CThostFtdcRspInfoField;

typedef struct {
    char TradingDay[9];
    int FrontID;
    int SessionID;
    char MaxOrderRef[13];
} CThostFtdcRspUserLoginField;

typedef struct {
    char TradingDay[9];
    int SettlementID;
    int SequenceNo;
    char Content[501];
} CThostFtdcSettlementInfoField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
    char ConfirmDate[9];
    char ConfirmTime[9];
} CThostFtdcSettlementInfoConfirmField;

typedef struct {
    char BrokerID[11];
    char InvestorID[13];
    char InstrumentID[31];
    char OrderRef[13];
    char UserID[16];
    char ExchangeID[9];
    char TradeID[21];
    char Direction;
    char OrderSysID[21];
    char ParticipantID[11];
    char ClientID[11];
    char TradingRole;
    char ExchangeInstID[31];
    char OffsetFlag;
    char HedgeFlag;
    double Price;
    int Volume;
    char TradeDate[9];
    char TradeTime[9];
    char TradeType;
    char PriceSource;
    char TraderID[21];
    char OrderLocalID[13];
    char ClearingPartID[11];
    char BusinessUnit[21];
    int SequenceNo;
    char TradingDay[9];
    int SettlementID;
    int BrokerOrderSeq;
} CThostFtdcTradeField;

typedef struct {
    char BrokerID[11];
    char AccountID[13];
    double PreMortgage;
    double PreCredit;
    double PreDeposit;
    double PreBalance;
    double PreMargin;
    double InterestBase;
    double Interest;
    double Deposit;
    double Withdraw;
    double FrozenMargin;
    double FrozenCash;
    double FrozenCommission;
    double CurrMargin;
    double CashIn;
    double Commission;
    double CloseProfit;
    double PositionProfit;
    double Balance;
    double Available;
    double WithdrawQuota;
    double Reserve;
    char TradingDay[9];
    int SettlementID;
    double Credit;
    double Mortgage;
    double ExchangeMargin;
} CThostFtdcTradingAccountField;

typedef struct {
    char SendTime[9];
    char FieldContent[501];
} CThostFtdcTradingNoticeField;

typedef struct {
    char BrokerID[11];
    char UserID[16];
} CThostFtdcUserLogoutField;

#endif
