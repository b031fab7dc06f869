#pragma warning disable 1591

namespace LordaZa {
    using ClientMethodClass;
    using SolbeTix;
    using LordaZa;
    using LordaZa.IbLoginSer4;
    using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
    using LordaZa.Service3ForQiHuo;
    using LordaZa.Service3ForZhuanFaSbujectClient;
    using LordaZa.Service6UserPasswordBaoHu;
    using LordaZa.TreeViewLabel;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Threading;

    public partial class Window1 {
        internal sealed partial class LoginControls {

            /// <summary>
            /// Only runs after the stock subscription is up. The old password must be at least 5
            /// characters and the new answer must not be empty. Each failed check writes a log line
            /// and returns without calling the service.
            /// </summary>
            public void OnChangePasswordClick2(object sender, System.Windows.RoutedEventArgs e) {
                try {
                    if (this.Host.subscribedForGupiao == false) {
                        LogHelp.LogError(Holders.StringTable.GetConstant(149562));
                        return;
                    }
                    if (passwordBoxForChangePasswordAnswerForOldPassword.Password.Length < 5) {
                        LogHelp.LogError(Holders.StringTable.GetConstant(149577));
                        return;
                    }
                    if (string.IsNullOrEmpty(textBoxForChangePasswordAnswerForAnswer.Text)) {
                        LogHelp.LogError(Holders.StringTable.GetConstant(149632));
                        return;
                    }

                    // A new client is made on each click. It uses the send and receive timeouts of
                    // the stock subscription client, so both services time out alike.
                    this.Host.clientOfService6ForUserPasswordBaoHu = new LordaZa.Service6UserPasswordBaoHu.Service6ForUserPasswordBaoHuClient();
                    this.Host.clientOfService6ForUserPasswordBaoHu.Endpoint.Binding.SendTimeout =
                        this.Host.clientofService3SubForGupiao.Endpoint.Binding.SendTimeout;
                    this.Host.clientOfService6ForUserPasswordBaoHu.Endpoint.Binding.ReceiveTimeout =
                        this.Host.clientofService3SubForGupiao.Endpoint.Binding.ReceiveTimeout;
                    // The completion handler is attached before the async call starts, so the
                    // reply cannot arrive without a handler.
                    this.Host.clientOfService6ForUserPasswordBaoHu.ChangePasswordAnswerCompleted +=
                        new System.EventHandler<LordaZa.Service6UserPasswordBaoHu.ChangePasswordAnswerCompletedEventArgs>(
                            this.Host.clientOfService6ForUserPasswordBaoHu_ChangePasswordAnswerCompleted);
                    this.Host.clientOfService6ForUserPasswordBaoHu.ChangePasswordAnswerAsync(
                        passwordBoxForChangePasswordAnswerForOldPassword.Password,
                        textBoxForChangePasswordAnswerForAnswer.Text
                        );

                } catch (System.Exception ex) {
                    LogHelp.LogError(ex.Message);
                }
            }

            /// <summary>
            /// The user name must be at least 3 characters and the reset field must not be empty.
            /// The empty-field case logs the same message key as an empty answer on change.
            /// </summary>
            public void OnResetPasswordClick(object sender, System.Windows.RoutedEventArgs e) {
                if (textBoxForUserName.Text.Length < 3) {
                    LogHelp.LogError(Holders.StringTable.GetConstant(149645));
                    return;
                }
                if (string.IsNullOrEmpty(textBoxForResetPassword.Text)) {
                    LogHelp.LogError(Holders.StringTable.GetConstant(149632));
                    return;
                }

                // The existence check and the reset are both handed to the web-service helper with
                // the shared client.
                ClientCunZaiBoolJqbFile.UserCunZaiBoolWeb(this.Host.clientOfService6ForUserCunZaiBool, textBoxForUserName.Text, textBoxForResetPassword.Text);
            }
        }

#if OTHER_VERSION
        // Closures of another version of the chart refresh (P2 list protocol, JqbOrderClass, DrawChartResult):
        // their methods are gone and nothing uses them (README, "Left out of the build").
        internal sealed class ChartContext {
            public Window1 Window;
            public string labelForTuXing;
            public bool newBarBool;
        }

