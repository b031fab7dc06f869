/*
 * Turns downloaded daily history bytes into per-label caches of stock and futures bars, and
 * requests and merges stock history from a history service. For each market, a decode method turns
 * bytes into a time-keyed dictionary, passes its values to 精灵日历数据类型指向, then hands the dictionary
 * to an insert method that upserts into a static per-label cache and rebuilds it sorted and
 * filtered. QingQiuDataListMethod builds a new service client with the stock subscription's
 * credentials and sends labels. Its completed handler decodes each label's bytes, merges them with
 * today's list for that label and stores the sorted result. Every method catches its exceptions
 * and passes them to 编译时错误或运行时错误.debug显示.
 */
using ObservableClass;
using SolbeTix;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
using System;
using System.Windows;
using System.Windows.Controls;

using AvalonDock;
using System.ServiceModel;
using System.Net.Cache;
using System.Runtime.Serialization.Json;
using System.Collections.Generic;
using System.Linq;
using LordaZa.Service3ForZhuanFaSbujectClient;
using LordaZa.Service3ForQiHuo;
using LordaZa.Service7History;
using System.Windows.Input;
using SelvoLin;
using System.Security.Cryptography;
using MyLovePingZhongClass;
using Microsoft.Win32;
using System.Windows.Interop;
using System.Windows.Threading;
using ObrivexQiHuoClass;
using LorvaRia;
using ClientMethodClass;
using ZendeVo;
using System.Windows.Forms.Integration;
using LordaZa.IbLoginSer4;
using JqbStrtctForTransNew;
using GalleRix;
using RenveNix;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1
    {
        #region 处理历史数据相关变量
        #region method

        /// <summary>
        /// Decodes one label's daily stock history. An empty result skips both the calendar call
        /// and the cache, and any decode or insert exception is logged rather than thrown to the
        /// caller.
        /// </summary>
        private static void JqbGetHistoryDayBytesToDictAndSortForGupiao(Byte[] bytesGet, int label)
        {
            try
            {
                var dict = 还原历史数据(bytesGet);
                Int32 allCount = dict.Count;
                #region 确定有包含 
                if (allCount > 0)
                {
                    // The values go in the fifth argument, the stock slot; the futures method uses
                    // the sixth slot with a different constant.
                    精灵日历数据类型指向(label, Holders.StringTable.GetConstant(80592), null, null, (from n in dict.Values select n).ToList(), null);
                    Window1.JqbHistoryDayInsertForGuPiao(label, dict);
                }
                #endregion
            }
            catch (Exception ex)
            {
                编译时错误或运行时错误.debug显示(获取异常信息(ex));
            }
        }

        /// <summary>
        /// Merges a batch of stock bars into one label's cache, keyed by each bar's mtime rather
        /// than by the batch's own keys, so when two batches share an mtime the later bar replaces
        /// the earlier.
        /// </summary>
        private static void JqbHistoryDayInsertForGuPiao(int label, Dictionary<UInt32, ObrivexHistory> jqbHistoryDayOneThisMonthDict)//这边获得符合的
        {
            try
            {
                // A label seen for the first time gets an empty time-keyed dictionary, so the
                // indexing below cannot throw KeyNotFoundException.
                if (!Window1.jqbHistoryDayOneDictForGuPiao.ContainsKey(label))//证券key
                {
                    Window1.jqbHistoryDayOneDictForGuPiao[label] = new Dictionary<UInt32, ObrivexHistory>();//时间key
                }

                foreach (var item in jqbHistoryDayOneThisMonthDict)//取出来结构
                {
                    // Both branches store the same value, so the net effect is an upsert by mtime.
                    if (!Window1.jqbHistoryDayOneDictForGuPiao[label].ContainsKey(item.Value.mtime))//时间key
                    {
                        Window1.jqbHistoryDayOneDictForGuPiao[label].Add(item.Value.mtime, item.Value);//赋值
                    }
                    else//已有的话更新数据
                    {
                        Window1.jqbHistoryDayOneDictForGuPiao[label][item.Value.mtime] = item.Value;//赋值
                    }
                }

                // After the merge the label's whole cache is rebuilt in ascending time order
                // through a filter, so bars stored earlier that now fail it are dropped too.
                var orderedPairs = from pair in Window1.jqbHistoryDayOneDictForGuPiao[label] orderby pair.Key select pair;//内部按照时间排好了
                var tempDictWillNeedClear = new Dictionary<UInt32, ObrivexHistory>();
                foreach (var hangQing in orderedPairs)
                {
                    // A bar is kept only if both mfOpen and mfLow exceed jqbYunXuWuCha and its
                    // time is below 相互结算后得到的确切今天一零零零山寨版() + 86400; for example a bar with mfOpen 0
                    // is dropped whenever jqbYunXuWuCha is 0 or more.
                    if (hangQing.Value.mfOpen > jqbYunXuWuCha && hangQing.Value.mfLow > jqbYunXuWuCha && hangQing.Key < 相互结算后得到的确切今天一零零零山寨版() + 86400)
                    {
                        tempDictWillNeedClear.Add(hangQing.Key, hangQing.Value);
                    }
                }
                // Replacing the dictionary instead of editing it leaves the label holding only the
                // kept bars, added in key order.
                Window1.jqbHistoryDayOneDictForGuPiao[label] = tempDictWillNeedClear;
            }
            catch (Exception ex)
            {
                编译时错误或运行时错误.debug显示(获取异常信息(ex));
            }
        }

        /// <summary>
        /// Futures counterpart of the stock decode method: same empty check and logging, with
        /// 期货历史数据 doing the decoding.
        /// </summary>
        private static void JqbGetHistoryDayBytesToDictAndSortForQihuo(Byte[] bytesGet, int label)
        {
            try
            {
                var jqbDayHistoryFromBytes = 期货历史数据.还原历史数据(bytesGet);

                Int32 allCount = jqbDayHistoryFromBytes.Count;
                #region 确定有包含 
                if (allCount > 0)
                {
                    // The futures values go in the sixth argument, leaving the stock slot null.
                    精灵日历数据类型指向(label, Holders.StringTable.GetConstant(80623), null, null, null, (from n in jqbDayHistoryFromBytes.Values select n).ToList());
                    Window1.JqbHistoryDayOneInsertForQihuo(label, jqbDayHistoryFromBytes);
                }
                #endregion
            }
            catch (Exception ex)
            {
                编译时错误或运行时错误.debug显示(获取异常信息(ex));
            }
        }

        /// <summary>
        /// Same upsert-then-filter rules as the stock insert, applied to ObrivexQiHuoDayClass bars
        /// in jqbHistoryDayOneDictForQihuo.
        /// </summary>
        private static void JqbHistoryDayOneInsertForQihuo(int label, Dictionary<UInt32, ObrivexQiHuoDayClass> jqbHistoryDayOneThisMonthDict)//这边获得符合的
        {
            try
            {
                if (!Window1.jqbHistoryDayOneDictForQihuo.ContainsKey(label))//证券key
                {
                    Window1.jqbHistoryDayOneDictForQihuo[label] = new Dictionary<UInt32, ObrivexQiHuoDayClass>();//时间key
                }

                foreach (var item in jqbHistoryDayOneThisMonthDict)//取出来结构
                {
                    if (!Window1.jqbHistoryDayOneDictForQihuo[label].ContainsKey(item.Value.mtime))//时间key
                    {
                        Window1.jqbHistoryDayOneDictForQihuo[label].Add(item.Value.mtime, item.Value);//赋值
                    }
                    else//已有的话更新数据
                    {
                        Window1.jqbHistoryDayOneDictForQihuo[label][item.Value.mtime] = item.Value;//赋值
                    }
                }

                var orderedPairs = from pair in Window1.jqbHistoryDayOneDictForQihuo[label] orderby pair.Key select pair;//内部按照时间排好了
                var tempDictWillNeedClear = new Dictionary<UInt32, ObrivexQiHuoDayClass>();
                foreach (var hangQing in orderedPairs)
                {
                    // Same filter as for stocks: open and low above jqbYunXuWuCha and time below
                    // the day bound.
                    if (hangQing.Value.mfOpen > jqbYunXuWuCha && hangQing.Value.mfLow > jqbYunXuWuCha && hangQing.Key < 相互结算后得到的确切今天一零零零山寨版() + 86400)
                    {
                        tempDictWillNeedClear.Add(hangQing.Key, hangQing.Value);
                    }
                }
                Window1.jqbHistoryDayOneDictForQihuo[label] = tempDictWillNeedClear;
            }
            catch (Exception ex)
            {
                编译时错误或运行时错误.debug显示(获取异常信息(ex));
            }
        }
        #endregion



        #region 现货策略历史日数据相关

        /// <summary>
        /// Does nothing unless subscribedForGupiao is set. Each call creates a new client, stores
        /// it in clientOfService7HistoryDataForGupiao and copies the user name and password from
        /// clientofService3SubForGupiao, so that client must already hold credentials.
        /// </summary>
        private void QingQiuDataListMethod(List<ObrivexRequestHistoryDataHelpClass> jqbRequestHistoryDataHelpClassList)
        {
            try
            {
                if (subscribedForGupiao)
                {
                    clientOfService7HistoryDataForGupiao = new Service7ForHistoryDateClient();
                    clientOfService7HistoryDataForGupiao.ClientCredentials.UserName.UserName = clientofService3SubForGupiao.ClientCredentials.UserName.UserName;
                    clientOfService7HistoryDataForGupiao.ClientCredentials.UserName.Password = clientofService3SubForGupiao.ClientCredentials.UserName.Password;
                    clientOfService7HistoryDataForGupiao.RequestHistoryDateListCompleted += new EventHandler<RequestHistoryDateListCompletedEventArgs>(clientOfService7HistoryData_RequestHistoryDateListCompleted);

                    // An empty request list sends nothing, though the handler is still attached.
                    // The service takes the labels; the requests themselves (with their table
                    // name) come back as the user state of the completed handler below.
                    if (jqbRequestHistoryDataHelpClassList.Count > 0)
                    {
                        clientOfService7HistoryDataForGupiao.RequestHistoryDateListAsync(jqbRequestHistoryDataHelpClassList.Select(request => request.label).ToList(), jqbRequestHistoryDataHelpClassList);
                    }
                }
            }
            catch (Exception ex)
            {
                编译时错误或运行时错误.debug显示(获取异常信息(ex));
            }
        }

        private void clientOfService7HistoryData_RequestHistoryDateListCompleted(object sender, RequestHistoryDateListCompletedEventArgs e)
        {
            try
            {
                // A transport or service fault is logged with its innermost exception, and nothing
                // else runs.
                if (e.Error != null)
                {
                    编译时错误或运行时错误.debug显示(获取异常信息(e.Error.GetBaseException()));
                }
                else
                {
                    var dictResponse = e.Result;
                    // A null result shows the status text from constant 80319 and stops.
                    if (dictResponse == null)
                    {
                        statusBarLabelForDongTaiZiXun.Content = Holders.StringTable.GetConstant(80319);
                        return;
                    }

                    var jqbRequestHistoryDataHelpClassList = (List<ObrivexRequestHistoryDataHelpClass>)e.UserState;
                    // Only the first request's tableName is read, so the whole batch is treated as
                    // that table. First cannot fail here because empty lists are never sent.
                    var tableName = jqbRequestHistoryDataHelpClassList.First().tableName;
                    #region 自己合成的
                    // Only responses for the table named by constant 80114 are processed; any
                    // other table is ignored.
                    if (tableName == Holders.StringTable.GetConstant(80114))
                    {
                        foreach (var oneHistoryDayDataRequestResponse in dictResponse)
                        {
                            int label = oneHistoryDayDataRequestResponse.Key;

                            var bytesGet = oneHistoryDayDataRequestResponse.Value;
                            // An empty byte array is skipped, leaving that label's today list
                            // unchanged.
                            if (bytesGet.Length > 0)
                            {
                                var jqbHistoryList = bytesGet.还原克隆接口对象列表<IJqbMyPubClassICloneable>().转换为列表<ObrivexHistory>();

                                Dictionary<uint, ObrivexHistory> jqbHistoryDictAllMerge = new Dictionary<uint, ObrivexHistory>();
                                foreach (var item in jqbHistoryList)
                                {
                                    // Add throws on a repeated mtime within one label's bytes. The
                                    // whole loop then ends in the catch below, and later labels go
                                    // unprocessed.
                                    jqbHistoryDictAllMerge.Add(item.mtime, item);
                                }

                                if (jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.ContainsKey(label))
                                {
                                    foreach (var item in jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label])
                                    {
                                        // Downloaded bars win. A bar from today's list is added
                                        // only when its mtime is missing, so downloaded times 100
                                        // and 200 plus today's 200 and 300 give 100 and 200 from
                                        // the download, then 300.
                                        if (!jqbHistoryDictAllMerge.ContainsKey(item.mtime))
                                        {
                                            jqbHistoryDictAllMerge.Add(item.mtime, item);
                                        }
                                    }
                                }
                                var orderedPairs = from pair in jqbHistoryDictAllMerge orderby pair.Key select pair;
                                var orderedPairsToListMeRuBao = new List<ObrivexHistory>();
                                foreach (var item in orderedPairs)
                                {
                                    orderedPairsToListMeRuBao.Add(item.Value);
                                }
                                // The merged list is stored only for labels that already have a
                                // today list; for any other label it is built and then discarded.
                                if (jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.ContainsKey(label))
                                {
                                    jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label] = orderedPairsToListMeRuBao;
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                编译时错误或运行时错误.debug显示(获取异常信息(ex));
            }

        }
        
        #endregion
        #endregion

    }
}
