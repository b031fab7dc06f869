/*
 * Adds a new model entry from the form when its submit button is clicked. The handler reads the
 * name, the chosen radio-button type and the text boxes and check-box lists on Window1, and
 * validates them in a fixed order. The first failed check shows a message box and returns. If
 * every check passes, it writes an inner dictionary of settings under the name into the shared
 * dictionary on Window1. It also appends a matching item to the observable collection. Any
 * exception is written to the error log instead of being shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Holders;

namespace LordaZa
{
    public partial class Window1
    {
        internal sealed partial class ControlHandlers
        {
            /// <summary>
            /// Runs the checks in this order: name, uniqueness, type, the type's text fields, at
            /// least one checked input box, at least one checked output box. Nothing is stored
            /// until all of them pass, but the brineDor fields on Window1 keep whatever was
            /// assigned before an early return.
            /// </summary>
            public void OnSubmitClicked(object sender, RoutedEventArgs e)
            {
                try
                {
                    // Both null and empty text stop the handler here; whitespace-only text passes
                    // this check.
                    string moXingName = Window1.textBoxForMoXingNameAdd.Text;
                    if (string.IsNullOrEmpty(moXingName))
                    {
                        System.Windows.Forms.MessageBox.Show(StringTable.GetConstant(149284));
                        return;
                    }
                    // This check is what keeps the outer Add calls below from throwing on a
                    // duplicate key. Names are compared exactly, so "A" and "a" count as different
                    // entries.
                    if (Window1.jqbJiaoYiMoXingNameAndClassNameDict.ContainsKey(moXingName))
                    {
                        System.Windows.Forms.MessageBox.Show(StringTable.GetConstant(149225));
                        return;
                    }
                    // IsChecked is a nullable bool, so comparing with true also treats an
                    // indeterminate (null) state as unchecked.
                    if (Window1.radioButtonForNetDll.IsChecked != true && Window1.radioButtonForMatlabEng.IsChecked != true)
                    {
                        System.Windows.Forms.MessageBox.Show(StringTable.GetConstant(7265));
                        return;
                    }

                    if (Window1.radioButtonForNetDll.IsChecked == true)
                    {
                        Window1.brineDorLeiXing = StringTable.GetConstant(7233);
                    }
                    // If both radio buttons report checked, this second assignment runs last and
                    // its value wins.
                    if (Window1.radioButtonForMatlabEng.IsChecked == true)
                    {
                        Window1.brineDorLeiXing = StringTable.GetConstant(7246);
                    }

                    string dllLeiXing = Window1.brineDorLeiXing;
                    // There is no message box on this path, so a null type ends the handler
                    // silently.
                    if (dllLeiXing == null)
                    {
                        return;
                    }

                    // Picks the branch by comparing against the same constants assigned above. The
                    // first branch needs four text fields, while the second needs only the path.
                    if (dllLeiXing == StringTable.GetConstant(7233))
                    {
                        Window1.brineDorPahtAndFullName = textBoxForDllPathAndFullName.Text;
                        if (string.IsNullOrEmpty(Window1.brineDorPahtAndFullName))
                        {
                            System.Windows.Forms.MessageBox.Show(StringTable.GetConstant(149141));
                            return;
                        }
                        Window1.brineDorNamespaceName = textBoxForDllNameSpaceName.Text;
                        if (string.IsNullOrEmpty(Window1.brineDorNamespaceName))
                        {
                            System.Windows.Forms.MessageBox.Show(StringTable.GetConstant(149090));
                            return;
                        }
                        Window1.brineDorClassName = textBoxForClassName.Text;
                        if (string.IsNullOrEmpty(Window1.brineDorClassName))
                        {
                            System.Windows.Forms.MessageBox.Show(StringTable.GetConstant(149057));
                            return;
                        }
                        Window1.brineDorMethodName = textBoxForMethodName.Text;
                        if (string.IsNullOrEmpty(Window1.brineDorMethodName))
                        {
                            System.Windows.Forms.MessageBox.Show(StringTable.GetConstant(149020));
                            return;
                        }

                        // The loop does not stop at the first checked box. The foreach cast means
                        // any item that is not a CheckBox throws, and the catch block logs it.
                        bool hasInput = false;
                        foreach (CheckBox box in Window1.listViewForInCheckBoxs.Items)
                        {
                            if (box.IsChecked == true)
                            {
                                hasInput = true;
                            }
                        }
                        if (!hasInput)
                        {
                            System.Windows.Forms.MessageBox.Show(StringTable.GetConstant(148962));
                            return;
                        }

                        bool hasOutput = false;
                        foreach (CheckBox box in Window1.listViewForOutCheckBoxs.Items)
                        {
                            if (box.IsChecked == true)
                            {
                                hasOutput = true;
                            }
                        }
                        if (!hasOutput)
                        {
                            System.Windows.Forms.MessageBox.Show(StringTable.GetConstant(148991));
                            return;
                        }

                        // The outer key is added before the inner entries. If a later inner Add
                        // throws, a partly filled entry stays in the dictionary and no collection
                        // item is appended.
                        Window1.jqbJiaoYiMoXingNameAndClassNameDict.Add(moXingName, new Dictionary<string, string>());
                        Window1.jqbJiaoYiMoXingNameAndClassNameDict[moXingName].Add(StringTable.GetConstant(25776), StringTable.GetConstant(7233));
                        Window1.jqbJiaoYiMoXingNameAndClassNameDict[moXingName].Add(StringTable.GetConstant(25824), Window1.brineDorPahtAndFullName);
                        Window1.jqbJiaoYiMoXingNameAndClassNameDict[moXingName].Add(StringTable.GetConstant(26106), Window1.brineDorNamespaceName);
                        Window1.jqbJiaoYiMoXingNameAndClassNameDict[moXingName].Add(StringTable.GetConstant(26145), Window1.brineDorClassName);
                        Window1.jqbJiaoYiMoXingNameAndClassNameDict[moXingName].Add(StringTable.GetConstant(26170), Window1.brineDorMethodName);
                        Console.WriteLine(moXingName);
                        // Only checked output boxes are stored, each keyed by its Content text;
                        // input boxes are only checked for presence. Two checked boxes with the
                        // same text, or one whose text equals a key added above, make Add throw an
                        // ArgumentException. Null Content throws a NullReferenceException.
                        foreach (CheckBox box in Window1.listViewForOutCheckBoxs.Items)
                        {
                            if (box.IsChecked == true)
                            {
                                Window1.jqbJiaoYiMoXingNameAndClassNameDict[moXingName].Add(box.Content.ToString(), StringTable.GetConstant(7224));
                            }
                        }
                        // Relies on Add appending at the end, so Last() is the item just created;
                        // its name is set after it is already in the collection.
                        Window1.jqbJiaoYiMoXingNameObservableCollcetion.Add(new ObservableClass.JqbJiaoYiMoXingNameClass());
                        Window1.jqbJiaoYiMoXingNameObservableCollcetion.Last().MoXingName = moXingName;
                    }
                    else if (dllLeiXing == StringTable.GetConstant(7246))
                    {
                        // The message shown here differs from the first branch's empty-path
                        // message, so each type reports its own prompt.
                        Window1.brineDorPahtAndFullName = textBoxForDllPathAndFullName.Text;
                        if (string.IsNullOrEmpty(Window1.brineDorPahtAndFullName))
                        {
                            System.Windows.Forms.MessageBox.Show(StringTable.GetConstant(149180));
                            return;
                        }

                        bool hasInput = false;
                        foreach (CheckBox box in Window1.listViewForInCheckBoxs.Items)
                        {
                            if (box.IsChecked == true)
                            {
                                hasInput = true;
                            }
                        }
                        if (!hasInput)
                        {
                            System.Windows.Forms.MessageBox.Show(StringTable.GetConstant(148962));
                            return;
                        }

                        bool hasOutput = false;
                        foreach (CheckBox box in Window1.listViewForOutCheckBoxs.Items)
                        {
                            if (box.IsChecked == true)
                            {
                                hasOutput = true;
                            }
                        }
                        if (!hasOutput)
                        {
                            System.Windows.Forms.MessageBox.Show(StringTable.GetConstant(148991));
                            return;
                        }

                        // Stores only the type and path keys, not the namespace, class or method
                        // entries written by the first branch.
                        Window1.jqbJiaoYiMoXingNameAndClassNameDict.Add(moXingName, new Dictionary<string, string>());
                        Window1.jqbJiaoYiMoXingNameAndClassNameDict[moXingName].Add(StringTable.GetConstant(25776), StringTable.GetConstant(7246));
                        Window1.jqbJiaoYiMoXingNameAndClassNameDict[moXingName].Add(StringTable.GetConstant(25824), Window1.brineDorPahtAndFullName);
                        Console.WriteLine(moXingName);
                        foreach (CheckBox box in Window1.listViewForOutCheckBoxs.Items)
                        {
                            if (box.IsChecked == true)
                            {
                                Window1.jqbJiaoYiMoXingNameAndClassNameDict[moXingName].Add(box.Content.ToString(), StringTable.GetConstant(7224));
                            }
                        }
                        // Same append-then-name step as the first branch, keeping the collection
                        // in step with the dictionary keys.
                        Window1.jqbJiaoYiMoXingNameObservableCollcetion.Add(new ObservableClass.JqbJiaoYiMoXingNameClass());
                        Window1.jqbJiaoYiMoXingNameObservableCollcetion.Last().MoXingName = moXingName;
                    }
                }
                catch (Exception ex)
                {
                    // The user gets no feedback from this path, and any state changed before the
                    // exception stays as it is.
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }
        }
    }
}
