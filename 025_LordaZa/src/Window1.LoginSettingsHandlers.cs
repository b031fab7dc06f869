/*
 * Backs the window's login and settings panel. A nested helper holds references to the panel's
 * text, password and check boxes and to the owning window. Its handlers keep the save and
 * auto-link check boxes consistent, ask a service whether a typed user name exists, open WCF
 * subscriptions for the Gupiao and Qihuo feeds using the typed credentials, and write login
 * preferences into the window's NativePlugin object, which is then serialized to a file. The
 * password change reuses the credentials held by the Gupiao subscription client, so it only goes
 * ahead once subscribedForGupiao is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using ZendeVo;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Interop;
using Microsoft.Win32;
using SolbeTix;
using System.Windows.Controls.Primitives;
using AvalonDock;
using System.Xml.XPath;

using System.Net.NetworkInformation;

using System.Windows.Ink;
using MyLovePingZhongClass;
using CTPInterop;
using GalleRix;
using LorvaRia;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        Service3ForQiHuo.IMySubscriptionService3Callback,
        IbLoginSer4.IMySubscriptionServiceCallback
    {
            internal sealed partial class LoginControls
            {
                public TextBox textBoxForUserName;
                /// <summary>
                /// userNameTmp holds the last name sent for an existence check, so CheckUserExists
                /// skips the query while the text is unchanged. userNameChanged is a flag that is
                /// set and cleared inside that method.
                /// </summary>
                public bool userNameChanged;
                public string userNameTmp;
                /// <summary>
                /// Used to open both subscriptions. When password saving is checked, its text is
                /// also copied unchanged into AppReg2.
                /// </summary>
                public PasswordBox passwordBoxForLinkSet;
                /// <summary>
                /// The handlers below keep these four boxes consistent. Clearing password saving
                /// also clears both auto-link boxes, and the credential handlers turn name and
                /// password saving back on.
                /// </summary>
                public CheckBox checkBoxForUserNameSaveBool;
                public CheckBox checkBoxForUserPasswordBool;
                public CheckBox checkBoxForAutoLinkForGupiao;
                public CheckBox checkBoxForAutoLinkForQihuo;
                /// <summary>
                /// Inputs for the change-password flow. Only the old password box and the two new
                /// password boxes are read in this file.
                /// </summary>
                public PasswordBox passwordBoxForChangePasswordForOldPassword;
                public PasswordBox passwordBoxForChangePasswordForNewPassword1;
                public PasswordBox passwordBoxForChangePasswordForNewPassword2;
                public PasswordBox passwordBoxForChangePasswordAnswerForOldPassword;
                public TextBox textBoxForChangePasswordAnswerForAnswer;
                public TextBox textBoxForResetPassword;
                /// <summary>
                /// The owning window. Every service client, the host list, the flags and the link
                /// buttons are reached through it. It must be assigned before any handler that
                /// touches it fires; otherwise the handler throws inside its try block and only a
                /// message is shown.
                /// </summary>
                public Window1 Host;
                public LoginControls(
                )
                {
                }
                /// <summary>
                /// Sends an asynchronous existence query for the typed user name, but only when the
                /// name differs from the last one queried. For example, if the user types alice,
                /// leaves the box and comes back without editing, the second event finds Text equal
                /// to userNameTmp and returns before any service call. The answer comes back
                /// through the client's completion event, not as a return value.
                /// </summary>
                public void CheckUserExists(
                System.Object sender,
                System.Windows.Input.MouseEventArgs e
                )
                {
                    try
                    {
                        if (this.textBoxForUserName.Text == userNameTmp){
                        return ;
                        }
                        // The flag is set and cleared at once, so the branch below runs whenever
                        // the name differs.
                        this.userNameChanged = true;
                        if (userNameChanged==true)
                        {
                            this.userNameChanged=false;
                            // The name is recorded before the call is issued. If the call then
                            // throws, the name still counts as queried, and the same text is not
                            // tried again until it changes.
                            this.userNameTmp = this.textBoxForUserName.Text;
                            this.Host.clientOfService6ForUserCunZaiBool.GetMembershipUserIsCreatedAsync(this.textBoxForUserName.Text);
                        }
                    }
                    catch(System.Exception ex){
                    ObrivexMessageBox.Show(ex.Message);
                    }
                }
                public void OnUserNameSaveChecked(
                System.Object sender,
                System.Windows.RoutedEventArgs e
                )
                {
                    this.checkBoxForUserNameSaveBool.IsChecked = true;
                }
                /// <summary>
                /// Forces both name and password saving on, so any control wired to this handler
                /// leaves the full credentials marked to be saved.
                /// </summary>
                public void OnCredentialsSaveChecked(
                System.Object sender,
                System.Windows.RoutedEventArgs e
                )
                {
                    this.checkBoxForUserNameSaveBool.IsChecked = true;
                    this.checkBoxForUserPasswordBool.IsChecked = true;
                }
                /// <summary>
                /// Same body as OnCredentialsSaveChecked, exposed as a second entry point for
                /// another control's event.
                /// </summary>
                public void OnCredentialsSaveCheckedRepeat(
                System.Object sender,
                System.Windows.RoutedEventArgs e
                )
                {
                    this.checkBoxForUserNameSaveBool.IsChecked = true;
                    this.checkBoxForUserPasswordBool.IsChecked = true;
                }
                /// <summary>
                /// Turning off password saving also clears both auto-link boxes. Through these
                /// handlers, auto-link therefore never stays checked without password saving.
                /// </summary>
                public void OnPasswordSaveUnchecked(
                System.Object sender,
                System.Windows.RoutedEventArgs e
                )
                {
                    this.checkBoxForUserPasswordBool.IsChecked = false;
                    this.checkBoxForAutoLinkForGupiao.IsChecked = false;
                    this.checkBoxForAutoLinkForQihuo.IsChecked = false;
                }
                /// <summary>
                /// Clears both auto-link boxes together, so one cannot stay checked after the other
                /// is cleared through this handler.
                /// </summary>
                public void OnAutoLinkUnchecked(
                System.Object sender,
                System.Windows.RoutedEventArgs e
                )
                {
                    this.checkBoxForAutoLinkForGupiao.IsChecked = false;
                    this.checkBoxForAutoLinkForQihuo.IsChecked = false;
                }
                /// <summary>
                /// Opens a duplex subscription for the Gupiao feed to the host chosen in
                /// listViewForHosts, signing in with the typed name and password. The window itself
                /// is the callback instance. If jqbSetForDataGuPiaoBool is false, the click does
                /// nothing.
                /// </summary>
                public void OnLinkGupiaoClick(
                System.Object sender,
                System.Windows.RoutedEventArgs e
                )
                {
                    try
                    {
                        // Defaults to the first host. With no selection, SelectedIndex is -1, the
                        // test below fails, and index 0 is used without the notice.
                        int listForZhuanfaHostsIndex = 0;
                        if (this.Host.listViewForHosts.SelectedIndex > -1)
                        {
                            listForZhuanfaHostsIndex = this.Host.listViewForHosts.SelectedIndex;
                            ObrivexMessageBox.Show(Str.zao9chu3qi1zhuang4tai4yun3xing2de5xin4tiao2fu2wu2qi4wei4zhi4 + Window1.listForZhuanfaHosts[listForZhuanfaHostsIndex]);

                        }
                        string userNameTmp = this.textBoxForUserName.Text;
                        string passwordTmp = this.passwordBoxForLinkSet.Password;
                        if (this.Host.jqbSetForDataGuPiaoBool)
                        {
                            // Both fields must be non-empty. A password made only of spaces passes
                            // this test.
                            if (!string.IsNullOrEmpty(userNameTmp) && !string.IsNullOrEmpty(passwordTmp))
                            {
                                // Wrapping the window in InstanceContext sends server callbacks to
                                // Window1's callback interface implementations.
                                InstanceContext context = new InstanceContext(this.Host);
                                // The endpoint address combines the chosen host URI with a DNS
                                // endpoint identity. The binding comes from the configured
                                // endpointName passed to the client below.
                                Host.addressToZhuanfaBytesHost = new EndpointAddress(new Uri(Window1.listForZhuanfaHosts[listForZhuanfaHostsIndex]), EndpointIdentity.CreateDnsIdentity("server.example"), new AddressHeader[0]);
                                Host.clientofService3SubForGupiao = new Service3ForZhuanFaSbujectClient.MySubscriptionService3Client(context, this.Host.endpointName, Host.addressToZhuanfaBytesHost);
                                Host.clientofService3SubForGupiao.ClientCredentials.UserName.UserName = userNameTmp;
                                Host.clientofService3SubForGupiao.ClientCredentials.UserName.Password = passwordTmp;
                                // A new client replaces the field on every click, and the handler
                                // is attached only to that new instance.
                                Host.clientofService3SubForGupiao.SubscribeCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(Host.clientOfService3Subjecter_ShouDongSubscribeCompleted);
                                Host.clientofService3SubForGupiao.SubscribeAsync("JqbStock", true);
                                // The link, unlink and user-info buttons stay disabled while the
                                // subscribe call is pending. Nothing in this method enables them
                                // again.
                                Host.buttonForLinkGupiao.Content = "...";
                                Host.buttonForLinkGupiao.IsEnabled = false;
                                Host.buttonForUnLinkGupiao.IsEnabled = false;
                                Host.buttonForLinkedUserXinXi.IsEnabled = false;
                            }
                            else
                            {
                                ObrivexMessageBox.Show(Str.zao91qiu4pei31zhi4yong4hu4huo4mi4ma3bu4neng2wei4kong);
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ObrivexMessageBox.Show(ex.Message);
                    }
                }

                /// <summary>
                /// Same flow as OnLinkGupiaoClick, but for the Qihuo feed. The client uses its
                /// default configured endpoint instead of a host from the list, so the host
                /// selection is not read.
                /// </summary>
                public void OnLinkQihuoClick(
                System.Object sender,
                System.Windows.RoutedEventArgs e
                )
                {
                    try
                    {

                        string userNameTmp = this.textBoxForUserName.Text;
                        string passwordTmp = this.passwordBoxForLinkSet.Password;

                        if (this.Host.jqbSetForDataQiHuoBool)
                        {
                            if (!string.IsNullOrEmpty(userNameTmp) && !string.IsNullOrEmpty(passwordTmp))
                            {
                                InstanceContext context = new InstanceContext(this.Host);
                                Host.clientofService3SubForQiHuo = new Service3ForQiHuo.MySubscriptionService3Client(context);
                                Host.clientofService3SubForQiHuo.ClientCredentials.UserName.UserName = userNameTmp;
                                Host.clientofService3SubForQiHuo.ClientCredentials.UserName.Password = passwordTmp;

                                Host.clientofService3SubForQiHuo.SubscribeCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(Host.clientOfService3Subjecter_ShouDongSubscribeCompletedForQihuo);
                                Host.clientofService3SubForQiHuo.SubscribeAsync("JqbStock", true);

                                Host.buttonForLinkQihuo.Content = "...";
                                Host.buttonForLinkQihuo.IsEnabled = false;
                                Host.buttonForUnlinkQihuo.IsEnabled = false;
                                Host.buttonForLinkedUserXinXi.IsEnabled = false;
                            }
                            else
                            {
                                ObrivexMessageBox.Show(Str.zao91qiu4pei31zhi4yong4hu4huo4mi4ma3bu4neng2wei4kong);
                                return;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        ObrivexMessageBox.Show(ex.Message);
                    }
                }
                /// <summary>
                /// Copies the panel state into Window1.NativePlugin and serializes that object to
                /// npFileName. An unchecked save box stores an empty string instead of keeping the
                /// old value, so unticking erases a previously saved name or password on the next
                /// save.
                /// </summary>
                public void OnSaveSettingsClick(
                System.Object sender,
                System.Windows.RoutedEventArgs e
                )
                {
                    try
                    {
                        // IsChecked is a bool?, so the cast throws InvalidOperationException when
                        // the box is indeterminate. The catch turns that into a message, and
                        // serialization is skipped.
                        bool isSaveUserName = (bool)this.checkBoxForUserNameSaveBool.IsChecked;
                        if (isSaveUserName == true)
                        {
                            NativePlugin.AppReg1_XiTongYongHuMingCheng = this.textBoxForUserName.Text;
                        }
                        else
                            NativePlugin.AppReg1_XiTongYongHuMingCheng = "";
                        bool isSaveUserPassword = (bool)this.checkBoxForUserPasswordBool.IsChecked;
                        if (isSaveUserPassword == true)
                        {
                            NativePlugin.AppReg2_XiTongYongHuMiMa = this.passwordBoxForLinkSet.Password;
                        }
                        else
                            NativePlugin.AppReg2_XiTongYongHuMiMa = "";
                        NativePlugin.AppReg3_QiDongShiShiFouZiDongLianJieGuPiao = (bool)this.checkBoxForUserNameSaveBool.IsChecked;
                        NativePlugin.AppReg4_QiDongShiShiFouZiDongLianJieQiHuo = (bool)this.checkBoxForUserPasswordBool.IsChecked;
                        NativePlugin.AppReg5_QiDongShiShiFouZiDongLianJieGuPiao = (bool)this.checkBoxForAutoLinkForGupiao.IsChecked;
                        NativePlugin.AppReg6_QiDongShiShiFouZiDongLianJieQiHuo = (bool)this.checkBoxForAutoLinkForQihuo.IsChecked;
                        // Serialization runs only after all six properties are set. An earlier
                        // exception skips it, which leaves the file unchanged even though
                        // NativePlugin may already hold some of the updates.
                        ObrivexClientMethod.ObrivexSerialObjToFileNew(Host, Window1.NativePlugin, Host.npFileName, Host.PrimaryCommandName);
                    }
                    catch (Exception ex)
                    {
                        ObrivexMessageBox.Show(ex.Message);
                    }
                }

                /// <summary>
                /// Performs the same saving as OnSaveSettingsClick when the settings window closes,
                /// so edits are kept without pressing save. It never sets e.Cancel, and a failure
                /// only shows a message, so the window still closes.
                /// </summary>
                public void OnSettingsClosing(
                System.Object sender,
                System.ComponentModel.CancelEventArgs e
                )
                {
                    try
                    {
                        bool isSaveUserName = (bool)this.checkBoxForUserNameSaveBool.IsChecked;
                        if (isSaveUserName == true)
                        {
                            NativePlugin.AppReg1_XiTongYongHuMingCheng = this.textBoxForUserName.Text;
                        }
                        else
                            NativePlugin.AppReg1_XiTongYongHuMingCheng = "";
                        bool isSaveUserPassword = (bool)this.checkBoxForUserPasswordBool.IsChecked;
                        if (isSaveUserPassword == true)
                        {
                            NativePlugin.AppReg2_XiTongYongHuMiMa = this.passwordBoxForLinkSet.Password;
                        }
                        else
                            NativePlugin.AppReg2_XiTongYongHuMiMa = "";
                        NativePlugin.AppReg3_QiDongShiShiFouZiDongLianJieGuPiao = (bool)this.checkBoxForUserNameSaveBool.IsChecked;
                        NativePlugin.AppReg4_QiDongShiShiFouZiDongLianJieQiHuo = (bool)this.checkBoxForUserPasswordBool.IsChecked;
                        NativePlugin.AppReg5_QiDongShiShiFouZiDongLianJieGuPiao = (bool)this.checkBoxForAutoLinkForGupiao.IsChecked;
                        NativePlugin.AppReg6_QiDongShiShiFouZiDongLianJieQiHuo = (bool)this.checkBoxForAutoLinkForQihuo.IsChecked;
                        ObrivexClientMethod.ObrivexSerialObjToFileNew(Host, Window1.NativePlugin, Host.npFileName, Host.PrimaryCommandName);
                    }
                    catch (Exception ex)
                    {
                        ObrivexMessageBox.Show(ex.Message);
                    }

                }
                /// <summary>
                /// Validates the change-password form, then calls the password service
                /// asynchronously with the old password and the first new password. Host's
                /// ChangePasswordBoolCompleted handler receives the outcome.
                /// </summary>
                public void OnChangePasswordClick(
                System.Object sender,
                System.Windows.RoutedEventArgs e
                )
                {
                    try
                    {
                        // A Gupiao subscription must already exist, because the new client below
                        // copies its credentials from clientofService3SubForGupiao.
                        if (this.Host.subscribedForGupiao == false)
                        {
                            ObrivexMessageBox.Show(Str.zao92ni3xian4zai4shi2wei4lian2jie1fu2wu2qi4shi2yong4mo4ni3lian2jiei1wu2fai3xiu3gai3mi4ma3);
                            return;
                        }
                        // The checks run in order: old password length, then whether the two new
                        // passwords match, then new password length. The first check that fails
                        // shows its message and returns. For example, with PasswordLengthMin at 6,
                        // an old password of five characters stops here even when both new
                        // passwords are valid.
                        if (this.passwordBoxForChangePasswordForOldPassword.Password.Length < MygloabalConfigValue.PasswordLengthMin)
                        {
                            ObrivexMessageBox.Show(Str.zao91qiu4pei31zhi4ge4yong4hu4zui4duan3mi4ma3chang2du4wei2 + MygloabalConfigValue.PasswordLengthMin + Str.zifugeshi6de5);
                            return;
                        }
                        if (this.passwordBoxForChangePasswordForNewPassword1.Password != this.passwordBoxForChangePasswordForNewPassword2.Password)
                        {
                            ObrivexMessageBox.Show(Str.zao92liang3ci4xin1mi4ma3cuo4wu4);
                            return;
                        }
                        if (this.passwordBoxForChangePasswordForNewPassword1.Password.Length < MygloabalConfigValue.PasswordLengthMin)
                        {
                            ObrivexMessageBox.Show(Str.zao91qiu4pei31zhi4ge4yong4hu4zui4duan3mi4ma3chang2du4wei2 + MygloabalConfigValue.PasswordLengthMin + Str.zifugeshi6de5);
                            return;
                        }
                        // Each request builds a new client from its default configuration. It
                        // signs in with the name and password stored on the subscription client,
                        // not the ones in the form, so the password changed is the subscribed
                        // account's, even if the text boxes were edited since.
                        Host.clientOfService6ForUserPasswordBaoHu = new Service6UserPasswordBaoHu.Service6ForUserPasswordBaoHuClient();
                        Host.clientOfService6ForUserPasswordBaoHu.ClientCredentials.UserName.UserName = Host.clientofService3SubForGupiao.ClientCredentials.UserName.UserName;
                        Host.clientOfService6ForUserPasswordBaoHu.ClientCredentials.UserName.Password = Host.clientofService3SubForGupiao.ClientCredentials.UserName.Password;
                        Host.clientOfService6ForUserPasswordBaoHu.ChangePasswordBoolCompleted += new EventHandler<Service6UserPasswordBaoHu.ChangePasswordBoolCompletedEventArgs>(Host.clientOfService6ForUserPasswordBaoHu_ChangePasswordBoolCompleted);
                        Host.clientOfService6ForUserPasswordBaoHu.ChangePasswordBoolAsync(this.passwordBoxForChangePasswordForOldPassword.Password, this.passwordBoxForChangePasswordForNewPassword1.Password);
                    }
                    catch (Exception ex)
                    {
                        ObrivexMessageBox.Show(ex.Message);
                    }
                }
            }
        }
    }