        internal sealed class LabelContext {
            public int label;
        }

        /// <summary>
        /// Holds one chart update's outputs. indexOut is the read cursor into listObjectOut and
        /// starts wherever the caller set it.
        /// </summary>
        internal sealed class CanvasEventState {
            public int indexOfCanvansForEvent;
            public string moXingName;
            public int indexOut;
            public System.Collections.Generic.List<System.Collections.Generic.List<float>> quXianList;
            public System.Collections.Generic.List<float> chuiZhiXianList;
            public System.Collections.Generic.List<float> shuiPingXianList;
            public System.Collections.Generic.List<float> juXingList;
            public System.Collections.Generic.List<float> pointList;
            public System.Collections.Generic.List<string> textBlockListOut;
            public string debugStringOut;
            public System.Collections.Generic.List<ObrivexOrderClass> jqbOrderList;
        }

        internal sealed class ChartDataLoader {
            public CanvasEventState chartData;
            public LabelContext labelHolder;
            public ChartContext context;
            public string brineDorNamespaceName;
            public string brineDorClassName;
            public string brineDorMethodName;
            public System.Collections.Generic.List<object> listObjectIn;
            public System.Collections.Generic.List<object> listObjectOut;

            /// <summary>
            /// Calls the strategy method only when a proxy is registered for both this chart label
            /// and this canvas index. Otherwise listObjectOut is left as it was, and ApplyChartData
            /// draws nothing if it is still empty.
            /// </summary>
            public void InvokeDllMethod() {
                if (LordaZa.Window1.jqbProxyObjectDict.ContainsKey(context.labelForTuXing) &&
                LordaZa.Window1.jqbProxyObjectDict[context.labelForTuXing].ContainsKey(chartData.indexOfCanvansForEvent)) {
                    // The type is passed fully qualified as "namespace.class". The method gets the
                    // input list wrapped as its single argument and fills listObjectOut by
                    // reference.
                    LordaZa.Window1.jqbProxyObjectDict[context.labelForTuXing][chartData.indexOfCanvansForEvent].InvokeMethod(
                        brineDorNamespaceName + "." + brineDorClassName,
                        ref listObjectOut,
                        brineDorMethodName,
                        new object[] { listObjectIn }
                    );
                }
            }

            /// <summary>
            /// The task argument is not read. The result is applied on the UI thread at SystemIdle
            /// priority, so it runs only after pending input and rendering work.
            /// </summary>
            public void ScheduleApply(System.Threading.Tasks.Task resultTask) {
                this.context.Window.Dispatcher.BeginInvoke(new System.Action(ApplyChartData), System.Windows.Threading.DispatcherPriority.SystemIdle, null);
            }

