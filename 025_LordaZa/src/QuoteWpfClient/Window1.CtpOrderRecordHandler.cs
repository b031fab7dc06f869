using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel;

using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;

using ZendeVo;




using System.Windows.Forms.Integration;
using System.Windows.Interop;

using System.Windows.Threading;
using ClientMethodClass;

using System.Windows.Media.Animation;
using ObservableClass;
using System.Security.Cryptography;
using System.ServiceModel.Description;


using MyLovePingZhongClass;
using SelvoLin;

using AvalonDock;
using System.Windows.Media.Effects;
using ClientStatusSaveHelp;
using NPH;
using System.Collections.Concurrent;


namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region CTP order records

        /// <summary>
        /// CTP Order的处理方法
        /// </summary>
        internal sealed partial class OrderCallbackContext
        {
            public void HandleOrderRecord(object a)
            {
                try
                {
                    // The dictionary and the list change together under this lock, so concurrent
                    // callbacks cannot leave them out of step.
                    lock (jqbLockForRecData)
                    {


                        string yourOrderCode;

                        yourOrderCode = "";
                        JqbOrderKeyForCtp(order, ref yourOrderCode);


                        // Orders without an order code are dropped and never reach the dictionary
                        // or the list.
                        if (RalneDex.JqbExtensionHelp.JqbIsNullOrEmptyForString(yourOrderCode))
                        {
                            return;
                        }

                        ObrivexOrderObservableClassForCtp jqbOrderObservableClassForCtpTemp = new ObrivexOrderObservableClassForCtp();
                        JqbOrderObsClassForCtpFuzhi(order, ref jqbOrderObservableClassForCtpTemp);




                        if (!jqbOrderForCtpDict.ContainsKey(yourOrderCode))
                        {

                            jqbOrderForCtpDict.Add(yourOrderCode, order);
                            Owner.jqbGridViewForOrderObsForCtp.Insert(0, jqbOrderObservableClassForCtpTemp);
                        }
                        else
                        {
                            jqbOrderForCtpDict[yourOrderCode] = order;


                            // The on-screen list holds the orders in the reverse of the
                            // dictionary's key order, so the list position is Count - index - 1.
                            // With 3 orders, the key at index 0 sits at list position 2.
                            int index = jqbOrderForCtpDict.Keys.ToList().IndexOf(yourOrderCode);

                            index = jqbOrderForCtpDict.Count - index - 1;
                            Owner.jqbGridViewForOrderObsForCtp[index] = jqbOrderObservableClassForCtpTemp;
                        }




                        // The rebuild runs only on the last update of a batch, not on every
                        // update.
                        if (isLastBool)
                        {

                            Dictionary<string, SolbeTix.CThostFtdcOrderField> jqbOrderForCtpDictTemp = new Dictionary<string, SolbeTix.CThostFtdcOrderField>();


                            int i = 0;



                            foreach (SolbeTix.CThostFtdcOrderField everyOrder in jqbOrderForCtpDict.Values)
                            {
                                i = i + 1;


                                // The key is the insert time plus a running counter, so two orders
                                // with the same insert time still get distinct keys and Add does
                                // not throw.
                                jqbOrderForCtpDictTemp.Add(everyOrder.InsertTime + i.ToString(), everyOrder);
                            }

                            // Sorting by these keys puts the orders in insert-time order.
                            Dictionary<string, SolbeTix.CThostFtdcOrderField> jqbOrderForCtpDictNew = ClientMethodClass.JqbDictHelp.JqbDictSortByKey(jqbOrderForCtpDictTemp);



                            // Both the dictionary and the list are emptied and refilled in the
                            // same pass, so the reverse-order rule used for updates still holds
                            // after the rebuild.
                            jqbOrderForCtpDict.Clear();

                            Owner.jqbGridViewForOrderObsForCtp.Clear();

                            foreach (SolbeTix.CThostFtdcOrderField everyOrder in jqbOrderForCtpDictNew.Values)
                            {
                                ObrivexOrderObservableClassForCtp jqbOrderObservableClassForCtpTemp2 = new ObrivexOrderObservableClassForCtp();
                                JqbOrderObsClassForCtpFuzhi(everyOrder, ref jqbOrderObservableClassForCtpTemp2);

                                string jqbOrderCodeTemp2 = "";
                                JqbOrderKeyForCtp(everyOrder, ref jqbOrderCodeTemp2);


                                // If two entries convert to the same order code, only the first is
                                // kept.
                                if (!jqbOrderForCtpDict.ContainsKey(jqbOrderCodeTemp2))
                                {
                                    jqbOrderForCtpDict.Add(jqbOrderCodeTemp2, everyOrder);
                                    // Inserting at 0 while walking in ascending time leaves the
                                    // latest order at the top.
                                    Owner.jqbGridViewForOrderObsForCtp.Insert(0, jqbOrderObservableClassForCtpTemp2);




                                }

                            }


                        }







                    }
                }
                catch (Exception er)
                {
                    // Errors are only written to the console, and the callback never rethrows.
                    Console.WriteLine(er.Message);
                }
            }
        }


        #endregion

        #region delegates and enums
#if OTHER_VERSION

        private delegate void DisLinkFuwuqiAsyDelegate(string userName);

        private enum DrawCommand
        {
            dcZhiXian = 0,
            dcLine = 1,
            dcEllipse = 2,
            dcRectangle = 3,
            Ink = 4,
            dcNone = 5,
        }

        private delegate void HostsTestDelegate();

        private delegate void LinkFuwuqiAsyDelegate(string userName);

        private delegate void QingQiuGengxinShujuDelegate();
#endif

        #endregion


    }

#if OTHER_VERSION
    public static class StyleController
    {
          public static FrameworkElement ApplicationRootElement;

        public static ResourceDictionary ResourceDictionary;

        static StyleController()
        {    
        }

         
        public static void Initialize(FrameworkElement applicationRootElement,
            ResourceDictionary resourceDictionary)
        {
            ApplicationRootElement = applicationRootElement;          
            ResourceDictionary = resourceDictionary;
        }

        public static object FindResource(string name)
        {

            if (ResourceDictionary == null)
            {
                throw new NullReferenceException("ResourceDictionary is not initialized, did you forget to call StyleController.Initialize()?");
            }

            if (ApplicationRootElement == null)
            {
                throw new NullReferenceException("ResourceDictionary is not initialized, did you forget to call StyleController.Initialize()?");
            }

            // Entries in the shared dictionary take precedence over the root element's resources.
            if (ResourceDictionary.Contains(name))
            {
                return ResourceDictionary[name];
            }

            // This is the element's own FindResource, which throws when the name is not found.
            return ApplicationRootElement.FindResource(name);
        }

        internal static object FindResource(this FrameworkElement root, string name)
        {
            if (root != null && root.Resources.Contains(name))
            {
                return root.Resources[name];
            }
            // A missing name gives null instead of an exception, and so does a null root.
            try
            {
                return root.TryFindResource(name);
            }
            catch
            {
            }

            return null;
        }
    }
#endif
}
