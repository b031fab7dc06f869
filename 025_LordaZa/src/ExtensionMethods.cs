/*
 * Extension helpers for a WPF settings tree: parse numeric labels into codes, select a top-level
 * node by key, and expand nodes. Node lookup goes through the tree's ItemContainerGenerator, so
 * only items that already have a generated TreeViewItem container can be selected or expanded. The
 * constant classes below hold the category label strings for the tree's nodes.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace LordaZa
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// 品种标签文字 -> 品种代码; 不是数字时为 -1.
        /// </summary>
        public static int SegLabelToInt32(this string label)
        {
            int value;
            // TryParse fails on null, empty or non-numeric text, so "12" gives 12 while "abc" or
            // null gives -1.
            return int.TryParse(label, out value) ? value : -1;
        }

        /// <summary>
        /// 选中键为 key 的顶层节点(节点是 KeyValuePair 时比较其 Key, 否则比较节点本身).
        /// </summary>
        public static void SelectItem(this TreeView treeView, object key)
        {
            foreach (object item in treeView.Items)
            {
                // Items exposing a Key property, such as KeyValuePair nodes, are compared by that
                // Key; all other items are compared as themselves.
                PropertyInfo keyProperty = item.GetType().GetProperty("Key");
                object itemKey = keyProperty == null ? item : keyProperty.GetValue(item, null);
                // ContainerFromItem yields null for items without a generated container, so such
                // an item is passed over even when its key matches.
                TreeViewItem container = treeView.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                if (Equals(itemKey, key) && container != null)
                {
                    container.IsSelected = true;
                    // Only top-level items are searched, and the first match wins.
                    return;
                }
            }
        }

        public static void ExpandAll(this TreeView treeView)
        {
            ExpandAllItems(treeView);
        }

        private static void ExpandAllItems(ItemsControl control)
        {
            if(control == null)
            { return; }

            foreach(object item in control.Items)
            {
                var treeViewItem = control.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                if (treeViewItem != null && treeViewItem.HasItems)
                {
                    treeViewItem.IsExpanded = true;
                    // Descends into every node that has children, expanding each level in turn.
                    ExpandAllItems(treeViewItem);
                }
            }
        }

        public static void Expand(this TreeView treeView, string name)
        {
            ExpandOne(treeView, name);
        }

        private static void ExpandOne(ItemsControl control, string name)
        {
            if (string.IsNullOrEmpty(name)) return;

            if (control == null)
            { return; }

            foreach (object item in control.Items)
            {
                var treeViewItem = control.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                if (treeViewItem != null && treeViewItem.HasItems)
                {
                    // Every node with children must have a KeyValuePair<string, SetItems> header,
                    // or this cast throws.
                    var kvp = (KeyValuePair<string, SetItems>)treeViewItem.Header;
                    if (!string.IsNullOrEmpty(kvp.Key) && kvp.Key.Equals(name))
                    {
                        treeViewItem.IsExpanded = true;
                        // The expanded node's children are then searched for a node with the same
                        // name.
                        ExpandOne(treeViewItem, name);
                        return;
                    }
                }
            }
        }

    }

    public class SetLeiBie
    {
        public const string xiaDan = "下单";
        public const string biaoGe = "表格";
    }

    public class XiaDanLeiBie
    {
        public const string volSet = "默认手数";
        public const string priceForCloseAndKuaiJie = "平仓及快捷价格";
        public const string keyBoardForKuaiJie = "手动快捷键";
    }

    public class BiaoGeLeiBie
    {
        public const string position = "持仓汇总";
        public const string positionDetail = "持仓明细";
    }

    public class SetItem
    {
        public string Name
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Being an ObservableCollection, it notifies bound views when items are added or removed.
    /// </summary>
    public class SetItems : System.Collections.ObjectModel.ObservableCollection<SetItem>
    {

    }
}
