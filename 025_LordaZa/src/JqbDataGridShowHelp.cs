/*
 * Keeps a set of static, grid-bound collections in step with per-user trading dictionaries kept
 * elsewhere: one account row, orders, pending orders, trades, and plain and extended position
 * details and positions. Every public method wraps its work in a SendOrPostCallback and posts it
 * through Window1.m_Context, so the collections are changed only inside those callbacks. Argument
 * dictionaries are captured by reference and read when the callback runs, not when it is posted.
 * ShowInit switches the displayed user by clearing every grid and then filling them all from that
 * user's ObrivexCtpTradeHelp. The other methods apply incremental changes after order, trade or
 * report messages by inserting, removing or replacing rows, or by rewriting individual fields of a
 * row found by key. Any exception inside a callback is caught and its text is shown in a message
 * window, so it does not propagate into the posting context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObservableClass;
using SolbeTix;
using CTPInterop;
using System.Windows.Threading;
using ObrivexQiHuoClass;
using System.Threading;
using ClientMethodClass;
using MyLovePingZhongClass;

namespace LordaZa
{
    /// <summary>
    /// Holds only static state: seven string-keyed ObrivexObserDictHelp collections and the account
    /// collection, plus userIdShow, which names the user whose data is on screen. Because the
    /// fields are static, one instance of each is shared by the whole process, and switching users
    /// means clearing them rather than creating new ones. The account collection holds at most one
    /// row as these methods use it: JqbDataGridInit inserts only when it is empty and otherwise
    /// replaces index 0.
    /// </summary>
    public class JqbDataGridShowHelp
    {
        //账户信息绑定对象
        public static ObservableClass.ObrivexGridViewForAccountObservableCollectionForCtp jqbGridViewForAccountObsForCtp = new ObrivexGridViewForAccountObservableCollectionForCtp();
        //持仓明细绑定对象
        public static ObrivexObserDictHelp<string, ObrivexPostionDetailObservableClassForCtp> jqbGridViewForPositionDetailObsForCtp = new ObrivexObserDictHelp<string, ObrivexPostionDetailObservableClassForCtp>();
        //持仓明细绑定对象
        public static ObrivexObserDictHelp<string, ObrivexPostionDetailObservableClassForCtpExtend> jqbGridViewForPositionDetailObsForCtpExtend = new ObrivexObserDictHelp<string, ObrivexPostionDetailObservableClassForCtpExtend>();
        //持仓绑定对象
        public static ObrivexObserDictHelp<string, JqbPositionObservableClassForCtp> jqbGridViewForPositionObservColForCtp = new ObrivexObserDictHelp<string, JqbPositionObservableClassForCtp>();
        //持仓绑定对象
        public static ObrivexObserDictHelp<string, JqbPositionObservableClassForCtpExtend> jqbGridViewForPositionObservColForCtpExtend = new ObrivexObserDictHelp<string, JqbPositionObservableClassForCtpExtend>();
        //委托绑定对象
        public static ObrivexObserDictHelp<string, ObrivexOrderObservableClassForCtp> jqbGridViewForOrderObsForCtp = new ObrivexObserDictHelp<string, ObrivexOrderObservableClassForCtp>();
        //挂单绑定对象
        public static ObrivexObserDictHelp<string, ObrivexOrderObservableClassForCtp> jqbGridViewForOrderObsForCtpGuaDan = new ObrivexObserDictHelp<string, ObrivexOrderObservableClassForCtp>();
        //成交绑定对象
        public static ObrivexObserDictHelp<string, ObrivexTradeObservableClassForCtp> jqbGridViewForTradeObsFroCtp = new ObrivexObserDictHelp<string, ObrivexTradeObservableClassForCtp>();

        //交易客户端本地缓存的交易数据里面的userId,这个userId是当前显示界面显示的userId，
        public static string userIdShow = "";//这个userId是用户

        /// <summary>
        /// 这个函数用于初始化客户端显示界面的交易记录数据
        /// </summary>
        /// <param name="jqbCtpTradeDict"></param>
        /// <param name="userId"></param>
        public static void ShowInit(Dictionary<string, ObrivexCtpTradeHelp> jqbCtpTradeDict, string userId)
        {
            // Clearing must come first. It blanks userIdShow synchronously, so the assignment on
            // the next line survives. It also posts its clear callback before JqbDataGridInit
            // posts the fill callback, so the fill is expected to run on emptied collections.
            JqbDataGridClear();
            userIdShow = userId;

            // When the dictionary has no entry for this user, the grids stay empty, but userIdShow
            // still names that user.
            if (jqbCtpTradeDict.ContainsKey(userId))//假如本地交易客户端包含了要显示的userId，那么就把那个userId的数据用于初始化显示界面
            {
                // The argument order matters because several parameters share a type. orderDict
                // and orderDictGuaDan are both CThostFtdcOrderFieldExtend dictionaries, so
                // swapping them would still compile but would fill the wrong grid. The extended
                // detail and position dictionaries go in the last two slots, after positionDict.
                JqbDataGridInit(jqbCtpTradeDict[userId].account, jqbCtpTradeDict[userId].positionDetailDict, jqbCtpTradeDict[userId].orderDict, jqbCtpTradeDict[userId].orderDictGuaDan, jqbCtpTradeDict[userId].tradeDict, jqbCtpTradeDict[userId].positionDict, jqbCtpTradeDict[userId].positionDetailDictExtend, jqbCtpTradeDict[userId].positionDictExtend);
            }
        }

        //这个函数用于交易客户端发送ctp交易接口数据而初始化各个datagrid显示，由于数据处理出现在客户端接受到Ctp数据之后，可直接利用那些数据来初始化表格，不存在dictionary里面没有那些数据的问题
        public static void JqbDataGridInit(CThostFtdcTradingAccountFieldExtend account, Dictionary<string, CThostFtdcInvestorPositionDetailField> positionDetailDict, Dictionary<string, CThostFtdcOrderFieldExtend> orderDict, Dictionary<string, CThostFtdcOrderFieldExtend> orderDictGuaDan, Dictionary<string, CThostFtdcTradeFieldExtend> tradeDict, Dictionary<string, CThostFtdcInvestorPositionField> positionDict, Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend, Dictionary<string, CThostFtdcInvestorPositionFieldExtend> positionDictExtend)
        {
            //这几个datagrid的修改都放到一个UI线程回调里面执行，不同时刷新UI
            SendOrPostCallback d = new SendOrPostCallback
                (
                    delegate(object state)
                    {
                        // All grids are filled inside this single callback on the UI context,
                        // using the dictionaries as they stand when it runs. If an exception is
                        // thrown part way through, the grids filled earlier keep their rows, the
                        // later ones stay empty, and the account row is not refreshed.
                        try
                        {
                            //初始化委托
                            List<string> KeyListForOrder = orderDict.Keys.ToList();
                            // The keys are copied into a list first, so the loop walks that copy
                            // rather than the live Keys collection. Enumerating the live
                            // collection would throw if the dictionary changed during the loop.
                            foreach (string key in KeyListForOrder)
                            {
                                // Each order is converted by JqbOrderObsClassForCtpFuzhi and
                                // inserted with index 0 under the same key it has in orderDict.
                                // The incremental order updates build their key with
                                // JqbOrderKeyForCtp instead.
                                jqbGridViewForOrderObsForCtp.Insert(0, key, JqbCtpOrderHelp.JqbOrderObsClassForCtpFuzhi(orderDict[key]));
                            }

                            //初始化掛單
                            List<string> KeyListForOrderGuaDan = orderDictGuaDan.Keys.ToList();
                            // Pending orders go into their own grid but use the same order row
                            // class and converter as the main order grid.
                            foreach (string key in KeyListForOrderGuaDan)
                            {
                                jqbGridViewForOrderObsForCtpGuaDan.Insert(0, key, JqbCtpOrderHelp.JqbOrderObsClassForCtpFuzhi(orderDictGuaDan[key]));
                            }

                            //初始化成交
                            List<string> KeyListForTrade = tradeDict.Keys.ToList();
                            // Trades are not filtered, so every entry in tradeDict becomes a row
                            // under its dictionary key.
                            foreach (string key in KeyListForTrade)
                            {
                                jqbGridViewForTradeObsFroCtp.Insert(0, key, JqbCtpTradeFiledHelp.JqbCtpTradeFuZhi(tradeDict[key]));
                            }
                                               
                            // Details are copied to a list of keys and shown only when Volume is
                            // above zero. For example, a detail whose Volume fell from 3 to 0
                            // stays in the dictionary but gets no row, while one with Volume 1 is
                            // shown.
                            List<string> KeyListForPositionDetail = positionDetailDict.Keys.ToList();
                            foreach (string key in KeyListForPositionDetail)
                            {
                                if (positionDetailDict[key].Volume > 0)//只有持仓量大于0的持仓明细才显示
                                {
                                    // The converter receives the whole tradeDict along with the
                                    // detail, so each detail row is built from both.
                                    jqbGridViewForPositionDetailObsForCtp.Insert(0, key, ObrivexCtpPositionDetailHelp.ObrivexPostionDetailFuZhiToObservable(positionDetailDict[key], tradeDict));
                                }
                            }

                            // The extended details use the same Volume filter and the same plain
                            // tradeDict, but their own helper class and grid.
                            List<string> KeyListForPositionDetailExtend = positionDetailDictExtend.Keys.ToList();
                            foreach (string key in KeyListForPositionDetailExtend)
                            {
                                if (positionDetailDictExtend[key].Volume > 0)//只有持仓量大于0的持仓明细才显示
                                {
                                    jqbGridViewForPositionDetailObsForCtpExtend.Insert(0, key, ObrivexCtpPositionDetailHelpExtend.ObrivexPostionDetailFuZhiToObservable(positionDetailDictExtend[key], tradeDict));
                                }
                            }
                            // Positions follow the same pattern, with the Position field as the
                            // filter instead of Volume.
                            List<string> keyListForPosition = positionDict.Keys.ToList();
                            // This variable is reused by both position loops. It holds whatever
                            // ExchangeIdEngGet returns and is passed as the converter's second
                            // argument. The trade-driven position updates fill that same argument
                            // with trade.ExchangeID.
                            string instrumentId = "";
                            foreach (string key in keyListForPosition)
                            {
                                if (positionDict[key].Position > 0)//只有持仓量大于0的持仓才显示
                                {
                                    // The lookup is done in positionDetailDict using the
                                    // position's InstrumentID.
                                    instrumentId = CtpExchangeIdHelp.ExchangeIdEngGet(positionDetailDict, positionDict[key].InstrumentID);
                                    jqbGridViewForPositionObservColForCtp.Insert(0, key, JqbCtpPositionHelp.JqbPostionFuZhiToObservable(positionDict[key], instrumentId));
                                }
                            }
                            List<string> keyListForPositionExtend = positionDictExtend.Keys.ToList();
                            foreach (string key in keyListForPositionExtend)
                            {
                                if (positionDictExtend[key].Position > 0)//只有持仓量大于0的持仓才显示
                                {
                                    // Extended positions also look up this value in the plain
                                    // positionDetailDict, not in positionDetailDictExtend.
                                    instrumentId = CtpExchangeIdHelp.ExchangeIdEngGet(positionDetailDict, positionDictExtend[key].InstrumentID);
                                    jqbGridViewForPositionObservColForCtpExtend.Insert(0, key, JqbCtpPositionHelpExtend.JqbPostionFuZhiToObservable(positionDictExtend[key], instrumentId));
                                }
                            }

                            //初始化账户
                            if (jqbGridViewForAccountObsForCtp.Count < 1)
                            {
                                // An empty collection gets its single account row here; otherwise,
                                // on the next line, index 0 is replaced with a freshly converted
                                // object. This keeps the account grid at one row across repeated
                                // initialisations.
                                jqbGridViewForAccountObsForCtp.Insert(0, JqbCtpAccountFieldHelp.JqbCtpAccountFiledToObservable(account));
                            }
                            else
                            {
                                jqbGridViewForAccountObsForCtp[0] = JqbCtpAccountFieldHelp.JqbCtpAccountFiledToObservable(account);
                            }
                        }

                        catch (Exception ex)
                        {
                            // The full exception text, including the stack trace, is shown, and
                            // the rest of this callback is skipped.
                            NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                        }
                    }
                );
            // Post queues the callback and returns at once, so the grids are not filled yet when
            // this method returns to its caller.
            Window1.m_Context.Post(d, null);
        }
        //当委托单发生变化之后收到相应的CTP报文，于是客户端界面刷新表格内容
        public static void JqbDataGridForOrderUpdate(CThostFtdcOrderFieldExtend order)
        {
            //这个datagrid不需要判断changehandle的null,order的changhandle理论上不可能为null
            SendOrPostCallback d = new SendOrPostCallback(
                   delegate(object state)
                   {
                       try
                       {
                           // The key comes from JqbOrderKeyForCtp(order), so every status message
                           // for the same order is applied under one key. What happens when that
                           // key already exists is left to ObrivexObserDictHelp.Insert.
                           jqbGridViewForOrderObsForCtp.Insert(0, JqbCtpOrderHelp.JqbOrderKeyForCtp(order), JqbCtpOrderHelp.JqbOrderObsClassForCtpFuzhi(order));
                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            // As in the other methods, the order object is captured and read only when the UI
            // context runs the callback.
            Window1.m_Context.Post(d, null);
        }

        /// <summary>
        /// guaDanRemoveBool takes precedence: when it is true, the order's row is removed whatever
        /// guaDanBool says. Only when it is false does guaDanBool decide whether to insert. For
        /// example, (false, true) inserts, (true, false) and (true, true) remove, and (false,
        /// false) leaves the grid unchanged.
        /// </summary>
        public static void JqbDataGridForOrderGuaDanUpdate(CThostFtdcOrderFieldExtend order, bool guaDanRemoveBool, bool guaDanBool)
        {
            //这个datagrid不需要判断changehandle的null,order的changhandle理论上不可能为null
            SendOrPostCallback d = new SendOrPostCallback(
                   delegate(object state)
                   {
                       try
                       {
                           if (!guaDanRemoveBool)
                           {
                               if (guaDanBool)
                               {
                                   // Insert and Remove both derive the key with JqbOrderKeyForCtp,
                                   // so a later removal finds the row inserted for the same order.
                                   jqbGridViewForOrderObsForCtpGuaDan.Insert(0, JqbCtpOrderHelp.JqbOrderKeyForCtp(order), JqbCtpOrderHelp.JqbOrderObsClassForCtpFuzhi(order));
                               }
                           }
                           else
                           {
                               jqbGridViewForOrderObsForCtpGuaDan.Remove(JqbCtpOrderHelp.JqbOrderKeyForCtp(order));
                           }

                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            // No check on userIdShow is made here, so the update is applied to whatever data the
            // grids currently show.
            Window1.m_Context.Post(d, null);
        }

        //收到成交报文后，客户端界面刷新成交表格
        public static void JqbDataGridForTradeUpdate(CThostFtdcTradeFieldExtend tradeExtend)
        {
            SendOrPostCallback d = new SendOrPostCallback(
                   delegate(object state)
                   {
                       try
                       {
                           // Incremental trade rows are keyed by tradeExtend.TradeID, while the
                           // initial fill uses the keys of tradeDict.
                           jqbGridViewForTradeObsFroCtp.Insert(0, tradeExtend.TradeID, JqbCtpTradeFiledHelp.JqbCtpTradeFuZhi(tradeExtend));
                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            // The trade converter is the same JqbCtpTradeFuZhi used by the initial fill, so both
            // paths produce rows of one shape.
            Window1.m_Context.Post(d, null);
        }

        /// <summary>
        /// 收到成交时刷新持仓明细表格：开仓成交则添加对应的持仓明细，平仓成交则更新相关的持仓明细，持仓量为0的持仓明细从表格中删除
        /// </summary>
        /// <param name="trader"></param>
        /// <param name="keyListForPositionDetailUpdate"></param>
        /// <param name="tradeExten"></param>
        /// <param name="positionDetailDict"></param>
        /// <param name="tradeDict"></param>
        public static void JqbDataGridForPositionDetailUpdateAfterRecTrade(CTPTrader trader, List<string> keyListForPositionDetailUpdate, CThostFtdcTradeFieldExtend tradeExten, Dictionary<string, CThostFtdcInvestorPositionDetailField> positionDetailDict, Dictionary<string, CThostFtdcTradeFieldExtend> tradeDict)
        {
            // The dictionaries are read when the callback runs. A new or changed detail is shown
            // only if positionDetailDict already holds it under the expected key by then.
            SendOrPostCallback d = new SendOrPostCallback(
                   delegate(object state)
                   {
                       try
                       {
                           if (tradeExten.OffsetFlag == OffsetFlagType.Open)//假如收到一个 开仓成交，
                           {
                               // An opening trade creates one new detail, whose key is derived
                               // from the trade itself. If positionDetailDict has no entry under
                               // that key yet, nothing is added.
                               string key = ObrivexCtpPositionDetailHelp.GetKeyForPositionDict(tradeExten);
                               if (positionDetailDict.ContainsKey(key))
                               {
                                   jqbGridViewForPositionDetailObsForCtp.Insert(0, key, ObrivexCtpPositionDetailHelp.ObrivexPostionDetailFuZhiToObservable(positionDetailDict[key], tradeDict));
                               }
                           }
                           else if (keyListForPositionDetailUpdate.Count > 0)
                           {
                               // Any other offset flag is treated as a close and works through the
                               // caller's key list; an empty list changes nothing. Details that
                               // still have volume get a fresh row, and details whose Volume
                               // reached 0 lose theirs. For example, closing 1 lot of a 3-lot
                               // detail refreshes its row, while closing 2 lots of a 2-lot detail
                               // removes it.
                               foreach (string key in keyListForPositionDetailUpdate)
                               {
                                   // Keys missing from positionDetailDict are skipped, so any row
                                   // they have keeps its earlier values.
                                   if (positionDetailDict.ContainsKey(key))
                                   {
                                       if (positionDetailDict[key].Volume > 0)
                                       {
                                           // The close path calls Add, while the open path calls
                                           // Insert with index 0. How each treats a key already in
                                           // the grid is decided by ObrivexObserDictHelp.
                                           jqbGridViewForPositionDetailObsForCtp.Add(key, ObrivexCtpPositionDetailHelp.ObrivexPostionDetailFuZhiToObservable(positionDetailDict[key], tradeDict));
                                       }
                                       else
                                       {
                                           jqbGridViewForPositionDetailObsForCtp.Remove(key);
                                       }
                                   }
                               }
                           }
                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            Window1.m_Context.Post(d, null);
        }

        /// <summary>
        /// This follows the same flow as the method above, but for the extended detail grid. Keys
        /// come from ObrivexCtpPositionDetailHelpExtend and values from positionDetailDictExtend,
        /// while tradeDict is still the plain trade dictionary.
        /// </summary>
        public static void JqbDataGridForPositionDetailUpdateAfterRecTradeExtend(CTPTrader trader, List<string> keyListForPositionDetailUpdate, CThostFtdcTradeFieldExtend tradeExten, Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend, Dictionary<string, CThostFtdcTradeFieldExtend> tradeDict)
        {
            SendOrPostCallback d = new SendOrPostCallback(
                   delegate(object state)
                   {
                       try
                       {
                           if (tradeExten.OffsetFlag == OffsetFlagType.Open)//假如收到一个 开仓成交，
                           {
                               string key = ObrivexCtpPositionDetailHelpExtend.GetKeyForPositionDict(tradeExten);
                               if (positionDetailDictExtend.ContainsKey(key))
                               {
                                   jqbGridViewForPositionDetailObsForCtpExtend.Insert(0, key, ObrivexCtpPositionDetailHelpExtend.ObrivexPostionDetailFuZhiToObservable(positionDetailDictExtend[key], tradeDict));
                               }
                           }
                           else if (keyListForPositionDetailUpdate.Count > 0)
                           {
                               foreach (string key in keyListForPositionDetailUpdate)
                               {
                                   if (positionDetailDictExtend.ContainsKey(key))
                                   {
                                       if (positionDetailDictExtend[key].Volume > 0)
                                       {
                                           jqbGridViewForPositionDetailObsForCtpExtend.Add(key, ObrivexCtpPositionDetailHelpExtend.ObrivexPostionDetailFuZhiToObservable(positionDetailDictExtend[key], tradeDict));
                                       }
                                       else
                                       {
                                           jqbGridViewForPositionDetailObsForCtpExtend.Remove(key);
                                       }
                                   }
                               }
                           }
                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            Window1.m_Context.Post(d, null);
        }


        //当收到jqb report时候，判断key里面已经包含了，那么jqbdatagridpostiondetailObs这个observerableCollection里面肯定也包含了这个JqbPostionDetailObservableClassForCtp，于是修改jqbobservableCollection里面那个对象的相应字段即可
        //修改后之前定义好的datagrid会刷新显示
        public static void JqbPositonDetailObsservableUpdateAfterRecJqbReport(Dictionary<string, CThostFtdcInvestorPositionDetailField> positionDetailDict,List<string> keyListForPositionDetailUpdate)
        {
            SendOrPostCallback d = new SendOrPostCallback(
                   delegate(object state)
                   {
                       try
                       {
                           // An empty key list posts a callback that does nothing.
                           if (keyListForPositionDetailUpdate.Count > 0)
                           {

                               foreach (string key in keyListForPositionDetailUpdate)
                               {
                                   // Both checks are needed. The value is read from
                                   // positionDetailDict, and the row must already exist in the
                                   // grid. A detail hidden because its Volume was 0 has no row and
                                   // is skipped.
                                   if (positionDetailDict.ContainsKey(key) && jqbGridViewForPositionDetailObsForCtp.Contains(key))
                                   {
                                       // The row index is found by looking up the key in the
                                       // helper's key list and using it in observableCollection.
                                       // This relies on the two sharing positions. The row object
                                       // is edited in place rather than replaced.
                                       int keyInt = jqbGridViewForPositionDetailObsForCtp.key.IndexOf(key);
                                       // Only the two profit fields are rewritten, narrowed to
                                       // float. Every other field of the row keeps its value from
                                       // the last full conversion.
                                       jqbGridViewForPositionDetailObsForCtp.observableCollection[keyInt].PositionProfitByDate = (float)positionDetailDict[key].PositionProfitByDate;
                                       jqbGridViewForPositionDetailObsForCtp.observableCollection[keyInt].PositionProfitByTrade = (float)positionDetailDict[key].PositionProfitByTrade;

                                   }
                               }
                           }
                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            Window1.m_Context.Post(d, null);
        }

        /// <summary>
        /// This is the extended-grid version of the method above, with the same two checks, the
        /// same index lookup and the same two profit fields.
        /// </summary>
        public static void JqbPositonDetailObsservableUpdateAfterRecJqbReportExtend(Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend, List<string> keyListForPositionDetailUpdateExtend)
        {
            SendOrPostCallback d = new SendOrPostCallback(
                   delegate(object state)
                   {
                       try
                       {
                           if (keyListForPositionDetailUpdateExtend.Count > 0)
                           {

                               foreach (string key in keyListForPositionDetailUpdateExtend)
                               {
                                   if (positionDetailDictExtend.ContainsKey(key) && jqbGridViewForPositionDetailObsForCtpExtend.Contains(key))
                                   {
                                       int keyInt = jqbGridViewForPositionDetailObsForCtpExtend.key.IndexOf(key);
                                       jqbGridViewForPositionDetailObsForCtpExtend.observableCollection[keyInt].PositionProfitByDate = (float)positionDetailDictExtend[key].PositionProfitByDate;
                                       jqbGridViewForPositionDetailObsForCtpExtend.observableCollection[keyInt].PositionProfitByTrade = (float)positionDetailDictExtend[key].PositionProfitByTrade;

                                   }
                               }
                           }
                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            Window1.m_Context.Post(d, null);
        }

        /// <summary>
        /// Copies SL and TP from one extended detail onto its displayed row. The key is built from
        /// the detail record itself rather than from a key list. A detail without a row, for
        /// example one never shown because its Volume was 0, is ignored.
        /// </summary>
        public static void JqbPositonDetailExtendObsservableUpdateForSlTp(CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend)
        {
            SendOrPostCallback d = new SendOrPostCallback(
                   delegate(object state)
                   {
                       try
                       {
                           string key = ObrivexCtpPositionDetailHelpExtend.GetKeyForPositionDict(positionDetailExtend);
                           if (jqbGridViewForPositionDetailObsForCtpExtend.Contains(key))
                           {
                               int keyInt = jqbGridViewForPositionDetailObsForCtpExtend.key.IndexOf(key);
                               // Only SL and TP change, and both are narrowed to float like the
                               // other in-place updates.
                               jqbGridViewForPositionDetailObsForCtpExtend.observableCollection[keyInt].SL = (float)positionDetailExtend.SL;
                               jqbGridViewForPositionDetailObsForCtpExtend.observableCollection[keyInt].TP = (float)positionDetailExtend.TP;
                           }
                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            Window1.m_Context.Post(d, null);
        }


        //当收到jqb report时候，判断key里面已经包含了，那么jqbdatagridpostionObs这个observerableCollection里面肯定也包含了这个jqbpostionObervableClassForCtp，于是修改jqbobservableCollection里面那个对象的相应字段即可
        //修改后之前定义好的datagrid会刷新显示
        public static void JqbPositonObsservableUpdateAfterRecJqbReport(Dictionary<string, CThostFtdcInvestorPositionField> positionDict, List<string> keyListForPositionUpdate)
        {
            // Position rows are refreshed in place after a report, and only PositionProfit
            // changes. A key must exist both in positionDict and in the grid to be touched.
            SendOrPostCallback d = new SendOrPostCallback(
                   delegate(object state)
                   {
                       try
                       {
                           if (keyListForPositionUpdate.Count > 0)
                           {

                               foreach (string key in keyListForPositionUpdate)
                               {
                                   if (positionDict.ContainsKey(key) && jqbGridViewForPositionObservColForCtp.Contains(key))
                                   {
                                       // The same parallel-index assumption applies: the position
                                       // of the key in the key list addresses the row in
                                       // observableCollection.
                                       int keyInt = jqbGridViewForPositionObservColForCtp.key.IndexOf(key);
                                       jqbGridViewForPositionObservColForCtp.observableCollection[keyInt].PositionProfit = (float)positionDict[key].PositionProfit;
                                   }
                               }
                           }
                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            Window1.m_Context.Post(d, null);
        }

        /// <summary>
        /// This is the extended-position version of the method above. It checks the extended grid
        /// and copies only PositionProfit.
        /// </summary>
        public static void JqbPositonObsservableUpdateAfterRecJqbReportExtend(Dictionary<string, CThostFtdcInvestorPositionFieldExtend> positionDict, List<string> keyListForPositionUpdate)
        {
            SendOrPostCallback d = new SendOrPostCallback(
                   delegate(object state)
                   {
                       try
                       {
                           if (keyListForPositionUpdate.Count > 0)
                           {

                               foreach (string key in keyListForPositionUpdate)
                               {
                                   if (positionDict.ContainsKey(key) && jqbGridViewForPositionObservColForCtpExtend.Contains(key))
                                   {
                                       int keyInt = jqbGridViewForPositionObservColForCtpExtend.key.IndexOf(key);
                                       jqbGridViewForPositionObservColForCtpExtend.observableCollection[keyInt].PositionProfit = (float)positionDict[key].PositionProfit;
                                   }
                               }
                           }
                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            Window1.m_Context.Post(d, null);
        }

        /// <summary>
        /// Refreshes DongJieVol of one position row after an order message. A null or empty key
        /// returns before any lookup.
        /// </summary>
        public static void JqbPositonObsservableUpdateDongJieAfterRecOrder(Dictionary<string, CThostFtdcInvestorPositionField> positionDict, string keyForPosition)
        {
            SendOrPostCallback d = new SendOrPostCallback(
                   delegate(object state)
                   {
                       try
                       {
                           if (String.IsNullOrEmpty(keyForPosition))
                           {
                               return;
                           }
                           if (positionDict.ContainsKey(keyForPosition) && jqbGridViewForPositionObservColForCtp.Contains(keyForPosition))
                           {
                               int keyInt = jqbGridViewForPositionObservColForCtp.key.IndexOf(keyForPosition);
                               CThostFtdcInvestorPositionField position = positionDict[keyForPosition];
                               // The direction is matched by its enum member name as text, so only
                               // members named exactly PD_Long and PD_Short are handled. Any other
                               // direction leaves the row unchanged.
                               if (position.PosiDirection.ToString() == "PD_Long")
                               {
                                   // A long position shows ShortFrozen, and a short position on
                                   // the next branch shows LongFrozen. Each side is paired with
                                   // the opposite frozen field.
                                   jqbGridViewForPositionObservColForCtp.observableCollection[keyInt].DongJieVol = position.ShortFrozen;
                               }
                               else if (position.PosiDirection.ToString() == "PD_Short")
                               {
                                   jqbGridViewForPositionObservColForCtp.observableCollection[keyInt].DongJieVol = position.LongFrozen;
                               }
                           }
                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            Window1.m_Context.Post(d, null);
        }
        /// <summary>
        /// This is the extended version of the method above. Although the dictionary holds extended
        /// records, only PosiDirection, ShortFrozen and LongFrozen are read, through a
        /// CThostFtdcInvestorPositionField variable.
        /// </summary>
        public static void JqbPositonObsservableUpdateDongJieAfterRecOrderExtend(Dictionary<string, CThostFtdcInvestorPositionFieldExtend> positionDict, string keyForPosition)
        {
            SendOrPostCallback d = new SendOrPostCallback(
                   delegate(object state)
                   {
                       try
                       {
                           if (String.IsNullOrEmpty(keyForPosition))
                           {
                               return;
                           }
                           if (positionDict.ContainsKey(keyForPosition) && jqbGridViewForPositionObservColForCtpExtend.Contains(keyForPosition))
                           {
                               int keyInt = jqbGridViewForPositionObservColForCtpExtend.key.IndexOf(keyForPosition);
                               CThostFtdcInvestorPositionField position = positionDict[keyForPosition];
                               if (position.PosiDirection.ToString() == "PD_Long")
                               {
                                   jqbGridViewForPositionObservColForCtpExtend.observableCollection[keyInt].DongJieVol = position.ShortFrozen;
                               }
                               else if (position.PosiDirection.ToString() == "PD_Short")
                               {
                                   jqbGridViewForPositionObservColForCtpExtend.observableCollection[keyInt].DongJieVol = position.LongFrozen;
                               }
                           }
                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            Window1.m_Context.Post(d, null);
        }
        //当收到trade的时候，直接向本地obs对象添加指定的key和value
        public static void JqbPositonObsservableUpdateAfterRecTrade(Dictionary<string, CThostFtdcInvestorPositionField> positionDict, CThostFtdcTradeField trade)
        {
            // One trade can affect the long and the short position of its instrument, so both keys
            // built from trade.InstrumentID are checked in turn. A key missing from positionDict
            // leaves any row it has as it was.
            SendOrPostCallback d = new SendOrPostCallback(
                   delegate(object state)
                   {
                       try
                       {
                           string key = JqbCtpPositionHelp.JqbGetKeyForPositionDict(trade.InstrumentID, PositionDirectionType.Long);//因为PositionKeyForDataGridAndOther单独设置的，没有对应的field，所以只能自己创新PositionKeyForDataGridAndOther每一个key的产生方式
                           if (positionDict.ContainsKey(key))
                           {
                               // Position below 1 means the row is removed; otherwise a freshly
                               // converted row is inserted. For example, closing a 2-lot long
                               // position with a 2-lot trade leaves Position 0 and removes the
                               // long row, while the short key is handled on its own below.
                               if (positionDict[key].Position < 1)
                               {
                                   jqbGridViewForPositionObservColForCtp.Remove(key);//假如position不大于0了，那么界面的datagrid显示要删除相应的position
                               }
                               else
                               {
                                   // trade.ExchangeID fills the converter argument that the
                                   // initial fill takes from ExchangeIdEngGet.
                                   jqbGridViewForPositionObservColForCtp.Insert(0, key, JqbCtpPositionHelp.JqbPostionFuZhiToObservable(positionDict[key], trade.ExchangeID));//否则position大于0的话，重新初始化本地客户端的jqbpositiondatagrid的observableclass，生成新的对象，然后刷新界面
                               }
                           }
                           // The same key variable is reused for the short side, with the same
                           // remove-or-insert rule.
                           key = JqbCtpPositionHelp.JqbGetKeyForPositionDict(trade.InstrumentID, PositionDirectionType.Short);
                           if (positionDict.ContainsKey(key))
                           {
                               if (positionDict[key].Position < 1)
                               {
                                   jqbGridViewForPositionObservColForCtp.Remove(key);//假如position不大于0了，那么界面的datagrid显示要删除相应的position
                               }
                               else
                               {
                                   jqbGridViewForPositionObservColForCtp.Insert(0, key, JqbCtpPositionHelp.JqbPostionFuZhiToObservable(positionDict[key], trade.ExchangeID));//否则position大于0的话，重新初始化本地客户端的jqbpositiondatagrid的observableclass，生成新的对象，然后刷新界面
                               }
                           }
                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            Window1.m_Context.Post(d, null);
        }

        //当收到trade的时候，直接向本地obs对象添加指定的key和value
        public static void JqbPositonObsservableUpdateAfterRecTradeExtend(Dictionary<string, CThostFtdcInvestorPositionFieldExtend> positionDict, CThostFtdcTradeFieldExtend trade)
        {
            SendOrPostCallback d = new SendOrPostCallback(
                   delegate(object state)
                   {
                       try
                       {
                           // The extended key is also built with trade.Sender, so only entries
                           // built with the same sender value are found.
                           string key = JqbCtpPositionHelpExtend.JqbGetKeyForPositionDict(trade.InstrumentID, PositionDirectionType.Long, trade.Sender);//因为PositionKeyForDataGridAndOther单独设置的，没有对应的field，所以只能自己创新PositionKeyForDataGridAndOther每一个key的产生方式
                           if (positionDict.ContainsKey(key))
                           {
                               if (positionDict[key].Position < 1)
                               {
                                   jqbGridViewForPositionObservColForCtpExtend.Remove(key);//假如position不大于0了，那么界面的datagrid显示要删除相应的position
                               }
                               else
                               {
                                   // The extended rows are rebuilt with JqbCtpPositionHelpExtend,
                                   // again with trade.ExchangeID as the second argument.
                                   jqbGridViewForPositionObservColForCtpExtend.Insert(0, key, JqbCtpPositionHelpExtend.JqbPostionFuZhiToObservable(positionDict[key], trade.ExchangeID));//否则position大于0的话，重新初始化本地客户端的jqbpositiondatagrid的observableclass，生成新的对象，然后刷新界面
                               }
                           }
                           // The short-side key is built from the same instrument and sender, so
                           // both sides of that sender's position are refreshed from one trade.
                           key = JqbCtpPositionHelpExtend.JqbGetKeyForPositionDict(trade.InstrumentID, PositionDirectionType.Short, trade.Sender);
                           if (positionDict.ContainsKey(key))
                           {
                               if (positionDict[key].Position < 1)
                               {
                                   jqbGridViewForPositionObservColForCtpExtend.Remove(key);//假如position不大于0了，那么界面的datagrid显示要删除相应的position
                               }
                               else
                               {
                                   jqbGridViewForPositionObservColForCtpExtend.Insert(0, key, JqbCtpPositionHelpExtend.JqbPostionFuZhiToObservable(positionDict[key], trade.ExchangeID));//否则position大于0的话，重新初始化本地客户端的jqbpositiondatagrid的observableclass，生成新的对象，然后刷新界面
                               }
                           }
                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            Window1.m_Context.Post(d, null);
        }

        //收到委托后刷新账户的冻结资金和可用资金等显示
        public static void JqbAccountObsservableUpdateDongJieAfterRecOrder(CThostFtdcTradingAccountFieldExtend account)
        {
            SendOrPostCallback d = new SendOrPostCallback(
                    delegate(object state)
                   {
                       try
                       {
                           // The account row is created only by JqbDataGridInit. Until it exists
                           // there is nothing to update, and returning early keeps First() from
                           // being called on an empty collection.
                           if (jqbGridViewForAccountObsForCtp.Count < 1)
                           {
                               return;
                           }

                           // Fields are set one by one on the existing row object. Only the frozen
                           // amounts, Available and the two profit fields change, and the rest
                           // keep their values from the last full conversion.
                           jqbGridViewForAccountObsForCtp.First().FrozenMargin = (float)account.FrozenMargin;
                           jqbGridViewForAccountObsForCtp.First().FrozenCommission = (float)account.FrozenCommission;
                           jqbGridViewForAccountObsForCtp.First().Available = (float)account.Available;
                           jqbGridViewForAccountObsForCtp.First().CloseProfit = (float)account.CloseProfit;
                           jqbGridViewForAccountObsForCtp.First().PositionProfit = (float)account.PositionProfit;
                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            Window1.m_Context.Post(d, null);
        }

        /// <summary>
        /// The trade variant updates Commission, QuanYiDongTai, Available, FengXianDu, CloseProfit,
        /// PositionProfit and CurrMargin. This is a different field set from the order variant, and
        /// it leaves the frozen amounts to the order path.
        /// </summary>
        public static void JqbAccountObsservableUpdateCommisionAfterRecTrade(CThostFtdcTradingAccountFieldExtend account)
        {
            SendOrPostCallback d = new SendOrPostCallback(
                    delegate(object state)
                   {
                       try
                       {
                           if (jqbGridViewForAccountObsForCtp.Count < 1)
                           {
                               return;
                           }

                           // Each assignment calls First() again, and every call addresses the
                           // single account row that JqbDataGridInit created.
                           jqbGridViewForAccountObsForCtp.First().Commission = (float)account.Commission;
                           jqbGridViewForAccountObsForCtp.First().QuanYiDongTai = (float)account.QuanYiDongTai;
                           jqbGridViewForAccountObsForCtp.First().Available = (float)account.Available;
                           jqbGridViewForAccountObsForCtp.First().FengXianDu = (float)account.FengXianDu;
                           jqbGridViewForAccountObsForCtp.First().CloseProfit = (float)account.CloseProfit;
                           jqbGridViewForAccountObsForCtp.First().PositionProfit = (float)account.PositionProfit;
                           jqbGridViewForAccountObsForCtp.First().CurrMargin = (float)account.CurrMargin;
                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            Window1.m_Context.Post(d, null);
        }

        /// <summary>
        /// The report variant touches QuanYiDongTai, FengXianDu, Commission and Available only.
        /// Frozen amounts, margin and the profit fields are left to the order and trade variants.
        /// </summary>
        public static void JqbAccountObsservableUpdateCommisionAfterRecJqbReport(CThostFtdcTradingAccountFieldExtend account)
        {
            SendOrPostCallback d = new SendOrPostCallback(
                    delegate(object state)
                   {
                       try
                       {
                           if (jqbGridViewForAccountObsForCtp.Count < 1)
                           {
                               return;
                           }

                           jqbGridViewForAccountObsForCtp.First().QuanYiDongTai = (float)account.QuanYiDongTai;
                           jqbGridViewForAccountObsForCtp.First().FengXianDu = (float)account.FengXianDu;
                           jqbGridViewForAccountObsForCtp.First().Commission = (float)account.Commission;
                           jqbGridViewForAccountObsForCtp.First().Available = (float)account.Available;
                           jqbGridViewForAccountObsForCtp.First().Commission = (float)account.Commission;

                       }
                       catch (Exception ex)
                       {
                           NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                       }
                   }
                );
            Window1.m_Context.Post(d, null);
        }

        /// <summary>
        /// userIdShow is reset immediately on the calling thread, while the collections are emptied
        /// later, when the posted callback runs. ShowInit relies on this split so it can assign the
        /// new user right after calling this method.
        /// </summary>
        public static void JqbDataGridClear()
        {
            userIdShow = "";
            SendOrPostCallback d = new SendOrPostCallback(
                delegate(object state)
                {
                    try
                    {
                        // All eight collections are cleared, including the account collection. A
                        // following JqbDataGridInit therefore recreates the account row through
                        // its empty-collection branch.
                        jqbGridViewForPositionObservColForCtp.Clear();
                        jqbGridViewForPositionObservColForCtpExtend.Clear();
                        jqbGridViewForOrderObsForCtp.Clear();
                        jqbGridViewForOrderObsForCtpGuaDan.Clear();
                        jqbGridViewForTradeObsFroCtp.Clear();
                        jqbGridViewForAccountObsForCtp.Clear();
                        jqbGridViewForPositionDetailObsForCtp.Clear();
                        jqbGridViewForPositionDetailObsForCtpExtend.Clear();
                    }
                    catch (Exception ex)
                    {
                        NotifyMessageHelp.ShowMessageWindow(ex.ToString());
                    }

                    return;
                }
                );
            Window1.m_Context.Post(d, null);
        }

        public static void JqbDataGridForAccountUpdate(ObrivexQiHuo jqbQiHuo, ref ObrivexGridViewForAccountObservableCollectionForCtp jqbGridViewForAccountObsForCtp)
        {
            SendOrPostCallback d = new SendOrPostCallback
                (
                    delegate(object state)
                    {
                        return;
                    }
                );
            Window1.m_Context.Post(d, null);
        }

    }
}
