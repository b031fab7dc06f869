/*
 * Connects the window to a local WCF service and reacts to the results of its asynchronous calls.
 * Client1ForlocalInit creates the client and wires one handler to each completion event. When the
 * send of the database succeeds, the window sends a first batch of parameter sets sized from the
 * logical CPU count. It then starts a background loop that, while youHuaWorkingBool stays true,
 * keeps asking for finished results and for how many more parameter sets the service can cache.
 * Each of these answers comes back through its handler, so the service is refilled and its results
 * are shown as it works.
 */
using SolbeTix;
using ZenraRel;
using RalneDex.Service3ForSubDataBase;
using RalneDex.ServiceReference1ForLocal;
using Microsoft.Win32;
using ObservableClass;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Controls;


namespace RalneDex
{
    public partial class MainWindow : Window, IMySubscriptionService3Callback
    {
        /// <summary>
        /// Returns the number at the start of the first combo box item's text, or the label passed
        /// in when the list is empty, the text is empty or parsing fails.
        /// </summary>
        private int ObrivexGetLabelFromComBoxFirstForTest(int label)
        {
            try
            {
                if (comboBoxForShangPing.comboBox.Items.Count > 0)
                {
                    ComboBoxItem item = (ComboBoxItem)comboBoxForShangPing.comboBox.Items[0];
                    string contentStr = item.Content.ToString();
                    if (!string.IsNullOrEmpty(contentStr))
                    {
                        // For example, an item reading "12 abc" splits into "12" and "abc", giving
                        // 12; a first token that is not a number throws and is caught below.
                        string[] labelList = contentStr.Split(' ');
                        label = int.Parse(labelList[0]);
                    }
                }
                return label;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return label;
            }
        }



        /// <summary>
        /// Must run before any other method here uses client1ForLocal, since every handler below is
        /// attached only at this point.
        /// </summary>
        void Client1ForlocalInit()
        {
            client1ForLocal = new Service1ForLocalClient();
            client1ForLocal.SendDataBaseCompleted += client1ForLocal_SendDataBaseCompleted;
            client1ForLocal.SendCanShuListListCompleted += client1ForLocal_SendCanShuListListCompleted;
            client1ForLocal.GetCountForCanSheToCacheCompleted += client1ForLocal_GetCountForCanSheToCacheCompleted;
            client1ForLocal.GetJieGuoCompleted += client1ForLocal_GetJieGuoCompleted;
            client1ForLocal.SendDataBaseForTransPipeCompleted += client1ForLocal_SendDataBaseForTransPipeCompleted;
        }

        /// <summary>
        /// Only this success path starts the polling loop; a failed send is logged and nothing
        /// further happens.
        /// </summary>
        private void client1ForLocal_SendDataBaseCompleted(object sender, SendDataBaseCompletedEventArgs e)
        {
            string functionName = "优化信息传输给服务器中。";
            try
            {
                if (e.Error == null)
                {
                    ZendeVo.ObrivexLog.WriteExceptionLogFile(functionName);
                    Client1ForLocalAfterSendDataBaseCompleted(functionName);
                }
                else
                {
                    ZendeVo.ObrivexLog.WriteExceptionLogFile(e.Error.Message.ToString());
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Unlike the plain send, success here only writes a log entry and starts no polling.
        /// </summary>
        private void client1ForLocal_SendDataBaseForTransPipeCompleted(object sender, SendDataBaseForTransPipeCompletedEventArgs e)
        {
            string functionName = "优化信息传输给服务器中。";
            try
            {
                if (e.Error == null)
                {
                    ZendeVo.ObrivexLog.WriteExceptionLogFile(functionName);
                }
                else
                {
                    ZendeVo.ObrivexLog.WriteExceptionLogFile(e.Error.Message.ToString());
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Success needs no action; only an error is logged.
        /// </summary>
        private void client1ForLocal_SendCanShuListListCompleted(object sender, SendCanShuListListCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    ZendeVo.ObrivexLog.WriteExceptionLogFile(e.Error.Message.ToString());
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.Message.ToString());
            }
        }

        /// <summary>
        /// The result is how many parameter sets the service can take; zero or less sends nothing,
        /// so the cache is refilled only when it has room.
        /// </summary>
        private void client1ForLocal_GetCountForCanSheToCacheCompleted(object sender, GetCountForCanSheToCacheCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    if (e.Result > 0)
                    {
                        GetCanShuObserCollCacheCount(e.Result);
                    }
                }
                else
                {
                    ZendeVo.ObrivexLog.WriteExceptionLogFile(e.Error.Message.ToString());
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Non-empty result lists add a log row with their count and are handed on under the tag
        /// "deGuo"; an empty list is ignored.
        /// </summary>
        private void client1ForLocal_GetJieGuoCompleted(object sender, GetJieGuoCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    if (e.Result.Count > 0)
                    {
                        LogDataGridClass logDataGridClass = new LogDataGridClass();
                        logDataGridClass.xinXiTime = DateTime.Now.ToString();
                        string textInfo = "显示结果:" + e.Result.Count.ToString();
                        logDataGridClass.textInfo = textInfo;
                        JqbLogInsertDispatcher(logDataGridClass);
                        List<YouHuaReturnClass> youHuaReturnList = e.Result;
                        ObrivexClientsGetYouHuaJieGuoAsync(youHuaReturnList, "deGuo");
                    }
                }
                else
                {
                    ZendeVo.ObrivexLog.WriteExceptionLogFile(e.Error.Message.ToString());
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.Message.ToString());
            }
        }

        private void Client1ForLocalAfterSendDataBaseCompleted(string content)
        {
            youHuaStatusBasBox.Text = content;
            // First batch is twice the logical CPU count, for example 8 CPUs give 16 parameter
            // sets.
            int countOfSend = (int)(Wmi.countOfLogicCpu * 2);
            GetCanShuObserCollCacheCount(countOfSend);

            // Runs on a pool thread so the 200 ms sleeps never block the window; each pass issues
            // both requests about 400 ms apart.
            Task.Factory.StartNew(() =>
            {
                // The flag is checked only at the top of each pass, so clearing it stops the loop
                // after the current pass finishes.
                while (youHuaWorkingBool)
                {
                    client1ForLocal.GetJieGuoAsync();
                    Thread.Sleep(200);
                    client1ForLocal.GetCountForCanSheToCacheAsync();
                    Thread.Sleep(200);
                }
            });
        }



    }
}
