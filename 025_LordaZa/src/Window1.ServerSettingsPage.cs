/*
 * Builds a single dockable server-settings page inside jqbDockManager when the menu item is
 * clicked, and wires its controls to handlers on a new LoginControls instance and on this window.
 * If a page with the fixed name is already open, it is only closed and shown again rather than
 * rebuilt. The page holds a host list, sign-in fields restored from NativePlugin settings, link
 * and unlink buttons for two subscriptions, an identity query and a password change and reset
 * area. The enabled state of the link and unlink buttons comes from subscribedForGupiao and
 * subScribedForQihuo. Unlinking and the identity query start asynchronous service calls, and
 * completion handlers on this window take over from there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.CompilerServices;
using SolbeTix;
using System.ServiceModel.Description;
using System.Runtime.Serialization.Json;
using AvalonDock;

//20130601加入【菜单】--》【服务器】--》【连接握手设置和断开设置】---》【连接服务器】--》【断开服务器连接】
namespace LordaZa
{
    public partial class Window1 : CustomWindow,
        PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        Service3ForQiHuo.IMySubscriptionService3Callback,
        IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// Handles the menu click. Every failure during the build, from layout to service client
        /// setup, lands in the single catch at the end and is logged, so a failure partway through
        /// can leave a page that is partly filled.
        /// </summary>
        private void MenuItemFuWuQi_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new LoginControls is made on each build and given this window as Host. No
                // field of this window stores it, so it stays reachable through the event handlers
                // bound to its methods below, and every control it owns belongs to this one page.
                LoginControls loginControls = new LoginControls();
                loginControls.Host = this;
                //add start 将一个窗口停靠在另外一个容器中
                string nameForLinkSetSta = "windowForManageHostSta";
                // Looks up an open page by Name. On a match, the page is closed and shown again,
                // and the method returns before any new client or control is created. This means
                // repeated menu clicks while the page is open never build a second copy.
                foreach (AvalonDock.DocumentContent item in jqbDockManager.Documents)
                {
                    if (item.Name == nameForLinkSetSta)
                    {
                        item.Close();
                        item.Show();
                        return;
                    }
                }
                //检查用户是否已经存在
                clientOfService6ForUserCunZaiBool = new Service6UserPasswordBaoHu.Service6ForUserPasswordBaoHuClient();
                // The new client replaces any earlier one in this field and authenticates with
                // guestName and guestPassword. Both completion handlers are attached at once, so
                // any later asynchronous call on this client delivers its result to this window's
                // handlers.
                clientOfService6ForUserCunZaiBool.ClientCredentials.UserName.UserName = guestName;
                clientOfService6ForUserCunZaiBool.ClientCredentials.UserName.Password = guestPassword;
                clientOfService6ForUserCunZaiBool.GetMembershipUserIsCreatedCompleted += new EventHandler<Service6UserPasswordBaoHu.GetMembershipUserIsCreatedCompletedEventArgs>(clientOfService6ForUserCunZaiBool_GetMembershipUserIsCreatedCompleted);
                clientOfService6ForUserCunZaiBool.ResetPasswordCompleted += new EventHandler<Service6UserPasswordBaoHu.ResetPasswordCompletedEventArgs>(clientOfService6ForUserCunZaiBool_ResetPasswordCompleted);
                // The page is a white Grid whose only child is a Canvas. Every control after this
                // is positioned on that Canvas by the left and top values of its Margin, so the
                // numbers in each Thickness act as coordinates.
                Grid obrivexGridForPage = new Grid();
                DocumentContent windowForManageHostSta = new DocumentContent();
                windowForManageHostSta.Title = "管理系数";
                windowForManageHostSta.Content = obrivexGridForPage;
                obrivexGridForPage.Background = Brushes.White;
                // This Name must equal nameForLinkSetSta, or the lookup at the top would never
                // find the page and every click would build another one.
                windowForManageHostSta.Name = nameForLinkSetSta;
                // Show(obrivexDockManager) attaches the new document to this dock manager. The
                // Close and Show that follow repeat the reopen sequence used for an existing page,
                // so the new page also ends up as the active document.
                windowForManageHostSta.Show(jqbDockManager);
                windowForManageHostSta.Close();
                windowForManageHostSta.Show();
                // Key events are hooked only after the page has been shown. The handler named for
                // KeyDown is attached to the KeyUp event.
                windowForManageHostSta.KeyUp += new KeyEventHandler(tabItemForFuwuqiLinkSet_KeyDown);
                //add start 20130524加入socket和go语言
                Canvas obrivexCanvasFzr = new Canvas();
                obrivexGridForPage.Children.Add(obrivexCanvasFzr);
                obrivexCanvasFzr.Background = obrivexBrushForSetBackground;
                Label obrivexLabelForFuZaiJunHeng = new Label();
                obrivexCanvasFzr.Children.Add(obrivexLabelForFuZaiJunHeng);
                obrivexLabelForFuZaiJunHeng.Content = "负载均衡的";
                obrivexLabelForFuZaiJunHeng.Margin = new Thickness(500, 45, 0, 0);
                obrivexLabelForFuZaiJunHeng.Height = 28;
                obrivexLabelForFuZaiJunHeng.Width = 100;
                // listViewForHosts and dictForPingClientResult are fields that are replaced on
                // each build. Ping results kept from an earlier page are dropped, and the list
                // starts empty before the hosts are added.
                listViewForHosts = new ListView();
                obrivexCanvasFzr.Children.Add(listViewForHosts);
                listViewForHosts.Height = 200;
                listViewForHosts.Width = 250;
                listViewForHosts.Margin = new Thickness(500, 70, 0, 0);
                dictForPingClientResult = new Dictionary<string, long>();
                // The list and the test button below both start disabled, and nothing in this
                // method enables them.
                listViewForHosts.IsEnabled = false;
                List<string> listTmpForGo = new List<string>();
                // The hosts are copied into listTmpForGo and then into the view's Items. The view
                // therefore shows the host strings present at build time, and later changes to
                // listForZhuanfaHosts do not appear in it.
                foreach (var item in listForZhuanfaHosts)
                {
                    listTmpForGo.Add(item);
                }
                foreach (var item in listTmpForGo)
                {
                    listViewForHosts.Items.Add(item);
                }
                buttonForHostsTest = new Button();
                obrivexCanvasFzr.Children.Add(buttonForHostsTest);
                buttonForHostsTest.Content = "测试host";
                buttonForHostsTest.Height = 23;
                buttonForHostsTest.Width = 100;
                buttonForHostsTest.Margin = new Thickness(570, 280, 0, 0);
                buttonForHostsTest.Click += new RoutedEventHandler(buttonForHostsTest_Click);
                buttonForHostsTest.IsEnabled = false;
                //socket or go
                Label obrivexLabelForType0 = new Label();
                obrivexCanvasFzr.Children.Add(obrivexLabelForType0);
                obrivexLabelForType0.Content = "通道类型";
                obrivexLabelForType0.Margin = new Thickness(50, 70, 0, 0);
                obrivexLabelForType0.Height = 28;
                obrivexLabelForType0.Width = 50;
                Label obrivexLabelForType1 = new Label();
                obrivexCanvasFzr.Children.Add(obrivexLabelForType1);
                obrivexLabelForType1.Content = "Type";
                obrivexLabelForType1.Margin = new Thickness(50, 100, 0, 0);
                obrivexLabelForType1.Height = 28;
                obrivexLabelForType1.Width = 50;
                //add end 20130524加入socket和go语言
                loginControls.textBoxForUserName = new TextBox();
                obrivexCanvasFzr.Children.Add(loginControls.textBoxForUserName);
                loginControls.textBoxForUserName.Margin = new Thickness(100, 70, 0, 0);
                loginControls.textBoxForUserName.Height = 23;
                loginControls.textBoxForUserName.Width = 120;
                // userNameChanged is reset and userNameTmp is set to the stored name before the
                // box is filled, so both start from the value restored below. CheckUserExists runs
                // each time the mouse leaves the name box.
                loginControls.userNameChanged = false;
                loginControls.userNameTmp = NativePlugin.AppReg1_XiTongYongHuMingCheng;
                // The image sits at x 225 on the name row and is kept in the field
                // imageForUserNameIsCreated, so it can be reached after this method returns.
                imageForUserNameIsCreated = new Image();
                imageForUserNameIsCreated.Height = 14;
                obrivexCanvasFzr.Children.Add(imageForUserNameIsCreated);
                imageForUserNameIsCreated.Margin = new Thickness(225, 75, 0, 0);
                loginControls.textBoxForUserName.MouseLeave += new MouseEventHandler(loginControls.CheckUserExists);
                loginControls.passwordBoxForLinkSet = new PasswordBox();
                obrivexCanvasFzr.Children.Add(loginControls.passwordBoxForLinkSet);
                loginControls.passwordBoxForLinkSet.Margin = new Thickness(100, 100, 0, 0);
                loginControls.passwordBoxForLinkSet.Height = 23;
                loginControls.passwordBoxForLinkSet.Width = 120;
                //记住密码，登陆自动登陆
                loginControls.checkBoxForUserNameSaveBool = new CheckBox();
                obrivexCanvasFzr.Children.Add(loginControls.checkBoxForUserNameSaveBool);
                loginControls.checkBoxForUserNameSaveBool.Content = "记用户名";
                loginControls.checkBoxForUserNameSaveBool.Height = 16;
                loginControls.checkBoxForUserNameSaveBool.Width = 80;
                loginControls.checkBoxForUserNameSaveBool.Margin = new Thickness(245, 75, 0, 0);
                loginControls.checkBoxForUserPasswordBool = new CheckBox();
                obrivexCanvasFzr.Children.Add(loginControls.checkBoxForUserPasswordBool);
                loginControls.checkBoxForUserPasswordBool.Content = "记密码";
                loginControls.checkBoxForUserPasswordBool.Height = 16;
                loginControls.checkBoxForUserPasswordBool.Width = 80;
                loginControls.checkBoxForUserPasswordBool.Margin = new Thickness(245, 105, 0, 0);
                // Three checkboxes get Checked handlers: the password box, the first auto-link box
                // and the second auto-link box. The name and password boxes get Unchecked handlers
                // further down. The name box has no Checked handler, and the two auto-link boxes
                // have no Unchecked handler.
                loginControls.checkBoxForUserPasswordBool.Checked += new RoutedEventHandler(loginControls.OnUserNameSaveChecked);
                loginControls.checkBoxForAutoLinkForGupiao = new CheckBox();
                obrivexCanvasFzr.Children.Add(loginControls.checkBoxForAutoLinkForGupiao);
                loginControls.checkBoxForAutoLinkForGupiao.Content = "自动连服务器";
                loginControls.checkBoxForAutoLinkForGupiao.Height = 16;
                loginControls.checkBoxForAutoLinkForGupiao.Width = 100;
                loginControls.checkBoxForAutoLinkForGupiao.Margin = new Thickness(245, 140, 0, 0);
                loginControls.checkBoxForAutoLinkForGupiao.Checked += new RoutedEventHandler(loginControls.OnCredentialsSaveChecked);
                loginControls.checkBoxForAutoLinkForQihuo = new CheckBox();
                obrivexCanvasFzr.Children.Add(loginControls.checkBoxForAutoLinkForQihuo);
                loginControls.checkBoxForAutoLinkForQihuo.Content = "自动连服务器";
                loginControls.checkBoxForAutoLinkForQihuo.Height = 16;
                loginControls.checkBoxForAutoLinkForQihuo.Width = 100;
                loginControls.checkBoxForAutoLinkForQihuo.Margin = new Thickness(245, 180, 0, 0);
                loginControls.checkBoxForAutoLinkForQihuo.Checked += new RoutedEventHandler(loginControls.OnCredentialsSaveCheckedRepeat);
                loginControls.checkBoxForUserNameSaveBool.Unchecked += new RoutedEventHandler(loginControls.OnPasswordSaveUnchecked);
                loginControls.checkBoxForUserPasswordBool.Unchecked += new RoutedEventHandler(loginControls.OnAutoLinkUnchecked);
                //add 把上一次的记录从文件中读取出来
                loginControls.textBoxForUserName.Text = NativePlugin.AppReg1_XiTongYongHuMingCheng;
                loginControls.passwordBoxForLinkSet.Password = NativePlugin.AppReg2_XiTongYongHuMiMa;
                loginControls.checkBoxForUserNameSaveBool.IsChecked = NativePlugin.AppReg3_QiDongShiShiFouZiDongLianJieGuPiao;
                loginControls.checkBoxForUserPasswordBool.IsChecked = NativePlugin.AppReg4_QiDongShiShiFouZiDongLianJieQiHuo;
                loginControls.checkBoxForAutoLinkForGupiao.IsChecked = NativePlugin.AppReg5_QiDongShiShiFouZiDongLianJieGuPiao;
                loginControls.checkBoxForAutoLinkForQihuo.IsChecked = NativePlugin.AppReg6_QiDongShiShiFouZiDongLianJieQiHuo;
                buttonForLinkGupiao = new Button();
                if (jqbSetForDataGuPiaoBool == false) { buttonForLinkGupiao.IsEnabled = false; }//加入本级判断是否已经密封
                obrivexCanvasFzr.Children.Add(buttonForLinkGupiao);
                buttonForLinkGupiao.Height = 23;
                buttonForLinkGupiao.Width = 60;
                buttonForLinkGupiao.Margin = new Thickness(100, 140, 0, 0);
                // The subscription flag picks the text and state of the link button. For example,
                // subscribedForGupiao true gives it IsEnabled false, while the unlink button
                // beside it gets IsEnabled true. When the flag is false, the pair is reversed, so
                // only one button of each pair accepts clicks when the page opens.
                if (subscribedForGupiao)
                {
                    buttonForLinkGupiao.Content = "断开证券";
                    buttonForLinkGupiao.IsEnabled = false;
                }
                else
                {
                    buttonForLinkGupiao.Content = "连接证券";
                    buttonForLinkGupiao.IsEnabled = true;
                }
                buttonForLinkQihuo = new Button();
                obrivexCanvasFzr.Children.Add(buttonForLinkQihuo);
                buttonForLinkQihuo.Height = 23;
                buttonForLinkQihuo.Width = 60;
                buttonForLinkQihuo.Margin = new Thickness(100, 180, 0, 0);
                if (subScribedForQihuo)
                {
                    buttonForLinkQihuo.Content = "断开期货";
                    buttonForLinkQihuo.IsEnabled = false;
                }
                else
                {
                    buttonForLinkQihuo.Content = "连接期货";
                    buttonForLinkQihuo.IsEnabled = true;
                }
                buttonForUnLinkGupiao = new Button();
                obrivexCanvasFzr.Children.Add(buttonForUnLinkGupiao);
                buttonForUnLinkGupiao.Content = "断开证券";
                buttonForUnLinkGupiao.Height = 23;
                buttonForUnLinkGupiao.Width = 60;
                // The unlink buttons sit at x 170 on the same rows as their link buttons at x 100:
                // row 140 for one subscription and row 180 for the other.
                buttonForUnLinkGupiao.Margin = new Thickness(170, 140, 0, 0);
                if (subscribedForGupiao)
                {
                    buttonForUnLinkGupiao.IsEnabled = true;
                }
                else
                {
                    buttonForUnLinkGupiao.IsEnabled = false;
                }
                buttonForUnlinkQihuo = new Button();
                obrivexCanvasFzr.Children.Add(buttonForUnlinkQihuo);
                buttonForUnlinkQihuo.Content = "断开期货";
                buttonForUnlinkQihuo.Height = 23;
                buttonForUnlinkQihuo.Width = 60;
                buttonForUnlinkQihuo.Margin = new Thickness(170, 180, 0, 0);
                if (subScribedForQihuo)
                {
                    buttonForUnlinkQihuo.IsEnabled = true;
                }
                else
                {
                    buttonForUnlinkQihuo.IsEnabled = false;
                }
                //start 实现“连接”功能
                buttonForLinkGupiao.Click += new RoutedEventHandler(loginControls.OnLinkGupiaoClick);
                buttonForLinkQihuo.Click += new RoutedEventHandler(loginControls.OnLinkQihuoClick);
                // Acts only while subscribedForGupiao is set. The completion handler is attached
                // on each such click, before UnsubscribeAsync is called. The button is then
                // relabeled with trailing dots and disabled, which blocks further clicks on it.
                // buttonForLinkedUserXinXi is read when the click runs, and by that time it has
                // been assigned further down.
                buttonForUnLinkGupiao.Click += new RoutedEventHandler((aa, bb) =>
                {
                    try
                    {
                        if (subscribedForGupiao)
                        {
                            clientofService3SubForGupiao.UnsubscribeCompleted += new EventHandler<AsyncCompletedEventArgs>(clientOfService3Subjecter_ShouDongUnsubscribeCompleted);
                            clientofService3SubForGupiao.UnsubscribeAsync("UnSubscribeAll");
                            buttonForUnLinkGupiao.Content = "断开证券...";
                            buttonForUnLinkGupiao.IsEnabled = false;
                            buttonForLinkedUserXinXi.IsEnabled = false;
                        }
                    }
                    catch (Exception error)
                    {
                        // Any exception from the client call is logged here instead of escaping
                        // the click, including the one raised when the client field is null.
                        LogHelp.LogError(error.ToString());
                    }
                });
                // Works the same way as the handler above but uses clientofService3SubForQiHuo and
                // its own completion handler. It also disables the shared identity button, whose
                // starting state follows only subscribedForGupiao.
                buttonForUnlinkQihuo.Click += new RoutedEventHandler((aa, bb) =>
                {
                    try
                    {
                        if (subScribedForQihuo)
                        {
                            clientofService3SubForQiHuo.UnsubscribeCompleted += new EventHandler<AsyncCompletedEventArgs>(clientOfService3Subjecter_ShouDongUnsubscribeCompletedForQihuo);
                            clientofService3SubForQiHuo.UnsubscribeAsync("UnSubscribeAll");
                            buttonForUnlinkQihuo.Content = "断开期货...";
                            buttonForUnlinkQihuo.IsEnabled = false;
                            buttonForLinkedUserXinXi.IsEnabled = false;
                        }
                    }
                    catch (Exception error)
                    {
                        LogHelp.LogError(error.ToString());
                    }
                });
                //end 实现“连接”功能
                if (jqbSetForDataGuPiaoBool == false)
                {
                    buttonForLinkGupiao.Visibility = Visibility.Hidden;
                    buttonForUnLinkGupiao.Visibility = Visibility.Hidden;
                    loginControls.checkBoxForAutoLinkForGupiao.Visibility = Visibility.Hidden;
                }
                if (jqbSetForDataQiHuoBool == false)
                {
                    buttonForLinkQihuo.Visibility = Visibility.Hidden;
                    buttonForUnlinkQihuo.Visibility = Visibility.Hidden;
                    loginControls.checkBoxForAutoLinkForQihuo.Visibility = Visibility.Hidden;
                }
                // This red label gets no content in this method and is held only as a child of the
                // Canvas.
                Label obrivexLabel119 = new Label();
                obrivexCanvasFzr.Children.Add(obrivexLabel119);
                obrivexLabel119.Margin = new Thickness(50, 220, 0, 0);
                obrivexLabel119.Foreground = Brushes.Red;
                obrivexLabel119.Height = 23;
                obrivexLabel119.Width = 300;
                buttonForLinkedUserXinXi = new Button();
                obrivexCanvasFzr.Children.Add(buttonForLinkedUserXinXi);
                buttonForLinkedUserXinXi.Content = "连接者身份";
                buttonForLinkedUserXinXi.Height = 23;
                buttonForLinkedUserXinXi.Width = 75;
                buttonForLinkedUserXinXi.Margin = new Thickness(120, 230, 0, 0);
                // The identity button starts enabled only when subscribedForGupiao is set. The
                // other subscription flag plays no part here.
                if (subscribedForGupiao)
                {
                    buttonForLinkedUserXinXi.IsEnabled = true;
                }
                else
                {
                    buttonForLinkedUserXinXi.IsEnabled = false;
                }
                // Each click creates a new client, replaces the field, and copies the user name
                // and password from clientofService3SubForGupiao at click time.
                // GetAuthStatusCompleted is attached before GetAuthStatusAsync so the result is
                // delivered. If that subscription client is null, the exception is caught and
                // logged.
                buttonForLinkedUserXinXi.Click += new RoutedEventHandler((aa, bb) =>
                {
                    try
                    {
                        clientOfService6ForUserPasswordBaoHu = new Service6UserPasswordBaoHu.Service6ForUserPasswordBaoHuClient();
                        clientOfService6ForUserPasswordBaoHu.ClientCredentials.UserName.UserName = clientofService3SubForGupiao.ClientCredentials.UserName.UserName;
                        clientOfService6ForUserPasswordBaoHu.ClientCredentials.UserName.Password = clientofService3SubForGupiao.ClientCredentials.UserName.Password;
                        clientOfService6ForUserPasswordBaoHu.GetAuthStatusCompleted += new EventHandler<Service6UserPasswordBaoHu.GetAuthStatusCompletedEventArgs>(clientOfService6ForUserPasswordBaoHu_GetAuthStatusCompleted);
                        clientOfService6ForUserPasswordBaoHu.GetAuthStatusAsync();
                    }
                    catch (Exception error)
                    {
                        LogHelp.LogError(error.ToString());
                    }
                });
                Button buttonForLinkedUserXinXi3 = new Button();
                obrivexCanvasFzr.Children.Add(buttonForLinkedUserXinXi3);
                buttonForLinkedUserXinXi3.Content = "查看授权";
                buttonForLinkedUserXinXi3.Height = 23;
                buttonForLinkedUserXinXi3.Width = 120;
                buttonForLinkedUserXinXi3.Margin = new Thickness(100, 260, 0, 0);
                // This button's click goes to OnSaveSettingsClick on the same LoginControls
                // instance as the other handlers.
                buttonForLinkedUserXinXi3.Click += new RoutedEventHandler(loginControls.OnSaveSettingsClick);
                // The Closing and Closed handlers are attached only after the earlier Close call,
                // so that call reaches neither of them. doc512 is the same document under another
                // name, and its Closed handler passes this window to GongJuFromMenuClosed.
                windowForManageHostSta.Closing += new System.EventHandler<System.ComponentModel.CancelEventArgs>(loginControls.OnSettingsClosing);
                DocumentContent doc512 = windowForManageHostSta;
                doc512.Closed += new EventHandler((aaa, bbb) => { GongJuFromMenuClosed(this); });
                Label obrivexLabelForDaoJishi = new Label();
                obrivexCanvasFzr.Children.Add(obrivexLabelForDaoJishi);
                obrivexLabelForDaoJishi.Content = "订阅计时";
                // obrivexGridHeigh400 is used here as a top coordinate, and further down as a
                // label width as well. Changing its value moves the first row of the password
                // section and resizes that label at the same time.
                obrivexLabelForDaoJishi.Margin = new Thickness(50, obrivexGridHeigh400, 0, 0);
                obrivexLabelForDaoJishi.Height = 28;
                obrivexLabelForDaoJishi.Width = 50;
                Label obrivexLabelForSuaXinShiJian = new Label();
                obrivexCanvasFzr.Children.Add(obrivexLabelForSuaXinShiJian);
                obrivexLabelForSuaXinShiJian.Content = "刷新时间";
                // The labels in the lower area follow the rows of the password section: 430 and
                // 460 here, with 530 for the linked-user label further down.
                obrivexLabelForSuaXinShiJian.Margin = new Thickness(50, 430, 0, 0);
                obrivexLabelForSuaXinShiJian.Height = 28;
                obrivexLabelForSuaXinShiJian.Width = 50;
                Label obrivexLabelForLoginClientsName = new Label();
                obrivexCanvasFzr.Children.Add(obrivexLabelForLoginClientsName);
                // This label's text, like the linked-user label's text below, comes from
                // Holders.StringTable by a numeric key rather than from a literal.
                obrivexLabelForLoginClientsName.Content = Holders.StringTable.GetConstant(24366);
                obrivexLabelForLoginClientsName.Margin = new Thickness(30, 460, 0, 0);
                obrivexLabelForLoginClientsName.Height = 28;
                obrivexLabelForLoginClientsName.Width = 80;
                Label obrivexLabelForLinkedUser = new Label();
                obrivexCanvasFzr.Children.Add(obrivexLabelForLinkedUser);
                obrivexLabelForLinkedUser.Content = Holders.StringTable.GetConstant(24375);
                obrivexLabelForLinkedUser.Margin = new Thickness(100, 530, 0, 0);
                obrivexLabelForLinkedUser.Height = 28;
                obrivexLabelForLinkedUser.Width = obrivexGridHeigh400;
                // The password section is a grid of rows at the top given by obrivexGridHeigh400,
                // then 430, 460, 500, 520 and 550. The old-password box, the first new-password
                // box and the second new-password box go in column 100, and their labels and the
                // answer fields go in columns 430 to 540. Rows that share a top value line up only
                // while obrivexGridHeigh400 stays below 430.
                loginControls.passwordBoxForChangePasswordForOldPassword = new PasswordBox();
                obrivexCanvasFzr.Children.Add(loginControls.passwordBoxForChangePasswordForOldPassword);
                loginControls.passwordBoxForChangePasswordForOldPassword.Margin = new Thickness(100, obrivexGridHeigh400, 0, 0);
                loginControls.passwordBoxForChangePasswordForOldPassword.Height = 23;
                loginControls.passwordBoxForChangePasswordForOldPassword.Width = 120;
                loginControls.passwordBoxForChangePasswordForNewPassword1 = new PasswordBox();
                obrivexCanvasFzr.Children.Add(loginControls.passwordBoxForChangePasswordForNewPassword1);
                loginControls.passwordBoxForChangePasswordForNewPassword1.Margin = new Thickness(100, 430, 0, 0);
                loginControls.passwordBoxForChangePasswordForNewPassword1.Height = 23;
                loginControls.passwordBoxForChangePasswordForNewPassword1.Width = 120;
                loginControls.passwordBoxForChangePasswordForNewPassword2 = new PasswordBox();
                obrivexCanvasFzr.Children.Add(loginControls.passwordBoxForChangePasswordForNewPassword2);
                loginControls.passwordBoxForChangePasswordForNewPassword2.Margin = new Thickness(100, 460, 0, 0);
                loginControls.passwordBoxForChangePasswordForNewPassword2.Height = 23;
                loginControls.passwordBoxForChangePasswordForNewPassword2.Width = 120;
                // The update button sits at row 500, under the three boxes in column 100. The
                // boxes are stored on loginControls, the same instance whose OnChangePasswordClick
                // is bound here.
                Button buttonForChangePassword = new Button();
                obrivexCanvasFzr.Children.Add(buttonForChangePassword);
                buttonForChangePassword.Content = "密码更新";
                buttonForChangePassword.Height = 23;
                buttonForChangePassword.Width = 75;
                buttonForChangePassword.Margin = new Thickness(125, 500, 0, 0);
                buttonForChangePassword.Click += new RoutedEventHandler(loginControls.OnChangePasswordClick);
                Label obrivexLabelForChangePasswordForOldPassword = new Label();
                obrivexCanvasFzr.Children.Add(obrivexLabelForChangePasswordForOldPassword);
                obrivexLabelForChangePasswordForOldPassword.Content = "旧密码";
                obrivexLabelForChangePasswordForOldPassword.Margin = new Thickness(450, obrivexGridHeigh400, 0, 0);
                obrivexLabelForChangePasswordForOldPassword.Height = 28;
                obrivexLabelForChangePasswordForOldPassword.Width = 50;
                Label obrivexLabelForChangePasswordForNewPassword1 = new Label();
                obrivexCanvasFzr.Children.Add(obrivexLabelForChangePasswordForNewPassword1);
                obrivexLabelForChangePasswordForNewPassword1.Content = "新密码";
                obrivexLabelForChangePasswordForNewPassword1.Margin = new Thickness(430, 430, 0, 0);
                obrivexLabelForChangePasswordForNewPassword1.Height = 28;
                obrivexLabelForChangePasswordForNewPassword1.Width = 70;
                // The answer fields are also stored on loginControls. They sit at x 500, to the
                // right of the labels at x 430 to 450.
                loginControls.passwordBoxForChangePasswordAnswerForOldPassword = new PasswordBox();
                obrivexCanvasFzr.Children.Add(loginControls.passwordBoxForChangePasswordAnswerForOldPassword);
                loginControls.passwordBoxForChangePasswordAnswerForOldPassword.Margin = new Thickness(500, obrivexGridHeigh400, 0, 0);
                loginControls.passwordBoxForChangePasswordAnswerForOldPassword.Height = 23;
                loginControls.passwordBoxForChangePasswordAnswerForOldPassword.Width = 120;
                loginControls.textBoxForChangePasswordAnswerForAnswer = new TextBox();
                obrivexCanvasFzr.Children.Add(loginControls.textBoxForChangePasswordAnswerForAnswer);
                loginControls.textBoxForChangePasswordAnswerForAnswer.Margin = new Thickness(500, 430, 0, 0);
                loginControls.textBoxForChangePasswordAnswerForAnswer.Height = 23;
                loginControls.textBoxForChangePasswordAnswerForAnswer.Width = 180;
                // This button sits at x 520 on row 460, below the answer box, and is bound to
                // OnChangePasswordClick2.
                Button buttonForFoundPasswordWillCompleted = new Button();
                obrivexCanvasFzr.Children.Add(buttonForFoundPasswordWillCompleted);
                buttonForFoundPasswordWillCompleted.Content = "更新答案";
                buttonForFoundPasswordWillCompleted.Height = 23;
                buttonForFoundPasswordWillCompleted.Width = 130;
                buttonForFoundPasswordWillCompleted.Margin = new Thickness(520, 460, 0, 0);
                buttonForFoundPasswordWillCompleted.Click += new RoutedEventHandler(loginControls.OnChangePasswordClick2);
                Label obrivexLabelForChangePasswordForWenTiDaAn = new Label();
                obrivexCanvasFzr.Children.Add(obrivexLabelForChangePasswordForWenTiDaAn);
                obrivexLabelForChangePasswordForWenTiDaAn.Content = "问题答案";
                obrivexLabelForChangePasswordForWenTiDaAn.Margin = new Thickness(430, 520, 0, 0);
                obrivexLabelForChangePasswordForWenTiDaAn.Height = 28;
                obrivexLabelForChangePasswordForWenTiDaAn.Width = 70;
                // The reset box on row 520 and the reset button on row 550 go with
                // OnResetPasswordClick. The client in clientOfService6ForUserCunZaiBool already
                // has ResetPasswordCompleted attached from the start of this method.
                loginControls.textBoxForResetPassword = new TextBox();
                obrivexCanvasFzr.Children.Add(loginControls.textBoxForResetPassword);
                loginControls.textBoxForResetPassword.Margin = new Thickness(500, 520, 0, 0);
                loginControls.textBoxForResetPassword.Height = 23;
                loginControls.textBoxForResetPassword.Width = 180;
                Button buttonForResetPassword = new Button();
                obrivexCanvasFzr.Children.Add(buttonForResetPassword);
                buttonForResetPassword.Content = "密码找回";
                buttonForResetPassword.Height = 23;
                buttonForResetPassword.Width = 75;
                buttonForResetPassword.Margin = new Thickness(540, 550, 0, 0);
                buttonForResetPassword.Click += new RoutedEventHandler(loginControls.OnResetPasswordClick);
            }
            catch (Exception error)
            {
                // Logs the full exception text and does not rethrow. Controls added before the
                // failure stay on the page, and the fields assigned so far keep their new values.
                LogHelp.LogError(error.ToString());
            }
        }
    }
}
