namespace LordaZa
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using ObservableClass;
    using SelvoLin;
    using SolbeTix;
    using RenveNix;
    using ClientMethodClass;
    using GalleRix;
    using LorvaRia;
	using JqbStrtctForTransNew;
	using System.Windows.Media.Animation;
	using System.Windows.Threading;
	using System.Xml.Serialization;
	using MyLovePingZhongClass;
	/// <summary>
	/// Window1.xaml 的交互逻辑
	/// </summary>
	public partial class Window1 : CustomWindow, 
	LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
	LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
	LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback,
	LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
 
        internal sealed partial class ControlHandlers
        {
            public string jqbRichTextBoxForXiangGuanXingDefaultString;
            public void LoadSelectedModel(object a, RoutedEventArgs b)
            {
                try
                {
                    if (this.listViewForJiaoYiMoXingSet2.SelectedIndex > -1)
                    {
                        string _name = ((JqbJiaoYiMoXingNameClass)this.listViewForJiaoYiMoXingSet2.SelectedItem).MoXingName;
                        if (Window1.jqbJiaoYiMoXingNameAndClassNameDict.ContainsKey(_name))
                        {
                            // The selection index is worked out before removal. If the last item
                            // is removed, the selection steps back by one; otherwise the same
                            // index now points to the next item. Removing index 0 keeps index 0,
                            // which then holds the former second item.
                            int _saveListBoxIndex = 0;
                            if (this.listViewForJiaoYiMoXingSet2.SelectedIndex > 0)
                            {
                                if (this.listViewForJiaoYiMoXingSet2.SelectedIndex == this.listViewForJiaoYiMoXingSet2.Items.Count - 1)
                                {
                                    _saveListBoxIndex = this.listViewForJiaoYiMoXingSet2.SelectedIndex - 1;
                                }
                                else
                                {
                                    _saveListBoxIndex = this.listViewForJiaoYiMoXingSet2.SelectedIndex; 
                                }
                            }
                            // Both dictionaries are keyed by model name and must be removed
                            // together, or the later lookup in the label dictionary would find an
                            // entry left behind.
                            Window1.jqbJiaoYiMoXingNameAndClassNameDict.Remove(_name);
                            Window1.jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict.Remove(_name);
                            // Removing the bound item changes the ListView items, so the index has
                            // to be set again on the next line.
                            Window1.jqbJiaoYiMoXingNameObservableCollcetion.Remove((JqbJiaoYiMoXingNameClass)this.listViewForJiaoYiMoXingSet2.SelectedItem);
                            this.listViewForJiaoYiMoXingSet2.SelectedIndex = _saveListBoxIndex; 
                            // If the removed model was the only one, SelectedItem is null here and
                            // the resulting exception is caught and logged below, leaving the
                            // other fields unchanged.
                            _name = ((JqbJiaoYiMoXingNameClass)this.listViewForJiaoYiMoXingSet2.SelectedItem).MoXingName;
                            // A missing DllLeiXing key only shows a message; the remaining fields
                            // below still load.
                            if (Window1.jqbJiaoYiMoXingNameAndClassNameDict[_name].ContainsKey("DllLeiXing"))
                            {
                                if (Window1.jqbJiaoYiMoXingNameAndClassNameDict[_name]["DllLeiXing"] != null)
                                {
                                    if (Window1.jqbJiaoYiMoXingNameAndClassNameDict[_name]["DllLeiXing"] == "Net")
                                    {
                                        Window1.brineDorLeiXing = "Net";
                                        Window1.radioButtonForNetDll.IsChecked = true;
                                        // For Net libraries the namespace, class and method boxes
                                        // are read-only, while Matlab leaves them editable.
                                        textBoxForDllNameSpaceName.IsReadOnly = true;
                                        textBoxForClassName.IsReadOnly = true;
                                        textBoxForMethodName.IsReadOnly = true;
                                    }
                                    else if (Window1.jqbJiaoYiMoXingNameAndClassNameDict[_name]["DllLeiXing"] == "Matlab")
                                    {
                                        Window1.brineDorLeiXing = "Matlab";
                                        Window1.radioButtonForMatlabEng.IsChecked = true;
                                        textBoxForDllNameSpaceName.IsReadOnly = false;
                                        textBoxForClassName.IsReadOnly = false;
                                        textBoxForMethodName.IsReadOnly = false;
                                    }
                                }

                            }
                            else
                            {
                                MessageBox.Show("动态链接库类型有问题，请检查！");
                            }
                            if (Window1.jqbJiaoYiMoXingNameAndClassNameDict.ContainsKey(_name))
                            {
                                textBoxForMoXingNameAdd.Text = _name;
                                // Only the four known keys fill the text boxes. Any other key in
                                // the model's dictionary is treated further down as the name of an
                                // input or output selection.
                                foreach (KeyValuePair<string, string> keyValue in Window1.jqbJiaoYiMoXingNameAndClassNameDict[_name])
                                {
                                    if (keyValue.Key == "DllPathAndName")
                                    {
                                        textBoxForDllPathAndFullName.Text = keyValue.Value;
                                        Window1.brineDorPahtAndFullName = keyValue.Value;
                                        continue;
                                    }
                                    if (keyValue.Key == "NamespaceName")
                                    {
                                        textBoxForDllNameSpaceName.Text = keyValue.Value;
                                        Window1.brineDorNamespaceName = keyValue.Value;
                                        continue;
                                    }
                                    if (keyValue.Key == "ClassName")
                                    {
                                        textBoxForClassName.Text = keyValue.Value;
                                        Window1.brineDorClassName = keyValue.Value;
                                        continue;
                                    }
                                    if (keyValue.Key == "MethodName")
                                    {
                                        textBoxForMethodName.Text = keyValue.Value;
                                        Window1.brineDorMethodName = keyValue.Value;
                                        continue;
                                    }
                                } //searching

                                // An input check box is ticked exactly when its Content text
                                // exists as a key in the model's dictionary, so every box is
                                // reset, not just set.
                                for (int v = 0; v < Window1.listViewForInCheckBoxs.Items.Count; v++)
                                {
                                    CheckBox checkBoxForJiaoYiText = (CheckBox)Window1.listViewForInCheckBoxs.Items[v];
                                    if(
                                        Window1.jqbJiaoYiMoXingNameAndClassNameDict[_name].ContainsKey((string)checkBoxForJiaoYiText.Content)
                                      )
                                    {
                                        ((CheckBox)Window1.listViewForInCheckBoxs.Items[v]).IsChecked = true;
                                    }
                                    else
                                    {
                                        ((CheckBox)Window1.listViewForInCheckBoxs.Items[v]).IsChecked = false; 
                                    }
                                }//for to inputs

                                // The indexer throws KeyNotFoundException if the model has no
                                // label entry; that is caught and logged below, and the output
                                // boxes are then left unchanged.
                                jqbRichTextBoxForXiangGuanXingDefaultString = string.Join("/", Window1.jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[_name]);
                                for (int v = 0; v < Window1.listViewForOutCheckBoxs.Items.Count; v++)
                                {
                                    CheckBox checkBoxForXiangGuanXingText = (CheckBox)Window1.listViewForOutCheckBoxs.Items[v];
                                    if (
                                        Window1.jqbJiaoYiMoXingNameAndClassNameDict[_name].ContainsKey((string)checkBoxForXiangGuanXingText.Content)
                                      )
                                    {
                                        ((CheckBox)Window1.listViewForOutCheckBoxs.Items[v]).IsChecked = true;
                                    }
                                    else
                                    {
                                        ((CheckBox)Window1.listViewForOutCheckBoxs.Items[v]).IsChecked = false;
                                    }
                                }//for to outputs
                            }
                            // This runs with the static namespace, class and method fields, which
                            // the loop above sets only when those keys exist; otherwise the
                            // previous model's values remain.
                            Owner.ObrivexMoXingCheckChangedEvent(brineDorNamespaceName, brineDorClassName, brineDorMethodName); 
                        }
                    }
                }
                catch (Exception x)
                {
                    CJqbErrorLog.SaveErrorLog(x.Message);
                }

            }
            public void MoveSelectedUp(object a, RoutedEventArgs b)
            {
                try
                {
                    int _selectedIndex = 0;
                        // Index 0 and no selection (-1) both fall through to the already-at-top
                        // message.
                        if (this.listViewForJiaoYiMoXingSet2.SelectedIndex > 0)
                        {
                            _selectedIndex = this.listViewForJiaoYiMoXingSet2.SelectedIndex - 1;
                            string _name = ((JqbJiaoYiMoXingNameClass)this.listViewForJiaoYiMoXingSet2.SelectedItem).MoXingName;
                            // The list is rebuilt in a new dictionary because Dictionary has no
                            // insert-at-index; the new order relies on enumeration order matching
                            // insertion order, which holds here only because entries are only ever
                            // added after Clear.
                            Dictionary<string, Dictionary<string, string>> _saveJqbJiaoYiMoXingNameAndClassNameDict = new Dictionary<string, Dictionary<string, string>>();
                            int count = 0;
                            foreach (KeyValuePair<string, Dictionary<string, string>> keyValue in Window1.jqbJiaoYiMoXingNameAndClassNameDict)
                            {
                                // The moved entry is written just before the entry currently at
                                // the target slot, so selecting index 2 puts it at 1 and the old
                                // item at 1 shifts to 2. Its original slot is skipped by the key
                                // check below.
                                if (count == _selectedIndex)
                                {
                                    _saveJqbJiaoYiMoXingNameAndClassNameDict.Add(_name, Window1.jqbJiaoYiMoXingNameAndClassNameDict[_name]);
                                }
                                if (
                                        !keyValue.Key.Equals(_name)
                                    ) 
                                {
                                    _saveJqbJiaoYiMoXingNameAndClassNameDict.Add(keyValue.Key, keyValue.Value);
                                }
                                count++;
                            }
                            // The dictionary and the observable collection are cleared and
                            // refilled together so that list positions keep matching dictionary
                            // order; the move logic depends on that match.
                            Window1.jqbJiaoYiMoXingNameAndClassNameDict.Clear();
                            Window1.jqbJiaoYiMoXingNameObservableCollcetion.Clear();
                            foreach (KeyValuePair<string, Dictionary<string, string>> keyValue in _saveJqbJiaoYiMoXingNameAndClassNameDict)
                            {
                                Window1.jqbJiaoYiMoXingNameAndClassNameDict.Add(keyValue.Key, keyValue.Value);
                                // The item is added before its Name is set, so the list shows it
                                // through the Name change notification rather than at
                                // construction.
                                Window1.jqbJiaoYiMoXingNameObservableCollcetion.Add(new JqbJiaoYiMoXingNameClass());
                                Window1.jqbJiaoYiMoXingNameObservableCollcetion.Last().MoXingName = keyValue.Key;
                            } //for load dict and collection 
                            // Reselecting keeps the moved model highlighted, so repeated clicks
                            // keep moving the same model.
                            this.listViewForJiaoYiMoXingSet2.SelectedIndex = _selectedIndex;
                        }
                        else
                        {
                            MessageBox.Show("已经在上端，不能再上升！");
                        }
                }
                
                catch (Exception x)
                {
                    CJqbErrorLog.SaveErrorLog(x.Message);
                }
                
            }
            public void MoveSelectedDown(object a, RoutedEventArgs b)
            {
                try
                {
                    int _selectedIndex = 0;
                    // With no selection the message about the top is shown, the same as in
                    // MoveSelectedUp.
                    if (this.listViewForJiaoYiMoXingSet2.SelectedIndex > -1)
                    {
                        // The last item cannot move down; any other index moves to index plus one.
                        if (this.listViewForJiaoYiMoXingSet2.SelectedIndex == this.listViewForJiaoYiMoXingSet2.Items.Count - 1)
                        {
                            MessageBox.Show("已经在到底端，不能再下降！"); 
                        }
                        else
                        {
                            _selectedIndex = this.listViewForJiaoYiMoXingSet2.SelectedIndex + 1;
                            string _name = ((JqbJiaoYiMoXingNameClass)this.listViewForJiaoYiMoXingSet2.SelectedItem).MoXingName;
                            Dictionary<string, Dictionary<string, string>> _saveJqbJiaoYiMoXingNameAndClassNameDict = new Dictionary<string, Dictionary<string, string>>();
                            int count = 0;
                            foreach (KeyValuePair<string, Dictionary<string, string>> keyValue in Window1.jqbJiaoYiMoXingNameAndClassNameDict)
                            {
                                if (
                                        !keyValue.Key.Equals(_name)
                                    )
                                {
                                    _saveJqbJiaoYiMoXingNameAndClassNameDict.Add(keyValue.Key, keyValue.Value);
                                }

                                // The moved entry is written right after the entry at the target
                                // slot, so selecting index 1 out of 4 gives order 0, 2, 1, 3.
                                // Because the selected item is skipped first, the entry at the
                                // target slot is already in place when this runs.
                                if (count == _selectedIndex)
                                {
                                    _saveJqbJiaoYiMoXingNameAndClassNameDict.Add(_name, Window1.jqbJiaoYiMoXingNameAndClassNameDict[_name]);
                                }

                                count++;
                            }
                            Window1.jqbJiaoYiMoXingNameAndClassNameDict.Clear();
                            Window1.jqbJiaoYiMoXingNameObservableCollcetion.Clear();
                            foreach (KeyValuePair<string, Dictionary<string, string>> keyValue in _saveJqbJiaoYiMoXingNameAndClassNameDict)
                            {
                                Window1.jqbJiaoYiMoXingNameAndClassNameDict.Add(keyValue.Key, keyValue.Value);
                                Window1.jqbJiaoYiMoXingNameObservableCollcetion.Add(new JqbJiaoYiMoXingNameClass());
                                Window1.jqbJiaoYiMoXingNameObservableCollcetion.Last().MoXingName = keyValue.Key;
                            } //for load dict and collection 
                            this.listViewForJiaoYiMoXingSet2.SelectedIndex = _selectedIndex;
                        }
                    }
                    else
                    {
                        MessageBox.Show("已经在上端，不能再上升！");
                    }
                }

                catch (Exception x)
                {
                    CJqbErrorLog.SaveErrorLog(x.Message);
                }
            }
        }

        
		
        /// <summary>
        /// Steps through labelList once, one entry per timer tick, and stops the timer after the
        /// last one. Resetting index and restarting the timer replays the list.
        /// </summary>
#if OTHER_VERSION
        internal sealed class LabelTicker
        {
            public List<int> labelList;
            public DispatcherTimer timer;
            public int index;
            public Window1 OwnerWindow;
            public void OnTick(object a, EventArgs b)
            {
                try
                {
                    if (index < labelList.Count)
                    {
                        // The number is passed both as an int and as its string form, so 7 is sent
                        // as 7 and "7".
                        OwnerWindow.ChangeLabelColor(labelList[index], labelList[index] + "", false); 
                        index++;
                    }
                    else
                    {
                        // The timer is stopped only on the tick after the last label, so a list of
                        // n labels takes n+1 ticks.
                        timer.Stop();
                    }

                }
                catch (Exception x)
                {
                    // Exceptions are logged and the index is not advanced, so a failing label is
                    // retried on every tick.
                    CJqbErrorLog.SaveErrorLog(x.Message);
                }
            }
        }
#endif
        
    }
}
