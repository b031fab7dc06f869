using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;



using SolbeTix;
using ObrivexOrder;

using CTPInterop;
using System.Windows.Documents;

using System.Windows.Threading;


//客户端状态保存


//风格设置
using System.Security.Cryptography;

using System.Resources;


using System.ServiceModel;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;

using ObservableClass;
using MyLovePingZhongClass;

//滑动窗口提供弹出式窗口
using System.Windows.Media.Animation;

using LorvaRia;




using System.Windows.Interop;


using AvalonDock;

using System.IO.Packaging;
using System.IO.MemoryMappedFiles;
using System.ServiceModel.Channels;

using ZendeVo;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// 2015-11-29 收发一体
        /// </summary>
        /// <param name="moXingName"></param>
        /// <param name="xiangGuanXingBool"></param>
#if OTHER_VERSION
        private void JqbMoXingLoadCheckXiangGuanXingPinZhongIsLove(string moXingName, bool xiangGuanXingBool)
        {
            // Runs only when the model declares correlated instruments. Every label listed for
            // moXingName in jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict is added to the watch list
            // here, so the indexer throws KeyNotFoundException if the model name has no entry.
            if (xiangGuanXingBool)
            {
                // Set only when at least one new label is added. JqbSetFee then runs once after
                // the loop rather than once per label, and not at all when every correlated label
                // was already being watched.
                bool xiangGuanXingHadAddBool = false;
                //2015-11-29 添加是必须的内容

                foreach (int label in jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingName])
                {
                    // Skipping labels already in myLovePingZhongDict keeps Dictionary.Add from
                    // throwing on a duplicate key. It also keeps the same label from being added
                    // twice to jqbLabelListForShowTmp, the log and the quote table.
                    if (!myLovePingZhongDict.ContainsKey(label))
                    {
                        //为了避免重复插入品种
                        xiangGuanXingHadAddBool = true;
                        // The label goes into the display list before its watch entry is created.
                        // The shown code does not remove it again if a later step in this block
                        // throws.
                        jqbLabelListForShowTmp.Add(label);

                        // This entry must exist before the lines below it, because they set its
                        // times and type through the indexer.
                        myLovePingZhongDict.Add(label, new MyLovePingZhong());

                        //2016-01-29 设置标签都没有使用收藏夹
                        if (!obrivexBanKuaiFeiLeiDictClient[JqbEnums.JqbMagicWord.jqbBanKuaiZhengChaoChangYong].Contains(label))
                        {
                            // The Contains check keeps this category list free of duplicates,
                            // since the label may already be in it from an earlier load.
                            obrivexBanKuaiFeiLeiDictClient[JqbEnums.JqbMagicWord.jqbBanKuaiZhengChaoChangYong].Add(label);
                        }

                        // Both times are stored as strings in the current culture's format, so
                        // parsing them later depends on that culture.
                        myLovePingZhongDict[label].JqbLoveAddTime = Convert.ToString(DateTime.Now);
                        myLovePingZhongDict[label].JqbLoveUpdateTime = Convert.ToString(DateTime.Now);
                        // Type 1 marks an instrument that was added only because it correlates
                        // with a loaded model.
                        myLovePingZhongDict[label].JqbLoveType = 1;  //表示是因为相关性才本品种出现在界面

                        // Inserting at index 0 keeps the newest log line at the top.
                        jqbListViewForLog.Items.Insert(0, JqbClientConstValue.jqbWuTiaoJianGaoZhi0 + label.ToString());

                        // Only the quote table that matches the current jqbHangqingbiaoStatus gets
                        // a new row. If the status is neither value, no row is added, and the
                        // table then has fewer rows than the watch list.
                        if (jqbHangqingbiaoStatus == JqbEnums.JqbMagicWord.jqbGeGuPingZhongKaijia)
                        {
                            // The new row is a default object with no label set here.
                            jqbGridViewObservableCollection.JqbAddPingZhong(new JqbGridViewObservableClass());
                        }
                        if (jqbHangqingbiaoStatus == JqbEnums.JqbMagicWord.jqbGeGuQiHuoKaijia)
                        {
                            jqbGridViewObserCollForQihuo.JqbAddPingZhong(new JqbGridViewObservableClassForQihuo());
                        }
                    }
                }

                // Only one fee update is needed for all labels added in this call.
                if (xiangGuanXingHadAddBool == true)
                {
                    JqbSetFee();
                }
            }
        }
