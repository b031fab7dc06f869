#pragma warning disable 1591

namespace LordaZa {
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Windows.Threading;
    using SolbeTix;
    using ClientMethodClass;
    using MyLovePingZhongClass;

    public partial class Window1
    {
        static NPH.NetworkProxy NativePlugin;

        public static List<string> listForZhuanfaHosts = new List<string>();


        private delegate void QingQiuGengxinShujuDelegate();

        private QingQiuGengxinShujuDelegate qingQiuGengxingShujuDelegate = null;

#if OTHER_VERSION
        private void JqbRequestMinuteAfterReceviedNewestMul(bool guPiaoBool)
        {
            try
            {
                #region
                LabelTicker obj = new LabelTicker();
                obj.OwnerWindow = this;

                obj.labelList = new List<int>();
                if (guPiaoBool)
                {
                    foreach (KeyValuePair<int, MyLovePingZhong> keyValuePair in myLovePingZhongDict)
                    {
                        // With guPiaoBool true, only instruments with both server flags cleared
                        // are collected. The else branch collects the ones with only the GQ flag
                        // set.
                        if (!keyValuePair.Value.isLastMinuteServerBJFlag && !keyValuePair.Value.isLastMinuteServerGQFlag)
                        {
                            obj.labelList.Add(keyValuePair.Value.labelofTjText);
                        }
                    }
                }
                else
                {
                    foreach (KeyValuePair<int, MyLovePingZhong> keyValuePair in myLovePingZhongDict)
                    {
                        if (!keyValuePair.Value.isLastMinuteServerBJFlag && keyValuePair.Value.isLastMinuteServerGQFlag)
                        {
                            obj.labelList.Add(keyValuePair.Value.labelofTjText);
                        }
                    }
                }

                // Twenty is the batch limit. Above it the list is reversed and the code tries to
                // refill it by shujuCaijiDate.
                int zListIntCount = 20;
                if (obj.labelList.Count > zListIntCount)
                {
                    obj.labelList.Reverse();// 逆序
                    // Keyed by shujuCaijiDate, so of two instruments with the same value only the
                    // first one met keeps its label.
                    Dictionary<uint, int> intdictSort = new Dictionary<uint, int>();
                    if (guPiaoBool)
                    {
                        foreach (KeyValuePair<int, MyLovePingZhong> keyValuePair in myLovePingZhongDict)
                        {
                            if (!keyValuePair.Value.isLastMinuteServerBJFlag && !keyValuePair.Value.isLastMinuteServerGQFlag
                                 && !intdictSort.ContainsKey(keyValuePair.Value.shujuCaijiDate))
                            {
                                intdictSort.Add(keyValuePair.Value.shujuCaijiDate, keyValuePair.Value.labelofTjText);
                            }
                        }
                    }
                    else
                    {
                        foreach (KeyValuePair<int, MyLovePingZhong> keyValuePair in myLovePingZhongDict)
                        {
                            if (!keyValuePair.Value.isLastMinuteServerBJFlag && keyValuePair.Value.isLastMinuteServerGQFlag
                                 && !intdictSort.ContainsKey(keyValuePair.Value.shujuCaijiDate))
                            {
                                intdictSort.Add(keyValuePair.Value.shujuCaijiDate, keyValuePair.Value.labelofTjText);
                            }
                        }
                    }
                    // Keys are sorted descending, so once the list has room the entries with the
                    // largest shujuCaijiDate values are appended first.
                    intdictSort = global::ClientMethodClass.JqbDictHelp.JqbDictSortByKeyDes(intdictSort);
                    // The list is emptied first, so it is refilled with at most twenty entries
                    // taken from the sorted dictionary.
                    obj.labelList.Clear();
                    foreach (KeyValuePair<uint, int> uintkeystringvalue in intdictSort)
                    {
                        if (obj.labelList.Count < zListIntCount)
                        {
                            obj.labelList.Add(uintkeystringvalue.Value);
                        }
                    }
                }
                #region 延时后再运行
                // The batch is not sent now. A DispatcherTimer created on the UI thread calls
                // obj.OnTick there, starting 200 ms after this method returns.
                obj.timer = new System.Windows.Threading.DispatcherTimer();
                obj.timer.Interval = new TimeSpan(0, 0, 0, 0, 200);// 延时200毫秒执行
                obj.index = 0;
                obj.timer.Start();
                // The handler is attached after Start, but both run on the dispatcher thread here
                // and the first Tick fires only after 200 ms, so no tick is missed.
                obj.timer.Tick += new EventHandler(obj.OnTick);
                #endregion
                #endregion
            }
            catch (Exception exception)
            {                
                LogHelp.LogError(exception.ToString());
            }
        }
#endif

        /// <summary>
        /// 客户端主动请求server服务器端更新已连接上的主机名
        /// </summary>
        public void QingQiuServerForZhuanFaGengXinMethod()
        {
            try
            {
                // Without credentials, or while the plugin is disabled, no request is made and the
                // host list keeps its old contents.
                if (string.IsNullOrEmpty(NativePlugin.UserName) || string.IsNullOrEmpty(NativePlugin.Password) || !NativePlugin.IsEnabled)
                {
                    return;
                }

                List<string> hostUrlList = new List<string>();
                Service5ForHostList.Service5ForHostListClient proxyHostList = new Service5ForHostList.Service5ForHostListClient();
                try
                {
                    proxyHostList.ClientCredentials.UserName.UserName = NativePlugin.UserName;
                    proxyHostList.ClientCredentials.UserName.Password = NativePlugin.Password;

                    try
                    {
                        // Only the change time of the last non-empty answer is sent. If the call
                        // fails, hostUrlList stays empty and the shared list is left unchanged.
                        hostUrlList = proxyHostList.QingQiuGengXinZhuanfaHostsList(dateTimeForLastChanged);
                    }
                    catch (TimeoutException te)
                    {
                        LogHelp.LogError(te.ToString());
                    }
                    catch (CommunicationException ce)
                    {
                        LogHelp.LogError(ce.ToString());
                    }
                    catch (Exception ex)
                    {
                        LogHelp.LogError(ex.ToString());
                    }
                }
                finally
                {
                    if (proxyHostList != null)
                    {
                        // The proxy is aborted rather than closed on every path, so a faulted
                        // channel never throws from the finally block.
                        proxyHostList.Abort();
                    }
                }

                // An empty answer is not applied, so the shared host list can never be cleared by
                // this path.
                if (hostUrlList.Count > 0)
                {
                    // This throws if listForZhuanfaHosts is still null. The outer catch logs it
                    // and dateTimeForLastChanged is not moved forward.
                    Window1.listForZhuanfaHosts.Clear();
                    foreach (string url in hostUrlList)
                    {
                        Window1.listForZhuanfaHosts.Add(url);
                    }
                    // Local time is recorded, and it is sent as the since-value on the next call.
                    dateTimeForLastChanged = DateTime.Now;
                }
            }
            catch (Exception exception)
            {
                LogHelp.LogError(exception.ToString());
            }
        }

        /// <summary>
        /// 回调
        /// </summary>
        /// <param name="asyncResult"></param>
        public void OnCompleteQingQiuGengxinDelegate(IAsyncResult asyncResult)
        {
            try
            {
                // EndInvoke is required to pair the BeginInvoke and to rethrow any exception
                // raised by the delegate, which is logged here.
                qingQiuGengxingShujuDelegate.EndInvoke(asyncResult);
            }
            catch (Exception exception)
            {                
                LogHelp.LogError(exception.ToString());
            }
        }

    }
}
