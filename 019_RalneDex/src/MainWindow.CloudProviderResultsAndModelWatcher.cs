/*
 * Handles two asynchronous cloud-service replies and refreshes the model list when watched files
 * change. When parameter lists arrive, they are stored, the results pending upload are collected,
 * and a non-empty batch is sent back; the send's outcome is written to the log. File-change events
 * rebind the model combo box, then check the current selection against the built-in and custom
 * model dictionaries, clear it if it is no longer present, and refresh the dependent display.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using RalneDex.Service3ForSubDataBase;
using System.Windows.Markup;
using ZendeVo;
using ObservableClass;
using ObrivexQiHuoClass;
using ClientMethodClass;
using LorvaRia;
using System.Data.SqlClient;//20150203
using System.Security.Principal;
using System.Security.Cryptography;//20150319
using System.Threading.Tasks;
using System.Data.Common;
using RenveNix;

using ZenraRel;//20150910 增加一个用于获得版本信息的DLL,这样其他DLL可以有版本信息

namespace RalneDex
{
    public partial class MainWindow : System.Windows.Window, Service3ForSubDataBase.IMySubscriptionService3Callback, System.Windows.Markup.IComponentConnector
    {

        //20150412 专用于订阅主函数云端提供函数添加,回调函数(只有请求参数返回时)
        private void clientForCloundTiGong_RequestCanShuListListCompleted(object sender, ServiceForCloundTiGongClient.RequestCanShuListListCompletedEventArgs e)//20150527 WCF由自带的变为自定义代理
        {
            // Replies with an error, and replies with a null result, are silently ignored: nothing
            // is stored, logged or sent.
            if (e.Error == null)
            {
                if (e.Result != null)
                {
                    // The received lists are stored before the pending results are read, so the
                    // send below works on state that already includes this reply.
                    ObrivexCanShuDictConHelp.ObrivexCanShuListListAdd(e.Result);

                    List<YouHuaReturnClass> youHuaReturnList = YouHuaReturnClassDictConHelp.ObrivexGetYouHuaReturnListToSend();

                    // One log entry gathers the Beijing time and the two counts, and is inserted
                    // once the entry is complete.
                    LogDataGridClass log = new LogDataGridClass();
                    Working.AddListLog(log, (QiHuoTime.GetBeiJingTime()).ToString());
                    LogDataGridClass dt=log;
                            Working.AddListLog(dt, "RequestYouHuaList:" + e.Result.Count.ToString() + " LastCanShuList:" + youHuaReturnList.Count.ToString());
                        JqbLogInsertDispatcher(log);
                        // A send is made only when there is at least one result; its reply arrives
                        // in clientForCloundTiGong_SendJieGuoCompleted.
                        if (youHuaReturnList.Count > 0)
                        {
                                clientForCloundTiGong.SendJieGuoAsync(guid, passwordBoxForCloundShouQuan.Password, jqbTaskWorkingBiaoShi, youHuaReturnList);
                        }
                }
            }

        }

        //20150527 WCF替换 专用于提交优化主函数及其参数的数据库，回调函数
        private void clientForCloundTiGong_SendJieGuoCompleted(object sender, ServiceForCloundTiGongClient.SendJieGuoCompletedEventArgs e)
        {
            // On success the service's returned value is logged; on failure the error message is
            // logged instead.
            if (e.Error == null)
            {
                LogDataGridClass log = new LogDataGridClass();
                Working.AddListLog(log, (QiHuoTime.GetBeiJingTime()).ToString());
                Working.AddListLog(log, "Sendjieguo8888888" + e.Result.ToString());
                JqbLogInsertDispatcher(log);
            }
            else
            {
                LogDataGridClass log = new LogDataGridClass();
                Working.AddListLog(log, (QiHuoTime.GetBeiJingTime()).ToString());
                Working.AddListLog(log, "Sendjieguo Failed!"+"\n" + e.Error.Message.ToString());//20150924
                JqbLogInsertDispatcher(log);
            }
        }

        private void JqbFileWatchersInit()
        {
            obrivexFilesWatcherForTest.FileWatchersInitAndDllBytesLoad();
            // The handler is attached after initialization, so changes raised while initialization
            // is still running reach no handler.
            obrivexFilesWatcherForTest.ChangeEvent += jqbFilesWatcher_ChangeEvent;
        }

        private void jqbFilesWatcher_ChangeEvent(object sender, EventArgs e)
        {
            // The task is created unstarted so the continuation can be attached before it runs.
            Task task = new Task(() =>
                {
                YouHuaDllControlForh.ListBindMoXingToComboBox(comboBoxForEa, obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi, obrivexZhiBiaoMoXingInfoDictForMoXingDiy);
                });

            // The continuation runs on UiScheduler, and only if the binding task finished without
            // fault or cancellation.
            task.ContinueWith(resultTask =>
                {
                    string eaSelectedStr = (string)comboBoxForEa.SelectedItem;
                    bool eaFound = false;
                    // The selection counts as valid if the key is in either dictionary, checking
                    // the built-in one first.
                    if(obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi.ContainsKey(eaSelectedStr))
                    {
                        eaFound = true;
                    }
                    else if (obrivexZhiBiaoMoXingInfoDictForMoXingDiy.ContainsKey(eaSelectedStr))
                    {
                        eaFound = true;
                    }
                    if (!eaFound)
                    {
                        //20150212 使用WCF后添加的
                        comboBoxForEa.SelectedIndex = -1;

                    }
                    // The display refresh runs whether or not the selection was cleared.
                    JqbCanShuDataGridAndOthersShowUpdate();//20150625 将本函数的代码移动到它下面定义的方法内
                },
                CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, UiScheduler);

            task.Start();
        }
    }
}
