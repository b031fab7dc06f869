/*
 * Runs the client side of a cloud task queue through the WCF client clientForCloundTaskReq.
 * ClientForCloundTaskReqStartYouHua logs in and asks for the queue position and machine list. When
 * nobody is ahead, computer rows have capacity and optimization is running, the database is
 * uploaded, and its completion sends every stored byte block in the background. Each byte-block
 * completion that returns true sends a parameter batch and starts one-second loops polling results
 * and queue position while youHuaWorkingBool stays true. The shared jqbCloundSetDataGridCollection
 * holds the computer rows, which mirror server machines by MAC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.ServiceModel;
using RalneDex.ServiceForClientTaskReq;
using SolbeTix;
using Microsoft.Win32;
using System.IO.IsolatedStorage;
using System.Threading;
using System.Threading.Tasks;
using ObrivexOrder;

namespace RalneDex
{
    public partial class MainWindow : Window,Service3ForSubDataBase.IMySubscriptionService3Callback
    {
        #region ClientForCloundTaskReq
        /// <summary>
        /// Handles the reply to the login-and-count call: it may start the database upload, copies
        /// the queue count into every computer row and reconciles those rows with the server's
        /// machine list.
        /// </summary>
        private void clientForCloundTaskReq_ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompleted(object sender, ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompletedEventArgs e)
        {
            try
            {
                // The first computer row supplies jqbYunCount for the upload check; if no computer
                // row exists, this freshly constructed instance is checked instead.
                ObrivexCloundSetDataGrid dg = new ObrivexCloundSetDataGrid();
                for (int i = 0; i < jqbCloundSetDataGridCollection.Count; i++)
                {
                    ObrivexCloundSetDataGrid s = jqbCloundSetDataGridCollection[i];
                    if (s.jqbYunType == @"計算機")
                    {
                        dg = jqbCloundSetDataGridCollection[i];//取得计算机主数据
                        break;
                    }
                }
                if (e.Error == null)
                {
                    if (e.Result.loginBool)
                    {
                        int coutOfBeforeme = e.Result.countOfBeforeMe;
                        // The upload decision is taken under lockObj, so it is serialized with any
                        // other code holding the same lock.
                        lock (lockObj)//锁
                        {
                            // Uploads only when the count ahead is below one, the computer row has
                            // a positive jqbYunCount and optimization is running. For example, a
                            // count of 0 with jqbYunCount 4 uploads, while a count of 2 does not.
                            if (coutOfBeforeme < 1 && dg.jqbYunCount > 0 && youHuaWorkingBool)
                            {
                                this.JqbClientForCloundTaskReqSendDataBaseAsync();
                                this.QuXianLabelContentStateText = "先传数据库，后传目录" + e.Result.ToString();
                            }
                        }
                        //刷新所有计算机数据状态
                        for (int i = 0; i < jqbCloundSetDataGridCollection.Count; i++)
                        {
                            ObrivexCloundSetDataGrid s = jqbCloundSetDataGridCollection[i];
                            if (s.jqbYunType == @"計算機")
                            {
                                // Every computer row gets the same count; the queue-poll handler
                                // reads these values before overwriting them.
                                s.paiduiCountForCloudGrid = e.Result.countOfBeforeMe;
                            }
                        }
                        this.JqbCloundSupperMachineAddDelAndUpdate(e.Result.machineInfoListForClound);//更新计算机表
                    }
                    else
                    {
                        this.QuXianLabelContentStateText = "账户验证错误";
                    }
                }
                else
                {
                    // A reconnect is attempted only when the channel is Faulted; other errors
                    // leave the status text unchanged.
                    if (this.clientForCloundTaskReq.State == CommunicationState.Faulted)
                    {
                        this.QuXianLabelContentStateText = "通讯错误:" + e.Error.ToString();
                        this.JqbClientForCloundTaskReqReconnect();//必须要在里面重新建立链接后再运行.此时若在此改后可能链接未及时建立
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Reports the outcome of the external IP and port query on the status label, showing the
        /// error text on failure and the returned value on success.
        /// </summary>
        private void clientForCloundTaskReq_GetWaiWangIpAndPortCompleted(object sender, GetWaiWangIpAndPortCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.QuXianLabelContentStateText = "通讯错误:" + @"查询不到外网IP和端口" + e.Error.ToString();
                return;
            }
            this.QuXianLabelContentStateText = @"已允许客户机协助计算. 计算机外网IP" + e.Result;
        }
        /// <summary>
        /// Makes the computer rows match the server list in two passes: update or add rows by MAC,
        /// then remove computer rows whose MAC the server no longer reports.
        /// </summary>
        void JqbCloundSupperMachineAddDelAndUpdate(List<ObrivexMachineInfo> jqbSupperMachineList)
        {
            //更新计算机
            for (int i = 0; i < jqbSupperMachineList.Count; i++)//从服务器得到的MAC列表，必须要删除多余的无用MAC
            {
                var m = jqbSupperMachineList[i];
                // The address is copied from uri before matching, so both updated rows and newly
                // added rows receive it.
                m.ipAdress = m.uri;

                bool exist = false;
                for (int j = 0; j < jqbCloundSetDataGridCollection.Count; j = j + 1)
                {
                    ObrivexCloundSetDataGrid f = jqbCloundSetDataGridCollection[j];
                    // Only computer rows are matched, and only the first row with the same MAC is
                    // updated.
                    if (f.jqbYunType == @"計算機" && f.jqbServerMac == m.mac)//从服务器返回的计算机MAC与本地有相同之处
                    {
                        f.JqbSetMachineInfo(m);
                        exist = true;
                        break;
                    }
                }
                //从服务器得到的目录列表MAC值，在用户表格中不存在，添加进去
                if (!exist)
                {
                    jqbCloundSetDataGridCollection.Add(new ObrivexCloundSetDataGrid(this, m));
                }
            }
            //将不存在的计算机从表格中删除掉
            List<string> serverMacList = new List<string> { };
            for (int i = 0; i < jqbSupperMachineList.Count; i++)
            { serverMacList.Add(jqbSupperMachineList[i].mac); }
            //得到无用目录用来与服务器上不存在的目录对应，然后删除
            List<string> unrealMacList = new List<string> { };
            // Stale MACs are collected first and removed afterwards, so the collection is not
            // changed while it is being scanned.
            for (int i = 0; i < jqbCloundSetDataGridCollection.Count; i++)
            {
                ObrivexCloundSetDataGrid f = jqbCloundSetDataGridCollection[i];
                if (f.jqbYunType == @"計算機" && !serverMacList.Contains(f.jqbServerMac))
                {
                    unrealMacList.Add(f.jqbServerMac);
                }
            }
            //删除不存在的目录
            for (int i = 0; i < unrealMacList.Count; i++)
            {
                // Each entry removes the first row carrying that MAC. Two local computer rows
                // sharing a MAC the server lacks add two entries, so both rows are removed.
                for (int j = 0; j < jqbCloundSetDataGridCollection.Count; j++)
                {
                    if (jqbCloundSetDataGridCollection[j].jqbServerMac == unrealMacList[i])
                    {
                        jqbCloundSetDataGridCollection.RemoveAt(j);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Starts a round only when jqbCloundQiYongBool is set; the request uses guid and the guest
        /// credentials, and its reply arrives in the login-completed handler.
        /// </summary>
        public void ClientForCloundTaskReqStartYouHua()
        {
            if (jqbCloundQiYongBool)
            {
                this.clientForCloundTaskReq.ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListAsync(guid, userNameguest, userPasswordguest);//调用服务前,通知其所有计算机开始寻找任务
                LogDataGridClass log = new LogDataGridClass();
                log.logItem = @"调用云计算任务请求登陆计数服务";
                log.logContent = DateTime.Now.ToString();
                this.JqbLogInsertDispatcher(log);
            }
            else
            {
                this.QuXianLabelContentStateText = @"请先开启云端集群使用服务";
            }
        }
        #region checkBox
        /// <summary>
        /// Each checkbox handler sets its own flag and then calls ObrivexCloundQiYongBoolSer;
        /// exceptions are shown in a message box.
        /// </summary>
        private void checkBoxForCloundSiYou_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.jqbCloundSiYouQiYongBool = true;
                this.ObrivexCloundQiYongBoolSer();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void checkBoxForCloundSiYou_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.jqbCloundSiYouQiYongBool = false;
                this.ObrivexCloundQiYongBoolSer();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// This flag is the one ClientForCloundTaskReqStartYouHua checks before starting.
        /// </summary>
        private void checkBoxForCloundGongYou_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.jqbCloundQiYongBool = true;
                this.ObrivexCloundQiYongBoolSer();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void checkBoxForCloundGongYou_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                this.jqbCloundQiYongBool = false;
                this.ObrivexCloundQiYongBoolSer();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Runs once per queue-position poll and decides whether a finished queue lets this client
        /// upload its database again.
        /// </summary>
        private void clientForCloundTaskReq_ReqTaskPaiDuiCompleted(object sender, ReqTaskPaiDuiCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    #region 将排队计数转到相关位置

                    // A computer row still holding a count above zero means this client was queued
                    // behind others; only a count that drops below one from there uploads the
                    // database again, not the zero polled while this client's own task runs.
                    bool paiDuiBool = false;
                    for (int i = 0; i < jqbCloundSetDataGridCollection.Count; i++)
                    {
                        ObrivexCloundSetDataGrid s = jqbCloundSetDataGridCollection[i];
                        if (s.jqbYunType == @"計算機")
                        {
                            paiDuiBool |= s.paiduiCountForCloudGrid > 0;
                            s.paiduiCountForCloudGrid = e.Result;
                        }
                    }

                    #endregion


                    //如果计数小于1，说明前面完成的客户机已经交齐计算数量，可以传入下一批优化任务集合
                    if (e.Result < 1 && paiDuiBool)
                    {
                        // Example: the computer rows held 2 and the poll returns 0, so paiDuiBool
                        // is true and the database is sent again. The next poll returns 0 with the
                        // rows already at 0, so only the count is logged.
                        LogDataGridClass log = new LogDataGridClass();
                        log.logItem = ("云计算任务请求登陆计数服务返回的验证数字：" + e.Result);
                        log.logContent = DateTime.Now.ToString();
                        JqbLogInsertDispatcher(log);
                        this.JqbClientForCloundTaskReqSendDataBaseAsync();
                        LogDataGridClass log2 = new LogDataGridClass();
                        log2.logItem = @"auto是否代表某个计算机";
                        log2.logContent = DateTime.Now.ToString();
                        JqbLogInsertDispatcher(log2);
                    }
                    else
                    {
                        LogDataGridClass log4 = new LogDataGridClass();
                        string message = "云计算排队前面计算机数量:" + e.Result;
                        log4.logItem = message;
                        log4.logContent = DateTime.Now.ToString();
                        JqbLogInsertDispatcher(log4);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #region send大数据库
        /// <summary>
        /// Takes the transfer object from youHuaDataBaseNeedForTransPipe and sends it with guid and
        /// the credentials; completion is handled by clientForCloundTaskReq_SendDataBaseCompleted.
        /// </summary>
        void JqbClientForCloundTaskReqSendDataBaseAsync()
        {
            YouHuaDataBaseNeedForTransTcp transDataBaseForClound = this.youHuaDataBaseNeedForTransPipe.JqbGetTransInfoForYouHua();//通讯用，转换大数据集合至本机优化计算机
            clientForCloundTaskReq.SendDataBaseAsync(guid, transDataBaseForClound, this.userNameguest, this.userPasswordguest);
        }
        private void clientForCloundTaskReq_SendDataBaseCompleted(object sender, SendDataBaseCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    LogDataGridClass log = new LogDataGridClass();
                    log.logItem = @"后台发送字节数据";
                    log.logContent = DateTime.Now.ToString();
                    JqbLogInsertDispatcher(log);
                    //后台逐个发送字节数据，每次间隔200毫秒
                    Task.Factory.StartNew(() =>
                        {
                            int i = 0;
                            // The keys are copied into a list before sending; each value is looked
                            // up by its key at the moment it is sent.
                            List<string> keys = this.youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll.Keys.ToList();
                            int cout = keys.Count;
                            while (i < cout)
                            {
                                // Each call's completion raises
                                // clientForCloundTaskReq_SendBytesCompleted, so every block that
                                // succeeds can start a parameter send and new polling loops.
                                this.clientForCloundTaskReq.SendBytesAsync(guid, this.userNameguest, this.userPasswordguest, keys[i], this.youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll[keys[i]]);
                                i++; 
                                // Calls are spaced 200 ms apart, and the loop does not wait for
                                // earlier sends to complete.
                                Thread.Sleep(200);
                            }
                        });
                }
                else
                {
                    MessageBox.Show("执行优化前上传数据库通讯出错：" + e.Error.ToString().ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion
        #region Send补充数据块
        /// <summary>
        /// Shows the byte-send result on the status label; only a true result goes on to send
        /// parameters and start polling.
        /// </summary>
        private void clientForCloundTaskReq_SendBytesCompleted(object sender, SendBytesCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                this.QuXianLabelContentStateText = "补充字节成功" + "：" + e.Result;
                if (e.Result)
                {
                    // The batch size comes from the summed capacity of the computer rows.
                    int numCanALl = this.JqbGetCountOfSendForClound();
                    this.JqbClientCloundTaskReqSendCanShuList(countOfSend: numCanALl);//发送第一波参数列表集
                    Task.Factory.StartNew(() =>
                        {
                            // Results are requested once per second until youHuaWorkingBool turns
                            // false, and each call is started without waiting for the previous
                            // one.
                            while (youHuaWorkingBool)
                            {
                                clientForCloundTaskReq.GetJieGuoAsync(guid, this.userNameguest, this.userPasswordguest);
                                Thread.Sleep(1000);
                            }
                        });
                    Task.Factory.StartNew(() =>
                        {
                            while (youHuaWorkingBool)
                            {
                                // These queue polls feed
                                // clientForCloundTaskReq_ReqTaskPaiDuiCompleted, which can trigger
                                // the next upload.
                                clientForCloundTaskReq.ReqTaskPaiDuiAsync(guid, this.userNameguest, this.userPasswordguest);
                                Thread.Sleep(1000);
                            }
                        });
                }
            }
        }
        #endregion
        /// <summary>
        /// Sums jqbYunCount over computer rows and doubles it; for example, rows of 3 and 4 give
        /// 14.
        /// </summary>
        int JqbGetCountOfSendForClound()
        {
            float numSum = 0;
            for (int i = 0; i < jqbCloundSetDataGridCollection.Count; i++)
            {
                ObrivexCloundSetDataGrid s = jqbCloundSetDataGridCollection[i];
                if (s.jqbYunType == @"計算機")
                {
                    numSum += s.jqbYunCount;
                }
            }
            // The cast drops any fraction, so a sum of 2.7 gives 5.
            int numCanALl = (int)(numSum * 2);
            return numCanALl;
        }
        /// <summary>
        /// Sends nothing when countOfSend is zero or negative, or when the builder returns no
        /// parameter lists.
        /// </summary>
        void JqbClientCloundTaskReqSendCanShuList(int countOfSend)
        {
            if (countOfSend > 0)
            {
                List<List<CanShu>> canshuList = JqbGetCanShuListListForSuanFa(countOfSend);//按照当前系统运行负荷度确定新增参数集
                if (canshuList.Count > 0)
                {
                    clientForCloundTaskReq.SendCanShuListListAsync(guid, canshuList, this.userNameguest, this.userPasswordguest);//发送优化任务列表
                }
            }
        }
        #endregion
    }
}
