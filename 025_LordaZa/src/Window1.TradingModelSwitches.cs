/*
 * Handles the trading-model settings controls in Window1's nested ControlHandlers class, passing
 * the selected model's namespace, class and method names to Owner.ObrivexMoXingCheckChangedEvent.
 * Each checkbox handler calls it only while its own checkbox reads checked, and always passes the
 * three brineDor name fields. The list-selection handler fills those fields from the chosen
 * model's stored settings in jqbJiaoYiMoXingNameAndClassNameDict. It also updates the text boxes,
 * radio buttons and output checkboxes from those settings, then makes the same call. The checkbox
 * handlers therefore send whatever names the most recent selection left in the shared fields.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace LordaZa
{
    public partial class Window1
    {
        internal sealed partial class ControlHandlers
        {
            /// <summary>
            /// Forwards the current brineDorNamespaceName, brineDorClassName and brineDorMethodName
            /// to Owner; any exception from that call is caught and only its message is shown, so
            /// the routed event finishes normally.
            /// </summary>
            public void OnDllInPanKouChecked(object sender, RoutedEventArgs e)
            {
                try
                {
                    // IsChecked is a nullable bool, so comparing with true skips both false and
                    // the indeterminate null state.
                    if (checkBoxForDllInPanKou.IsChecked == true)
                    {
                        Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                    }
                }
                catch (Exception ex1)
                {
                    ObrivexMessageBox.Show(ex1.Message);
                }
            }

            /// <summary>
            /// Same guarded pattern for checkBoxForDllInZhangHaoForCtp: notify Owner with the
            /// stored names, and report any failure in a message box.
            /// </summary>
            public void OnDllInZhangHaoForCtpChecked(object sender, RoutedEventArgs e)
            {
                try
                {
                    if (checkBoxForDllInZhangHaoForCtp.IsChecked == true)
                    {
                        Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                    }
                }
                catch (Exception ex1)
                {
                    ObrivexMessageBox.Show(ex1.Message);
                }
            }

            /// <summary>
            /// Runs the same IsChecked == true test as its Checked partner, so Owner is called only
            /// if the box reads checked when this handler runs.
            /// </summary>
            public void OnDllInZhangHaoForCtpUnchecked(object sender, RoutedEventArgs e)
            {
                try
                {
                    if (checkBoxForDllInZhangHaoForCtp.IsChecked == true)
                    {
                        Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                    }
                }
                catch (Exception ex1)
                {
                    ObrivexMessageBox.Show(ex1.Message);
                }
            }

            /// <summary>
            /// The NewBarBool pair follows the same try/catch pattern, keyed on
            /// checkBoxForNewBarBool.
            /// </summary>
            public void OnNewBarBoolChecked(object sender, RoutedEventArgs e)
            {
                try
                {
                    if (checkBoxForNewBarBool.IsChecked == true)
                    {
                        Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                    }
                }
                catch (Exception ex1)
                {
                    ObrivexMessageBox.Show(ex1.Message);
                }
            }

            /// <summary>
            /// Notifies Owner only when checkBoxForNewBarBool reads true at the moment this runs.
            /// </summary>
            public void OnNewBarBoolUnchecked(object sender, RoutedEventArgs e)
            {
                try
                {
                    if (checkBoxForNewBarBool.IsChecked == true)
                    {
                        Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                    }
                }
                catch (Exception ex1)
                {
                    ObrivexMessageBox.Show(ex1.Message);
                }
            }

            /// <summary>
            /// From here on the handlers have no try/catch, so an exception thrown by Owner's
            /// method leaves the handler and travels back through WPF event dispatch.
            /// </summary>
            public void OnDllOut1Checked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOut1.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            /// <summary>
            /// Same test as OnDllOut1Checked; the call happens only while checkBoxForDllOut1 reads
            /// checked.
            /// </summary>
            public void OnDllOut1Unchecked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOut1.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            /// <summary>
            /// The drawing handlers below all send the same three names; only the checkbox being
            /// tested differs.
            /// </summary>
            public void OnDrawChuiZhiXianChecked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOutDrawChuiZhiXian.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            public void OnDrawChuiZhiXianUnchecked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOutDrawChuiZhiXian.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            /// <summary>
            /// Guarded by checkBoxForDllOutDrawShuiPingXian, with the same arguments as every other
            /// handler here.
            /// </summary>
            public void OnDrawShuiPingXianChecked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOutDrawShuiPingXian.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            public void OnDrawShuiPingXianUnchecked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOutDrawShuiPingXian.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            /// <summary>
            /// Guarded by checkBoxForDllOutDrawJuXing; no state of its own is changed.
            /// </summary>
            public void OnDrawJuXingChecked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOutDrawJuXing.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            public void OnDrawJuXingUnchecked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOutDrawJuXing.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            /// <summary>
            /// Guarded by checkBoxForDllOutDrawPoint.
            /// </summary>
            public void OnDrawPointChecked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOutDrawPoint.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            public void OnDrawPointUnchecked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOutDrawPoint.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            /// <summary>
            /// Guarded by checkBoxForDllOutDrawTextBlock.
            /// </summary>
            public void OnDrawTextBlockChecked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOutDrawTextBlock.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            public void OnDrawTextBlockUnchecked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOutDrawTextBlock.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            /// <summary>
            /// Guarded by checkBoxForDllOutDrawWindowsTitle.
            /// </summary>
            public void OnDrawWindowsTitleChecked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOutDrawWindowsTitle.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            public void OnDrawWindowsTitleUnchecked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOutDrawWindowsTitle.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            /// <summary>
            /// The names passed are whatever OnJiaoYiMoXingSelectionChanged last stored. Before any
            /// selection, the fields hold the values they were given elsewhere.
            /// </summary>
            public void OnOrderSendChecked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOutOrderSend.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            public void OnOrderSendUnchecked(object sender, RoutedEventArgs e)
            {
                if (checkBoxForDllOutOrderSend.IsChecked == true)
                {
                    Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                }
            }

            /// <summary>
            /// Loads one model's settings into the form and the shared brineDor fields, then
            /// notifies Owner. The dictionary entry for a model is a string-keyed set of settings.
            /// </summary>
            public void OnJiaoYiMoXingSelectionChanged(object sender, SelectionChangedEventArgs e)
            {
                try
                {
                    // Goes on when the list has an items source or a selected item. Either
                    // condition is enough.
                    if (listViewForJiaoYiMoXingSet2.ItemsSource != null || listViewForJiaoYiMoXingSet2.SelectedItem != null)
                    {
                        // MoXingName of the selected ObservableClass.JqbJiaoYiMoXingNameClass is
                        // the lookup key for the model's stored settings.
                        string selectValue = ((ObservableClass.JqbJiaoYiMoXingNameClass)listViewForJiaoYiMoXingSet2.SelectedItem).MoXingName;
                        // If the name is not a key, nothing is loaded, but the Owner call below
                        // still runs with the names left over from before.
                        if (jqbJiaoYiMoXingNameAndClassNameDict.ContainsKey(selectValue))
                        {
                            // The selected name is copied into textBoxForMoXingNameAdd first,
                            // before any of the model's stored settings are read.
                            textBoxForMoXingNameAdd.Text = selectValue;
                            // A settings set without a "DLL类型" key is treated as incompatible.
                            if (((jqbJiaoYiMoXingNameAndClassNameDict[selectValue] as Dictionary<string, string>).ContainsKey("DLL类型")))
                            {
                                string dllLeiXingString = (jqbJiaoYiMoXingNameAndClassNameDict[selectValue] as Dictionary<string, string>)["DLL类型"];

                                // Only two type strings are recognised. Any other value leaves
                                // brineDorLeiXing and the radio buttons as they were.
                                if (dllLeiXingString == "DotNetDll类型")
                                {
                                    // "DotNetDll类型" turns on the namespace, class and method text
                                    // boxes and checks radioButtonForNetDll.
                                    brineDorLeiXing = "DotNetDll类型";
                                    radioButtonForNetDll.IsChecked = true;
                                    textBoxForDllNameSpaceName.IsEnabled = true;
                                    textBoxForClassName.IsEnabled = true;
                                    textBoxForMethodName.IsEnabled = true;
                                }
                                else if (dllLeiXingString == "UMatlabEng类型")
                                {
                                    // "UMatlabEng类型" checks radioButtonForMatlabEng and turns off
                                    // the three name text boxes. Their text is still filled in by
                                    // the loop below.
                                    brineDorLeiXing = "UMatlabEng类型";
                                    radioButtonForMatlabEng.IsChecked = true;
                                    textBoxForDllNameSpaceName.IsEnabled = false;
                                    textBoxForClassName.IsEnabled = false;
                                    textBoxForMethodName.IsEnabled = false;
                                }
                            }
                            else
                            {
                                // After the message is shown, loading goes on, so path, names and
                                // output checkboxes are still copied from the old-style entry.
                                MessageBox.Show("不兼容以前的动态链接库,请新建模型");
                            }

                            // Only four keys are copied, each into both a text box and its
                            // brineDor field; other keys are ignored. A missing key leaves that
                            // box and field holding the previous model's value. For example, an
                            // entry without "方法名" keeps the old brineDorMethodName, and that value
                            // is then sent to Owner.
                            foreach (var z in jqbJiaoYiMoXingNameAndClassNameDict[selectValue])
                            {
                                if (z.Key == "文件完整路径名")
                                {
                                    textBoxForDllPathAndFullName.Text = z.Value;
                                    brineDorPahtAndFullName = z.Value;
                                }
                                else if (z.Key == "名字空间名字")
                                {
                                    textBoxForDllNameSpaceName.Text = z.Value;
                                    brineDorNamespaceName = z.Value;
                                }
                                else if (z.Key == "类名")
                                {
                                    textBoxForClassName.Text = z.Value;
                                    brineDorClassName = z.Value;
                                }
                                else if (z.Key == "方法名")
                                {
                                    textBoxForMethodName.Text = z.Value;
                                    brineDorMethodName = z.Value;
                                }
                            }
                            // Passes the default text from
                            // obrivexRichTextBoxForXiangGuanXingDefaultString and the selected
                            // model name to the helper that sets the input checkboxes and the
                            // label text.
                            ObrivexSelectMoXingNameToChangeCheckBoxsForInAndRichTextForlabel(obrivexRichTextBoxForXiangGuanXingDefaultString, selectValue);

                            // Syncs every output checkbox with the model's settings. A box is
                            // checked exactly when the settings contain a key equal to the box's
                            // Name. For example, a box named checkBoxForDllOutOrderSend ends up
                            // checked only if that string is a key. Under WPF, changing IsChecked
                            // raises Checked or Unchecked on that box.
                            for (int i = 0; i < listViewForOutCheckBoxs.Items.Count; i++)
                            {
                                CheckBox z = (listViewForOutCheckBoxs.Items[i] as CheckBox);
                                if ((jqbJiaoYiMoXingNameAndClassNameDict[selectValue] as Dictionary<string, string>).ContainsKey(z.Name))
                                {
                                    (listViewForOutCheckBoxs.Items[i] as CheckBox).IsChecked = true;
                                }
                                else
                                {
                                    (listViewForOutCheckBoxs.Items[i] as CheckBox).IsChecked = false;
                                }
                            }
                        }
                        // Runs after all the fields are set, so Owner gets the names of the model
                        // just selected.
                        Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName);
                    }
                }
                catch (Exception ex1)
                {
                    // Any exception from the lookup, the casts, the helper or the Owner call is
                    // shown here by message only.
                    ObrivexMessageBox.Show(ex1.Message);
                }
            }
        }
    }
}
