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
        /// Returns the commodity label parsed from the text before the first space of the first
        /// combo box item. Example: "12 xxx" gives 12. If the list is empty, the text is empty, or
        /// the parse fails, the passed-in label is returned unchanged.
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
                        string[] labelList = contentStr.Split(' ');
                        // int.Parse throws on non-numeric text, and the catch below then returns
                        // the original label.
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
        /// Shows the label and fills the commission box from the matching fee model. The first
        /// positive field wins, in this order: meiShouJiaGe, the margin ratio, baoZhengJin, then
        /// shouXuFei_ping.
        /// </summary>
        private void LabelForShangPingContentChange(int label)
        {
            try
            {
                labelForShangPing.Content = label.ToString();

                bool labelIsExist = false;
                // The loop does not stop at the first match, so a later duplicate label overwrites
                // the text set by an earlier one.
                foreach (var model in shouXuFeiObservColl)
                {
                    if (model.label == label.ToString())
                    {
                        labelIsExist = true;
                        if (model.meiShouJiaGe > 0)
                        {
                            comboBoxForShouXuFei.Text = model.meiShouJiaGe.ToString();
                        }
                        else if (model.jiaoYiFangShiBaoZhengJinZhanBi_ZuiDiYuJinKouBi > 0)
                        {
                            comboBoxForShouXuFei.Text = model.jiaoYiFangShiBaoZhengJinZhanBi_ZuiDiYuJinKouBi.ToString();
                        }
                        else if (model.baoZhengJin > 0)
                        {
                            comboBoxForShouXuFei.Text = model.baoZhengJin.ToString();
                        }
                        else if (model.shouXuFei_ping > 0)
                        {
                            comboBoxForShouXuFei.Text = model.shouXuFei_ping.ToString();
                        }
                    }
                }
                // With no matching fee model, the box falls back to the application name.
                if (labelIsExist == false)
                {
                    comboBoxForShouXuFei.Text = MyGlobalClass.obrivexAppName;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Counts are read and the parameter collection is cleared before the database is sent. The
        /// send is asynchronous, and its completion is reported in
        /// client1ForLocal_SendDataBaseCompleted.
        /// </summary>
        void ClientsInit(YouHuaDataBaseNeed youHuaDataBaseNeed)
        {
            int countInt = 0, countOfSquence = 0, countOfPc = 0, countOfCloud = 0;
            this.GetCountForContagories(out countInt, out countOfSquence, out countOfPc, out countOfCloud);
            this.CanShuObserCollClear();

            client1ForLocal.SendDataBaseAsync(youHuaDataBaseNeed, "deGuo");
            if (countInt + countOfSquence + countOfPc + countOfCloud > 0)
            {
                Task.Factory.StartNew(() =>
                {

                }).ContinueWith(None =>
                {

                }, CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, UiScheduler);

            }
        }



        /// <summary>
        /// Handlers are attached once, right after the client is created. Attaching them again on
        /// the same client would run each completion handler more than once.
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

        private void client1ForLocal_SendDataBaseCompleted(object sender, SendDataBaseCompletedEventArgs e)
        {
            string functionName = "优化信息传输给服务器中。";
            try
            {
                if (e.Error == null)
                {
                    WriteLine(functionName);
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
        private void client1ForLocal_SendDataBaseForTransPipeCompleted(object sender, SendDataBaseForTransPipeCompletedEventArgs e)
        {
            string functionName = "优化信息传输给服务器中。";
            try
            {
                if (e.Error == null)
                {
                    WriteLine(functionName);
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
            // Asks for twice the logical CPU count of parameter sets up front, which gives each
            // logical core a second batch queued behind the one it is working on.
            int countOfSend = (int)(Wmi.countOfLogicCpu * 2);
            GetCanShuObserCollCacheCount(countOfSend);

            // Polls until youHuaWorkingBool is cleared. Each pass asks for results and then for
            // the server's cache count, with 200 ms between calls. Each completion arrives through
            // its own event handler.
            Task.Factory.StartNew(() =>
            {
                while (youHuaWorkingBool)
                {
                    client1ForLocal.GetJieGuoAsync();
                    Thread.Sleep(200);
                    client1ForLocal.GetCountForCanSheToCacheAsync();
                    Thread.Sleep(200);
                }
            });
        }

        /// <summary>
        /// Nothing is sent when the requested count is zero or negative, or when the cache yields
        /// an empty batch.
        /// </summary>
        void ObrivexClient1SendCanShuList(int countOfSend)
        {
            if (countOfSend > 0)
            {
                List<List<CanShu>> canShuListList = GetMoShiCanShuListListCollCache(countOfSend);
                if (canShuListList.Count > 0)
                {
                    client1ForLocal.SendCanShuListListAsync(canShuListList);
                }
            }

        }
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

        private void client1ForLocal_GetCountForCanSheToCacheCompleted(object sender, GetCountForCanSheToCacheCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    // A positive result is the number of parameter sets the server can take into
                    // its cache, and it triggers the next batch. Zero means the server is full, so
                    // nothing is sent.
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
        private void client1ForLocal_GetJieGuoCompleted(object sender, GetJieGuoCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    // Empty result polls are ignored, so the log only records batches that
                    // actually hold results.
                    if (e.Result.Count > 0)
                    {
                        LogDataGridClass logDataGridClass = new LogDataGridClass();
                        logDataGridClass.xinXiTime = DateTime.Now.ToString();
                        string textInfo = "显示结果:" + e.Result.Count.ToString();
                        logDataGridClass.textInfo = textInfo;
                        AddLogDataGridClass(logDataGridClass);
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

        /// <summary>
        /// Returns at once on an empty list, so dateTimeForLastJieGuo only moves forward when real
        /// results arrive.
        /// </summary>
        void ObrivexClientsGetYouHuaJieGuo(List<YouHuaReturnClass> youHuaReturnList, string diYu)
        {
            if (youHuaReturnList.Count < 1)
            {
                return;
            }
            dateTimeForLastJieGuo = DateTime.Now;
            if (clientIsCloundTiGongBool == false)
            {
                //保存获得的优化结果数据-只有非云服务端做此功能 共同被调函数
                for (int f = 0; f < youHuaReturnList.Count; f++)
                {
                    // If any result carries a youHuaBaseInfo that does not match the current
                    // project key, the whole batch is dropped and nothing is saved. This keeps
                    // results from an earlier optimization run out of the grids.
                    if (VsString.DuiBi_NotEqual(youHuaReturnList[f].youHuaBaseInfo.ToString(), keyForYouHuaProjectAndDirPath))
                    {
                        return;
                    }
                }

                // The project key is written to client.rcs only after the batch has passed the key
                // check.
                File.WriteAllText(obrivexAppStartPath + @"\client.rcs", keyForYouHuaProjectAndDirPath);
                for (int f = 0; f < youHuaReturnList.Count; f++)
                {
                    youHuaReturnList[f].youHuaReturnZiDuan.diYu = diYu;
                }

                GetClientSuiJiChuShiZhiFromConfigForFiles(ref youHuaReturnList);
                for (int f = 0; f < youHuaReturnList.Count; f++)
                {
                    // The equity list and the order-detail strings are cleared once the config
                    // values have been applied and before the results reach the grids. This keeps
                    // the large per-result data out of the stored rows.
                    youHuaReturnList[f].obrivexQuanYiList = null;
                    youHuaReturnList[f].orderMinXiDataGridStringSzList = null;
                }

                DataGridChange.ObrivexOptimizationResultReceived(youHuaReturnList);
                ObservCollClear();
                // When the grid has not been changed, the results go to the live grids. Otherwise
                // they are only saved through SaveDataGridViewYouHuaJieGuo.
                if (!DataGridChange.dataGridChangedBool)
                {
                    OptimizationResultReceived(youHuaReturnList);
                    ReceivedOptimizationResult(youHuaReturnList);
                }
                else
                {
                    SaveDataGridViewYouHuaJieGuo(youHuaReturnList);
                }
            }
            else
            {
                // A cloud provider client only forwards the results and does not save them.
                DataGridChange.ObrivexOptimizationResultReceived(youHuaReturnList);
            }
        }



    }
}
