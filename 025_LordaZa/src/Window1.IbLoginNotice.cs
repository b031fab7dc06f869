using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Threading;
using System.Windows.Forms;
using System.IO.Compression;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Security.Principal;
using System.Windows.Media.Animation;
using LordaZa.Controls.SetForStart;
using System.ComponentModel;
using SolbeTix;
using ZendeVo;
using LordaZa.IbServerLoginMan;
using MyLovePingZhongClass;
using GalleRix;
using LordaZa.Service3ForQiHuo;
using LordaZa.IbLoginSer4;
using LordaZa.Service3ForZhuanFaSbujectClient;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback,
        LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
#if OTHER_VERSION
        /// <summary>
        /// Maps a market label to an IANA time zone name in two steps: the label becomes a short
        /// zone code, and the code becomes a zone name.
        /// </summary>
        public static string ObrivexGetTimeZoneIdStringFromLabel(int label)
        {


            // This is the default for codes not listed and for a lookup that throws, so callers
            // always get a usable zone name.
            string result = "America/New_York";

            try
            {
                // Codes compare case-sensitively, so "ChST" matches only with that exact casing.
                string timeZoneId = MyTimeHelp.ObrivexGetTimeZoneFromLabelIB(label);
                switch (timeZoneId)
                {
                    case "ICT":
                        result = "Asia/Bangkok";
                        break;
                    case "HKT":
                        result = "Asia/Hong_Kong";
                        break;
                    case "SST":
                        result = "Pacific/Guadalcanal";
                        break;
                    case "ACT":
                        result = "Australia/Darwin";
                        break;
                    case "AET":
                        result = "Australia/Sydney";
                        break;
                    case "CAT":
                        result = "Africa/Harare";
                        break;
                    case "JST":
                        result = "Asia/Tokyo";
                        break;
                    case "KST":
                        result = "Asia/Pyongyang";
                        break;
                    case "EST":
                        result = "America/New_York";
                        break;
                    case "BCT":
                        result = "America/Manaus";
                        break;
                    case "IST":
                        result = "Asia/Kolkata";
                        break;
                    case "JOST":
                        result = "Asia/Amman";
                        break;
                    case "EET":
                        result = "Europe/Helsinki";
                        break;
                    case "ECT":
                        result = "Europe/Paris";
                        break;
                    case "MIT":
                        result = "Pacific/Apia";
                        break;
                    case "AGT":
                        result = "America/Argentina/Buenos_Aires";
                        break;
                    case "MST":
                        result = "America/Boise";
                        break;
                    case "PNT":
                        result = "America/Phoenix";
                        break;
                    case "HST":
                        result = "Pacific/Honolulu";
                        break;
                    case "AST":
                        result = "America/Halifax";
                        break;
                    case "VST":
                        result = "Asia/Ho_Chi_Minh";
                        break;
                    case "NST":
                        result = "Pacific/Auckland";
                        break;
                    case "PLT":
                        result = "Asia/Oral";
                        break;
                    case "CST":
                        result = "America/Chicago";
                        break;
                    case "WAT":
                        result = "Africa/Lagos";
                        break;
                    case "PRT":
                        result = "America/Puerto_Rico";
                        break;
                    case "SGT":
                        result = "Asia/Singapore";
                        break;
                    case "NET":
                        result = "Asia/Yerevan";
                        break;
                    case "BET":
                        result = "America/Sao_Paulo";
                        break;
                    case "GTB":
                        result = "Asia/Nicosia";
                        break;
                    case "AKST":
                        result = "US/Alaska";
                        break;
                    case "EAT":
                        result = "Antarctica/Syowa";
                        break;
                    case "AWST":
                        result = "Australia/Perth";
                        break;
                    case "ART":
                        result = "America/Argentina/Buenos_Aires";
                        break;
                    case "WET":
                        result = "Atlantic/Canary";
                        break;
                    case "NDT":
                        result = "America/St_Johns";
                        break;
                    case "SAST":
                        result = "Africa/Johannesburg";
                        break;
                    case "YKST":
                        result = "Asia/Yakutsk";
                        break;
                    case "HAST":
                        result = "America/Adak";
                        break;
                    case "TMST":
                        result = "Asia/Tbilisi";
                        break;
                    case "AWDT":
                        result = "Australia/Perth";
                        break;
                    case "AESST":
                        result = "Pacific/Port_Moresby";
                        break;
                    case "WFT":
                        result = "Pacific/Fiji";
                        break;
                    case "ChST":
                        result = "Pacific/Port_Moresby";
                        break;
                    case "WIT":
                        result = "Asia/Pontianak";
                        break;
                    case "FNT":
                        result = "Atlantic/Azores";
                        break;
                    case "UYST":
                        result = "America/Montevideo";
                        break;
                    case "FKST":
                        result = "Atlantic/Stanley";
                        break;
                    case "LINT":
                        result = "Pacific/Tongatapu";
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failed lookup is logged and the default zone is returned. Nothing is thrown to
                // the caller.
                LogHelp.LogError(ex.ToString());
            }

            return result;
        }

#endif
        ObrivexIBConClass obrivexIBConClass;

        public void ObrivexWaiPanInit()
        {
                if (obrivexIBConClass == null)
                {
                    obrivexIBConClass = new ObrivexIBConClass(this);
                }
                try
                {
                    if (jqbSetForDataIbBool)
                    {
                        // Without a live API connection there is nothing to register for, so the
                        // method returns silently and leaves no log entry.
                        if (!obrivexIBConClass.ObrivexGetIbApiConStatus())
                        {
                            return;
                        }

                        LordaZa.IbServerLoginMan.RecSombodyLoginedClient client =  IbServerLoginManClass.ObrivexGetRecSombodyLoginedClient();
                        // A new client is fetched and a new handler attached on each call, so
                        // every call of this method sends its own notification.
                        client.NotifyToGloabUserMangHostSomeBodyLoginedCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(recSombodyLoginedClient_NotifyToGloabUserMangHostSomeBodyLoginedCompleted);
                        // Both flush calls run on the inner channel before the async call, so they
                        // act on the channel the notification then uses.
                        ObrivexTestClass.testForFlush(client.InnerChannel,NativePlugin);                        
                        ChannelFlushHelper.Flush(client.InnerChannel, NativePlugin.np6);

                        // The completion goes to
                        // recSombodyLoginedClient_NotifyToGloabUserMangHostSomeBodyLoginedCompleted,
                        // which builds the subscription client.
                        client.NotifyToGloabUserMangHostSomeBodyLoginedAsync(NativePlugin.UserName, "subForIbhuoBodyWhileLoginedSucess");
                    }
                }
                catch (Exception excep)
                {
                
                    LogHelp.LogError(excep.ToString());
                }
        }

        private void recSombodyLoginedClient_NotifyToGloabUserMangHostSomeBodyLoginedCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {

                    // The callback context wraps this window, so the service's calls to
                    // LoginDisable and the other callback contracts land on this instance.
                    InstanceContext instanceContext = new InstanceContext(this);
                    
                    ibLoginedClient = new LordaZa.IbLoginSer4.MySubscriptionServiceClient(instanceContext);


                    // The new channel gets the same two flush calls as the notify client, in the
                    // same order, before any operation is sent on it.
                    ObrivexTestClass.testForFlush(ibLoginedClient.InnerChannel, NativePlugin);
                    ChannelFlushHelper.Flush(ibLoginedClient.InnerChannel, NativePlugin.np6);

                    // The completion handler is attached before SubscribeAsync, so the completion
                    // cannot fire before it is wired.
                    ibLoginedClient.SubscribeCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(ibLoginedClient_SubscribeCompleted);

                    // Only a null error leads here. A failed notify is dropped without logging and
                    // without subscribing.
                    ibLoginedClient.SubscribeAsync("subForIb");


                }
            }
            catch (Exception excep)
            {
                
                LogHelp.LogError(excep.ToString());
            }

        }

        private void ibLoginedClient_SubscribeCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    // The login notice goes out once per IB link (LinkIb calls ObrivexWaiPanInit);
                    // a successful subscribe goes on to request real-time bars for the shown labels.
                    if (subIbBool)
                    {
                        DispatcherTimer timerForYahooReal = new DispatcherTimer();
                        // Requests are spread at 500 ms each instead of sent in one loop. For
                        // example, 6 labels take about 3 seconds, and the seventh tick stops the
                        // timer.
                        timerForYahooReal.Interval = new TimeSpan(0, 0, 0, 0, 500);

                        List<int> labelListForWaiPan = new List<int>();

                        // Keys are copied with ToList, so a change to myLovePingZhongDict later
                        // does not affect this loop, and labels added after this point are not
                        // requested.
                        foreach (int label in myLovePingZhongDict.Keys.ToList())
                        {
                            if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsWaiPanPinZhongBool(label))
                            {
                                labelListForWaiPan.Add(label);

                            }
                        }

                        int index = 0;
                        // The lambda captures index, the label list and the timer itself, so each
                        // timer built here keeps its own position and stops itself once every
                        // label has been requested.
                        timerForYahooReal.Tick += new EventHandler((object sender1, EventArgs e1) =>
                        {
                            try
                            {
                                // This check runs before any request, so an empty label list stops
                                // the timer on its first tick without requesting anything.
                                if (index >= labelListForWaiPan.Count)
                                {
                                    timerForYahooReal.Stop();
                                    return;
                                }

                                int label = labelListForWaiPan[index];

                                obrivexIBConClass.ObrivexReqRealTimeBarsFromLabel(label);
                                // index advances only after the request returns, so a label whose
                                // request throws is tried again on the next tick instead of
                                // skipped.
                                index++;
                            }
                            catch (Exception excep)
                            {

                                LogHelp.LogError(excep.ToString());
                            }

                        });

                        timerForYahooReal.Start();
                    }
                }
                else
                {
                    LogHelp.LogError(e.Error.ToString().ToString());
                }
            }
            catch (Exception excep)
            {
                LogHelp.LogError(excep.ToString());
            }
        }


        public void LoginDisable(string name)
        {
            // The callback is sent through m_Context with Send, so the close runs on that context
            // and the service callback waits until it ends.
            SendOrPostCallback callback = delegate(object arg)
            {
                try
                {
                    // The IB connection is closed only when subIbBool is set. Otherwise the notice
                    // is a no-op.
                    if (subIbBool)
                    {
                        obrivexIBConClass.ObrivexIBCloseOnclickRight();
                    }
                }
                catch (Exception exception)
                {
                    LogHelp.LogError(exception.ToString());
                }
            };
            m_Context.Send(callback, null);
        }

        /// <summary>
        /// Only the synchronous form of this callback is used, so the async begin and end pair
        /// throw.
        /// </summary>
        public IAsyncResult BeginLoginDisable(string name, AsyncCallback callback, object asyncState)
        {
            throw new NotSupportedException();
        }

        public void EndLoginDisable(IAsyncResult result)
        {
            throw new NotSupportedException();
        }


        /// <summary>
        /// Appends to the list the caller passes in. Earlier entries are kept, and the same label
        /// can be added twice if the source list repeats it.
        /// </summary>
        private void ObrivexGetWaiPanLabelNeedToShow(ref List<int> labelListForWaiPanNeedRealData)
        {
            try
            {
                List<int> labelListForWaiPan = myLovePingZhongDict.Keys.ToList();

                for (int i = 0; i < labelListForWaiPan.Count; i++)
                {

                    if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsWaiPanPinZhongBool(labelListForWaiPan[i]))
                    {
                        labelListForWaiPanNeedRealData.Add(labelListForWaiPan[i]);
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelp.LogError(exp.ToString());
            }
        }


#if OTHER_VERSION
        /// <summary>
        /// Runs only when subIbBool is false, the opposite case from the bar-request path, and
        /// refreshes each shown market element from its label.
        /// </summary>
        private void timerForYahooReal_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!subIbBool)
                {
                    List<int> labelListForWaiPan = new List<int>();
                    ObrivexGetWaiPanLabelNeedToShow(ref labelListForWaiPan);

                    foreach (int label in labelListForWaiPan)
                    {

                        // The label is also passed as its decimal string form, so label 7 gives
                        // "7".
                        ObrivexUpdateWaiPanElementInToWpfClientForDataIb(label,label.ToString());
                        
                    }

                }
            }
            catch (Exception exp)
            {
                LogHelp.LogError(exp.ToString());
            }
        }
