/*
 * Packs one quote snapshot, either a futures quote or a stock report, into a 12-slot double array
 * and hands it to the shared `matlab` object as a named workspace variable. Both methods use the
 * same slot order and the same variable-name scheme, so code reading the variable finds each field
 * at the same index whichever method wrote it. Any exception is printed to the console and
 * swallowed, so the caller never learns that a push failed.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using System.Security.Policy;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Timers;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.TextFormatting;
using System.Xml.Serialization;
using AvalonDock;
using ClientMethodClass;
using SolbeTix;
using ZendeVo;
using ObrivexOrder;
using ObrivexQiHuoClass;
using LorvaRia;
using GalleRix;
using LordaZa;
using SelvoLin;
using MyLovePingZhongClass;
using ObservableClass;


namespace LordaZa
{
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {

        /// <summary>
        /// Futures variant: fills all 12 slots from the futures quote, then writes the array under
        /// a name built from `label`.
        /// </summary>
        private void BrineDorPanKouSuZhuForQihuo(int label, ObrivexQiHuoClass.ObrivexQiHuo obrivexQiHuo)
        {
            try
            {
                // Slot layout: 0 open, 1 latest price, 2 high, 3 low, 4 volume, 5 upper limit, 6
                // lower limit, 7 open interest, 8 last close, 9 previous close, 10 settle, 11
                // previous open interest.
                double[] arrayUpdata = new double[12];
                for (int i = 0; i < 12; i++)
                {
                    // The loop and switch place each field at a fixed index. Reordering the cases
                    // changes what index each value has in the array that is written out.
                    switch (i)
                    {
                        //开
                        case 0:
                            arrayUpdata[i] = obrivexQiHuo.mfOpen;
                            break;
                        case 1:
                            arrayUpdata[i] = obrivexQiHuo.mfNewPrice;
                            break;
                        //高
                        case 2:
                            arrayUpdata[i] = obrivexQiHuo.mfHigh;
                            break;
                        //低
                        case 3:
                            arrayUpdata[i] = obrivexQiHuo.mfLow;
                            break;
                        case 4:
                            arrayUpdata[i] = obrivexQiHuo.mfVolume;
                            break;
                        case 5:
                            arrayUpdata[i] = obrivexQiHuo.upperLimitPrice;
                            break;
                        case 6:
                            arrayUpdata[i] = obrivexQiHuo.lowerLimitPrice;
                            break;
                        case 7:
                            arrayUpdata[i] = obrivexQiHuo.openInterest;
                            break;
                        case 8:
                            arrayUpdata[i] = obrivexQiHuo.mfLastClose;
                            break;
                        case 9:
                            arrayUpdata[i] = obrivexQiHuo.preClosePrice;
                            break;
                        case 10:
                            arrayUpdata[i] = obrivexQiHuo.settlePrice;
                            break;
                        case 11:
                            arrayUpdata[i] = obrivexQiHuo.preOpenInterest;
                            break;
                    }
                }
                string listenerCode = "PanKouSVUStudy";
                // The variable name is the fixed prefix plus the label, so label 3 writes
                // "PanKouSVUStudy3". Each label has its own variable, and a later call with the
                // same label writes to that name again.
                matlab.PutWorkspaceData(listenerCode + label.ToString(), ";", arrayUpdata);//传给Matlab
            }
            catch (System.Exception e)
            {
                // Errors are only logged. If one is thrown, execution skips what is left of the
                // try block, so the write on the line above may not take place.
                System.Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Stock variant: it uses the same 12-slot layout and variable name as the futures method.
        /// This lets one reader handle both kinds of quote.
        /// </summary>
        private void BrineDorPanKouSuZhuForGuPiao(int label, SolbeTix.ObrivexReport obrivexGuPiao)
        {
            try
            {
                // A new double array starts as all zeros. Slots this method never sets (5, 6, 7,
                // 9, 10, 11) are sent as 0.0.
                double[] arrayUpdata = new double[12];
                for (int i = 0; i < 12; i++)
                {
                    switch (i)
                    {
                        //开
                        case 0:
                            arrayUpdata[i] = obrivexGuPiao.mfOpen;
                            break;
                        case 1:
                            arrayUpdata[i] = obrivexGuPiao.mfNewPrice;
                            break;
                        //高
                        case 2:
                            arrayUpdata[i] = obrivexGuPiao.mfHigh;
                            break;
                        //低
                        case 3:
                            arrayUpdata[i] = obrivexGuPiao.mfLow;
                            break;
                        case 4:
                            arrayUpdata[i] = obrivexGuPiao.mfVolume;
                            break;
                        // The switch has no cases for slots 5–7, so it goes from volume straight
                        // to last close at index 8. This keeps last close at the same index as in
                        // the futures array.
                        case 8:
                            arrayUpdata[i] = obrivexGuPiao.mfLastClose;
                            break;

                    }
                }
                string listenerCode = "PanKouSVUStudy";
                // This writes to the same name as the futures method for an equal label. A stock
                // call and a futures call that share a label therefore write to the same variable.
                matlab.PutWorkspaceData(listenerCode + label.ToString(), ";", arrayUpdata);
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }
        }
    }
}