            /// <summary>
            /// Reads listObjectOut in the order the model's entries are enumerated. Each entry
            /// whose type name is in the map takes the next slot and moves indexOut forward.
            /// Entries with unknown type names, or a null value, are skipped without taking a slot.
            /// So the model's outputs must be listed in the same order as its declared entries.
            /// </summary>
            public void ApplyChartData() {
                if (listObjectOut.Count > 0) {
                    var jqbOrderPoylicyKvpEnumerator = LordaZa.Window1.jqbJiaoYiMoXingNameAndClassNameDict[chartData.moXingName].GetEnumerator();
                    try {
                        while (jqbOrderPoylicyKvpEnumerator.MoveNext()) {
                            var jqbOrderPoylicyKvpTemp = jqbOrderPoylicyKvpEnumerator.Current;
                            string stringTemp = jqbOrderPoylicyKvpTemp.Value;
                            if (stringTemp != null) {
                                int returnValueTemp;

                                // Built on first use and kept in the static field for later calls.
                                // The key is the runtime type name as it prints, for example
                                // List`1[System.Single].
                                if (FieldIndexes.ColumnIndexMap14 == null) {
                                    var dictionaryTemp = new System.Collections.Generic.Dictionary<string, int>(8);
                                    dictionaryTemp.Add("System.Collections.Generic.List`1[System.Collections.Generic.List`1[System.Single]]", 0);
                                    // The four float-list outputs share one runtime type name. A
                                    // suffix 1 to 4 tells them apart as vertical lines, horizontal
                                    // lines, rectangles and points.
                                    dictionaryTemp.Add("System.Collections.Generic.List`1[System.Single]1", 1);
                                    dictionaryTemp.Add("System.Collections.Generic.List`1[System.Single]2", 2);
                                    dictionaryTemp.Add("System.Collections.Generic.List`1[System.Single]3", 3);
                                    dictionaryTemp.Add("System.Collections.Generic.List`1[System.Single]4", 4);
                                    dictionaryTemp.Add("System.Collections.Generic.List`1[System.String]", 5);
                                    dictionaryTemp.Add("System.String", 6);
                                    dictionaryTemp.Add("System.Collections.Generic.List`1[JqbOrder.JqbOrderClass]", 7);
                                    FieldIndexes.ColumnIndexMap14 = dictionaryTemp;
                                }
                                if (FieldIndexes.ColumnIndexMap14.TryGetValue(stringTemp, out returnValueTemp)) {
                                    switch (returnValueTemp) {
                                        case 0:
                                            // An explicit cast, so a slot of the wrong type throws
                                            // InvalidCastException here. Nothing in this method
                                            // catches it.
                                            chartData.quXianList = (System.Collections.Generic.List<System.Collections.Generic.List<float>>)listObjectOut[chartData.indexOut];
                                            chartData.indexOut++;
                                            continue;
                                        case 1:
                                            chartData.chuiZhiXianList = (System.Collections.Generic.List<float>)listObjectOut[chartData.indexOut];
                                            chartData.indexOut++;
                                            continue;
                                        case 2:
                                            chartData.shuiPingXianList = (System.Collections.Generic.List<float>)listObjectOut[chartData.indexOut];
                                            chartData.indexOut++;
                                            continue;
                                        case 3:
                                            chartData.juXingList = (System.Collections.Generic.List<float>)listObjectOut[chartData.indexOut];
                                            chartData.indexOut++;
                                            continue;
                                        case 4:
                                            chartData.pointList = (System.Collections.Generic.List<float>)listObjectOut[chartData.indexOut];
                                            chartData.indexOut++;
                                            continue;
                                        case 5:
                                            chartData.textBlockListOut = (System.Collections.Generic.List<string>)listObjectOut[chartData.indexOut];
                                            chartData.indexOut++;
                                            continue;
                                        case 6:
                                            chartData.debugStringOut = (string)listObjectOut[chartData.indexOut];
                                            chartData.indexOut++;
                                            continue;
                                        // Orders are written to the contract text block as soon as
                                        // they are read, before the chart is drawn.
                                        case 7:
                                            chartData.jqbOrderList = (System.Collections.Generic.List<ObrivexOrderClass>)listObjectOut[chartData.indexOut];
                                            this.context.Window.hetongTextBlockAppendText(labelHolder.label, chartData.jqbOrderList, SolbeTix.GlobalStaticClass.录入人自己);
                                            chartData.indexOut++;
                                            continue;
                                        default:
                                            continue;
                                    }

                                }
                            }
                        }
                    } finally {
                        jqbOrderPoylicyKvpEnumerator.Dispose();
                    }

                    this.context.Window.DrawChartResult(
                            context.labelForTuXing,
                            context.newBarBool,
                            chartData.indexOfCanvansForEvent,
                            chartData.quXianList,
                            chartData.chuiZhiXianList,
                            chartData.shuiPingXianList,
                            chartData.juXingList,
                            chartData.pointList,
                            chartData.textBlockListOut,
                            chartData.debugStringOut
                        );

                }
            }
        }

