/*
 * Checks the form for attaching a DLL-backed or engine-backed implementation to a trading model
 * that is already listed, then rewrites that model's settings entry from the form. The model name
 * must be a key in jqbJiaoYiMoXingNameAndClassNameDict, and the radio buttons pick which of two
 * branches runs. Each branch checks its text boxes and the two checkbox lists in a fixed order and
 * stops at the first failure with a message box. On success it clears the model's entry, writes
 * the type and path (plus namespace, class and method for the first branch), calls
 * ObrivexAddMoXingForXiangGuanXingSelect.Run, and then records each ticked output checkbox. The
 * brineDor* fields are shared state that this handler overwrites as it reads the form.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Holders;

namespace LordaZa
{
    public partial class Window1 : CustomWindow
    {
        internal sealed partial class ControlHandlers
        {
            /// <summary>
            /// Click handler that either shows one message box and returns, or replaces the named
            /// model's settings; it never adds a new model name to the dictionary.
            /// </summary>
            public void OnLoadDllClick(object sender, RoutedEventArgs e)
            {
                // Any exception, including an InvalidCastException from a list item that is not a
                // CheckBox, is only written to the error log; the user sees no message for it.
                try
                {
                    string moXingName = TextBoxText.GetText(textBoxForMoXingNameAdd);
                    // An empty model name ends the check at once, before any of the other fields
                    // are read.
                    if (!StringIsNullOrEmpty.IsEmpty(moXingName))
                    {
                        // Only a name that is already a key gets updated, so a typo in the name
                        // box leads to the message shown in the matching else below.
                        if (TradingModelClassNameContainsKey.ContainsKey(jqbJiaoYiMoXingNameAndClassNameDict, moXingName))
                        {
                            // An unset (null) radio button counts as unticked.
                            if ((ToggleButtonIsChecked.GetIsChecked(radioButtonForNetDll) ?? false) || (ToggleButtonIsChecked.GetIsChecked(radioButtonForMatlabEng) ?? false))
                            {
                                // Because != binds tighter than ??, this reads as
                                // GetIsChecked(...) ?? false, so a null state counts as unticked,
                                // the same as the outer test.
                                if (ToggleButtonIsChecked.GetIsChecked(radioButtonForNetDll) ?? false != false)
                                {
                                    brineDorLeiXing = StringTable.GetConstant(7233);
                                }
                                // This test runs after the first one, so if both radio buttons
                                // were ticked, the value set here replaces the one above.
                                if (ToggleButtonIsChecked.GetIsChecked(radioButtonForMatlabEng) ?? false != false)
                                {
                                    brineDorLeiXing = StringTable.GetConstant(7246);
                                }
                            }
                            else
                            {
                                // Neither option is ticked, so nothing has been read or changed
                                // yet.
                                MessageBoxShow.Show(StringTable.GetConstant(7265));
                                return;
                            }

                            // Copies the shared field into a local; the two comparisons below pick
                            // the branch, and any other value skips both branches without a
                            // message.
                            string dllLeiXing = brineDorLeiXing;
                            if (dllLeiXing != null)
                            {
                                // The first branch needs four text boxes, checked in the order
                                // path, namespace, class and method, so only the first empty one
                                // is reported.
                                if (DllLeiXingEquals.AreEqual(dllLeiXing, StringTable.GetConstant(7233)))
                                {
                                    // Each value is stored in its shared field before it is
                                    // checked, so an early return can leave some brineDor* fields
                                    // holding new values while the rest keep older ones.
                                    brineDorPahtAndFullName = TextBoxText.GetText(textBoxForDllPathAndFullName);
                                    if (!StringIsNullOrEmpty.IsEmpty(brineDorPahtAndFullName))
                                    {
                                        brineDorNamespaceName = TextBoxText.GetText(textBoxForDllNameSpaceName);
                                        if (!StringIsNullOrEmpty.IsEmpty(brineDorNamespaceName))
                                        {
                                            brineDorClassName = TextBoxText.GetText(textBoxForClassName);
                                            if (!StringIsNullOrEmpty.IsEmpty(brineDorClassName))
                                            {
                                                brineDorMethodName = TextBoxText.GetText(textBoxForMethodName);
                                                if (!StringIsNullOrEmpty.IsEmpty(brineDorMethodName))
                                                {
                                                    // The loop never breaks, so every item is looked at
                                                    // even after a ticked one is found; the result means
                                                    // only "at least one input box is ticked".
                                                    bool bHasChecked = false;

                                                    for (int i = 0; i < ItemCollectionCount.GetCount(ItemsControlItems.GetItems(listViewForInCheckBoxs)); i++)
                                                    {
                                                        // The cast assumes every item in the list is a
                                                        // CheckBox.
                                                        System.Windows.Controls.CheckBox checkBox = (System.Windows.Controls.CheckBox)ItemCollectionItem.GetAt(ItemsControlItems.GetItems(listViewForInCheckBoxs), i);

                                                        if (ToggleButtonIsChecked.GetIsChecked(checkBox) ?? false)
                                                        {
                                                            bHasChecked = true;
                                                        }
                                                    }
                                                    // The input ticks are only checked here; this branch
                                                    // writes no input names into the model's entry.
                                                    if (!bHasChecked)
                                                    {
                                                        MessageBoxShow.Show(StringTable.GetConstant(148962));
                                                        return;
                                                    }
                                                    bool bHasChecked2 = false;

                                                    for (int j = 0; j < ItemCollectionCount.GetCount(ItemsControlItems.GetItems(listViewForOutCheckBoxs)); j++)
                                                    {
                                                        System.Windows.Controls.CheckBox checkBox = (System.Windows.Controls.CheckBox)ItemCollectionItem.GetAt(ItemsControlItems.GetItems(listViewForOutCheckBoxs), j);

                                                        if (ToggleButtonIsChecked.GetIsChecked(checkBox) ?? false)
                                                        {
                                                            bHasChecked2 = true;
                                                        }
                                                    }
                                                    if (!bHasChecked2)
                                                    {
                                                        MessageBoxShow.Show(StringTable.GetConstant(148991));
                                                        return;
                                                    }
                                                    // Clearing first removes keys from any earlier load,
                                                    // such as output names that are no longer ticked,
                                                    // before the new ones are written.
                                                    DictionaryClear.Clear(TradingModelClassNameItem.GetValue(jqbJiaoYiMoXingNameAndClassNameDict, moXingName));

                                                    // The label list is cleared only when the model has
                                                    // one; a missing key is skipped without an error.
                                                    if (TradingModelLabelsContainsKey.ContainsKey(jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict, moXingName))
                                                    {
                                                        ListClear.Apply(LabelListDictItem.GetValue(jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict, moXingName));
                                                    }

                                                    // The five fixed keys come from string constants:
                                                    // one stores the type constant that chose this
                                                    // branch, and the others store the four validated
                                                    // text box values.
                                                    SetTradingModelClassNameEntry.SetValue(TradingModelClassNameItem.GetValue(jqbJiaoYiMoXingNameAndClassNameDict, moXingName), StringTable.GetConstant(25776), StringTable.GetConstant(7233));
                                                    SetTradingModelClassNameEntry.SetValue(TradingModelClassNameItem.GetValue(jqbJiaoYiMoXingNameAndClassNameDict, moXingName), StringTable.GetConstant(25824), brineDorPahtAndFullName);

                                                    SetTradingModelClassNameEntry.SetValue(TradingModelClassNameItem.GetValue(jqbJiaoYiMoXingNameAndClassNameDict, moXingName), StringTable.GetConstant(26106), brineDorNamespaceName);

                                                    SetTradingModelClassNameEntry.SetValue(TradingModelClassNameItem.GetValue(jqbJiaoYiMoXingNameAndClassNameDict, moXingName), StringTable.GetConstant(26145), brineDorClassName);

                                                    SetTradingModelClassNameEntry.SetValue(TradingModelClassNameItem.GetValue(jqbJiaoYiMoXingNameAndClassNameDict, moXingName), StringTable.GetConstant(26170), brineDorMethodName);


                                                    // Runs after the fixed keys are written and before
                                                    // the output entries are added, so anything it reads
                                                    // from the entry sees type and path but not yet the
                                                    // output names.
                                                    Holders.ObrivexAddMoXingForXiangGuanXingSelect.Run(moXingName);
                                                    // Each ticked output checkbox gets an entry keyed by
                                                    // its content. For example, two ticked boxes add two
                                                    // keys after the five fixed ones. Convert.ToString
                                                    // turns null content into an empty string key.
                                                    for (int j = 0; j < ItemCollectionCount.GetCount(ItemsControlItems.GetItems(listViewForOutCheckBoxs)); j++)
                                                    {
                                                        System.Windows.Controls.CheckBox checkBox = (System.Windows.Controls.CheckBox)ItemCollectionItem.GetAt(ItemsControlItems.GetItems(listViewForOutCheckBoxs), j);

                                                        if (ToggleButtonIsChecked.GetIsChecked(checkBox) ?? false)
                                                        {
                                                            SetTradingModelClassNameEntry.SetValue(TradingModelClassNameItem.GetValue(jqbJiaoYiMoXingNameAndClassNameDict, moXingName), Convert.ToString(ContentOrTitle.GetContent(checkBox)), StringTable.GetConstant(7224));
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Path, namespace and class were filled in, but the
                                                    // method box is empty.
                                                    MessageBoxShow.Show(StringTable.GetConstant(149020));
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                // The class name box is empty.
                                                MessageBoxShow.Show(StringTable.GetConstant(149057));
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // The namespace box is empty.
                                            MessageBoxShow.Show(StringTable.GetConstant(149090));
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // The path box is empty, so the namespace, class and
                                        // method boxes were not read.
                                        MessageBoxShow.Show(StringTable.GetConstant(149141));
                                        return;
                                    }
                                }
                                else if (DllLeiXingEquals.AreEqual(dllLeiXing, StringTable.GetConstant(7246)))
                                {
                                    // The second branch needs only the path; the namespace, class
                                    // and method fields are not read or changed.
                                    brineDorPahtAndFullName = TextBoxText.GetText(textBoxForDllPathAndFullName);
                                    if (!StringIsNullOrEmpty.IsEmpty(brineDorPahtAndFullName))
                                    {
                                        // Same check for at least one ticked input box as in the
                                        // first branch; this branch also records no input names.
                                        bool bHasChecked = false;

                                        for (int i = 0; i < ItemCollectionCount.GetCount(ItemsControlItems.GetItems(listViewForInCheckBoxs)); i++)
                                        {
                                            System.Windows.Controls.CheckBox checkBox = (System.Windows.Controls.CheckBox)ItemCollectionItem.GetAt(ItemsControlItems.GetItems(listViewForInCheckBoxs), i);

                                            if (ToggleButtonIsChecked.GetIsChecked(checkBox) ?? false)
                                            {
                                                bHasChecked = true;
                                            }
                                        }
                                        if (!bHasChecked)
                                        {
                                            MessageBoxShow.Show(StringTable.GetConstant(148962));
                                            return;
                                        }
                                        bool bHasChecked2 = false;

                                        for (int j = 0; j < ItemCollectionCount.GetCount(ItemsControlItems.GetItems(listViewForOutCheckBoxs)); j++)
                                        {
                                            System.Windows.Controls.CheckBox checkBox = (System.Windows.Controls.CheckBox)ItemCollectionItem.GetAt(ItemsControlItems.GetItems(listViewForOutCheckBoxs), j);

                                            if (ToggleButtonIsChecked.GetIsChecked(checkBox) ?? false)
                                            {
                                                bHasChecked2 = true;
                                            }
                                        }
                                        if (!bHasChecked2)
                                        {
                                            MessageBoxShow.Show(StringTable.GetConstant(148991));
                                            return;
                                        }

                                        // Only the model's class-name entry is cleared here; the
                                        // label list is left as it is.
                                        DictionaryClear.Clear(TradingModelClassNameItem.GetValue(jqbJiaoYiMoXingNameAndClassNameDict, moXingName));

                                        // Only two fixed keys are written: the type constant for
                                        // this branch and the path.
                                        SetTradingModelClassNameEntry.SetValue(TradingModelClassNameItem.GetValue(jqbJiaoYiMoXingNameAndClassNameDict, moXingName), StringTable.GetConstant(25776), StringTable.GetConstant(7246));

                                        SetTradingModelClassNameEntry.SetValue(TradingModelClassNameItem.GetValue(jqbJiaoYiMoXingNameAndClassNameDict, moXingName), StringTable.GetConstant(25824), brineDorPahtAndFullName);

                                        // As in the first branch, this runs between the fixed keys
                                        // and the output-name entries.
                                        Holders.ObrivexAddMoXingForXiangGuanXingSelect.Run(moXingName);
                                        // Each ticked output checkbox's content becomes a key
                                        // holding the same constant as in the first branch.
                                        for (int j = 0; j < ItemCollectionCount.GetCount(ItemsControlItems.GetItems(listViewForOutCheckBoxs)); j++)
                                        {
                                            System.Windows.Controls.CheckBox checkBox = (System.Windows.Controls.CheckBox)ItemCollectionItem.GetAt(ItemsControlItems.GetItems(listViewForOutCheckBoxs), j);

                                            if (ToggleButtonIsChecked.GetIsChecked(checkBox) ?? false)
                                            {
                                                SetTradingModelClassNameEntry.SetValue(TradingModelClassNameItem.GetValue(jqbJiaoYiMoXingNameAndClassNameDict, moXingName), Convert.ToString(ContentOrTitle.GetContent(checkBox)), StringTable.GetConstant(7224));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The path box is empty, so the checkbox lists are not
                                        // checked.
                                        MessageBoxShow.Show(StringTable.GetConstant(149180));
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The name is not empty but is not a key in the model dictionary.
                            MessageBoxShow.Show(StringTable.GetConstant(149313));
                            return;
                        }
                    }
                    else
                    {
                        // The model name box is empty.
                        MessageBoxShow.Show(StringTable.GetConstant(149384));
                        return;
                    }

                }
                catch (Exception ex)
                {
                    // The boxed exception is turned into a string and logged; any changes made to
                    // the entry before the failure stay in place.
                    SaveErrorLog.Log(ConvertToString.BoxValue(ex));
                }
            }
        }
    }
}