#endif

        /// <summary>
        /// Appends, in order: label, display bars, today's bars, earlier bars, last history key,
        /// the positive and negative correlation data, the account snapshot, then newBarBool.
        /// Plugins read these values by position, so the order must not change. On an exception the
        /// list is left partly filled after the message box closes. receivingData is not read in
        /// the code shown.
        /// </summary>
#if OTHER_VERSION
        private void JqbAddDataToDllForZhiBiaoAndMoXingDiy(int label, string labelForTuXing, string moXingName, List<object> listObjectIn, bool receivingData, bool newBarBool)
        {
            try
            {
                // The label is always the first element, even if a later step throws.
                listObjectIn.Add(label);
                //2013-02-09 add for tmp转换

                //2013-10-27  去掉这个转换
                List<ObrivexHistory> jqbHistoryForShowRectsMinuteOneList = new List<ObrivexHistory>();

                // An instrument with no display bars still fills this slot, using an empty list,
                // so the positions of the elements after it do not shift.
                if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing) == true)
                {
                    // The list object from the dictionary is added itself, not a copy, so the
                    // receiver sees the live list.
                    jqbHistoryForShowRectsMinuteOneList = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing];
                }

                listObjectIn.Add(jqbHistoryForShowRectsMinuteOneList);

                // These two lookups use the int label, not labelForTuXing, and throw
                // KeyNotFoundException if the label has no bars loaded. When they throw, the list
                // ends up holding only the first two elements.
                listObjectIn.Add(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label]);
                listObjectIn.Add(jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label]);

                // 1 is the starting value passed into JqbGetMaxFromDict.
                uint lastHistoryKey = 1;
                //2016-03-20 集中处理
                lastHistoryKey = JqbGetMaxFromDict(labelForTuXing, lastHistoryKey);               

                listObjectIn.Add(lastHistoryKey);
                // Positive correlation data goes before negative. This pair must stay in this
                // order, between the key and the account snapshot.
                JqbAddXiangGuanXingZhengChengDataToList(label, moXingName, listObjectIn);
                JqbAddXiangGuanXingFanChengDataToList(label, moXingName, listObjectIn);



                // All four collections are created before the fill call, because
                // BrineDorInZhangHaoDataToMoXingForCtp writes into them without checking for null.
                ObrivexCtpZhangHaoClass jqbCtpZhangHaoClass = new ObrivexCtpZhangHaoClass();
                jqbCtpZhangHaoClass.CtpAccount = new CtpAccount();
                jqbCtpZhangHaoClass.CtpCangdanList = new List<CtpCangDan>();
                jqbCtpZhangHaoClass.CtpOrderList = new List<CtpOrder>();
                jqbCtpZhangHaoClass.CtpTradeList = new List<CtpTrade>();

                // If this call fails partway, it shows its own message and returns normally. The
                // partly filled snapshot is still added below.
                BrineDorInZhangHaoDataToMoXingForCtp(jqbCtpZhangHaoClass);

                // A new snapshot is built on every call, so plugins never hold references to the
                // window's own observable rows or dictionaries.
                listObjectIn.Add(jqbCtpZhangHaoClass);
                // newBarBool is always the last element.
                listObjectIn.Add(newBarBool);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
