/*
 * Builds and maintains a CTP trading account snapshot in an extended form that also carries
 * dynamic equity (QuanYiDongTai) and a margin-to-equity percentage (FengXianDu). A raw account is
 * first copied field by field into the extended type, and the derived values are then computed
 * from it. Order, trade and position updates later overwrite one input in place through ref
 * parameters. Each of them then recomputes equity and available funds, and in some cases the
 * percentage, through the same formula methods. A separate mapper narrows the extended account to
 * floats for an observable view object, and the class keeps no state of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolbeTix;
using ObservableClass;
using CTPInterop;
namespace LordaZa
{
    public class JqbCtpAccountFieldHelp
    {

        public static SolbeTix.CThostFtdcTradingAccountFieldExtend JqbCtpAccountFiledToExtend(SolbeTix.CThostFtdcTradingAccountField account)
        {
            SolbeTix.CThostFtdcTradingAccountFieldExtend accountEx = new CThostFtdcTradingAccountFieldExtend();
            accountEx.AccountID = account.AccountID;
            accountEx.Available = account.Available;
            accountEx.Balance = account.Balance;
            accountEx.BrokerID = account.BrokerID;
            accountEx.CashIn = account.CashIn;
            accountEx.CloseProfit = account.CloseProfit; 
            accountEx.Commission = account.Commission; 
            accountEx.Credit = account.Credit; 
            accountEx.CurrMargin = account.CurrMargin; 
            accountEx.Deposit = account.Deposit; 
            accountEx.ExchangeMargin = account.ExchangeMargin; 
            accountEx.FrozenCash = account.FrozenCash;
            accountEx.FrozenCommission = account.FrozenCommission;
            accountEx.FrozenMargin = account.FrozenMargin;
            accountEx.Interest = account.Interest;
            accountEx.InterestBase = account.InterestBase;
            accountEx.Mortgage = account.Mortgage;
            accountEx.PositionProfit = account.PositionProfit;
            accountEx.PreBalance = account.PreBalance;
            accountEx.PreCredit = account.PreCredit;
            accountEx.PreDeposit = account.PreDeposit;
            accountEx.PreMargin = account.PreMargin;
            accountEx.PreMortgage = account.PreMortgage;
            accountEx.Reserve = account.Reserve;
            accountEx.SettlementID = account.SettlementID;
            accountEx.TradingDay = account.TradingDay;
            accountEx.Withdraw = account.Withdraw;
            accountEx.WithdrawQuota = account.WithdrawQuota;

            // Equity is computed only after every field is copied, since it reads PreBalance,
            // profits, commission, deposit, withdrawal, credit and mortgage from accountEx. The
            // percentage then needs that equity. Available keeps the copied server value here and
            // is not recomputed.
            accountEx.QuanYiDongTai = JqbGetQuanYiDongTai(accountEx);
            accountEx.FengXianDu = JqbGetFengXianDu(accountEx.CurrMargin, accountEx.QuanYiDongTai);
            return accountEx;
        }

        public static ObrivexAccountObservableClassForCtp JqbCtpAccountFiledToObservable(SolbeTix.CThostFtdcTradingAccountFieldExtend account)
        {
            ObrivexAccountObservableClassForCtp accountOb = new ObrivexAccountObservableClassForCtp();

            // Each value is narrowed from double to float, so large balances keep only about seven
            // significant digits.
            accountOb.Available = (float)account.Available;
            accountOb.CloseProfit = (float)account.CloseProfit;
            accountOb.CurrMargin = (float)account.CurrMargin;
            accountOb.FengXianDu = (float)account.FengXianDu;
            accountOb.PositionProfit = (float)account.PositionProfit;
            // QuanYiJingTai is filled from PreBalance, the prior balance, not from any computed
            // field.
            accountOb.QuanYiJingTai = (float)account.PreBalance;
            accountOb.QuanYiDongTai = (float)account.QuanYiDongTai;
            accountOb.FrozenMargin = (float)account.FrozenMargin;
            accountOb.FrozenCommission = (float)account.FrozenCommission;
            accountOb.Commission = (float)account.Commission;

            return accountOb;
        }

        /// <summary>
        /// Example: PreBalance 100000, CloseProfit 500, PositionProfit -200, Commission 30 and all
        /// other terms 0 give 100000 + 500 - 200 - 30 = 100270.
        /// </summary>
        public static double JqbGetQuanYiDongTai(SolbeTix.CThostFtdcTradingAccountFieldExtend account)
        {
            double quanYi = account.PreBalance + account.CloseProfit + account.PositionProfit - account.Commission + account.Deposit - account.Withdraw
                              - account.PreCredit - account.PreMortgage + account.Mortgage;
            return quanYi;
        }


        /// <summary>
        /// Example: equity 100270, CurrMargin 20000, FrozenMargin 5000 and FrozenCommission 10 give
        /// 100270 - 20000 - 5000 - 10 = 75260.
        /// </summary>
        public static double JqbGetAvailable(SolbeTix.CThostFtdcTradingAccountFieldExtend account, double quanYiDongTai)
        {
            double avaliable = quanYiDongTai - account.CurrMargin - account.FrozenMargin - account.FrozenCommission;
            return avaliable;
        }

        /// <summary>
        /// Example: 100 * 20000 / 100270 = 19.946..., rounded to 19.95. With zero equity the double
        /// division yields infinity or NaN rather than throwing.
        /// </summary>
        public static double JqbGetFengXianDu(double currMargin, double quanYiDongTai)
        {
            double fengxianDu = Math.Round(100 * currMargin / quanYiDongTai, 2); 
            return fengxianDu;
        }

        /// <summary>
        /// Replaces, rather than adds to, the frozen totals with sums over every order in the
        /// dictionary, so an empty dictionary sets both to 0. FengXianDu is left unchanged because
        /// frozen amounts do not enter the equity formula.
        /// </summary>
        public static void JqbCtpAccountUpdateAfterRecOrder(ref SolbeTix.CThostFtdcTradingAccountFieldExtend account, Dictionary<string, SolbeTix.CThostFtdcOrderFieldExtend> orderDict)
        {
            double FrozenMargin = 0;
            double FrozenCommission = 0;

            List <string> keyList = orderDict.Keys.ToList();
            foreach(var key in keyList)
            {
                FrozenMargin += orderDict[key].FrozenMargin;
                FrozenCommission += orderDict[key].FrozenCommission;
            }

            account.FrozenMargin = FrozenMargin;
            account.FrozenCommission = FrozenCommission;
            account.QuanYiDongTai = JqbGetQuanYiDongTai(account);
            account.Available = JqbGetAvailable(account, account.QuanYiDongTai);
        }


        public static void JqbCtpAccountUpdateForCommissionAfterRecTrade(ref SolbeTix.CThostFtdcTradingAccountFieldExtend account, SolbeTix.CThostFtdcTradeField trade, System.Collections.Generic.Dictionary<string, SolbeTix.CThostFtdcInstrumentField> instrumentFieldDict, Dictionary<string, SolbeTix.CThostFtdcInstrumentCommissionRateField> commisionRateDict)
        {
            double commission = 0;

            SolbeTix.CThostFtdcTradeField tradeCopy = trade;

            double volumeMultiple = JqbQiHuoAttributeHelp.JqbGetVolumeMultipleForClient(tradeCopy.InstrumentID);

            SolbeTix.CThostFtdcInstrumentCommissionRateField instrumentCommissionRate = JqbQiHuoAttributeHelp.JqbGetInstrumentCommissionRate(commisionRateDict, tradeCopy.InstrumentID);

            int tradeVol = tradeCopy.Volume;
            // Example: price 3500, volume 2 and multiplier 10 give a traded amount of 70000.
            double moneyVol = tradeCopy.Price * tradeVol * volumeMultiple;

            // For every listed flag, the basis is picked by testing the open rates: the money rate
            // is used if OpenRatioByMoney is positive, otherwise the volume rate if
            // OpenRatioByVolume is positive. If neither is positive, or the flag is not listed,
            // commission stays 0. With 70000 and a money rate of 0.0001 the Open case gives 7; by
            // volume, 2 lots at 3 give 6.
            switch (trade.OffsetFlag)
            {
                case OffsetFlagType.Open:
                    if (instrumentCommissionRate.OpenRatioByMoney > 0)
                    {
                        commission = moneyVol * instrumentCommissionRate.OpenRatioByMoney;
                    }
                    else if (instrumentCommissionRate.OpenRatioByVolume > 0)
                    {
                        commission = tradeVol * instrumentCommissionRate.OpenRatioByVolume;
                    }
                    break;

                case OffsetFlagType.CloseToday:
                    if (instrumentCommissionRate.OpenRatioByMoney > 0)
                    {
                        commission = moneyVol * instrumentCommissionRate.CloseTodayRatioByMoney;
                    }
                    else if (instrumentCommissionRate.OpenRatioByVolume > 0)
                    {
                        commission = tradeVol * instrumentCommissionRate.CloseTodayRatioByVolume;
                    }
                    break;

                case OffsetFlagType.Close:
                    if (instrumentCommissionRate.OpenRatioByMoney > 0)
                    {
                        commission = moneyVol * instrumentCommissionRate.CloseRatioByMoney;
                    }
                    else if (instrumentCommissionRate.OpenRatioByVolume > 0)
                    {
                        commission = tradeVol * instrumentCommissionRate.CloseRatioByVolume;
                    }
                    break;

                case OffsetFlagType.CloseYesterday:
                    if (instrumentCommissionRate.OpenRatioByMoney > 0)
                    {
                        commission = moneyVol * instrumentCommissionRate.CloseRatioByMoney;
                    }
                    else if (instrumentCommissionRate.OpenRatioByVolume > 0)
                    {
                        commission = tradeVol * instrumentCommissionRate.CloseRatioByVolume;
                    }
                    break;
            }

            // Commission accumulates across trades, and the three derived values are refreshed
            // afterwards so that they reflect the new total.
            account.Commission += commission;
            account.QuanYiDongTai = JqbCtpAccountFieldHelp.JqbGetQuanYiDongTai(account);
            account.Available = JqbCtpAccountFieldHelp.JqbGetAvailable(account, account.QuanYiDongTai);
            account.FengXianDu = JqbCtpAccountFieldHelp.JqbGetFengXianDu(account.CurrMargin, account.QuanYiDongTai);
        }



        /// <summary>
        /// Sets PositionProfit to the sum of PositionProfitByDate over all position details, so an
        /// empty dictionary sets it to 0, then refreshes equity, available funds and the
        /// percentage.
        /// </summary>
        public static void JqbCtpAccountProfitUpdate(ref SolbeTix.CThostFtdcTradingAccountFieldExtend account, Dictionary<string, SolbeTix.CThostFtdcInvestorPositionDetailField> positionDetailDict)
        {
            List<string> keyList = positionDetailDict.Keys.ToList();
            double profitSum = 0;
            foreach(var key in keyList)
            {
                profitSum += positionDetailDict[key].PositionProfitByDate; 
            }

            account.PositionProfit = profitSum;
            account.QuanYiDongTai = JqbCtpAccountFieldHelp.JqbGetQuanYiDongTai(account);
            account.Available = JqbCtpAccountFieldHelp.JqbGetAvailable(account, account.QuanYiDongTai);
            account.FengXianDu = JqbCtpAccountFieldHelp.JqbGetFengXianDu(account.CurrMargin, account.QuanYiDongTai);
        }

    }
}
