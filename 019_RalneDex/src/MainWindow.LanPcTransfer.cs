/*
 * Handles the completion callbacks of the asynchronous client that hands optimisation work to
 * another machine on the internal network. When a queue check (ReqTaskPaiDui) returns zero or
 * less, the database from youHuaDataBaseNeedForTransPipe is sent. Its completion then starts a
 * background task that sends a batch of CanShu lists sized from the row's data. Every request
 * carries its ObrivexCloundSetDataGrid row as user state, so each callback can recover the row,
 * its password and its YouHuaNo for logging. A probe callback copies machine details into the row,
 * limits how often logins are repeated through loginTimeDict under lockObj, and hides the machine
 * on error, while results from GetJieGuo are passed on tagged "jqbNeiWang".
 */
using System;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Net.Sockets;
using System.Security.Cryptography;
using ObrivexOrder;
using System.Collections.Concurrent;

namespace RalneDex
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window, RalneDex.Service3ForSubDataBase.IMySubscriptionService3Callback
    {
        #region 新网闸数据库发送

        /// <summary>
        /// Stores the returned queue count on the row as paiDuiCount and sends the database only
        /// when that count is zero or below; a positive count only logs that the request is still
        /// queued.
        /// </summary>
        private void clientForNeiWang_ReqTaskPaiDuiCompleted(object sender, RalneDex.ServiceReference2ForOtherPc.ReqTaskPaiDuiCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    // The user state is the row supplied when the request was issued; if it is
                    // missing or of another type, a successful result is ignored.
                    ObrivexCloundSetDataGrid cloundDataGrid = e.UserState as ObrivexCloundSetDataGrid;
                    if (cloundDataGrid != null)
                    {
                        cloundDataGrid.paiDuiCount = e.Result;
                        // For example, a result of 0 sends the database now, while a result of 3
                        // only writes the "queued" log entry.
                        if (e.Result <= 0)
                        {
                            //打印日志
                            LogDataGridClass jqbLogDataGridClass = new LogDataGridClass();
                            jqbLogDataGridClass.jqbUInfo = "jqbWarning 请求发送云端数据文件 " + "台数：" + cloundDataGrid.count + " 路径名：" + cloundDataGrid.YouHuaNo + " 待调度：" + e.Result;
                            jqbLogDataGridClass.jqbDateTimeInfo = DateTime.Now.ToString();
                            JqbLogInsertDispatcher(jqbLogDataGridClass);

                            // The sender is the client that made the request, so the database goes
                            // to the same machine that answered the queue check.
                            var client2Tmp = sender as RalneDex.ServiceReference2ForOtherPc.Service2ForOtherPcClient;
                            if (client2Tmp != null)
                            {
                                JqbClient2ForNeiWangSendDataBaseAnsyc(cloundDataGrid, client2Tmp);

                                //打印日志
                                jqbLogDataGridClass = new LogDataGridClass();
                                jqbLogDataGridClass.jqbUInfo = "jqbWarning 发送云端数据文件 路径名：" + cloundDataGrid.YouHuaNo;
                                jqbLogDataGridClass.jqbDateTimeInfo = DateTime.Now.ToString();
                                JqbLogInsertDispatcher(jqbLogDataGridClass);
                            }
                        }
                        else
                        {
                            var jqbLogDataGridClass = new LogDataGridClass();
                            jqbLogDataGridClass.jqbUInfo = "jqbWarning 请求发送云端数据文件排队中 路径名：" + cloundDataGrid.YouHuaNo;
                            jqbLogDataGridClass.jqbDateTimeInfo = DateTime.Now.ToString();
                            JqbLogInsertDispatcher(jqbLogDataGridClass);
                        }
                    }
                }
                else
                {
                    // The cast can yield null here, and that null is passed on unchanged together
                    // with the sender and the error text.
                    var cloundDataGrid = e.UserState as ObrivexCloundSetDataGrid;
                    var errorMessage = e.Error.Message;
                    JqbLogInsertMethod(sender, cloundDataGrid, errorMessage);
                }
            }
            catch (Exception ex)
            {
                // Exceptions stop in the handler and go to the exception log file, so they never
                // reach the code that raised the completion event.
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Returns passwordIn unless it is null, empty or whitespace; for example "  " falls back
        /// to userPasswordguest.
        /// </summary>
        public string JqbPasswordGet(string passwordIn)
        {
            if (!string.IsNullOrWhiteSpace(passwordIn))
            {
                return passwordIn;
            }
            return this.userPasswordguest;
        }

        private void JqbClient2ForNeiWangSendDataBaseAnsyc(ObrivexCloundSetDataGrid cloundDataGrid, RalneDex.ServiceReference2ForOtherPc.Service2ForOtherPcClient client2Tmp)
        {
            // The transfer description is fetched again on every send instead of being cached on
            // the row.
            YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp = youHuaDataBaseNeedForTransPipe.JqbGetTransInfoForYouHua();

            // The row is passed as user state so that clientForNeiWang_SendDataBaseCompleted can
            // recover it and start the CanShu transfer.
            client2Tmp.SendDataBaseAsync(macForLocalForNeiWangUse, youHuaDataBaseNeedForTransTcp, userNameguest, this.JqbPasswordGet(cloundDataGrid.userPassword), cloundDataGrid);
        }

        /// <summary>
        /// After the server confirms the database, the first CanShu batch is sent from a
        /// thread-pool task so that the completion callback returns at once.
        /// </summary>
        private void clientForNeiWang_SendDataBaseCompleted(object sender, RalneDex.ServiceReference2ForOtherPc.SendDataBaseCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    //打印日志
                    LogDataGridClass jqbLogDataGridClass = new LogDataGridClass();
                    jqbLogDataGridClass.jqbUInfo = "jqbWarning 发送数据库到服务器完成 ";
                    jqbLogDataGridClass.jqbDateTimeInfo = DateTime.Now.ToString();
                    JqbLogInsertDispatcher(jqbLogDataGridClass);

                    //发送优化计算数据库到服务器
                    var client2Tmp = sender as RalneDex.ServiceReference2ForOtherPc.Service2ForOtherPcClient;
                    if (client2Tmp != null)
                    {
                        var cloundDataGrid = e.UserState as ObrivexCloundSetDataGrid;
                        if (cloundDataGrid != null)
                        {
                            //创建一个新线程执行
                            Task.Factory.StartNew(()
                            =>
                            {
                                // Failures inside the task are written to the grid log, because
                                // the outer catch does not cover code that runs on the task.
                                try
                                {
                                    //打印日志
                                    LogDataGridClass jqbLogDataGridClassInTask = new LogDataGridClass();
                                    jqbLogDataGridClassInTask.jqbUInfo = "jqbWarning 请求线程 发送comcanshuListIndex文件到服务器 ";
                                    jqbLogDataGridClassInTask.jqbDateTimeInfo = DateTime.Now.ToString();
                                    JqbLogInsertDispatcher(jqbLogDataGridClassInTask);

                                    // Convert.ToInt32 rounds to the nearest value, with halves
                                    // going to the even number: 10 rows give 12.5, which becomes
                                    // 12, and 3 rows give 3.75, which becomes 4.
                                    var countOfSend = Convert.ToInt32(cloundDataGrid.jqbCanShuDataGridCollection.Count * 1.25f);
                                    JqbClient2SendCanShuList(countOfSend, client2Tmp, cloundDataGrid);
                                }
                                catch (Exception ex)
                                {
                                    LogDataGridClass jqbLogDataGridClassInTask = new LogDataGridClass();
                                    jqbLogDataGridClassInTask.jqbUInfo = "jqbError 错误 请求线程 发送comcanshuListIndex文件到服务器 错误：" + ex.Message;
                                    JqbLogInsertDispatcher(jqbLogDataGridClassInTask);
                                }
                            });
                        }
                    }
                }
                else
                {
                    // A failed database send only writes the file log; no CanShu transfer starts.
                    ZendeVo.ObrivexLog.WriteExceptionLogFile("jqbWarning " + "错误 JqbClient_GetDataBaseCompleted " + e.Error.Message.ToString());
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Runs only when the service returns true. It sends one batch straight away and then
        /// starts JqbClient2SendCanShuListLoop on a separate task with the same client and row.
        /// </summary>
        private void clientForNeiWang_SendBytesCompleted(object sender, RalneDex.ServiceReference2ForOtherPc.SendBytesCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    if (e.Result)
                    {
                        var client2Tmp = sender as RalneDex.ServiceReference2ForOtherPc.Service2ForOtherPcClient;
                        if (client2Tmp != null)
                        {
                            var cloundDataGrid = e.UserState as ObrivexCloundSetDataGrid;
                            if (cloundDataGrid != null)
                            {
                                // The cast truncates instead of rounding, so a canShuCount of 3
                                // gives 3.75, which becomes 3, unlike the rounding used after the
                                // database send.
                                int countOfSend = (int)(cloundDataGrid.canShuCount * 1.25f);
                                JqbClient2SendCanShuList(countOfSend, client2Tmp, cloundDataGrid);

                                Task.Factory.StartNew(() => JqbClient2SendCanShuListLoop(client2Tmp, cloundDataGrid));
                            }
                        }
                    }
                }
                else
                {
                    ZendeVo.ObrivexLog.WriteExceptionLogFile(e.Error.Message.ToString());
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// A count of zero or below sends nothing, and so does an empty list from
        /// JqbGetCanShuListListForSuanFa, so the service is never called with an empty batch.
        /// </summary>
        private void JqbClient2SendCanShuList(int countOfSend, RalneDex.ServiceReference2ForOtherPc.Service2ForOtherPcClient client2Tmp, ObrivexCloundSetDataGrid cloundDataGrid)
        {
            if (countOfSend > 0)
            {
                List<List<SolbeTix.CanShu>> canshuListListInTransmitToClient = JqbGetCanShuListListForSuanFa(countOfSend);
                if (canshuListListInTransmitToClient.Count > 0)
                {
                    //传递数据文件到计算机
                    client2Tmp.SendCanShuListListAsync(macForLocalForNeiWangUse, canshuListListInTransmitToClient, userNameguest, this.JqbPasswordGet(cloundDataGrid.userPassword), cloundDataGrid);
                }
            }
        }

        /// <summary>
        /// A successful batch needs no follow-up here; only errors are recorded.
        /// </summary>
        private void clientForNeiWang_SendCanShuListListCompleted(object sender, RalneDex.ServiceReference2ForOtherPc.SendCanShuListListCompletedEventArgs e)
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
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// The count the server returns is used directly as the batch size, without the 1.25
        /// factor, and a count of zero or below sends nothing.
        /// </summary>
        private void clientForNeiWang_GetCountForCanSheToCacheCompleted(object sender, RalneDex.ServiceReference2ForOtherPc.GetCountForCanSheToCacheCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    //发送优化计算数据库到服务器
                    if (e.Result > 0)
                    {
                        var client2Tmp = sender as RalneDex.ServiceReference2ForOtherPc.Service2ForOtherPcClient;
                        if (client2Tmp != null)
                        {
                            var cloundDataGrid = e.UserState as ObrivexCloundSetDataGrid;
                            if (cloundDataGrid != null)
                            {
                                JqbClient2SendCanShuList(e.Result, client2Tmp, cloundDataGrid);
                            }
                        }
                    }
                }
                else
                {
                    ZendeVo.ObrivexLog.WriteExceptionLogFile(e.Error.Message.ToString());
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// The returned list is forwarded unchanged; the "jqbNeiWang" tag marks these results as
        /// coming from this internal-network client.
        /// </summary>
        private void clientForNeiWang_GetJieGuoCompleted(object sender, RalneDex.ServiceReference2ForOtherPc.GetJieGuoCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    List<YouHuaReturnClass> hashSetJieGuoReturn = e.Result;
                    ObrivexClientsGetYouHuaJieGuoAsync(hashSetJieGuoReturn, "jqbNeiWang");
                }
                else
                {
                    ZendeVo.ObrivexLog.WriteExceptionLogFile(e.Error.Message.ToString());
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Holding lockObj for the whole body serialises changes to the row and to loginTimeDict
        /// with other code that locks the same object.
        /// </summary>
        private void clientForNeiWang_TestDuanKouOpenBoolCompleted(object sender, RalneDex.ServiceReference2ForOtherPc.TestDuanKouOpenBoolCompletedEventArgs e)
        {
            try
            {
                ObrivexCloundSetDataGrid cloundDataGrid = e.UserState as ObrivexCloundSetDataGrid;
                if (cloundDataGrid != null)
                {
                    lock (lockObj)
                    {
                        if (e.Error == null)
                        {
                            if (e.Result != null)
                            {
                                ObrivexMachineInfo resultForMachineInfoReturn = e.Result;

                                //根据返回结果修改Datagrid
                                cloundDataGrid.cpuUserStatus = resultForMachineInfoReturn.cpuUserStatus;
                                cloundDataGrid.name = resultForMachineInfoReturn.name;
                                cloundDataGrid.cpuPinLv = resultForMachineInfoReturn.cpuPinLv;
                                cloundDataGrid.cpuHeXinCount = resultForMachineInfoReturn.cpuHeXinCount;
                                cloundDataGrid.cpuJinChengCount = resultForMachineInfoReturn.cpuJinChengCount;
                                cloundDataGrid.pinLvSum = resultForMachineInfoReturn.pinLvSum;
                                cloundDataGrid.machineInfoStrings = resultForMachineInfoReturn.machineInfoStrings;

                                // The first time a user is seen, the current time is recorded, so
                                // the elapsed time is below one second and the check below
                                // triggers an immediate login.
                                if (!loginTimeDict.ContainsKey(cloundDataGrid.userName))
                                {
                                    loginTimeDict.TryAdd(cloundDataGrid.userName, DateTime.Now);
                                }

                                var secondTimeSpan = DateTime.Now - loginTimeDict[cloundDataGrid.userName];
                                var secondTimeDouble = secondTimeSpan.TotalSeconds;
                                // A login is sent when more than 17 seconds have passed or less
                                // than 1 second has passed since the recorded time. With probes at
                                // 0 s, 5 s and 18 s, the first and last log in. A second probe
                                // within a second of the first also logs in, because the time is
                                // reset on each login.
                                if (secondTimeDouble > 17 || secondTimeDouble < 1)
                                {
                                    loginTimeDict[cloundDataGrid.userName] = DateTime.Now;

                                    var client = sender as RalneDex.ServiceReference2ForOtherPc.Service2ForOtherPcClient;
                                    if (client != null)
                                    {
                                        client.LoginAsync(macForLocalForNeiWangUse, userNameguest, this.JqbPasswordGet(cloundDataGrid.userPassword), cloundDataGrid);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // On error the row's YouHuaNo prefixes the message, and the row's
                            // jqbCloundImageTrue is cleared so the machine shows as unavailable.
                            string errorInfo = cloundDataGrid.YouHuaNo.ToString() + " jqbWarning 错误 " + e.Error.Message;
                            // The file log is written only when the grid log has entries, its
                            // newest text differs from this message, and its timestamp string
                            // differs from the current second; with an empty grid log nothing is
                            // written.
                            if (obrivexLogDataGridObsCollection.Count > 0 && obrivexLogDataGridObsCollection[0].jqbUInfo != errorInfo)
                            {
                                if (obrivexLogDataGridObsCollection[0].jqbDateTimeInfo != DateTime.Now.ToString())
                                {
                                    ZendeVo.ObrivexLog.WriteExceptionLogFile(errorInfo);
                                }
                            }
                            //禁用机器显示
                            cloundDataGrid.jqbCloundImageTrue = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }
        #endregion
    }
}
