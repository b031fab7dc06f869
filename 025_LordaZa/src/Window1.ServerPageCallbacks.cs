/*
 * Handles the completion callbacks of asynchronous WCF calls for the window and closes the two
 * user-account service clients. The password and account handlers read the call's result only when
 * no error came back. They then show a message box or swap an image, and some of them close the
 * password client afterwards. The stock and futures subscribe and unsubscribe handlers keep the
 * subscribedForGupiao and subScribedForQihuo flags in step with the enabled state and text of the
 * link, unlink and user-info buttons. The hosts test reads subscribedForGupiao and starts its ping
 * work only when no stock subscription is active. Every handler catches and logs its own
 * exceptions, so no failure here reaches the caller.
 */
#pragma warning disable 1591

using System;

namespace LordaZa {
    
    
    /// <summary>
    /// Window1
    /// </summary>
    public partial class Window1 : CustomWindow,System.Windows.Markup.IComponentConnector, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IStyleConnector
    {
        /// <summary>
        /// Closes both account clients when the settings tab goes away. Each client is checked for
        /// null and for the Closed state, and each Close sits in its own try block. That way a
        /// timeout or communication failure on the first client is logged and the second client is
        /// still closed.
        /// </summary>
        private void tabItemForFuwuqiLinkSet_Closed()
        {
            try
            {

                // Already closed clients are skipped. If Close throws in any other state, for
                // example on a faulted channel, the three handlers below only log it and execution
                // moves on.
                if (clientOfService6ForUserCunZaiBool != null && clientOfService6ForUserCunZaiBool.State != System.ServiceModel.CommunicationState.Closed)
                {
                    try
                    {
                        // All three catch clauses do the same thing, which is to log the exception
                        // text. When this Close fails, the client is left as it is and no error
                        // surfaces.
                        clientOfService6ForUserCunZaiBool.Close();
                    }
                    catch (TimeoutException err) { LogHelp.LogError(err.ToString()); }
                    catch (System.ServiceModel.CommunicationException err) { LogHelp.LogError(err.ToString()); }
                    catch (Exception err) { LogHelp.LogError(err.ToString()); }
                }

                // Runs independently of the block above, so whether the first client closed or not
                // has no effect on this one.
                if (clientOfService6ForUserPasswordBaoHu != null && clientOfService6ForUserPasswordBaoHu.State != System.ServiceModel.CommunicationState.Closed)
                {
                    try
                    {
                        clientOfService6ForUserPasswordBaoHu.Close();
                    }
                    catch (TimeoutException err) { LogHelp.LogError(err.ToString()); }
                    catch (System.ServiceModel.CommunicationException err) { LogHelp.LogError(err.ToString()); }
                    catch (Exception err) { LogHelp.LogError(err.ToString()); }
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }


        }


        #region IMySubscriptionServiceCallback 成员

        /// <summary>
        /// 重置密码的 WCF服务 完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void clientOfService6ForUserCunZaiBool_ResetPasswordCompleted(object sender, LordaZa.Service6UserPasswordBaoHu.ResetPasswordCompletedEventArgs e)
        {
            try
            {

                // Result is read only when Error is null. The generated completed-event args
                // rethrow the stored error if Result is read after a failure. Here a failure is
                // only logged and the user sees no message.
                if (e.Error == null)
                {
                    // Comparing a nullable cast with true makes false and null both count as
                    // failure. A result of true gives back = true, while false or a missing value
                    // gives back = false.
                    bool back = e.Result as bool? == true;
                    if (back)
                    {

                        // Unlike the change handlers below, this reset handler leaves both clients
                        // open after it runs.
                        ObrivexMessageBox.Show("caozuoCaseChongZhiMiMaZhuCheChengGongJiang");
                    }
                    else
                    {
                        ObrivexMessageBox.Show("caozuoCaseWuCiYongHuXinXiWufaChongZhi");
                    }
                }
                else
                {
                    LogHelp.LogError(e.Error.ToString());
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// 修改密码的 WCF服务 完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void clientOfService6ForUserPasswordBaoHu_ChangePasswordBoolCompleted(object sender, LordaZa.Service6UserPasswordBaoHu.ChangePasswordBoolCompletedEventArgs e)
        {
            try
            {

                if (e.Error == null)
                {
                    // The same rule applies as in the reset handler: only an explicit true result
                    // is treated as success.
                    bool back = e.Result as bool? == true;
                    if (back)
                    {

                        ObrivexMessageBox.Show("caozuoCaseMimaXiuGaiChengGongJiang");
                    }
                    else
                    {
                        ObrivexMessageBox.Show("caozuoCaseMimaXiuGaiShiBaiJiang");
                    }

                    // The password client is closed only on this error-free path, and only after
                    // the message box has been shown. When the call reports an error, the client
                    // stays open until tabItemForFuwuqiLinkSet_Closed closes it.
                    if (clientOfService6ForUserPasswordBaoHu.State != System.ServiceModel.CommunicationState.Closed)
                    {
                        try
                        {
                            clientOfService6ForUserPasswordBaoHu.Close();
                        }
                        catch (TimeoutException err) { LogHelp.LogError(err.ToString()); }
                        catch (System.ServiceModel.CommunicationException err) { LogHelp.LogError(err.ToString()); }
                        catch (Exception err) { LogHelp.LogError(err.ToString()); }
                    }
                }
                else
                {
                    LogHelp.LogError(e.Error.ToString());
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }



        /// <summary>
        /// 修改密码提示问题的 WCF服务 完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void clientOfService6ForUserPasswordBaoHu_ChangePasswordAnswerCompleted(object sender, LordaZa.Service6UserPasswordBaoHu.ChangePasswordAnswerCompletedEventArgs e)
        {
            try
            {

                if (e.Error == null)
                {
                    // A false or null result shows the failure message, but the client is still
                    // closed below.
                    bool back = e.Result as bool? == true;
                    if (back)
                    {

                        ObrivexMessageBox.Show("caozuoCaseMiMaWenTiXiuGaiChengGongJiang");
                    }
                    else
                    {
                        ObrivexMessageBox.Show("caozuoCaseMimaWenTiXiuGaiShiBaiJiang");
                    }

                    // This close step repeats the change-password handler, so a later call on
                    // clientOfService6ForUserPasswordBaoHu would meet a closed client.
                    if (clientOfService6ForUserPasswordBaoHu.State != System.ServiceModel.CommunicationState.Closed)
                    {
                        try
                        {
                            clientOfService6ForUserPasswordBaoHu.Close();
                        }
                        catch (TimeoutException err) { LogHelp.LogError(err.ToString()); }
                        catch (System.ServiceModel.CommunicationException err) { LogHelp.LogError(err.ToString()); }
                        catch (Exception err) { LogHelp.LogError(err.ToString()); }
                    }
                }
                else
                {
                    LogHelp.LogError(e.Error.ToString());
                }

            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// 判断用户名是否存在的 WCF服务 完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void clientOfService6ForUserCunZaiBool_GetMembershipUserIsCreatedCompleted(object sender, LordaZa.Service6UserPasswordBaoHu.GetMembershipUserIsCreatedCompletedEventArgs e)
        {
            try
            {

                if (e.Error == null)
                {
                    // Nothing is shown in a dialog here. The outcome only swaps the picture in
                    // imageForUserNameIsCreated between the caoZuoLoginPicHigh and
                    // caoZuoLoginPicLow resource paths, each resolved through
                    // GetCurrentPathAddShangJi.
                    bool back = e.Result as bool? == true;
                    if (back)
                    {
                        // This branch uses the caoZuoLoginPicHigh resource, and the else branch
                        // uses caoZuoLoginPicLow.
                        PublicStatic.SetImageSourcePath(imageForUserNameIsCreated, PublicStatic.GetCurrentPathAddShangJi(LordaZa.LanGuageResource.GetString("caoZuoLoginPicHigh")));
                    }
                    else
                    {

                        PublicStatic.SetImageSourcePath(imageForUserNameIsCreated, PublicStatic.GetCurrentPathAddShangJi(LordaZa.LanGuageResource.GetString("caoZuoLoginPicLow")));
                    }
                }
                else
                {
                    LogHelp.LogError(e.Error.ToString());
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 获取认证状态的 WCF服务 完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void clientOfService6ForUserPasswordBaoHu_GetAuthStatusCompleted(object sender, LordaZa.Service6UserPasswordBaoHu.GetAuthStatusCompletedEventArgs e)
        {
            try
            {

                if (e.Error == null)
                {
                    // The auth status result is shown as its ToString text with no interpretation.
                    // After that, the client is closed in the same way as in the password
                    // handlers.
                    ObrivexMessageBox.Show(e.Result.ToString());


                    if (clientOfService6ForUserPasswordBaoHu.State != System.ServiceModel.CommunicationState.Closed)
                    {
                        try
                        {
                            clientOfService6ForUserPasswordBaoHu.Close();
                        }
                        catch (TimeoutException err) { LogHelp.LogError(err.ToString()); }
                        catch (System.ServiceModel.CommunicationException err) { LogHelp.LogError(err.ToString()); }
                        catch (Exception err) { LogHelp.LogError(err.ToString()); }
                    }
                }
                else
                {
                    LogHelp.LogError(e.Error.ToString());
                }


            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// 股票订阅 Sevice3 终端完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void clientOfService3Subjecter_ShouDongSubscribeCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {

                // UserState is unboxed to bool, so the work is done only when the call was started
                // with a true state. With false the handler does nothing. With null or a non-bool
                // value the cast throws, and the outer catch logs the exception.
                if ((bool)e.UserState)
                {
                    if (e.Error == null)
                    {
                        // subscribedForGupiao is the flag that buttonForHostsTest_Click checks, so
                        // setting it blocks the hosts test until an unsubscribe completes.
                        subscribedForGupiao = true;

                        // The enabled state is flipped as a set: link is disabled, while unlink
                        // and user info are enabled. This stops a second subscribe while one is
                        // active.
                        buttonForLinkGupiao.IsEnabled = false;
                        buttonForUnLinkGupiao.IsEnabled = true;
                        buttonForLinkedUserXinXi.IsEnabled = true;


                        buttonForLinkGupiao.Content = "caoZuoLoginSubscribeSucceedContent";
                        buttonForUnLinkGupiao.Content = "caoZuoLoginUnsubscribeContent";
                        // Raising ClickEvent by code runs whatever handlers are attached to the
                        // user-info button, as if it had been clicked. It happens after the button
                        // is enabled on the line above.
                        buttonForLinkedUserXinXi.RaiseEvent(new System.Windows.RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));

                        // The format string "hh" gives a 12-hour clock with no AM/PM marker, so
                        // 14:05:09 appears as 02:05:09. That time is added straight after the
                        // status key with no separator.
                        statusBarLabelForDongTaiZiXun.Content = "caoZuoLoginSubscribeSucceed" + DateTime.Now.ToString("hh:mm:ss");
                    }
                    else
                    {
                        // On an error the buttons go back to the unsubscribed layout and the flag
                        // keeps its previous value. The error itself is not logged, and only the
                        // status bar shows the disconnect.
                        buttonForLinkGupiao.IsEnabled = true;
                        buttonForUnLinkGupiao.IsEnabled = false;
                        buttonForLinkedUserXinXi.IsEnabled = false;


                        buttonForLinkGupiao.Content = "caoZuoLoginReSubscribeContent";
                        buttonForUnLinkGupiao.Content = "caoZuoLoginUnsubscribeContent";
                        statusBarLabelForDongTaiZiXun.Content = "caoZuoLoginDisconnect" + DateTime.Now.ToString("hh:mm:ss");

                    }
                }


            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 订阅 Sevice3 终端完成事件For期货
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void clientOfService3Subjecter_ShouDongSubscribeCompletedForQihuo(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {

                // The UserState rule is the same as in the stock handler above. Here the flags and
                // buttons are the futures ones, and buttonForLinkedUserXinXi is shared with stock.
                if ((bool)e.UserState)
                {
                    if (e.Error == null)
                    {
                        // This sets only the futures flag. The hosts test does not read this flag,
                        // so it is not blocked by a futures subscription.
                        subScribedForQihuo = true;

                        buttonForLinkQihuo.IsEnabled = false;
                        buttonForUnlinkQihuo.IsEnabled = true;
                        buttonForLinkedUserXinXi.IsEnabled = true;

                        buttonForLinkQihuo.Content = "caoZuoLoginSubscribeSucceedContent";
                        buttonForUnlinkQihuo.Content = "caoZuoLoginUnsubscribeContentForQihuo";
                        statusBarLabelForDongTaiZiXun.Content = "caoZuoLoginSubscribeSucceedForQihuo" + DateTime.Now.ToString("hh:mm:ss");

                        // Only the futures success path calls TiShiMainWindowTopMost with this
                        // window and true. The stock success path has no such call.
                        PublicStatic.TiShiMainWindowTopMost(this, true);


                    }
                    else
                    {

                        buttonForLinkQihuo.IsEnabled = true;
                        buttonForUnlinkQihuo.IsEnabled = false;
                        // This disables the user-info button that is shared with the stock
                        // subscription, even if a stock subscription is still active.
                        buttonForLinkedUserXinXi.IsEnabled = false;

                        buttonForLinkQihuo.Content = "caoZuoLoginSubscribeContentForQihuo";
                        buttonForUnlinkQihuo.Content = "caoZuoLoginUnsubscribeContent";
                        statusBarLabelForDongTaiZiXun.Content = "caoZuoLoginDisconnectForQihuo" + DateTime.Now.ToString("hh:mm:ss");

                    }
                }



            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// 股票订阅 Sevice3 断开连接WCF 完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void clientOfService3Subjecter_ShouDongUnsubscribeCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                // The flag and buttons are reset before Error is checked and with no UserState
                // test. The window therefore shows the unsubscribed state even when the
                // unsubscribe call reported an error, and that error is only logged.
                subscribedForGupiao = false;
                buttonForLinkGupiao.IsEnabled = true;
                buttonForUnLinkGupiao.IsEnabled = false;
                buttonForLinkedUserXinXi.IsEnabled = false;

                buttonForLinkGupiao.Content = "caoZuoLoginSubscribeContent";
                buttonForUnLinkGupiao.Content = "caoZuoLoginAlreadyUnSuscribeContent";

                if (e.Error != null)
                {
                    LogHelp.LogError(e.Error.ToString());
                }

            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 订阅 Sevice3 断开连接WCF 完成事件For 期货
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void clientOfService3Subjecter_ShouDongUnsubscribeCompletedForQihuo(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                // As in the stock unsubscribe handler, the futures state is reset whatever the
                // outcome, and any error is logged afterwards.
                subScribedForQihuo = false;
                buttonForLinkQihuo.IsEnabled = true;
                buttonForUnlinkQihuo.IsEnabled = false;
                // Clearing the shared user-info button here also affects an active stock
                // subscription.
                buttonForLinkedUserXinXi.IsEnabled = false;


                buttonForLinkQihuo.Content = "caoZuoLoginSubscribeContentForQihuo";
                buttonForUnlinkQihuo.Content = "caoZuoLoginAlreadyUnSuscribeContent";

                if (e.Error != null)
                {
                    LogHelp.LogError(e.Error.ToString());
                }

            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }

        #endregion

        private void buttonForHostsTest_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Only the stock subscription flag is checked here, so an active futures
                // subscription does not stop the test.
                if (!subscribedForGupiao)
                {

                    // Each click replaces the stored delegate with a new one.
                    hostsTestDelegate = new HostsTestDelegate(HostsPingMethod);

                    // BeginInvoke with a null callback and null state runs HostsPingMethod on a
                    // thread-pool thread. This click handler returns at once without waiting for
                    // the result.
                    hostsTestDelegate.BeginInvoke(null, null);
                }
                else
                {
                    ObrivexMessageBox.Show("caoZuoLoginUnsubscribeFirst");
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }

        }

    }
}