#endif



        /// <summary>
        /// Fills the two data-server login rows of the settings page from stored values and wires
        /// their link and delete events.
        /// </summary>
        private void ObrivexCtpSubSetInit()
        {
            try
            {
                this.SetItemsSource(setForStart.comboBoxForCtpDataServer, obrivexCtpServerDictForMarket);
                this.SetItemsSource(setForStart.comboBoxForCtpDataServer2, obrivexCtpServerDictForMarket);
                if (string.IsNullOrWhiteSpace(companyInfoForData1))
                {
                    // An empty or whitespace company name falls back to the first server key.
                    // First throws if the dictionary is empty, and the catch below then skips the
                    // rest of the setup, including the event wiring.
                    companyInfoForData1 = obrivexCtpServerDictForMarket.Keys.First();
                }

                if (string.IsNullOrWhiteSpace(companyInfoForData2))
                {
                    companyInfoForData2 = obrivexCtpServerDictForMarket.Keys.First();
                }

                setForStart.comboBoxForCtpDataServer.SelectedValue = companyInfoForData1;
                setForStart.comboBoxForCtpDataServer2.SelectedValue = companyInfoForData2;


                setForStart.textBoxForCtpDataUserName.Text = jqbUserNameForCtpData1;
                setForStart.textBoxForCtpDataUserName2.Text = jqbUserNameForCtpData2;

                setForStart.passwordBoxForCtpData.Password = jqbPasswordForCtpData1;
                setForStart.passwordBoxForCtpData2.Password = jqbPasswordForCtpData2;

                setForStart.checkBoxForCtpDataUserNameSave.IsChecked = jqbUserNameSaveCorCtpSaveBool1;
                setForStart.checkBoxForCtpDataUserNameSave2.IsChecked = jqbUserNameSaveCorCtpSaveBool2;

                setForStart.checkBoxForCtpDataPasswordSave.IsChecked = jqbPasswordForCtpSaveBool1;
                setForStart.checkBoxForCtpDataPasswordSave2.IsChecked = jqbPasswordForCtpSaveBool2;
                // The handlers are added with +=, so calling this method again attaches them again
                // and each event then runs once per call.
                setForStart.CtpSubDataLinkEvent += new JqbSetForStart.CtpSubDataLinkEventHandler(setForStart_CtpSubDataLinkEvent);
                setForStart.CtpSubDataLinkEvent2 += new JqbSetForStart.CtpSubDataLinkEventHandler2(setForStart_CtpSubDataLinkEvent2);
                setForStart.CtpSubDataDelEvent += new JqbSetForStart.CtpSubDataDelEventHandler(setForStart_CtpSubDataDelEvent);
                setForStart.CtpSubDataDelEvent2 += new JqbSetForStart.CtpSubDataDelEventHandler2(setForStart_CtpSubDataDelEvent2);

                // The link button is enabled only while no market subscription exists for that
                // row, so a row cannot be linked twice.
                if (obrivexMarketSub == null)
                {
                    setForStart.buttonForCtpLink.IsEnabled = true;
                }
                else
                {
                    setForStart.buttonForCtpLink.IsEnabled = false;
                }

                if (obrivexMarketSub2 == null)
                {
                    setForStart.buttonForCtpLink2.IsEnabled = true;
                }
                else
                {
                    setForStart.buttonForCtpLink2.IsEnabled = false;
                }
            }
            catch (Exception exp)
            {
                LogHelp.LogError(exp.ToString());
            }
        }
    }
}