        /// <summary>
        /// Same work as ChartDataLoader, but the output layout is fixed rather than driven by the
        /// model's entry list. Exceptions are logged rather than thrown, and a stopwatch is reset
        /// when each apply ends.
        /// </summary>
        internal sealed class AsyncChartDataLoader {
            public CanvasEventState chartData;
            public LabelContext labelHolder;
            public ChartContext context;
            public bool moXingBool;
            public System.Diagnostics.Stopwatch sw;
            public string brineDorNamespaceName;
            public string brineDorClassName;
            public string brineDorMethodName;
            public System.Collections.Generic.List<object> listObjectIn;
            public System.Collections.Generic.List<object> listObjectOut;

            /// <summary>
            /// Any exception from the strategy method is logged, and listObjectOut keeps whatever
            /// it held before.
            /// </summary>
            public void TryInvokeDllMethod() {
                try {
                    if (LordaZa.Window1.jqbProxyObjectDict.ContainsKey(context.labelForTuXing) &&
                        LordaZa.Window1.jqbProxyObjectDict[context.labelForTuXing].ContainsKey(chartData.indexOfCanvansForEvent)) {
                        LordaZa.Window1.jqbProxyObjectDict[context.labelForTuXing][chartData.indexOfCanvansForEvent].InvokeMethod(
                            brineDorNamespaceName + "." + brineDorClassName,
                            ref listObjectOut,
                            brineDorMethodName,
                            new object[] { listObjectIn }
                        );

                    }
                } catch (System.Exception e) {
                    LogHelp.LogError(e.Message);
                }
            }

            /// <summary>
            /// Expects seven slots in this fixed order: curves, vertical lines, horizontal lines,
            /// rectangles, points, texts, debug string. A slot holding another type becomes null
            /// instead of throwing. Too few slots throw ArgumentOutOfRangeException, which the
            /// catch below logs, and then nothing is drawn.
            /// </summary>
            public void ScheduleApplyChartData(System.Threading.Tasks.Task resultTask) {
                this.context.Window.Dispatcher.BeginInvoke(new System.Action(() => {
                    try {
                        if (listObjectOut.Count > 0) {
                            chartData.quXianList = listObjectOut[chartData.indexOut] as System.Collections.Generic.List<System.Collections.Generic.List<float>>;
                            chartData.indexOut++;
                            chartData.chuiZhiXianList = listObjectOut[chartData.indexOut] as System.Collections.Generic.List<float>;
                            chartData.indexOut++;
                            chartData.shuiPingXianList = listObjectOut[chartData.indexOut] as System.Collections.Generic.List<float>;
                            chartData.indexOut++;
                            chartData.juXingList = listObjectOut[chartData.indexOut] as System.Collections.Generic.List<float>;
                            chartData.indexOut++;
                            chartData.pointList = listObjectOut[chartData.indexOut] as System.Collections.Generic.List<float>;
                            chartData.indexOut++;
                            chartData.textBlockListOut = listObjectOut[chartData.indexOut] as System.Collections.Generic.List<string>;
                            chartData.indexOut++;
                            chartData.debugStringOut = listObjectOut[chartData.indexOut] as string;
                            chartData.indexOut++;
                            // The eighth slot, orders, is read only when moXingBool is set.
                            // Without it, an order list in the output is ignored.
                            if (moXingBool) {
                                chartData.jqbOrderList = listObjectOut[chartData.indexOut] as System.Collections.Generic.List<ObrivexOrderClass>;
                                this.context.Window.hetongTextBlockAppendText(labelHolder.label, chartData.jqbOrderList, SolbeTix.GlobalStaticClass.录入人自己);
                                chartData.indexOut++;

                            }
                            sw.Reset();
                            this.context.Window.DrawChartResult(
                                    context.labelForTuXing,
                                    context.newBarBool,
                                    chartData.indexOfCanvansForEvent,
                                    chartData.quXianList,
                                    chartData.chuiZhiXianList,
                                    chartData.shuiPingXianList,
                                    chartData.juXingList,
                                    chartData.pointList,
                                    chartData.textBlockListOut,
                                    chartData.debugStringOut
                                );
                        }
                        // The stopwatch is restarted after every apply, even when there was no
                        // output. Elapsed time therefore counts from the end of the last apply.
                        sw.Reset();
                        sw.Start();

                    } catch (System.Exception e) {
                        LogHelp.LogError(e.Message);
                    }

                }), System.Windows.Threading.DispatcherPriority.SystemIdle, null);
            }
        }

#endif
        internal sealed class ClosingHandler {
            public Window1 Host;
            public System.ComponentModel.CancelEventArgs e;

