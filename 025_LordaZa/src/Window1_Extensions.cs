/*
 * Runs two CTP market-data login channels for Window1. Each channel keeps its broker id, market
 * and trade fronts, company, user name, password and two save flags in window fields. At startup
 * ObrivexCtpSubStart loads the server tables and each channel's saved login file, and subscribes
 * both channels when jqbSetForDataQiHuoBool is set. The setForStart link and clear buttons refill
 * a channel's fields from the UI and save them to its file; only the link button subscribes. Each
 * subscription creates a JqbMarketSubHelpFor单示例 that sends every tick to ObrivexFuYongHelp and
 * posts first-success or login-failure notes to the UI through m_Context.
 */
using AvalonDock;
using CTPInterop;
using SolbeTix;
using MyLovePingZhongClass;
using ObservableClass;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.PeerResolvers;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using System.Windows.Threading;
namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow
    {
        /// <summary>
        /// 启动CTP Sub的数据
        /// </summary>
        private void ObrivexCtpSubDataAfterStartOrLinked()
        {
            try
            {
                // Fills channel 1's broker id and fronts from its saved company, then channel 2's
                // from its own, and then rewrites both files from the current fields.
                ObrivexCtpHelp.SetCtpServerAdressAndBrokeIdFromFile(companyInfoForData1, obrivexCtpServerDictForMarket, jqbCtpServerDictForTrade, out jqbBrokeIdForData1, out frontAddrForData1, out frontAddrForTrade1);
                ObrivexCtpHelp.SetCtpServerAdressAndBrokeIdFromFile(companyInfoForData2, obrivexCtpServerDictForMarket, jqbCtpServerDictForTrade, out jqbBrokeIdForData2, out frontAddrForData2, out frontAddrForTrade2);
                SaveCtpPassword();
                SaveCtpPassword2();
            }
            catch (System.Exception exF)
            {
                LogHelp.LogError(exF.ToString());
            }

        }

        /// <summary>
        /// Handles the channel 1 link button. It copies the UI selection and credentials into
        /// fields and saves them, and subscribes through
        /// ObrivexCtpSubDateForTongDao1.
        /// </summary>
        private void setForStart_CtpSubDataLinkEvent(object sender, RoutedEventArgs e)
        {
            // The button is disabled before the connection starts, so further clicks on it do
            // nothing while this handler runs the subscription.
            setForStart.buttonForCtpLink.IsEnabled=false;
            // Fills broker id, both front arrays and company from the selected server; these must
            // be set before ObrivexCtpSubDateForTongDao1, whose gate checks them.
            ObrivexCtpHelp.ObrivexSetDingYueHangQingServerForUi(setForStart.comboBoxForCtpDataServer, obrivexCtpServerDictForMarket, jqbCtpServerDictForTrade, out jqbBrokeIdForData1, out frontAddrForData1, out frontAddrForTrade1, out companyInfoForData1);
            jqbUserNameForCtpData1 = setForStart.textBoxForCtpDataUserName.Text.Trim();
            jqbPasswordForCtpData1 = setForStart.passwordBoxForCtpData.Password.Trim();
            bool? boolIsn1 = setForStart.checkBoxForCtpDataUserNameSave.IsChecked;
            // Null (indeterminate) and false both give false; only a ticked box gives true.
            jqbUserNameSaveCorCtpSaveBool1 = boolIsn1 == null ? false : boolIsn1 == true ? true : false;
            bool? boolIsn2 = setForStart.checkBoxForCtpDataPasswordSave.IsChecked;
            jqbPasswordForCtpSaveBool1 = boolIsn2 == null ? false : boolIsn2 == true ? true : false;
            // Saved before subscribing, so the file matches the UI even if the subscribe gate
            // rejects the login; it is saved again when the first tick arrives.
            SaveCtpPassword();
            ObrivexCtpSubDateForTongDao1();
        }
        /// <summary>
        /// Same steps as the channel 1 link handler, using the second set of controls and the
        /// channel 2 fields, file and subscriber.
        /// </summary>
        private void setForStart_CtpSubDataLinkEvent2(object sender, RoutedEventArgs e)
        {
            setForStart.buttonForCtpLink2.IsEnabled = false;
            ObrivexCtpHelp.ObrivexSetDingYueHangQingServerForUi(setForStart.comboBoxForCtpDataServer2, obrivexCtpServerDictForMarket, jqbCtpServerDictForTrade, out jqbBrokeIdForData2, out frontAddrForData2, out frontAddrForTrade2, out companyInfoForData2);
            jqbUserNameForCtpData2 = setForStart.textBoxForCtpDataUserName2.Text.Trim();
            jqbPasswordForCtpData2 = setForStart.passwordBoxForCtpData2.Password.Trim();
            bool? boolIsn1 = setForStart.checkBoxForCtpDataUserNameSave2.IsChecked;
            jqbUserNameSaveCorCtpSaveBool2 = boolIsn1 == null ? false : boolIsn1 == true ? true : false;
            bool? boolIsn2 = setForStart.checkBoxForCtpDataPasswordSave2.IsChecked;
            jqbPasswordForCtpSaveBool2 = boolIsn2 == null ? false : boolIsn2 == true ? true : false;
            SaveCtpPassword2();
            ObrivexCtpSubDateForTongDao2();
        }
        /// <summary>
        /// Clears channel 1's saved login. The boxes are emptied first, so the reads below give an
        /// empty user name and password. The server choice and both check states are kept, and no
        /// subscription is made. Example: with both boxes ticked, the file becomes [company, "",
        /// "", "True", "True"].
        /// </summary>
        private void setForStart_CtpSubDataDelEvent(object sender, RoutedEventArgs e)
        {
            setForStart.textBoxForCtpDataUserName.Text ="";

            setForStart.passwordBoxForCtpData.Password = "";
            ObrivexCtpHelp.ObrivexSetDingYueHangQingServerForUi(setForStart.comboBoxForCtpDataServer, obrivexCtpServerDictForMarket, jqbCtpServerDictForTrade, out jqbBrokeIdForData1, out frontAddrForData1, out frontAddrForTrade1, out companyInfoForData1);
            jqbUserNameForCtpData1 = setForStart.textBoxForCtpDataUserName.Text.Trim();
            jqbPasswordForCtpData1 = setForStart.passwordBoxForCtpData.Password.Trim();
            bool? boolIsn1 = setForStart.checkBoxForCtpDataUserNameSave.IsChecked;
            jqbUserNameSaveCorCtpSaveBool1 = boolIsn1 == null ? false : boolIsn1 == true ? true : false;
            bool? boolIsn2 = setForStart.checkBoxForCtpDataPasswordSave.IsChecked;
            jqbPasswordForCtpSaveBool1 = boolIsn2 == null ? false : boolIsn2 == true ? true : false;
            this.SaveCtpPassword();
        }
        /// <summary>
        /// Channel 2 counterpart of the clear handler, writing the second file.
        /// </summary>
        private void setForStart_CtpSubDataDelEvent2(object sender, RoutedEventArgs e)
        {
            setForStart.textBoxForCtpDataUserName2.Text = "";

            setForStart.passwordBoxForCtpData2.Password = "";
            ObrivexCtpHelp.ObrivexSetDingYueHangQingServerForUi(setForStart.comboBoxForCtpDataServer2, obrivexCtpServerDictForMarket, jqbCtpServerDictForTrade, out jqbBrokeIdForData2, out frontAddrForData2, out frontAddrForTrade2, out companyInfoForData2);
            jqbUserNameForCtpData2 = setForStart.textBoxForCtpDataUserName2.Text.Trim();
            jqbPasswordForCtpData2 = setForStart.passwordBoxForCtpData2.Password.Trim();
            bool? boolIsn1 = setForStart.checkBoxForCtpDataUserNameSave2.IsChecked;
            jqbUserNameSaveCorCtpSaveBool2 = boolIsn1 == null ? false : boolIsn1 == true ? true : false;
            bool? boolIsn2 = setForStart.checkBoxForCtpDataPasswordSave2.IsChecked;
            jqbPasswordForCtpSaveBool2 = boolIsn2 == null ? false : boolIsn2 == true ? true : false;
            this.SaveCtpPassword2();
        }
        /// <summary>
        /// Adds each dictionary key to the combo box and selects the first.
        /// </summary>
        public void SetItemsSource(ComboBox comboBox, Dictionary<string, List<string>> ctpServerDict)
        {
            try
            {
                foreach (var v in ctpServerDict)
                {
                    // Items are appended, not replaced, so a second call lists each key again.
                    comboBox.Items.Add(v.Key);
                }
                // With an empty dictionary the selection is left unchanged. Any exception is
                // logged, and the items added so far stay.
                if (comboBox.Items.Count>0)
                {
                    comboBox.SelectedIndex = 0;
                }
            }
            catch (System.Exception exF)
            {
                LogHelp.LogError(exF.ToString());
                
            }
        }

        /// <summary>
        /// 订阅通道1的CTP数据
        /// </summary>
        private void ObrivexCtpSubDateForTongDao1()
        {
            // Connects only when broker id, user name and password are non-empty and both front
            // arrays have at least one entry; otherwise it returns silently. For example, a login
            // saved without its password never connects at startup.
            if (
                 !string.IsNullOrEmpty(jqbBrokeIdForData1)
              && !string.IsNullOrEmpty(jqbUserNameForCtpData1)
              && !string.IsNullOrEmpty(jqbPasswordForCtpData1)
              && frontAddrForData1.Length > 0
              && frontAddrForTrade1.Length > 0
              )
            {
                // Each call creates a new subscriber and replaces the one held in
                // obrivexMarketSub.
                obrivexMarketSub = new JqbMarketSubHelpFor单示例();//连接
                // Handlers are attached before Init, so no callback raised once login starts is
                // missed.
                obrivexMarketSub.CtpSubDataLinkEvent += new JqbMarketSubHelpFor单示例.CtpRecDataHandler(obrivexMarketSub_CtpSubDataLinkEvent);
                obrivexMarketSub.CtpLogioErrorEvent += new JqbMarketSubHelpFor单示例.CtpLogioErrorHandler(obrivexMarketSub_CtpLogioErrorEvent);
                // The trade fronts are passed before the market fronts; this order must match the
                // parameter order of ObrivexInitMarketSubData.
                obrivexMarketSub.Init(jqbBrokeIdForData1, jqbUserNameForCtpData1, jqbPasswordForCtpData1, frontAddrForTrade1, frontAddrForData1);
                
            }
        }
        /// <summary>
        /// 订阅通道2的CTP数据
        /// </summary>
        private void ObrivexCtpSubDateForTongDao2()
        {
            // Same gate as channel 1, checked against the channel 2 fields.
            if (
                 !string.IsNullOrEmpty(jqbBrokeIdForData2)
              && !string.IsNullOrEmpty(jqbUserNameForCtpData2)
              && !string.IsNullOrEmpty(jqbPasswordForCtpData2)
              && frontAddrForData2.Length > 0
              && frontAddrForTrade2.Length > 0
              )
            {
                obrivexMarketSub2 = new JqbMarketSubHelpFor单示例();//连接
                obrivexMarketSub2.CtpSubDataLinkEvent += new JqbMarketSubHelpFor单示例.CtpRecDataHandler(obrivexMarketSub2_CtpSubDataLinkEvent);
                obrivexMarketSub2.CtpLogioErrorEvent += new JqbMarketSubHelpFor单示例.CtpLogioErrorHandler(obrivexMarketSub2_CtpLogioErrorEvent);
                obrivexMarketSub2.Init(jqbBrokeIdForData2, jqbUserNameForCtpData2, jqbPasswordForCtpData2, frontAddrForTrade2, frontAddrForData2);
            }
        }
        /// <summary>
        /// 登陆及行情信息处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        
        void obrivexMarketSub_CtpSubDataLinkEvent(object sender, CTPInterop.DepthMarketDataEventArgs args)
        {
            try
            {
                // Runs for every tick, outside the lock, tagging the quote with channel "1".
                ObrivexFuYongHelp.ShengChengAndShengChanCallBacks(this, args.DepthMarketData, "1");
                lock (jqbLockForRecData)
                {
                    // Only the first tick passes this test. The flag is set inside the lock, so
                    // two ticks handled at once cannot both post the message.
                    if (!hangQing1RecShowedBool)
                    {
                        hangQing1RecShowedBool = true;
                        SendOrPostCallback callBackForMessageDelegate = (object state) =>
                        {
                            try
                            {
                                this.jqbListViewForLog.Items.Insert(0, "交易启动，通道1账户：" + jqbUserNameForCtpData1 + "，行情服务器连接成功。" + DateTime.Now.ToString());
                                statusBarLabelForReceivedPackCTP1.Content = "上次收到通道1数据的时间：" + DateTime.Now.ToString();
                                
                                // Saving here writes the login once data has actually arrived on
                                // it.
                                SaveCtpPassword();
                                
                            }
                            catch (System.Exception exF)
                            {
                                LogHelp.LogError(exF.ToString());
                            }
                        };
                        // Post queues the callback on the captured context and returns at once, so
                        // the log list and label are touched only inside the callback.
                        m_Context.Post(callBackForMessageDelegate, null);
                    }
                }
            }
            catch (System.Exception exF)
            {
                LogHelp.LogError(exF.ToString());
            }
        }


        
        /// <summary>
        /// Channel 1 login failure. The message carries the time both before and after its text,
        /// and the status label is stamped although no data came. args is read when the callback
        /// runs.
        /// </summary>
        void obrivexMarketSub_CtpLogioErrorEvent(object sender, CTPInterop.UserLoginEventArgs args)
        {
            SendOrPostCallback callBackForMessageDelegate = (object state) =>
                {
                    this.jqbListViewForLog.Items.Insert(0, DateTime.Now.ToString() + "交易启动失败，通道1账户：" + jqbUserNameForCtpData1 + args.ResponseInfo.Message + DateTime.Now.ToString());
                    statusBarLabelForReceivedPackCTP1.Content = "上次收到通道1数据的时间：" + DateTime.Now.ToString();
                };
            m_Context.Post(callBackForMessageDelegate, null);
        }
        /// <summary>
        /// Same flow as the channel 1 tick handler, with tag "2", hangQing2RecShowedBool, the
        /// channel 2 label and SaveCtpPassword2.
        /// </summary>
        void obrivexMarketSub2_CtpSubDataLinkEvent(object sender, CTPInterop.DepthMarketDataEventArgs args)
        {
            try
            {
                ObrivexFuYongHelp.ShengChengAndShengChanCallBacks(this, args.DepthMarketData, "2");
                // Both channels share jqbLockForRecData but have separate flags, so each
                // channel logs its own first success once.
                lock (jqbLockForRecData)
                {
                    if (!hangQing2RecShowedBool)
                    {
                        hangQing2RecShowedBool = true;
                        SendOrPostCallback callBackForMessageDelegate = (object state) =>
                        {
                            try
                            {
                                this.jqbListViewForLog.Items.Insert(0, "交易启动，通道2账户：" + jqbUserNameForCtpData2 + "，行情服务器连接成功。" + DateTime.Now.ToString());
                                statusBarLabelForReceivedPackCTP2.Content = "上次收到通道2数据的时间：" + DateTime.Now.ToString();
                               
                                this.SaveCtpPassword2();
                                
                               
                            }
                            catch (System.Exception exF)
                            {
                                LogHelp.LogError(exF.ToString());
                            }
                        };
                        m_Context.Post(callBackForMessageDelegate, null);
                    }

                }
            }
            catch (System.Exception exF)
            {
                LogHelp.LogError(exF.ToString());
            }
        }



        /// <summary>
        /// Channel 2 counterpart of the login-failure handler, writing to the channel 2 label.
        /// </summary>
        void obrivexMarketSub2_CtpLogioErrorEvent(object sender, CTPInterop.UserLoginEventArgs args)
        {
            SendOrPostCallback callBackForMessageDelegate = (object state) =>
            {
                this.jqbListViewForLog.Items.Insert(0, DateTime.Now.ToString() + "交易启动失败，通道2账户：" + jqbUserNameForCtpData2 + args.ResponseInfo.Message + DateTime.Now.ToString());
                statusBarLabelForReceivedPackCTP2.Content = "上次收到通道2数据的时间：" + DateTime.Now.ToString();
            };
            m_Context.Post(callBackForMessageDelegate, null);
        }


        /// <summary>
        /// 启动时: 读入行情/交易服务器表和两个CTP行情通道保存的登录; 期货数据打开时查出服务器后订阅两个通道.
        /// </summary>
        private void ObrivexCtpSubStart()
        {
            try
            {
                // Both tables are read before ObrivexCtpServerDictGet, so the window's
                // dictionaries get the loaded content.
                JqbCtpServerDict.JqbCtpServerSetValueForMarketRead();
                JqbCtpServerDict.JqbCtpServerSetValueForTradeRead();
                ObrivexCtpServerDictGet();
                // Any exception from reading the files, including an empty result, is caught below
                // and stops the rest of startup.
                List<string> tongDao1 = ReadCtpPassword(FileNameForCtpData(1));
                List<string> tongDao2 = ReadCtpPassword(FileNameForCtpData(2));
                // A file is applied only when it has exactly five entries, in the order
                // SaveCtpPassword writes them: company, user name, password and the two flags. Any
                // other count leaves channel 1's fields as they were.
                if (tongDao1.Count == 5)
                {
                    companyInfoForData1 = tongDao1[0];
                    jqbUserNameForCtpData1 = tongDao1[1];
                    jqbPasswordForCtpData1 = tongDao1[2];
                    // The flags were written with bool.ToString, so only "True" maps to true;
                    // "False" or an empty entry gives false.
                    jqbUserNameSaveCorCtpSaveBool1 = tongDao1[3] == bool.TrueString;
                    jqbPasswordForCtpSaveBool1 = tongDao1[4] == bool.TrueString;
                }
                if (tongDao2.Count == 5)
                {
                    companyInfoForData2 = tongDao2[0];
                    jqbUserNameForCtpData2 = tongDao2[1];
                    jqbPasswordForCtpData2 = tongDao2[2];
                    jqbUserNameSaveCorCtpSaveBool2 = tongDao2[3] == bool.TrueString;
                    jqbPasswordForCtpSaveBool2 = tongDao2[4] == bool.TrueString;
                }
                // Fronts are resolved before either subscribe call because each gate needs them;
                // this step also rewrites both files.
                if (jqbSetForDataQiHuoBool)
                {
                    ObrivexCtpSubDataAfterStartOrLinked();
                    ObrivexCtpSubDateForTongDao1();
                    ObrivexCtpSubDateForTongDao2();
                }
            }
            catch (System.Exception exF)
            {
                LogHelp.LogError(exF.ToString());
            }
        }

        /// <summary>
        /// 窗口的行情/交易服务器字典取服务器表当前的内容(读入或在添加服务器窗口里改过的).
        /// </summary>
        private void ObrivexCtpServerDictGet()
        {
            obrivexCtpServerDictForMarket = JqbCtpServerDict.obrivexCtpServerDictForMarket;
            jqbCtpServerDictForTrade = JqbCtpServerDict.jqbCtpServerDictForTrade;
        }

        /// <summary>
        /// 通道(1/2)保存登录的文件.
        /// </summary>
        static string FileNameForCtpData(int tongDao)
        {
            // Example: tongDao 2 gives jqbAppStartPath + "\CtpDataSubNameAndPassword2.txt".
            return Window1.jqbAppStartPath + @"\CtpDataSubNameAndPassword" + tongDao + ".txt";
        }

        /// <summary>
        /// 保存通道1的登录: 服务器, 用户名(勾选保存时), 密码(用户名和密码都勾选保存时), 两个勾选.
        /// </summary>
        private void SaveCtpPassword()
        {
            SaveCtpPassword(FileNameForCtpData(1), companyInfoForData1, jqbUserNameForCtpData1, jqbPasswordForCtpData1, jqbUserNameSaveCorCtpSaveBool1, jqbPasswordForCtpSaveBool1);
        }

        /// <summary>
        /// Channel 2 counterpart, writing the second file from the channel 2 fields.
        /// </summary>
        private void SaveCtpPassword2()
        {
            SaveCtpPassword(FileNameForCtpData(2), companyInfoForData2, jqbUserNameForCtpData2, jqbPasswordForCtpData2, jqbUserNameSaveCorCtpSaveBool2, jqbPasswordForCtpSaveBool2);
        }

        /// <summary>
        /// Writes five strings in the order ObrivexCtpSubStart reads them. A null company becomes
        /// "". The user name is kept only when its flag is set, and the password only when both
        /// flags are. Example: userNameSaveBool true and passwordSaveBool false gives [company,
        /// name, "", "True", "False"], which later fails the subscribe gate for lack of a password.
        /// Write errors are logged, not thrown.
        /// </summary>
        static void SaveCtpPassword(string fileName, string companyInfo, string userName, string password, bool userNameSaveBool, bool passwordSaveBool)
        {
            try
            {
                Ser.SerStringList(new List<string> { companyInfo ?? "", userNameSaveBool ? userName : "", userNameSaveBool && passwordSaveBool ? password : "", userNameSaveBool.ToString(), passwordSaveBool.ToString() }, fileName);
            }
            catch (System.Exception exF)
            {
                LogHelp.LogError(exF.ToString());
            }
        }

        /// <summary>
        /// Passes Ser.DesStringList an empty list with the file name and casts its result;
        /// ObrivexCtpSubStart applies it only when it holds five entries.
        /// </summary>
        static List<string> ReadCtpPassword(string fileName)
        {
            return (List<string>)Ser.DesStringList(new List<string>(), fileName);
        }

    }



}
