/*
 * Turns checkbox clicks into a single notification to the owning window, and provides a static
 * helper that selects or deselects all the text in a RichTextBox. Each handler in ControlHandlers
 * reads one named checkbox field. Only when that box's IsChecked is exactly true does it call
 * Owner.ObrivexMoXingCheckChangedEvent, passing the same three Window1 name values every time.
 * Most handlers come as a primary and a Secondary method with identical bodies. The
 * XiangGuanXingLabel pair also moves the selection of richTextBoxForXiangGuanXingLabel through
 * UpdateSelectedIndex before notifying. Every handler catches any exception and shows it in
 * ObrivexMessageBox instead of letting it reach the dispatcher.
 */
#pragma warning disable 1591

namespace LordaZa {
    
    
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, global::System.Windows.Markup.IComponentConnector, global::System.Windows.Markup.IStyleConnector {

        /// <summary>
        /// The correlation labels' box shows whether they take part: ticked, its text is selected;
        /// unticked, the selection is taken back to its start.
        /// </summary>
        internal static void UpdateSelectedIndex(System.Windows.Controls.RichTextBox richTextBox, bool selected) {
            // The flag alone picks the branch, and neither branch edits the document's blocks. For
            // example, true on a box holding "abc" highlights all three characters, and false then
            // leaves nothing highlighted.
            if (selected) {
                // SelectAll spans from the document's ContentStart to its ContentEnd, so on an
                // empty document the resulting selection is itself empty.
                richTextBox.SelectAll();
            } else {
                // Selecting the range from ContentStart to ContentStart yields an empty selection
                // at the very start, which also puts the caret there. Any earlier highlight is
                // cleared and the text stays as it was.
                richTextBox.Selection.Select(richTextBox.Document.ContentStart, richTextBox.Document.ContentStart);
            }
        }

        internal sealed partial class ControlHandlers {

            /// <summary>
            /// Template shared by the handlers below: test one checkbox field, notify the owner
            /// only if it is ticked, and report any failure in a message box.
            /// </summary>
            public void OnDrawLastDanYuanBoolClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    // IsChecked is a nullable bool, so comparing with true skips both false and
                    // null, the indeterminate third state. When this runs from a checkbox's own
                    // Click, WPF has already toggled the box. Ticking it (false to true) therefore
                    // notifies, and unticking it (true to false) does nothing.
                    if (checkBoxForDllInDrawLastDanYuanBool.IsChecked == true) {
                        // Every handler passes these same three static values, so the receiver
                        // gets identical arguments whichever box fired. The handler returns
                        // nothing and ignores any result of the call.
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    // ToString gives the exception type, message and stack trace. Because nothing
                    // is rethrown, the routed event finishes normally and the window stays open
                    // after the message box.
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Same body as OnDrawLastDanYuanBoolClick. If both are attached to events of one
            /// click, the owner is notified twice for that click.
            /// </summary>
            public void OnDrawLastDanYuanBoolClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDrawLastDanYuanBool.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// The test reads the checkBoxForDllInDangQianPinZhongLabel field, not the sender a.
            /// Whatever control raises this event, the outcome depends only on that field's current
            /// state.
            /// </summary>
            public void OnDangQianPinZhongLabelClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongLabel.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Twin of OnDangQianPinZhongLabelClick, with the same gate and the same owner call.
            /// </summary>
            public void OnDangQianPinZhongLabelClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongLabel.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Follows the template with checkBoxForDllInDangQianPinZhongClose as its gate. An
            /// exception thrown while reading that field is also caught by the surrounding try.
            /// </summary>
            public void OnDangQianPinZhongCloseClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongClose.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Duplicate of OnDangQianPinZhongCloseClick, gated on the same checkbox field.
            /// </summary>
            public void OnDangQianPinZhongCloseClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongClose.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Gate is checkBoxForDllInDangQianPinZhongOpen. A null or false state means the owner
            /// hears nothing from this click.
            /// </summary>
            public void OnDangQianPinZhongOpenClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongOpen.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Same logic as OnDangQianPinZhongOpenClick. Keep the two bodies in step if either
            /// changes.
            /// </summary>
            public void OnDangQianPinZhongOpenClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongOpen.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Gate is checkBoxForDllInDangQianPinZhongHigh. The event arguments b are never read,
            /// so Handled is left as the caller set it.
            /// </summary>
            public void OnDangQianPinZhongHighClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongHigh.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Mirror of OnDangQianPinZhongHighClick.
            /// </summary>
            public void OnDangQianPinZhongHighClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongHigh.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Gate is checkBoxForDllInDangQianPinZhongLow. Only the transition into the ticked
            /// state triggers the owner call.
            /// </summary>
            public void OnDangQianPinZhongLowClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongLow.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Mirror of OnDangQianPinZhongLowClick, with an identical gate and call.
            /// </summary>
            public void OnDangQianPinZhongLowClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongLow.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Gate is checkBoxForDllInDangQianPinZhongVol, and the call carries no information
            /// about which box this is.
            /// </summary>
            public void OnDangQianPinZhongVolClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongVol.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Mirror of OnDangQianPinZhongVolClick.
            /// </summary>
            public void OnDangQianPinZhongVolClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongVol.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Gate is checkBoxForDllInDangQianPinZhongAmount. A failure inside
            /// ObrivexMoXingCheckChangedEvent surfaces here as a message box, not a crash.
            /// </summary>
            public void OnDangQianPinZhongAmountClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongAmount.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Mirror of OnDangQianPinZhongAmountClick.
            /// </summary>
            public void OnDangQianPinZhongAmountClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongAmount.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Gate is checkBoxForDllInDangQianPinZhongTime, with the same three static name values
            /// forwarded.
            /// </summary>
            public void OnDangQianPinZhongTimeClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongTime.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Mirror of OnDangQianPinZhongTimeClick.
            /// </summary>
            public void OnDangQianPinZhongTimeClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongTime.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Gate is checkBoxForDllInDangQianPinZhongHistoryList. This is the last of the
            /// DangQianPinZhong group.
            /// </summary>
            public void OnDangQianPinZhongHistoryListClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongHistoryList.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Mirror of OnDangQianPinZhongHistoryListClick.
            /// </summary>
            public void OnDangQianPinZhongHistoryListClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInDangQianPinZhongHistoryList.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Unlike the click handlers, this one first highlights the whole of
            /// richTextBoxForXiangGuanXingLabel and then notifies the owner. If the notification
            /// throws, the highlight has already been applied and stays.
            /// </summary>
            public void OnXiangGuanXingLabelBoolChecked(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInXiangGuanXingLabelBool.IsChecked == true) {
                        // Passing true makes UpdateSelectedIndex run SelectAll, which leaves the
                        // box's full content selected.
                        Window1.UpdateSelectedIndex(Window1.richTextBoxForXiangGuanXingLabel, true);
                        // Runs only after the selection step has succeeded. An exception from
                        // UpdateSelectedIndex skips this call and goes straight to the catch.
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Uses the same gate as the Checked handler and acts only when
            /// checkBoxForDllInXiangGuanXingLabelBool reads true at the moment it runs. With a
            /// false or null state it neither changes the selection nor notifies.
            /// </summary>
            public void OnXiangGuanXingLabelBoolUnchecked(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInXiangGuanXingLabelBool.IsChecked == true) {
                        // Passing false collapses the selection to an empty range at ContentStart,
                        // clearing any highlight left by the Checked handler.
                        Window1.UpdateSelectedIndex(Window1.richTextBoxForXiangGuanXingLabel, false);
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Gate is checkBoxForDllInJqbHistoryMinuteOneTodayDict. The Jqb group follows the same
            /// primary and Secondary pattern.
            /// </summary>
            public void OnJqbHistoryMinuteOneTodayDictClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInJqbHistoryMinuteOneTodayDict.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Mirror of OnJqbHistoryMinuteOneTodayDictClick.
            /// </summary>
            public void OnJqbHistoryMinuteOneTodayDictClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInJqbHistoryMinuteOneTodayDict.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Gate is checkBoxForDllInJqbHistoryMinuteOneBeforeTodayDict.
            /// </summary>
            public void OnJqbHistoryMinuteOneBeforeTodayDictClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInJqbHistoryMinuteOneBeforeTodayDict.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Mirror of OnJqbHistoryMinuteOneBeforeTodayDictClick.
            /// </summary>
            public void OnJqbHistoryMinuteOneBeforeTodayDictClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInJqbHistoryMinuteOneBeforeTodayDict.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Gate is checkBoxForDllInJqbZiDingYiZhouQiDataTodayDict. A ticked box produces the
            /// same owner call as every other handler here.
            /// </summary>
            public void OnJqbZiDingYiZhouQiDataTodayDictClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInJqbZiDingYiZhouQiDataTodayDict.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Mirror of OnJqbZiDingYiZhouQiDataTodayDictClick.
            /// </summary>
            public void OnJqbZiDingYiZhouQiDataTodayDictClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInJqbZiDingYiZhouQiDataTodayDict.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Gate is checkBoxForDllInJqbReportTodayDict.
            /// </summary>
            public void OnJqbReportTodayDictClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInJqbReportTodayDict.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Mirror of OnJqbReportTodayDictClick.
            /// </summary>
            public void OnJqbReportTodayDictClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInJqbReportTodayDict.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Gate is checkBoxForDllInJqbReportBeforeTodayDict.
            /// </summary>
            public void OnJqbReportBeforeTodayDictClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInJqbReportBeforeTodayDict.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Mirror of OnJqbReportBeforeTodayDictClick.
            /// </summary>
            public void OnJqbReportBeforeTodayDictClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInJqbReportBeforeTodayDict.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Gate is checkBoxForDllInZhouQi. Any exception, including one from reading the field,
            /// ends up in the message box.
            /// </summary>
            public void OnZhouQiClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInZhouQi.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Mirror of OnZhouQiClick.
            /// </summary>
            public void OnZhouQiClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInZhouQi.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Gate is checkBoxForDllInBuySell. As elsewhere, the sender and event arguments play
            /// no part in the decision.
            /// </summary>
            public void OnBuySellClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInBuySell.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
            /// <summary>
            /// Mirror of OnBuySellClick.
            /// </summary>
            public void OnBuySellClickSecondary(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInBuySell.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }

            /// <summary>
            /// Gate is checkBoxForDllInPanKou. This handler has no Secondary counterpart, so
            /// attaching it once yields at most one owner call per click.
            /// </summary>
            public void OnPanKouClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    if (checkBoxForDllInPanKou.IsChecked == true) {
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                } catch (System.Exception cse) {
                    ObrivexMessageBox.Show(cse.ToString());
                }
            }
        }
    }
}

#pragma warning restore 1591
