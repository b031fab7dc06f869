/*
 * Starts the first quote downloads for stocks and futures once the subscription service link is
 * up, as part of the main window. On the stock path, a history client is created and its timeouts
 * are copied from the stock subscription client. A completion handler is attached and an async
 * request for the newest report snapshot is sent; non-empty bytes go to
 * JqbGuPiaoStartRecvedMethod. On the futures path, a successful subscribe callback marks futures
 * as subscribed and creates two history clients, which request the newest reports and the lookup
 * table. Failures are logged by stack trace and not rethrown, so callers never see them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using SolbeTix;
using System.ServiceModel;
using System.Windows.Threading;
using ObservableClass;
using AvalonDock;
using LordaZa.Service3ForZhuanFaSbujectClient;
using LordaZa.Service7History;
using LordaZa.Service3ForQiHuo;
using LorvaRia;
using GalleRix;
using ClientMethodClass;


namespace LordaZa
{
    /// <summary>
    /// 自选股插件窗体
    /// </summary>
    public partial class Window1 : CustomWindow,
        PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback
        , Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        ///GUPIAO  DATA   START
        /// </summary>
        #region
        /// <summary>
        /// 请求股票行情数据_after链接服务器才能执行
        /// </summary>
        private void JqbRequestGupiaoDataStartAfterLinkSer3Ok()
        {
            try
            {
                // A new client is built on every call and replaces the reference held in the
                // field, so the handler wired below belongs to this instance only.
                this.clientOfService7HistoryDataForGupiao = new Service7ForHistoryDateClient();//初始化
                // The timeouts are copied from the stock subscription client, which must already
                // exist; otherwise the NullReferenceException is caught below and only logged.
                this.clientOfService7HistoryDataForGupiao.Endpoint.Binding.SendTimeout = this.clientofService3SubForGupiao.Endpoint.Binding.SendTimeout;
                this.clientOfService7HistoryDataForGupiao.Endpoint.Binding.ReceiveTimeout = this.clientofService3SubForGupiao.Endpoint.Binding.ReceiveTimeout;

                // The handler is attached before the async call is sent, so the completion cannot
                // be raised with no listener.
                this.clientOfService7HistoryDataForGupiao.RequestJqbReportNewestStartCompleted += clientOfService7HistoryData_RequestJqbReportNewestStartCompleted;
                clientOfService7HistoryDataForGupiao.RequestJqbReportNewestStartAsync();
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written; the exception message itself is not logged.
                LogHelp.LogError(ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns distinct label ids: first the keys of the static myLovePingZhongDict, then any
        /// ids from jqbLabelListForShowTmp not yet present. For example, keys {3,5} and a temp list
        /// [5,7,7] give [3,5,7].
        /// </summary>
        List<int> JqbLabelNeedToShow()
        {
            List<int> tmpReValue = new List<int>();
            try
            {
                // Both collections are read under jqbLockForRecData, so other code locking the
                // same object cannot change them midway.
                lock (jqbLockForRecData)
                {
                    foreach (var tmpp in Window1.myLovePingZhongDict)
                    {
                        // Dictionary keys are unique, so no duplicate check is needed here.
                        tmpReValue.Add(tmpp.Key);                        
                    }                    
                    foreach (var tmpp in this.jqbLabelListForShowTmp)
                    {
                        // Contains scans the list, so the merge cost grows with the product of the
                        // two sizes.
                        if (!tmpReValue.Contains(tmpp))
                            tmpReValue.Add(tmpp);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // If an exception occurs, the ids collected so far are still returned.
                LogHelp.LogError(ex.StackTrace);
            }

            return tmpReValue;
        }

        /// <summary>
        /// 接收订阅们服务发送的更新历史数据的jqbLabel
        /// </summary>
        private void clientOfService7HistoryDataForGupiao_RequestJqbReportByLabelListCompleted(object sender,
            LordaZa.Service7History.RequestJqbReportByLabelListCompletedEventArgs e)
        {
            try
            {
                // Error is checked first because reading Result on a failed async call throws.
                if (e.Error == null)
                {
                    byte[] tmp = e.Result;

                    // The raw bytes are converted into report objects with the newest-report
                    // dictionary passed to the converter. The result is then copied into a List
                    // for the main receive method.
                    IList<ObrivexReport> jqbReportQiHuoList = ClientMethodClass.StockReportConverter.JqbReportTransByteToReportList(tmp, jqbReportStuctsAllNewestDictionary);
                    JqbGuPiaoRecedDataMainMethod(jqbReportQiHuoList.ToList());                    
                }
                else
                {
                    // GetBaseException reaches the innermost exception, so the root cause's trace
                    // is logged.
                    LogHelp.LogError(e.Error.GetBaseException().StackTrace);
                }
            }
            catch (System.Exception myErr)
            {
                LogHelp.LogError(myErr.StackTrace);
            }
        }

        /// <summary>
        /// 请求股票行情数据_after链接服务器才能执行
        /// </summary>
        private void JqbRequestGupiaoDataAfterLinkSer3Ok(bool gengxingDelBool)
        {
            try
            {
                // The start request is always sent; the update request below is added only when
                // the flag is true.
                this.JqbRequestGupiaoDataStartAfterLinkSer3Ok();
                if (gengxingDelBool)
                {
                    // The delegate is kept in a field and started with BeginInvoke, so the update
                    // method runs on a pool thread. OnCompleteQingQiuGengxinDelegate is called
                    // when it finishes.
                    this.qingQiuGengxingShujuDelegate = this.QingQiuServerForZhuanFaGengXinMethod;
                    this.qingQiuGengxingShujuDelegate.BeginInvoke(OnCompleteQingQiuGengxinDelegate, null);
                }
            }
            catch (System.Exception ex)
            {
                LogHelp.LogError(ex.StackTrace);
            }
        }

        #endregion
        /// <summary>
        ///GUPIAO  DATA   END
        /// </summary>

        /// <summary>
        /// //有关配置服务器端期货service3订阅服务的系列函数
        /// </summary>
        #region
        private void clientofService3SubForQiHuo_SubscribeCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                // UserState is the value given when the subscribe call was made. Completions
                // tagged false are ignored entirely, including their errors.
                if ((bool)e.UserState)
                {
                    if (e.Error == null)
                    {
                        // The status bar records the time the futures subscription was confirmed.
                        this.statusBarLabelForDongTaiZiXun.Content = "与期货service3订阅服务更新,时间:" + DateTime.Now.ToString();
                        // The subscribed flag is set before the futures data requests start.
                        this.subScribedForQihuo = true;
                        this.JqbRequestQihuoStartDataAfterLinkServ3Ok();
                    }
                    else
                    {
                        LogHelp.LogError(e.Error.GetBaseException().StackTrace);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogHelp.LogError(ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// 请求期货行情数据_before链接服务器就能执行
        /// 首次进行延时、备份，将数据写到内存中
        /// </summary>
        #region
        private void JqbRequestQihuoStartDataAfterLinkServ3Ok()
        {
            try
            {
                // This uses the futures proxy namespace, distinct from the stock history client
                // type.
                this.clientOfService7HistoryDataForQihuo = new LordaZa.Service7HistoryForQihuo.Service7ForHistoryDateClient();//初始化
                this.clientOfService7HistoryDataForQihuo.Endpoint.Binding.SendTimeout = this.clientofService3SubForQiHuo.Endpoint.Binding.SendTimeout;
                this.clientOfService7HistoryDataForQihuo.Endpoint.Binding.ReceiveTimeout = this.clientofService3SubForQiHuo.Endpoint.Binding.ReceiveTimeout;

                this.clientOfService7HistoryDataForQihuo.RequestJqbReportNewestStartCompleted += clientOfService7HistoryDataForQihuo_RequestJqbReportNewestStartCompleted;

                this.clientOfService7HistoryDataForQihuo.RequestJqbReportNewestStartAsync();

                // This handler is only wired here; no history-date request is sent on this client
                // in this method.
                this.clientOfService7HistoryDataForQihuo.RequestHistoryDateCompleted += clientOfService7HistoryDataForQihuo_RequestHistoryDateCompleted;
                //请求地址信息和对照信息

                clientOfService71ForQiHuoNew = new LordaZa.Service71ForQiHuoNew.Service7ForHistoryDateClient();//初始化
                clientOfService71ForQiHuoNew.Endpoint.Binding.SendTimeout = clientofService3SubForQiHuo.Endpoint.Binding.SendTimeout;
                clientOfService71ForQiHuoNew.Endpoint.Binding.ReceiveTimeout = clientofService3SubForQiHuo.Endpoint.Binding.ReceiveTimeout;

                clientOfService71ForQiHuoNew.RequestHistoryDateCompleted+=
                    clientOfService71ForQiHuoNew_RequestHistoryDateCompleted;

                clientOfService71ForQiHuoNew.RequestDuiZhaoBiaoNewestCompleted+=
                    clientOfService71ForQiHuoNew_RequestDuiZhaoBiaoNewestCompleted;


                // The lookup-table request is sent after both handlers are attached.
                clientOfService71ForQiHuoNew.RequestDuiZhaoBiaoNewestAsync();
            }
            catch (System.Exception ex)
            {
                LogHelp.LogError(ex.StackTrace);
            }
        }

        /// <summary>
        /// 请求期货行情数据_after链接服务器才能执行
        /// </summary>
        private void JqbRequestQihuoStartDataAfterLinkServ3Ok(bool gengxingDelBool)
        {
            try
            {
                // The bool argument is not passed on; this overload only wraps the parameterless
                // one.
                this.JqbRequestQihuoStartDataAfterLinkServ3Ok();
            }
            catch (System.Exception ex)
            {
                LogHelp.LogError(ex.StackTrace);
            }
        }
        /// <summary>
        /// 接收订阅们服务发送的更新历史数据的jqbLabel
        /// </summary>
        private void clientOfService7HistoryData_RequestJqbReportNewestStartCompleted(object sender,
            LordaZa.Service7History.RequestJqbReportNewestStartCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    byte[] tmp = e.Result;

                    // An empty array is reported as the exchange being closed or its data
                    // interrupted, stamped with the current time.
                    if (tmp.Length == 0)
                    {
                        this.statusBarLabelForDongTaiZiXun.Content = "交易所没有开市或交易所数据间断，时间:" + DateTime.Now.ToString();
                    }
                    else
                    {
                        // The inner try logs a parsing failure on its own, so it does not reach
                        // the outer handler.
                        try
                        {
                            // The data is written to memory. (The time radio switch of another
                            // version, OnChangeEquipTimeBushu, exists nowhere; the window has no
                            // time radio buttons.)
                            JqbGuPiaoStartRecvedMethod(tmp);
                        }
                        catch (System.Exception ex)
                        {
                            LogHelp.LogError(ex.StackTrace);
                        }
                    }
                }
                else
                {
                    LogHelp.LogError(e.Error.GetBaseException().StackTrace);
                }
            }
            catch (System.Exception myErr)
            {
                LogHelp.LogError(myErr.StackTrace);
            }
        }
        /// <summary>
        /// 接收订阅们服务发送的更新历史数据的jqbLabel
        /// </summary>
        private void clientOfService7HistoryDataForQihuo_RequestJqbReportNewestStartCompleted(object sender,
            LordaZa.Service7HistoryForQihuo.RequestJqbReportNewestStartCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    byte[] tmp = e.Result;
                    // Unlike the stock handler, an empty futures result is skipped without any
                    // status message.
                    if (tmp.Length != 0)
                    {
                        try
                        {
                            // Non-empty futures bytes are handed to JqbRecQihuoStartBytes, and its
                            // failures are logged here.
                            JqbRecQihuoStartBytes(tmp);
                        }
                        catch (System.Exception ex)
                        {
                            LogHelp.LogError(ex.StackTrace);
                        }
                    }
                }
                else
                {
                    LogHelp.LogError(e.Error.GetBaseException().StackTrace);
                }
            }
            catch (System.Exception myErr)
            {
                LogHelp.LogError(myErr.StackTrace);
            }
        }
        #endregion
    }
}
