/*
 * Three WPF routed-event handlers fill listView2 with one row per label in the sector chosen in
 * listView1, and take each row's two times and count from the shared static myLovePingZhongDict.
 * Each handler picks a sector name, reads that sector's label list from the owner's
 * obrivexBanKuaiFeiLeiDictClient, and builds rows numbered from 1. FillListViewByCode runs
 * Holders.ListSort on the list first. The other two rebuild the stored list in ascending order of
 * name or of raw message time, so the new order stays in the owner's dictionary. Each handler ends
 * by calling ObrivexMyLoveBanKuaiAndDictSer on the owner and logs any exception instead of
 * throwing it.
 */
namespace LordaZa
{
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        internal sealed partial class DockLayoutHost
        {
            /// <summary>
            /// Routed-event handler whose arguments are unused. Rows are built from the stored
            /// label list after Holders.ListSort has run on it, so the display follows whatever
            /// order that call leaves the list in.
            /// </summary>
            public void FillListViewByCode(object a, System.Windows.RoutedEventArgs b)
            {
                try
                {
                    string sectorName = "";
                    // Only an index above zero uses the selected item as the sector name. Index 0
                    // and no selection (-1) both fall back to the same string-table constant.
                    if ((Holders.SelectorSelectedIndex.Get(listView1) > 0))
                    {
                        // The cast expects listView1 to hold strings; any other item type throws
                        // an InvalidCastException, which ends in the catch below.
                        sectorName = ((string)(Holders.SelectorSelectedItem.GetSelectedItem(listView1)));
                    }
                    else
                    {
                        sectorName = Holders.StringTable.GetConstant(1904);
                    }
                    // The list is fetched again below instead of being kept in a local, and the
                    // rows follow the order it has once this call returns.
                    Holders.ListSort.Invoke(Holders.LabelListDictItem.Get(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    // Clearing first means rows from an earlier fill or another sector are
                    // replaced, not appended.
                    Holders.ItemCollectionClear.Clear(Holders.ItemsControlItems.GetItems(listView2));
                    // num is the 1-based row number in the first cell and goes up once per label,
                    // so three labels give rows 1, 2 and 3.
                    int num = 1;
                    // List<int>.Enumerator is a struct, which is why MoveNext and Current are
                    // passed it by ref; acting on a copy would leave this variable where it
                    // started.
                    System.Collections.Generic.List<int>.Enumerator i = Holders.ListGetEnumerator.Invoke(Holders.LabelListDictItem.Get(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    try
                    {
                        while (Holders.IntListEnumeratorMoveNext.Invoke(ref i))
                        {
                            int label = (int)Holders.IntListEnumeratorCurrent.Invoke(ref i);
                            // Each label is looked up in the static myLovePingZhongDict three
                            // times, once for each of the three values a row shows.
                            System.DateTime date1 = Holders.HutongTimeToDateTime.ToDateTime(Holders.MyLovePingZhongHutongTime.GetHutongTime(Holders.MyLovePingZhongItem.GetItem(LordaZa.Window1.myLovePingZhongDict, label)));
                            // Converted the same way as the first time. Its raw value is the key
                            // that FillListViewSortedByValue sorts on.
                            System.DateTime date2 = Holders.HutongTimeToDateTime.ToDateTime(Holders.MyLovePingZhongHutongMessageTime.GetHutongMessageTime(Holders.MyLovePingZhongItem.GetItem(LordaZa.Window1.myLovePingZhongDict, label)));
                            uint hutongDuoShaoCi = Holders.MyLovePingZhongHutongDuoShaoCi.GetHutongDuoShaoCi(Holders.MyLovePingZhongItem.GetItem(LordaZa.Window1.myLovePingZhongDict, label));
                            // A row gets eleven strings: row number, label, name, the two
                            // formatted times and the count, with string-table separators between
                            // them. The last separator uses a different constant from the other
                            // four.
                            Holders.ItemCollectionAdd.Add(Holders.ItemsControlItems.GetItems(listView2), Holders.ListViewRowOfCells.Invoke(new string[] {
                                        Holders.IntToText.Invoke(ref num),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.IntToText.Invoke(ref label),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.ConvertToString.BoxValue(Holders.JqbGetNameFromLabelForAllPinZhong.Invoke(label)),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.SectorRowTimeToString.Invoke(ref date1),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.SectorRowTimeToString.Invoke(ref date2),
                                        Holders.StringTable.GetConstant(138226),
                                        Holders.SectorRowCountToString.Invoke(ref hutongDuoShaoCi)}));
                            num = (num + 1);
                        }
                    }
                    finally
                    {
                        // Disposing in finally releases the enumerator even when building a row
                        // throws.
                        i.Dispose();
                    }
                    // Reached only when every row was built; an exception earlier skips this call.
                    Holders.ObrivexMyLoveBanKuaiAndDictSer.Invoke(Owner);
                }
                catch (System.Exception exception1)
                {
                    // The exception is logged as its string form and swallowed, so listView2 can
                    // keep only the rows added before the failure.
                    Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(exception1));
                }
            }
            
            /// <summary>
            /// Builds the same rows as FillListViewByCode, but first rewrites the sector's stored
            /// list in ascending order of each label's name, so the order persists in the owner's
            /// dictionary. Example: labels [30, 10, 20] named C, A, B become [10, 20, 30], shown as
            /// rows 1 to 3.
            /// </summary>
            public void FillListViewSortedByName(object a, System.Windows.RoutedEventArgs b)
            {
                try
                {
                    string sectorName = "";
                    if ((Holders.SelectorSelectedIndex.Get(listView1) > 0))
                    {
                        sectorName = ((string)(Holders.SelectorSelectedItem.GetSelectedItem(listView1)));
                    }
                    else
                    {
                        sectorName = Holders.StringTable.GetConstant(1904);
                    }
                    // Dictionary keys are unique, so the rebuilt list holds each label once; a
                    // list of [10, 10, 20] comes back as two labels.
                    System.Collections.Generic.Dictionary<int, string> namesByLabel = Holders.NewIntStringDictionary.Invoke();
                    System.Collections.Generic.List<int>.Enumerator i = Holders.ListGetEnumerator.Invoke(Holders.LabelListDictItem.Get(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    try
                    {
                        while (Holders.IntListEnumeratorMoveNext.Invoke(ref i))
                        {
                            int label = (int)Holders.IntListEnumeratorCurrent.Invoke(ref i);
                            Holders.SetIntStringDictionaryItem.Invoke(namesByLabel, label, Holders.JqbGetNameFromLabelForAllPinZhong.Invoke(label));
                        }
                    }
                    finally
                    {
                        i.Dispose();
                    }
                    // OrderBy is deferred and stable. Nothing is read until the enumeration below,
                    // and labels with equal names keep the order the dictionary yields them in. It
                    // reads namesByLabel, not the label list, which is why the list can be cleared
                    // before enumeration starts.
                    System.Linq.IOrderedEnumerable<System.Collections.Generic.KeyValuePair<int, string>> sortedPairs = System.Linq.Enumerable.OrderBy<System.Collections.Generic.KeyValuePair<int, string>, string>(namesByLabel, (System.Collections.Generic.KeyValuePair<int, string> pair) => Holders.SortByNamePairValue.Invoke(ref pair));
                    // An exception between this clear and the end of the loop below leaves the
                    // stored list holding only the labels re-added so far.
                    Holders.ListClear.Clear(Holders.LabelListDictItem.Get(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<int, string>> sortedPairEnumerator = Holders.IntStringPairsGetEnumerator.Invoke(sortedPairs);
                    try
                    {
                        while (Holders.EnumeratorMoveNext.Invoke(sortedPairEnumerator))
                        {
                            System.Collections.Generic.KeyValuePair<int, string> sortedPair = Holders.IntStringPairsCurrent.Invoke(sortedPairEnumerator);
                            // Only the key goes back into the list. The name served only for
                            // ordering and is fetched again when the row is built.
                            Holders.IntListAdd.Add(Holders.LabelListDictItem.Get(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName), Holders.IntStringPairKey.Invoke(ref sortedPair));
                        }
                    }
                    finally
                    {
                        if ((sortedPairEnumerator != null))
                        {
                            Holders.EnumeratorDispose.Invoke(sortedPairEnumerator);
                        }
                    }
                    // Rows are built only after the list is rebuilt, so listView2 shows exactly
                    // the new stored order.
                    Holders.ItemCollectionClear.Clear(Holders.ItemsControlItems.GetItems(listView2));
                    int num = 1;
                    // A second enumerator, sortedLabels, is needed because the first was disposed and the
                    // list has since changed. A List enumerator cannot outlive a change to its
                    // list.
                    System.Collections.Generic.List<int>.Enumerator sortedLabels = Holders.ListGetEnumerator.Invoke(Holders.LabelListDictItem.Get(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    try
                    {
                        while (Holders.IntListEnumeratorMoveNext.Invoke(ref sortedLabels))
                        {
                            int label = (int)Holders.IntListEnumeratorCurrent.Invoke(ref sortedLabels);
                            System.DateTime date1 = Holders.HutongTimeToDateTime.ToDateTime(Holders.MyLovePingZhongHutongTime.GetHutongTime(Holders.MyLovePingZhongItem.GetItem(LordaZa.Window1.myLovePingZhongDict, label)));
                            System.DateTime date2 = Holders.HutongTimeToDateTime.ToDateTime(Holders.MyLovePingZhongHutongMessageTime.GetHutongMessageTime(Holders.MyLovePingZhongItem.GetItem(LordaZa.Window1.myLovePingZhongDict, label)));
                            uint hutongDuoShaoCi = Holders.MyLovePingZhongHutongDuoShaoCi.GetHutongDuoShaoCi(Holders.MyLovePingZhongItem.GetItem(LordaZa.Window1.myLovePingZhongDict, label));
                            Holders.ItemCollectionAdd.Add(Holders.ItemsControlItems.GetItems(listView2), Holders.ListViewRowOfCells.Invoke(new string[] {
                                        Holders.IntToText.Invoke(ref num),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.IntToText.Invoke(ref label),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.ConvertToString.BoxValue(Holders.JqbGetNameFromLabelForAllPinZhong.Invoke(label)),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.SectorRowTimeToString.Invoke(ref date1),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.SectorRowTimeToString.Invoke(ref date2),
                                        Holders.StringTable.GetConstant(138226),
                                        Holders.SectorRowCountToString.Invoke(ref hutongDuoShaoCi)}));
                            num = (num + 1);
                        }
                    }
                    finally
                    {
                        sortedLabels.Dispose();
                    }
                    // Reached only when both the stored list and the rows are complete.
                    Holders.ObrivexMyLoveBanKuaiAndDictSer.Invoke(Owner);
                }
                catch (System.Exception exception2)
                {
                    // A failure here can leave both the stored list and listView2 partial, because
                    // the list is rewritten before any row is built.
                    Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(exception2));
                }
            }
            
            /// <summary>
            /// Works like FillListViewSortedByName, but the ascending key is each label's raw
            /// message-time value as a uint, taken before conversion to DateTime. Example: labels
            /// 30, 10, 20 with values 500, 200, 200 become 10, 20, 30, and the tie between 10 and
            /// 20 keeps the dictionary's order.
            /// </summary>
            public void FillListViewSortedByValue(object a, System.Windows.RoutedEventArgs b)
            {
                try
                {
                    string sectorName = "";
                    if ((Holders.SelectorSelectedIndex.Get(listView1) > 0))
                    {
                        sectorName = ((string)(Holders.SelectorSelectedItem.GetSelectedItem(listView1)));
                    }
                    else
                    {
                        sectorName = Holders.StringTable.GetConstant(1904);
                    }
                    // Only the message time is read per label. Duplicate labels collapse to one
                    // key, as in the name sort.
                    System.Collections.Generic.Dictionary<int, uint> sortKeysByLabel = Holders.NewIntUIntDictionary.Invoke();
                    System.Collections.Generic.List<int>.Enumerator i = Holders.ListGetEnumerator.Invoke(Holders.LabelListDictItem.Get(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    try
                    {
                        while (Holders.IntListEnumeratorMoveNext.Invoke(ref i))
                        {
                            int label = (int)Holders.IntListEnumeratorCurrent.Invoke(ref i);
                            // The stored value is the raw field, not the DateTime shown later, so
                            // equal raw values count as ties.
                            Holders.SetIntUIntDictionaryItem.SetItem(sortKeysByLabel, label, Holders.MyLovePingZhongHutongMessageTime.GetHutongMessageTime(Holders.MyLovePingZhongItem.GetItem(LordaZa.Window1.myLovePingZhongDict, label)));
                        }
                    }
                    finally
                    {
                        i.Dispose();
                    }
                    // Ascending by the raw value, so the smallest message-time value becomes row
                    // 1. The lambda reads sortKeysByLabel, which lets the list be cleared before
                    // the sort runs.
                    System.Linq.IOrderedEnumerable<System.Collections.Generic.KeyValuePair<int, uint>> sortedPairs = System.Linq.Enumerable.OrderBy<System.Collections.Generic.KeyValuePair<int, uint>, uint>(sortKeysByLabel, (System.Collections.Generic.KeyValuePair<int, uint> pair) => Holders.IntUIntPairValue.Invoke(ref pair));
                    // An exception after this clear and before the rebuild finishes leaves the
                    // stored list short of labels.
                    Holders.ListClear.Clear(Holders.LabelListDictItem.Get(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<int, uint>> sortedPairEnumerator = Holders.IntUIntPairsGetEnumerator.Invoke(sortedPairs);
                    try
                    {
                        while (Holders.EnumeratorMoveNext.Invoke(sortedPairEnumerator))
                        {
                            System.Collections.Generic.KeyValuePair<int, uint> sortedPair = Holders.IntUIntPairsCurrent.Invoke(sortedPairEnumerator);
                            // Only the label is written back; the sort key is read again from
                            // myLovePingZhongDict when the row is built.
                            Holders.IntListAdd.Add(Holders.LabelListDictItem.Get(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName), Holders.IntUIntPairKey.Invoke(ref sortedPair));
                        }
                    }
                    finally
                    {
                        if ((sortedPairEnumerator != null))
                        {
                            Holders.EnumeratorDispose.Invoke(sortedPairEnumerator);
                        }
                    }
                    Holders.ItemCollectionClear.Clear(Holders.ItemsControlItems.GetItems(listView2));
                    int num = 1;
                    // A fresh enumerator over the rebuilt list, taken for the same reason as in
                    // the name sort.
                    System.Collections.Generic.List<int>.Enumerator sortedLabels = Holders.ListGetEnumerator.Invoke(Holders.LabelListDictItem.Get(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    try
                    {
                        while (Holders.IntListEnumeratorMoveNext.Invoke(ref sortedLabels))
                        {
                            int label = (int)Holders.IntListEnumeratorCurrent.Invoke(ref sortedLabels);
                            System.DateTime date1 = Holders.HutongTimeToDateTime.ToDateTime(Holders.MyLovePingZhongHutongTime.GetHutongTime(Holders.MyLovePingZhongItem.GetItem(LordaZa.Window1.myLovePingZhongDict, label)));
                            // This column comes from the same raw value used as the sort key, so
                            // it follows the new row order.
                            System.DateTime date2 = Holders.HutongTimeToDateTime.ToDateTime(Holders.MyLovePingZhongHutongMessageTime.GetHutongMessageTime(Holders.MyLovePingZhongItem.GetItem(LordaZa.Window1.myLovePingZhongDict, label)));
                            uint hutongDuoShaoCi = Holders.MyLovePingZhongHutongDuoShaoCi.GetHutongDuoShaoCi(Holders.MyLovePingZhongItem.GetItem(LordaZa.Window1.myLovePingZhongDict, label));
                            Holders.ItemCollectionAdd.Add(Holders.ItemsControlItems.GetItems(listView2), Holders.ListViewRowOfCells.Invoke(new string[] {
                                        Holders.IntToText.Invoke(ref num),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.IntToText.Invoke(ref label),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.ConvertToString.BoxValue(Holders.JqbGetNameFromLabelForAllPinZhong.Invoke(label)),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.SectorRowTimeToString.Invoke(ref date1),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.SectorRowTimeToString.Invoke(ref date2),
                                        Holders.StringTable.GetConstant(138226),
                                        Holders.SectorRowCountToString.Invoke(ref hutongDuoShaoCi)}));
                            num = (num + 1);
                        }
                    }
                    finally
                    {
                        sortedLabels.Dispose();
                    }
                    // Reached only after the rebuilt list and all rows are complete.
                    Holders.ObrivexMyLoveBanKuaiAndDictSer.Invoke(Owner);
                }
                catch (System.Exception exception3)
                {
                    // A failure can leave the stored list rewritten while listView2 shows only
                    // part of it.
                    Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(exception3));
                }
            }
        }
    }
}