#endif

        /// <summary>
        /// Copies fields one by one into plain Ctp types, so no observable objects are passed on.
        /// Field-by-field copying means that any field added to the source types must also be added
        /// here, or it will not reach plugins.
        /// </summary>
        private void BrineDorInZhangHaoDataToMoXingForCtp(ObrivexCtpZhangHaoClass jqbCtpZhangHaoClass)
        {
            try
            {
                // Reads jqbCtpAccount directly. If it is null, this throws, the message box is
                // shown, and the position, order and trade lists stay empty.
                jqbCtpZhangHaoClass.CtpAccount.AccountID = jqbCtpAccount.AccountID;
                jqbCtpZhangHaoClass.CtpAccount.Available = jqbCtpAccount.Available;
                jqbCtpZhangHaoClass.CtpAccount.Balance = jqbCtpAccount.Balance;
                jqbCtpZhangHaoClass.CtpAccount.BrokerID = jqbCtpAccount.BrokerID;
                jqbCtpZhangHaoClass.CtpAccount.CashIn = jqbCtpAccount.CashIn;
                jqbCtpZhangHaoClass.CtpAccount.CloseProfit = jqbCtpAccount.CloseProfit;
                jqbCtpZhangHaoClass.CtpAccount.Commission = jqbCtpAccount.Commission;
                jqbCtpZhangHaoClass.CtpAccount.Credit = jqbCtpAccount.Credit;
                jqbCtpZhangHaoClass.CtpAccount.CurrMargin = jqbCtpAccount.CurrMargin;
                jqbCtpZhangHaoClass.CtpAccount.Deposit = jqbCtpAccount.Deposit;
                jqbCtpZhangHaoClass.CtpAccount.ExchangeMargin = jqbCtpAccount.ExchangeMargin;
                jqbCtpZhangHaoClass.CtpAccount.FrozenCash = jqbCtpAccount.FrozenCash;
                jqbCtpZhangHaoClass.CtpAccount.FrozenCommission = jqbCtpAccount.FrozenCommission;
                jqbCtpZhangHaoClass.CtpAccount.FrozenMargin = jqbCtpAccount.FrozenMargin;
                jqbCtpZhangHaoClass.CtpAccount.Interest = jqbCtpAccount.Interest;
                jqbCtpZhangHaoClass.CtpAccount.InterestBase = jqbCtpAccount.InterestBase;
                jqbCtpZhangHaoClass.CtpAccount.Mortgage = jqbCtpAccount.Mortgage;
                jqbCtpZhangHaoClass.CtpAccount.PositionProfit = jqbCtpAccount.PositionProfit;
                jqbCtpZhangHaoClass.CtpAccount.PreBalance = jqbCtpAccount.PreBalance;
                jqbCtpZhangHaoClass.CtpAccount.PreCredit = jqbCtpAccount.PreCredit;
                jqbCtpZhangHaoClass.CtpAccount.PreDeposit = jqbCtpAccount.PreDeposit;
                jqbCtpZhangHaoClass.CtpAccount.PreMargin = jqbCtpAccount.PreMargin;
                jqbCtpZhangHaoClass.CtpAccount.PreMortgage = jqbCtpAccount.PreMortgage;
                jqbCtpZhangHaoClass.CtpAccount.Reserve = jqbCtpAccount.Reserve;
                jqbCtpZhangHaoClass.CtpAccount.SettlementID = jqbCtpAccount.SettlementID;
                jqbCtpZhangHaoClass.CtpAccount.TradingDay = jqbCtpAccount.TradingDay;
                jqbCtpZhangHaoClass.CtpAccount.Withdraw = jqbCtpAccount.Withdraw;
                jqbCtpZhangHaoClass.CtpAccount.WithdrawQuota = jqbCtpAccount.WithdrawQuota;

                //加入挂单单子

                foreach (ObrivexZhangHaoCangDanObservableClassForCtp jqbZhangHaoCangDanObservableClassForCtp in jqbGridViewFroZahngHaoCangDanObservColForCtp)
                {
                    //监控系统不能拿到静态字段来得到数据
                    CtpCangDan cangDan = new CtpCangDan();

                    // One CtpCangDan is made per row in the position grid, in grid order.
                    cangDan.Direction = jqbZhangHaoCangDanObservableClassForCtp.Direction;
                    cangDan.InstrumentID = jqbZhangHaoCangDanObservableClassForCtp.InstrumentID;
                    cangDan.ChiChangJunJia = jqbZhangHaoCangDanObservableClassForCtp.ChiChangJunJia;
                    cangDan.Position = (int)jqbZhangHaoCangDanObservableClassForCtp.Position;
                    cangDan.OpenVolume = (int)jqbZhangHaoCangDanObservableClassForCtp.OpenVolume;
                    cangDan.YdPosition = (int)jqbZhangHaoCangDanObservableClassForCtp.YdPosition;
                    cangDan.DongJieVol = (int)jqbZhangHaoCangDanObservableClassForCtp.DongJieVol;


                    jqbCtpZhangHaoClass.CtpCangdanList.Add(cangDan);
                }

                // Orders and trades come from dictionary values, so their order in the lists
                // follows the dictionary's enumeration and has no defined meaning.
                foreach (var jqbOrderForOrderCtp in jqbOrderForCtpDict.Values)
                {
                    CtpOrder ctpOrder = new CtpOrder();

                    ctpOrder.ActiveTime = jqbOrderForOrderCtp.ActiveTime;
                    ctpOrder.ActiveTraderID = jqbOrderForOrderCtp.ActiveTraderID;
                    ctpOrder.ActiveUserID = jqbOrderForOrderCtp.ActiveUserID;

                    ctpOrder.BrokerID = jqbOrderForOrderCtp.BrokerID;
                    ctpOrder.BrokerOrderSeq = jqbOrderForOrderCtp.BrokerOrderSeq;
                    ctpOrder.BusinessUnit = jqbOrderForOrderCtp.BusinessUnit;
                    ctpOrder.CancelTime = jqbOrderForOrderCtp.CancelTime;
                    ctpOrder.ClearingPartID = jqbOrderForOrderCtp.ClearingPartID;
                    ctpOrder.ClientID = jqbOrderForOrderCtp.ClientID;

                    ctpOrder.CombHedgeFlag = jqbOrderForOrderCtp.CombHedgeFlag;
                    ctpOrder.CombOffsetFlag = jqbOrderForOrderCtp.CombOffsetFlag;

                    ctpOrder.ContingentCondition = jqbOrderForOrderCtp.ContingentCondition;
                    ctpOrder.Direction = jqbOrderForOrderCtp.Direction;
                    ctpOrder.ExchangeID = jqbOrderForOrderCtp.ExchangeID;
                    ctpOrder.ExchangeInstID = jqbOrderForOrderCtp.ExchangeInstID;

                    ctpOrder.ForceCloseReason = jqbOrderForOrderCtp.ForceCloseReason;

                    ctpOrder.FrontID = jqbOrderForOrderCtp.FrontID;
                    // The copy of InsertDate is included alongside the time fields, so both date
                    // and time reach the plugin.
                    ctpOrder.InsertDate = jqbOrderForOrderCtp.InsertDate;  //20160304
                    ctpOrder.GTDDate = jqbOrderForOrderCtp.GTDDate;
                    ctpOrder.InsertTime = jqbOrderForOrderCtp.InsertTime;
                    ctpOrder.InstallID = jqbOrderForOrderCtp.InstallID;
                    ctpOrder.InstrumentID = jqbOrderForOrderCtp.InstrumentID;
                    ctpOrder.InvestorID = jqbOrderForOrderCtp.InvestorID;
                    ctpOrder.IsAutoSuspend = jqbOrderForOrderCtp.IsAutoSuspend;
                    ctpOrder.LimitPrice = jqbOrderForOrderCtp.LimitPrice;
                    ctpOrder.MinVolume = jqbOrderForOrderCtp.MinVolume;
                    ctpOrder.NotifySequence = jqbOrderForOrderCtp.NotifySequence;
                    ctpOrder.OrderLocalID = jqbOrderForOrderCtp.OrderLocalID;
                    ctpOrder.OrderPriceType = jqbOrderForOrderCtp.OrderPriceType;
                    ctpOrder.OrderRef = jqbOrderForOrderCtp.OrderRef;
                    ctpOrder.OrderSource = jqbOrderForOrderCtp.OrderSource;
                    ctpOrder.OrderStatus = jqbOrderForOrderCtp.OrderStatus;
                    ctpOrder.OrderSubmitStatus = jqbOrderForOrderCtp.OrderSubmitStatus;
                    ctpOrder.OrderSysID = jqbOrderForOrderCtp.OrderSysID;
                    ctpOrder.OrderType = jqbOrderForOrderCtp.OrderType;
                    ctpOrder.ParticipantID = jqbOrderForOrderCtp.ParticipantID;
                    ctpOrder.RequestID = jqbOrderForOrderCtp.RequestID;
                    ctpOrder.SequenceNo = jqbOrderForOrderCtp.SequenceNo;
                    ctpOrder.SessionID = jqbOrderForOrderCtp.SessionID;
                    ctpOrder.SettlementID = jqbOrderForOrderCtp.SettlementID;
                    ctpOrder.StatusMsg = jqbOrderForOrderCtp.StatusMsg;
                    ctpOrder.StopPrice = jqbOrderForOrderCtp.StopPrice;
                    ctpOrder.SuspendTime = jqbOrderForOrderCtp.SuspendTime;
                    ctpOrder.TimeCondition = jqbOrderForOrderCtp.TimeCondition;
                    ctpOrder.TraderID = jqbOrderForOrderCtp.TraderID;
                    ctpOrder.TradingDay = jqbOrderForOrderCtp.TradingDay;
                    ctpOrder.UpdateTime = jqbOrderForOrderCtp.UpdateTime;
                    ctpOrder.UserForceClose = jqbOrderForOrderCtp.UserForceClose;
                    ctpOrder.UserID = jqbOrderForOrderCtp.UserID;
                    ctpOrder.UserProductInfo = jqbOrderForOrderCtp.UserProductInfo;
                    ctpOrder.VolumeCondition = jqbOrderForOrderCtp.VolumeCondition;
                    ctpOrder.VolumeTotal = jqbOrderForOrderCtp.VolumeTotal;
                    ctpOrder.VolumeTotalOriginal = jqbOrderForOrderCtp.VolumeTotalOriginal;
                    ctpOrder.VolumeTraded = jqbOrderForOrderCtp.VolumeTraded;

                    jqbCtpZhangHaoClass.CtpOrderList.Add(ctpOrder);
                }

                // Trades are copied after orders. If an order copy throws, no trades are added.
                foreach (var jqbTradeForOrderCtp in jqbTradeForCtpDict.Values)
                {
                    CtpTrade ctpTrade = new CtpTrade();

                    ctpTrade.BrokerID = jqbTradeForOrderCtp.BrokerID;
                    ctpTrade.BrokerOrderSeq = jqbTradeForOrderCtp.BrokerOrderSeq;
                    ctpTrade.BusinessUnit = jqbTradeForOrderCtp.BusinessUnit;
                    ctpTrade.ClearingPartID = jqbTradeForOrderCtp.ClearingPartID;
                    ctpTrade.ClientID = jqbTradeForOrderCtp.ClientID;
                    ctpTrade.Direction = jqbTradeForOrderCtp.Direction;
                    ctpTrade.ExchangeID = jqbTradeForOrderCtp.ExchangeID;
                    ctpTrade.ExchangeInstID = jqbTradeForOrderCtp.ExchangeInstID;
                    ctpTrade.HedgeFlag = jqbTradeForOrderCtp.HedgeFlag;
                    ctpTrade.InstrumentID = jqbTradeForOrderCtp.InstrumentID;
                    ctpTrade.InvestorID = jqbTradeForOrderCtp.InvestorID;
                    ctpTrade.OffsetFlag = jqbTradeForOrderCtp.OffsetFlag;
                    ctpTrade.OrderLocalID = jqbTradeForOrderCtp.OrderLocalID;
                    ctpTrade.OrderRef = jqbTradeForOrderCtp.OrderRef;
                    ctpTrade.OrderSysID = jqbTradeForOrderCtp.OrderSysID;
                    ctpTrade.ParticipantID = jqbTradeForOrderCtp.ParticipantID;
                    ctpTrade.Price = jqbTradeForOrderCtp.Price;
                    ctpTrade.PriceSource = jqbTradeForOrderCtp.PriceSource;
                    ctpTrade.SequenceNo = jqbTradeForOrderCtp.SequenceNo;
                    ctpTrade.SettlementID = jqbTradeForOrderCtp.SettlementID;
                    ctpTrade.TradeDate = jqbTradeForOrderCtp.TradeDate;
                    ctpTrade.TradeID = jqbTradeForOrderCtp.TradeID;
                    ctpTrade.TraderID = jqbTradeForOrderCtp.TraderID;
                    ctpTrade.TradeTime = jqbTradeForOrderCtp.TradeTime;
                    ctpTrade.TradeType = jqbTradeForOrderCtp.TradeType;
                    ctpTrade.TradingDay = jqbTradeForOrderCtp.TradingDay;
                    ctpTrade.TradingRole = jqbTradeForOrderCtp.TradingRole;
                    ctpTrade.UserID = jqbTradeForOrderCtp.UserID;
                    ctpTrade.Volume = jqbTradeForOrderCtp.Volume;

                    jqbCtpZhangHaoClass.CtpTradeList.Add(ctpTrade);
                }
            }
            catch (Exception ex)
            {
                // Errors are only shown, so the caller cannot tell that the snapshot is
                // incomplete.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