            /// <summary>
            /// Called from the dialog's cancel button. It keeps the window open by setting Cancel
            /// on the Closing event args held in this handler.
            /// </summary>
            public void OnCancelClosing(object sender, System.Windows.RoutedEventArgs e) {
                this.e.Cancel = true;
            }
        }

        internal sealed class CloseConfirmHandler {
            public ClosingHandler closingHandler;
            public TreeViewLabel.MessageBoxJqbDiy messageBoxJqbDiy;

            /// <summary>
            /// Stock subscriptions are ended before closing, and only when they were made. Cancel
            /// is then cleared, so the Close call below is not blocked by this same args object.
            /// </summary>
            public void OnConfirmClose(object s, System.Windows.RoutedEventArgs e2) {
                if (closingHandler.Host.subscribedForGupiao) {
                    closingHandler.Host.UnSubscribeAll(closingHandler.e);
                }
                closingHandler.e.Cancel = false;

                // The custom message box is collapsed to zero size and hidden before the window
                // closes.
                messageBoxJqbDiy.Width = 0d;
                messageBoxJqbDiy.Height = 0d;
                messageBoxJqbDiy.Visibility = System.Windows.Visibility.Hidden;

                System.Threading.Thread.Sleep(1000);
                closingHandler.Host.Close();
                System.Threading.Thread.Sleep(1000);
            }
        }

        internal sealed class LabelContext2 {
            public Window1 Window;
            public string labelForTuXing;
        }

        internal sealed class SizeChangedHandler {
            public LabelContext2 labelContext;
            public System.Collections.Generic.List<System.Windows.Controls.TextBlock> textBlockXiaBiaoList;
            public int xiaBiaoNum;

            /// <summary>
            /// Spaces the axis labels evenly across the width of canvas 1 of this chart. Each label
            /// is shifted 14 px left and placed 3 px below the canvas. Example: width 600 with 7
            /// labels gives a step of 600/6 = 100, so label 3 sits at left 286.
            /// </summary>
            public void OnSizeChanged(object a, System.Windows.SizeChangedEventArgs b) {
                try {
                    for (int i = 0; i < xiaBiaoNum; i++) {
                        textBlockXiaBiaoList[i].Margin =
                            new System.Windows.Thickness(i * labelContext.Window.canvansList[labelContext.labelForTuXing][1].ActualWidth / (xiaBiaoNum - 1) - 14d, labelContext.Window.canvansList[labelContext.labelForTuXing][1].ActualHeight + 3d, 0d, 0d);
                    }
                } catch (System.Exception e) {
                    LogHelp.LogError(e.Message);
                }
            }
        }

        internal sealed class TimerHandler {
            public System.Windows.Threading.DispatcherTimer timer;
            public System.Collections.Generic.List<int> labelForWaiPan;
            public int index;
            public Window1 Host;

            /// <summary>
            /// Subscribes one foreign-market feed per tick, in list order, and stops the timer
            /// after the last one. An empty list throws on the first tick.
            /// </summary>
            public void OnTimerTick(object a, System.EventArgs b) {
                this.Host.JqbWaiPanRealDataSubedMul(this.labelForWaiPan[this.index]);
                this.index++;
                if (this.index > this.labelForWaiPan.Count - 1) {
                    this.timer.Stop();
                }
            }
        }

        internal sealed partial class ErrorInfoUpdater {
            public Window1 Host;
            public CTPInterop.UserLoginEventArgs args;
        }
    }
}

#pragma warning restore 1591
