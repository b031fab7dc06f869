/*
 * Handles the completion callbacks of asynchronous requests for futures history data and for the
 * standard-period compare table. Both history handlers unpack the same three-element UserState (a
 * date string, a show flag and an int period marker). They hand any non-empty byte result to
 * JqbRecivedHistoryDataMethodMul and report on the status bar only when the show flag is set. The
 * second history handler also stores the date in ZuZhongJiHou and posts its status text through
 * m_Context instead of setting the label directly. The compare-table handler passes a non-empty
 * result to DuiZhaoBiao.DuiZhaoBiaoUpdateForRecNew and logs the outcome. Errors, whether reported
 * by the call or thrown here, are written with LogHelp.LogError and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using SolbeTix;
using GalleRix;
using LorvaRia;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        Service3ForQiHuo.IMySubscriptionService3Callback,
        IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region 服务器请求相关
        private void clientOfService7HistoryDataForQihuo_RequestHistoryDateCompleted(object sender, LordaZa.Service7HistoryForQihuo.RequestHistoryDateCompletedEventArgs e)
        {
            // Wraps the whole body so that a bad cast of UserState, or an exception from the
            // processing call, is logged instead of escaping the event.
            try
            {
                // A failed call is only logged, and UserState is never read on this path, so no
                // status text appears even if the show flag was set.
                if (e.Error != null)
                {
                    LogHelp.LogError(e.Error.ToString());                    
                }
                else
                {
                    var zipResult = e.Result;
                    // UserState must be a List<object> holding a string at index 0, a bool at 1
                    // and an int at 2. Any other shape throws here and is caught by the outer
                    // handler.
                    var zipResultPair = (List<object>)e.UserState;
                    var zQiDate = (string)zipResultPair[0];
                    var isShow = (bool)zipResultPair[1];                    
                    var isBasePeriod = (int)zipResultPair[2];

                    // There are three outcomes (null, empty array or data), and only a non-empty
                    // array is processed.
                    if (zipResult != null)
                    {
                        if (zipResult.Length > 0)
                        {
                            if (isShow)
                            {
                                // Sets the label directly, so this handler must run on the thread
                                // that owns the control, unlike the handler below, which posts
                                // through m_Context.
                                statusBarLabelForDongTaiZiXun.Content = String.Format("Got {0} bytes message !", zipResult.Length) + DateTime.Now;    
                            }
                            
                            // For example, a 2048-byte reply with isShow true shows "Got 2048
                            // bytes message !" followed by the current time, and then the same
                            // bytes, date, flag and period marker are passed on for parsing.
                            this.JqbRecivedHistoryDataMethodMul(zipResult, zQiDate, isShow, isBasePeriod);                            
                        }
                        else
                        {
                            if (isShow)
                            {
                                statusBarLabelForDongTaiZiXun.Content = "Got empty byte arrar! " + DateTime.Now;        
                            }
                            
                        }
                    }
                    else
                    {
                        if (isShow)
                        {
                            statusBarLabelForDongTaiZiXun.Content = "Not Got empty byte arrar! " + DateTime.Now;
                        }
                    }
                }
            }
            catch (Exception x)
            {
                LogHelp.LogError(x.ToString());
            }

        }

        private void clientOfService71ForQiHuoNew_RequestHistoryDateCompleted(object sender, LordaZa.Service71ForQiHuoNew.RequestHistoryDateCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    LogHelp.LogError(e.Error.ToString());
                }
                else
                {
                    var zipResult = e.Result;
                    var zipResultPair = (List<object>)e.UserState;
                    var zQiDate = (string)zipResultPair[0];
                    // Assigned before the result is checked, so ZuZhongJiHou changes even when the
                    // reply is null or empty.
                    this.ZuZhongJiHou = zQiDate;//组中及后面的周期
                    var isShow = (bool)zipResultPair[1];                   
                    var isBasePeriod = (int) zipResultPair[2];
                    // Collects the status text instead of writing the label here. It stays empty
                    // whenever isShow is false.
                    string onlySetForBaoGanOfWaiPan=String.Empty;

                    if (zipResult != null)
                    {
                        if (zipResult.Length > 0)
                        {
                            if (isShow)
                            {
                                onlySetForBaoGanOfWaiPan = String.Format("Got {0} bytes message !", zipResult.Length) + DateTime.Now;
                            }

                            this.JqbRecivedHistoryDataMethodMul(zipResult, zQiDate, isShow, isBasePeriod);
                        }
                        else
                        {
                            if (isShow)
                            {
                                onlySetForBaoGanOfWaiPan = "Got empty byte arrar! " + DateTime.Now;
                            }

                        }
                    }
                    else
                    {
                        if (isShow)
                        {
                            onlySetForBaoGanOfWaiPan = "Not Got empty byte arrar! " + DateTime.Now;
                        }
                    }

                    var show = onlySetForBaoGanOfWaiPan;

                    // Posting through m_Context runs the label update on that context's thread.
                    // The post is skipped when no text was set.
                    if (!string.IsNullOrEmpty(show))
                        m_Context.Post(obj =>
                        {
                            statusBarLabelForDongTaiZiXun.Content = show;
                        }, null);

                }
            }
            catch (Exception x)
            {
                LogHelp.LogError(x.ToString());
            }
        }
        #endregion
        #region (定周期)相关服务器请求相关


        private void clientOfService71ForQiHuoNew_RequestDuiZhaoBiaoNewestCompleted(object sender, LordaZa.Service71ForQiHuoNew.RequestDuiZhaoBiaoNewestCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    LogHelp.LogError(e.Error.ToString());
                }
                else
                {
                    var dict = e.Result;
                    // A null table and an empty table give different messages ("Backend" versus
                    // "Api:"), so the log shows which case occurred.
                    if (dict == null)
                    {
                        statusBarLabelForDongTaiZiXun.Content = "Backend has no data compare table @~" + DateTime.Now;
                        // Inserting at index 0 keeps the log list newest first.
                        this.jqbListViewForLog.Items.Insert(0, "Backend has no data compare table @~" + DateTime.Now);
                    }
                    else
                    {
                        if (dict.Count>=1)
                        {
                            // The count messages are written before the update runs, so they
                            // appear even if DuiZhaoBiaoUpdateForRecNew throws. That exception is
                            // logged here and does not reach the outer catch.
                            try
                            {
                                statusBarLabelForDongTaiZiXun.Content = String.Format("Already load {0} standard periods configures", dict.Count) + DateTime.Now;
                                this.jqbListViewForLog.Items.Insert(0, String.Format("Already load {0} standard periods configures", dict.Count) + DateTime.Now);

                                DuiZhaoBiao.DuiZhaoBiaoUpdateForRecNew(dict);

                            }
                            catch (Exception ex)
                            {
                                LogHelp.LogError(ex.ToString());
                            }

                        }
                        else
                        {
                            statusBarLabelForDongTaiZiXun.Content = "Api:has no data compare table @~" + DateTime.Now;
                            this.jqbListViewForLog.Items.Insert(0, "Api:has no data compare table @~" + DateTime.Now);
                        }

                    }



                }
            }
            catch (Exception x)
            {
                LogHelp.LogError(x.ToString());
            }
        }
        #endregion
    }
}
