/*
 * Nested helper classes of the main window that carry state into event and callback methods: a
 * canvas click handler that blanks a crosshair TextBlock, a handler that switches a GridSplitter
 * on and off with the mouse, and two updaters that push CTP trade and account data into the
 * window's observable grid collections. Both updaters take the shared static lock
 * jqbLockForRecData before touching the shared dictionary, account field or grid collections.
 * Their public fields must be set before UpdateTradeRecord or UpdateAccount runs, and the object
 * state argument is ignored. Any exception is caught and written to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ServiceModel;
using System.Xml.Serialization; //方便后续写入配置文件的时候使用!
using System.Xml;
using System.Runtime.Serialization.Formatters.Binary;
using System.Timers;
using System.Windows.Threading;
using System.Windows.Interop;

using Microsoft.Win32;

using System.Windows.Forms.Integration;

using GalleRix;
using ClientMethodClass;  //方便使用温莎容器!
using LorvaRia;
using System.Windows.Documents.Serialization;

using ObservableClass; //期货观察者类!
using SolbeTix;        //我自己的一般的类--------------------------------------!


using System.Security.Cryptography;


///////////////////////////////////////////////////////Ctp的头文件//////////////////////////////
using CTPInterop;

using MyLovePingZhongClass;
using System.Windows.Threading;
using System.Threading;

using System.IO.Ports;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        internal sealed partial class CanvasClickHandler
        {
            /// <summary>
            /// Resets the text and margin of the first TextBlock stored for indexOfCanvas under the
            /// owner's labelForTuXing key. The key check and the Count &gt; indexOfCanvas test make
            /// a missing key or an index past the list end do nothing.
            /// </summary>
            public void HandleCanvasClick(object sender, MouseEventArgs e)
            {
                try
                {
                    if (Owner.OwnerWindow.obrivexTextBlockForShiZiXiaBiaoDict.ContainsKey(Owner.labelForTuXing) && Owner.OwnerWindow.obrivexTextBlockForShiZiXiaBiaoDict[Owner.labelForTuXing].Count > indexOfCanvas)
                    {
                        ((System.Collections.Generic.IEnumerable<TextBlock>)Owner.OwnerWindow.obrivexTextBlockForShiZiXiaBiaoDict[Owner.labelForTuXing][indexOfCanvas]).First<TextBlock>().Text = "";
                        ((System.Collections.Generic.IEnumerable<TextBlock>)Owner.OwnerWindow.obrivexTextBlockForShiZiXiaBiaoDict[Owner.labelForTuXing][indexOfCanvas]).First<TextBlock>().Margin = new Thickness(0, 0, 0, 0);
                    }
                }
                catch (Exception ex)
                {
                    // First() on an empty inner collection throws, and that exception ends up here
                    // and is only printed.
                    Console.WriteLine(ex.Message);
                }
            }
        }

        internal sealed class GridSplitterHandler
        {
            /// <summary>
            /// Must be assigned before either handler fires, or the handlers throw a
            /// NullReferenceException.
            /// </summary>
            public GridSplitter gridSplitter;
            public GridSplitterHandler()
            {
            }
            public void EnableSplitter(object sender, MouseEventArgs e)
            {
                gridSplitter.IsEnabled = true;
            }
            public void DisableSplitter(object sender, MouseEventArgs e)
            {
                gridSplitter.IsEnabled = false;
            }
        }

        internal sealed class TradeRecordUpdater
        {
            public Window1 Window;
            public CThostFtdcTradeField trade;
            public bool isLastBool;

            public TradeRecordUpdater()
            {

            }

            /// <summary>
            /// Adds the trade to the grid if it has not been seen before. When isLastBool is set,
            /// it then rebuilds both the dictionary and the grid from a key-sorted copy. Because
            /// every row goes in at index 0, the grid shows the sorted keys in reverse.
            /// </summary>
            public void UpdateTradeRecord(object state)
            {
                string jianJianValueStr;
                ObrivexTradeObservableClassForCtp tradeObserableClass;
                Dictionary<string, CThostFtdcTradeField> tradeSortedDict;
                CThostFtdcTradeField tradeNodeIsGoingToInsert;
                ObrivexTradeObservableClassForCtp jqbTradeObserableClass;
                // Passing lockTaken by ref lets the finally block release the lock only if Enter
                // actually took it.
                bool lockTaken = false;
                object local = (object)null;
                try
                {
                    //线程锁首先...!!
                    Monitor.Enter(local = Window1.jqbLockForRecData, ref lockTaken);
                    // An empty TradeID returns early, and the finally block still releases the
                    // lock.
                    if (string.IsNullOrEmpty(trade.TradeID))
                        return;
                    // The key joins TradeID and Direction, so the same TradeID with two different
                    // directions gives two separate rows.
                    jianJianValueStr = trade.TradeID + trade.Direction;
                    // A repeated key adds nothing, so callbacks that repeat a trade do not
                    // duplicate grid rows.
                    if (!Window1.jqbTradeForCtpDict.ContainsKey(jianJianValueStr))//记录中不存在
                    {
                        tradeObserableClass = new ObrivexTradeObservableClassForCtp();
                        JqbCtpTradeFuZhi(trade, ref tradeObserableClass);
                        //首先放入字典中去!
                        Window1.jqbTradeForCtpDict[jianJianValueStr] = trade;
                        Window.jqbGridViewForTradeObsFroCtp.Insert(0, tradeObserableClass);
                    }
                    if (isLastBool)
                    {
                        tradeSortedDict = JqbDictHelp.JqbDictSortByKey<string, CThostFtdcTradeField>(Window1.jqbTradeForCtpDict);
                        // Both collections are cleared before refilling. The sorted copy from the
                        // line above is then the only source of the entries.
                        Window1.jqbTradeForCtpDict.Clear();
                        Window.jqbGridViewForTradeObsFroCtp.Clear();
                        foreach (CThostFtdcTradeField thNode in tradeSortedDict.Values)
                        {
                            tradeNodeIsGoingToInsert = thNode;
                            jqbTradeObserableClass = new ObrivexTradeObservableClassForCtp();
                            JqbCtpTradeFuZhi(tradeNodeIsGoingToInsert, ref jqbTradeObserableClass);
                            // The key is rebuilt the same way as above so that later lookups still
                            // match.
                            Window1.jqbTradeForCtpDict[tradeNodeIsGoingToInsert.TradeID + tradeNodeIsGoingToInsert.Direction] = tradeNodeIsGoingToInsert;
                            Window.jqbGridViewForTradeObsFroCtp.Insert(0, jqbTradeObserableClass);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(local);
                    }
                }
            }
        }

        internal sealed class AccountUpdater
        {
            public CThostFtdcTradingAccountField account;
            /// <summary>
            /// Dynamic equity, supplied by the caller. It is the divisor for the risk percentage
            /// below.
            /// </summary>
            public double quanYi;
            public Window1 Window;
            public AccountUpdater()
            {
            }

            public void UpdateAccount(object state)
            {
                ObrivexAccountObservableClassForCtp jqbObserableClassAccount;
                bool lockTaken = false;
                object local = (object)null;
                try
                {
                    //线程锁首先...!!
                    Monitor.Enter(local = Window1.jqbLockForRecData, ref lockTaken);
                    // The raw account snapshot is also kept in the shared static field, written
                    // under the same lock.
                    Window1.jqbCtpAccount = account;
                    jqbObserableClassAccount = new ObrivexAccountObservableClassForCtp();
                    jqbObserableClassAccount.Available = (float)account.Available;
                    jqbObserableClassAccount.CloseProfit = (float)account.CloseProfit;
                    jqbObserableClassAccount.CurrMargin = (float)account.CurrMargin;
                    // Risk degree is margin as a percentage of equity, rounded to two decimals.
                    // For example, CurrMargin 25000 with quanYi 80000 gives 31.25. A quanYi of
                    // zero does not throw: double division yields infinity, or NaN when margin is
                    // also zero.
                    jqbObserableClassAccount.FengXianDu = (float)Math.Round(100.0 * account.CurrMargin / quanYi, 2);
                    jqbObserableClassAccount.PositionProfit = (float)account.PositionProfit;
                    jqbObserableClassAccount.QuanYiDongTai = (float)quanYi;
                    // Both branches put the new snapshot at the front. Every call adds a row, so
                    // earlier snapshots stay below it.
                    if (Window.jqbGridViewForAccountObsForCtp.Count < 1)
                        Window.jqbGridViewForAccountObsForCtp.Add(jqbObserableClassAccount);
                    else
                        Window.jqbGridViewForAccountObsForCtp.Insert(0, jqbObserableClassAccount);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(local);
                    }
                }
            }
        }

        internal sealed partial class PositionQueryState
        {
            /// <summary>
            /// Bundles the owning window with the position-query event arguments so both can travel
            /// as one object.
            /// </summary>
            public Window1 Owner;
            public QueryInvestorPositionEventArgs args;
            public PositionQueryState()
            {
            }
        }


    }
}
