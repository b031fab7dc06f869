/*
 * Builds and runs a single settings window. Init creates the window once, fills its tree with one
 * group holding one page name, and wires up tree selection, the two buttons, Escape and the close
 * events. Choosing a tree item swaps that page into the grid, and each page is cached by name so
 * edits survive switching between items. The confirm button copies the cached page's values into
 * Window1's shared fields and saves them. Every handler shares the static set and userControlDict
 * fields, and closing the window resets both to null so the next Init builds a fresh window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LordaZa
{
    public class SetHelp
    {
        /// <summary>
        /// The only window instance. While it is non-null, Init does nothing; set_Closing clears it
        /// so a later Init can build a new one.
        /// </summary>
        public static Set set;
        /// <summary>
        /// Pages already shown, keyed by tree item name, so choosing an item again re-adds the same
        /// control instead of a new one.
        /// </summary>
        static Dictionary<string, UserControl> userControlDict;

        public SetHelp()
        { 
        }

        #region SetHelp

        /// <summary>
        /// Gets the start name through a ref call and hands it to the overload. Any exception is
        /// logged, not rethrown.
        /// </summary>
        public static void Init()
        { 
            try 
            {
                string nameForXiangMu = "";
                MqWPF.DesTcpFileSendFilePathField(ref nameForXiangMu);
                SetHelp.Init(nameForXiangMu);
            }
            catch(Exception ex)
            { 
                LogHelp.LogError(ex.ToString());
            }
        }

        public static void Init(string nameForXiangMu)
        {
            try
            {
                if (set == null)
                {
                    set = new Set();
                    userControlDict = new Dictionary<string, UserControl>();

                    WPFAssist.ControlCoreParameterInitAndSet(set);

                    // The tree is filled before the selection handler is hooked. The Closed
                    // handler below captures the returned dictionary for its name lookup.
                    var setItemsDict = TreeViewItemsInit();
                    set.dictree.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(dictree_SelectedItemChanged);

                    set.Closed += (sender, e) =>
                    {
                        try
                        {
                            // Finds the group key that holds the start name, e.g. "5. 预设量设置" gives
                            // "配置". An unknown name gives an empty string.
                            string xiaoXiType = NameForXiangMuFootGet(nameForXiangMu, setItemsDict);
                            set.dictree.SelectItem(xiaoXiType);
                        }
                        catch (Exception ex)
                        {
                            LogHelp.LogError(ex.ToString());
                        }
                    };

                    set.buttonForYes.Click += new RoutedEventHandler(buttonForYes_Click);
                    set.buttonForEsc.Click += new RoutedEventHandler(buttonForEsc_Click);

                    set.Closing += new System.ComponentModel.CancelEventHandler(set_Closing);

                    set.KeyDown += new KeyEventHandler(set_KeyDown);

                    ControlShow(nameForXiangMu);
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }

        static void set_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                WPFAssist.WindowParameterFree(set);
            }
        }

        static void buttonForEsc_Click(object sender, RoutedEventArgs e)
        {
            WPFAssist.WindowParameterFree(set);
            userControlDict = null;
        }

        static void set_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Clearing both fields here is what lets a later Init create a new window and an empty
            // page cache.
            set = null;
            userControlDict = null;
        }

        static void buttonForYes_Click(object sender, RoutedEventArgs e)
        {
            // Only the cached page under the one handled name is read. If that page was never
            // shown, nothing is copied or saved.
            foreach (var uc in userControlDict)
            {
                if (uc.Key == "5. 预设量设置")
                {
                    VolSet volSet = uc.Value as VolSet;
                    Window1.volYuSheObservableColQuanJu = VolYuSheClass.ToDictFuZhiNotRef(volSet.volYuSheObservableCol.ToList());
                    Window1.volDefault = Convert.ToInt32(volSet.integerUpDownForVolDefaule.Value);

                    VolSetSaveAndReadHelp.Ser(volSet.volYuSheObservableCol);
                    VolDefaultSaveAndReadHelp.Ser(System.Convert.ToString(volSet.integerUpDownForVolDefaule.Value));
                }
            }

            WPFAssist.WindowParameterFree(set);
        }
        #endregion

        #region private
        /// <summary>
        /// A null or blank name returns before the grid is cleared, so the current page stays.
        /// Otherwise the grid is emptied. For the one known name, the cached page is re-added, or
        /// created and cached on first use; any other name leaves the grid empty.
        /// </summary>
        static void ControlShow(string nameForXiangMu)
        {
            if (string.IsNullOrWhiteSpace(nameForXiangMu))
            {
                return;
            }

            set.gridForControl.Children.Clear();

            switch (nameForXiangMu)
            {
                case "5. 预设量设置":
                    {
                        if (!userControlDict.ContainsKey(nameForXiangMu))
                        {
                            VolSet volSet = new VolSet();
                            set.gridForControl.Children.Add(volSet);
                            userControlDict.Add(nameForXiangMu, volSet);
                        }
                        else
                        {
                            set.gridForControl.Children.Add(userControlDict[nameForXiangMu]);
                        }
                        
                        break;
                    }
                default:
                    break;
            }
        }

        static void dictree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Events whose sender isn't a TreeView, or whose selection isn't a SetItem, are
            // ignored.
            TreeView tv = sender as TreeView;
            if (tv != null && tv.SelectedItem != null)
            {
                SetItem item = tv.SelectedItem as SetItem;
                if (item != null)
                {
                    SetHelp.ControlShow(item.Name);
                }
            }
        }

        /// <summary>
        /// Builds one group key holding one SetItem, binds the dictionary as the tree's ItemsSource
        /// and returns it for the name lookup on close.
        /// </summary>
        static Dictionary<string, SetItems> TreeViewItemsInit()
        {
            Dictionary<string, SetItems> dict = new Dictionary<string, SetItems>();
            dict.Add("配置", new SetItems());
            SetItems setItems = dict["配置"];

            SetItem setItem = new SetItem();
            setItem.Name = "5. 预设量设置";
            setItems.Add(setItem);

            set.dictree.ItemsSource = dict;
            return dict;
        }

        /// <summary>
        /// 显示界面完整名称取得
        /// </summary>
        static string NameForXiangMuFootGet(string nameForXiangMu, Dictionary<string, SetItems> setItemsDict)
        {
            // Scans every group's items and returns the first group key with a matching item name,
            // or the empty string when none matches.
            string nameForXiangMuFoot = "";

            foreach (var setItemsKeyValue in setItemsDict)
            {
                foreach (var setItemObj in setItemsKeyValue.Value)
                {
                    if (setItemObj.Name == nameForXiangMu)
                    {
                        return nameForXiangMuFoot = setItemsKeyValue.Key;
                    }
                }
            }

            return nameForXiangMuFoot;
        }
        #endregion
    }
}
