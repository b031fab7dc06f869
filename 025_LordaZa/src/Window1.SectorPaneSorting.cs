namespace LordaZa
{
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        internal sealed partial class DockLayoutHost
        {
            /// <summary>
            /// Fills listView2 with the favourites of the selected sector, in the order the
            /// sector's code list already holds. Each row carries a row number, code, name, two
            /// dates and a value. The sort handlers below reorder that code list and then repeat
            /// this same fill.
            /// </summary>
            public void FillListViewByCode(object a, System.Windows.RoutedEventArgs b)
            {
                // Any exception is only logged, so a failure partway through leaves listView2
                // holding whatever rows were added before it.
                try
                {
                    string sectorName = "";
                    // When listView1 reports a count of zero, a fixed key from the string table is
                    // used instead of the selection, so the list still fills with that key's
                    // entries.
                    if ((Holders.SharedHolder0522.c51c37b3a04727298eaf9f76776d9bac5(listView1) > 0))
                    {
                        sectorName = ((string)(Holders.StaticHolder70.c51c37b3a04727298eaf9f76776d9bac5(listView1)));
                    }
                    else
                    {
                        sectorName = Holders.StringTable.GetConstant(1904);
                    }
                    Holders.InstanceHolder1385.c51c37b3a04727298eaf9f76776d9bac5(Holders.SingletonHolder0064.c51c37b3a04727298eaf9f76776d9bac5(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    Holders.SharedHolder053.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder119.GetItems(listView2));
                    int num = 1;
                    // The enumerator is a struct held in a local and advanced by ref. Copying it
                    // into another variable would give a separate cursor and lose the position.
                    System.Collections.Generic.List<int>.Enumerator i = Holders.InventoryTracker.c51c37b3a04727298eaf9f76776d9bac5(Holders.SingletonHolder0064.c51c37b3a04727298eaf9f76776d9bac5(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    try
                    {
                        // The row number starts at 1 and grows only when a row is actually added.
                        // If there are three codes, the rows are numbered 1, 2 and 3 in list
                        // order.
                        while (Holders.SelfHolder141.c1ab25d2111fab45102c54cee2e5cc5fd(ref i))
                        {
                            int label = (int)Holders.InstanceHolder0464.c1ab25d2111fab45102c54cee2e5cc5fd(ref i);
                            // All three lookups use the same code as the key into
                            // myLovePingZhongDict. A code missing from that dictionary ends the
                            // whole fill through the catch below.
                            System.DateTime date1 = Holders.InstanceHolder069.c1ab25d2111fab45102c54cee2e5cc5fd(Holders.InstanceHolder1027.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder1062.c51c37b3a04727298eaf9f76776d9bac5(LordaZa.Window1.myLovePingZhongDict, label)));
                            System.DateTime date2 = Holders.InstanceHolder069.c1ab25d2111fab45102c54cee2e5cc5fd(Holders.InstanceHolder0306.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder1062.c51c37b3a04727298eaf9f76776d9bac5(LordaZa.Window1.myLovePingZhongDict, label)));
                            uint value23 = Holders.SharedHolder0332.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder1062.c51c37b3a04727298eaf9f76776d9bac5(LordaZa.Window1.myLovePingZhongDict, label));
                            // Cells are joined with a separator constant, except that the value is
                            // preceded by a different constant. Keep both the separators and the
                            // order of the pieces in step with how the row string is split.
                            Holders.InstanceHolder0104.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder119.GetItems(listView2), Holders.InstanceHolder1375.c1ab25d2111fab45102c54cee2e5cc5fd(new string[] {
                                        Holders.InstanceHolder1034.c1ab25d2111fab45102c54cee2e5cc5fd(ref num),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.InstanceHolder1034.c1ab25d2111fab45102c54cee2e5cc5fd(ref label),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.StaticHolder106.BoxValue(Holders.SelfHolder107.c1ab25d2111fab45102c54cee2e5cc5fd(label)),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.SingletonHolder0254.c1ab25d2111fab45102c54cee2e5cc5fd(ref date1),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.SingletonHolder0254.c1ab25d2111fab45102c54cee2e5cc5fd(ref date2),
                                        Holders.StringTable.GetConstant(138226),
                                        Holders.Jungle.c1ab25d2111fab45102c54cee2e5cc5fd(ref value23)}));
                            num = (num + 1);
                        }
                    }
                    finally
                    {
                        // The enumerator is disposed in finally so it is released even when a
                        // lookup throws.
                        i.Dispose();
                    }
                    // This runs on Owner only after every row has been added. An exception skips
                    // it.
                    Holders.SingletonHolder1055.c1ab25d2111fab45102c54cee2e5cc5fd(Owner);
                }
                catch (System.Exception exception1)
                {
                    Holders.SingletonHolder0096.Log(Holders.StaticHolder106.BoxValue(exception1));
                }
            }
            
            /// <summary>
            /// Reorders the sector's code list by the name found for each code, then refills
            /// listView2 from the reordered list. The order therefore persists in the shared code
            /// list, and the plain fill shows it afterwards as well.
            /// </summary>
            public void FillListViewSortedByName(object a, System.Windows.RoutedEventArgs b)
            {
                try
                {
                    string sectorName = "";
                    if ((Holders.SharedHolder0522.c51c37b3a04727298eaf9f76776d9bac5(listView1) > 0))
                    {
                        sectorName = ((string)(Holders.StaticHolder70.c51c37b3a04727298eaf9f76776d9bac5(listView1)));
                    }
                    else
                    {
                        sectorName = Holders.StringTable.GetConstant(1904);
                    }
                    // A snapshot of code and name pairs is taken first, because the code list is
                    // emptied before it is refilled. Sorting must read from this copy, not from
                    // the list being rebuilt.
                    System.Collections.Generic.Dictionary<int, string> namesByLabel = Holders.StaticHolder42.c1ab25d2111fab45102c54cee2e5cc5fd();
                    System.Collections.Generic.List<int>.Enumerator i = Holders.InventoryTracker.c51c37b3a04727298eaf9f76776d9bac5(Holders.SingletonHolder0064.c51c37b3a04727298eaf9f76776d9bac5(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    try
                    {
                        while (Holders.SelfHolder141.c1ab25d2111fab45102c54cee2e5cc5fd(ref i))
                        {
                            int label = (int)Holders.InstanceHolder0464.c1ab25d2111fab45102c54cee2e5cc5fd(ref i);
                            // The code is the key, so a code that appears twice in the sector list
                            // meets an existing key here. How that is handled depends on the call
                            // used.
                            Holders.InstanceHolder0712.c51c37b3a04727298eaf9f76776d9bac5(namesByLabel, label, Holders.SelfHolder107.c1ab25d2111fab45102c54cee2e5cc5fd(label));
                        }
                    }
                    finally
                    {
                        i.Dispose();
                    }
                    // OrderBy is lazy and only runs when enumerated below, after the list has been
                    // emptied. That is safe only because it reads the dictionary snapshot. OrderBy
                    // is stable, so entries with equal names keep the dictionary's enumeration
                    // order.
                    System.Linq.IOrderedEnumerable<System.Collections.Generic.KeyValuePair<int, string>> sortedPairs = System.Linq.Enumerable.OrderBy<System.Collections.Generic.KeyValuePair<int, string>, string>(namesByLabel, (System.Collections.Generic.KeyValuePair<int, string> pair) => Holders.InstanceHolder56.c1ab25d2111fab45102c54cee2e5cc5fd(ref pair));
                    // The sector's code list is acted on here, before it is refilled in sorted
                    // order. Moving this after the refill loop would undo the sort.
                    Holders.SingletonHolder0592.c51c37b3a04727298eaf9f76776d9bac5(Holders.SingletonHolder0064.c51c37b3a04727298eaf9f76776d9bac5(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<int, string>> sortedPairEnumerator = Holders.Fathom.c51c37b3a04727298eaf9f76776d9bac5(sortedPairs);
                    try
                    {
                        while (Holders.SharedHolder142.c51c37b3a04727298eaf9f76776d9bac5(sortedPairEnumerator))
                        {
                            System.Collections.Generic.KeyValuePair<int, string> sortedPair = Holders.InstanceHolder098.c51c37b3a04727298eaf9f76776d9bac5(sortedPairEnumerator);
                            // Each sorted pair contributes its code back into the same sector list
                            // that the display loop reads next.
                            Holders.SelfHolder042.c51c37b3a04727298eaf9f76776d9bac5(Holders.SingletonHolder0064.c51c37b3a04727298eaf9f76776d9bac5(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName), Holders.InstanceHolder0844.c1ab25d2111fab45102c54cee2e5cc5fd(ref sortedPair));
                        }
                    }
                    finally
                    {
                        // The enumerator may be null if creating it threw, so disposal is guarded.
                        if ((sortedPairEnumerator != null))
                        {
                            Holders.DiagnosticsLog.c51c37b3a04727298eaf9f76776d9bac5(sortedPairEnumerator);
                        }
                    }
                    // Display starts only after the reorder has finished, so row numbers follow
                    // the new order.
                    Holders.SharedHolder053.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder119.GetItems(listView2));
                    int num = 1;
                    // A second enumerator, sortedLabels, is needed because the first was disposed and the
                    // list has since changed. A List enumerator cannot outlive a change to its
                    // list.
                    System.Collections.Generic.List<int>.Enumerator sortedLabels = Holders.InventoryTracker.c51c37b3a04727298eaf9f76776d9bac5(Holders.SingletonHolder0064.c51c37b3a04727298eaf9f76776d9bac5(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    try
                    {
                        while (Holders.SelfHolder141.c1ab25d2111fab45102c54cee2e5cc5fd(ref sortedLabels))
                        {
                            int label = (int)Holders.InstanceHolder0464.c1ab25d2111fab45102c54cee2e5cc5fd(ref sortedLabels);
                            System.DateTime date1 = Holders.InstanceHolder069.c1ab25d2111fab45102c54cee2e5cc5fd(Holders.InstanceHolder1027.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder1062.c51c37b3a04727298eaf9f76776d9bac5(LordaZa.Window1.myLovePingZhongDict, label)));
                            System.DateTime date2 = Holders.InstanceHolder069.c1ab25d2111fab45102c54cee2e5cc5fd(Holders.InstanceHolder0306.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder1062.c51c37b3a04727298eaf9f76776d9bac5(LordaZa.Window1.myLovePingZhongDict, label)));
                            uint value24 = Holders.SharedHolder0332.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder1062.c51c37b3a04727298eaf9f76776d9bac5(LordaZa.Window1.myLovePingZhongDict, label));
                            Holders.InstanceHolder0104.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder119.GetItems(listView2), Holders.InstanceHolder1375.c1ab25d2111fab45102c54cee2e5cc5fd(new string[] {
                                        Holders.InstanceHolder1034.c1ab25d2111fab45102c54cee2e5cc5fd(ref num),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.InstanceHolder1034.c1ab25d2111fab45102c54cee2e5cc5fd(ref label),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.StaticHolder106.BoxValue(Holders.SelfHolder107.c1ab25d2111fab45102c54cee2e5cc5fd(label)),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.SingletonHolder0254.c1ab25d2111fab45102c54cee2e5cc5fd(ref date1),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.SingletonHolder0254.c1ab25d2111fab45102c54cee2e5cc5fd(ref date2),
                                        Holders.StringTable.GetConstant(138226),
                                        Holders.Jungle.c1ab25d2111fab45102c54cee2e5cc5fd(ref value24)}));
                            num = (num + 1);
                        }
                    }
                    finally
                    {
                        sortedLabels.Dispose();
                    }
                    Holders.SingletonHolder1055.c1ab25d2111fab45102c54cee2e5cc5fd(Owner);
                }
                catch (System.Exception exception2)
                {
                    Holders.SingletonHolder0096.Log(Holders.StaticHolder106.BoxValue(exception2));
                }
            }
            
            /// <summary>
            /// Same flow as the name sort, but the key is the unsigned number taken from each
            /// code's entry, so ordering is numeric. For example, 9 sorts before 10, which a text
            /// sort would not do.
            /// </summary>
            public void FillListViewSortedByValue(object a, System.Windows.RoutedEventArgs b)
            {
                try
                {
                    string sectorName = "";
                    if ((Holders.SharedHolder0522.c51c37b3a04727298eaf9f76776d9bac5(listView1) > 0))
                    {
                        sectorName = ((string)(Holders.StaticHolder70.c51c37b3a04727298eaf9f76776d9bac5(listView1)));
                    }
                    else
                    {
                        sectorName = Holders.StringTable.GetConstant(1904);
                    }
                    // This snapshot is keyed by code, like the name sort's, and serves the same
                    // purpose: the sort must survive the code list being emptied.
                    System.Collections.Generic.Dictionary<int, uint> sortKeysByLabel = Holders.c8af9701b94117dfefe7e97bf15dbec55.c1ab25d2111fab45102c54cee2e5cc5fd();
                    System.Collections.Generic.List<int>.Enumerator i = Holders.InventoryTracker.c51c37b3a04727298eaf9f76776d9bac5(Holders.SingletonHolder0064.c51c37b3a04727298eaf9f76776d9bac5(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    try
                    {
                        while (Holders.SelfHolder141.c1ab25d2111fab45102c54cee2e5cc5fd(ref i))
                        {
                            int label = (int)Holders.InstanceHolder0464.c1ab25d2111fab45102c54cee2e5cc5fd(ref i);
                            // The sort key is read from myLovePingZhongDict here. A code without
                            // an entry aborts the sort after the list's contents may already have
                            // changed, but that happens only once emptying has begun below.
                            Holders.InstanceHolder101.c51c37b3a04727298eaf9f76776d9bac5(sortKeysByLabel, label, Holders.InstanceHolder0306.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder1062.c51c37b3a04727298eaf9f76776d9bac5(LordaZa.Window1.myLovePingZhongDict, label)));
                        }
                    }
                    finally
                    {
                        i.Dispose();
                    }
                    // The sort is ascending with a stable order for ties. It reads only the
                    // snapshot, so it is unaffected by the list being emptied next.
                    System.Linq.IOrderedEnumerable<System.Collections.Generic.KeyValuePair<int, uint>> sortedPairs = System.Linq.Enumerable.OrderBy<System.Collections.Generic.KeyValuePair<int, uint>, uint>(sortKeysByLabel, (System.Collections.Generic.KeyValuePair<int, uint> pair) => Holders.InstanceHolder096.c1ab25d2111fab45102c54cee2e5cc5fd(ref pair));
                    // The list is acted on before the sorted codes are added back. Keep this ahead
                    // of the loop that follows.
                    Holders.SingletonHolder0592.c51c37b3a04727298eaf9f76776d9bac5(Holders.SingletonHolder0064.c51c37b3a04727298eaf9f76776d9bac5(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<int, uint>> sortedPairEnumerator = Holders.SingletonHolder0572.c51c37b3a04727298eaf9f76776d9bac5(sortedPairs);
                    try
                    {
                        while (Holders.SharedHolder142.c51c37b3a04727298eaf9f76776d9bac5(sortedPairEnumerator))
                        {
                            System.Collections.Generic.KeyValuePair<int, uint> sortedPair = Holders.ContextHolder151.c51c37b3a04727298eaf9f76776d9bac5(sortedPairEnumerator);
                            Holders.SelfHolder042.c51c37b3a04727298eaf9f76776d9bac5(Holders.SingletonHolder0064.c51c37b3a04727298eaf9f76776d9bac5(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName), Holders.InstanceHolder0082.c1ab25d2111fab45102c54cee2e5cc5fd(ref sortedPair));
                        }
                    }
                    finally
                    {
                        // Guarded for the same reason as in the name sort.
                        if ((sortedPairEnumerator != null))
                        {
                            Holders.DiagnosticsLog.c51c37b3a04727298eaf9f76776d9bac5(sortedPairEnumerator);
                        }
                    }
                    Holders.SharedHolder053.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder119.GetItems(listView2));
                    int num = 1;
                    // The list is enumerated again from the start after the reorder, so the rows
                    // appear in ascending key order numbered from 1.
                    System.Collections.Generic.List<int>.Enumerator sortedLabels = Holders.InventoryTracker.c51c37b3a04727298eaf9f76776d9bac5(Holders.SingletonHolder0064.c51c37b3a04727298eaf9f76776d9bac5(Owner.obrivexBanKuaiFeiLeiDictClient, sectorName));
                    try
                    {
                        while (Holders.SelfHolder141.c1ab25d2111fab45102c54cee2e5cc5fd(ref sortedLabels))
                        {
                            int label = (int)Holders.InstanceHolder0464.c1ab25d2111fab45102c54cee2e5cc5fd(ref sortedLabels);
                            System.DateTime date1 = Holders.InstanceHolder069.c1ab25d2111fab45102c54cee2e5cc5fd(Holders.InstanceHolder1027.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder1062.c51c37b3a04727298eaf9f76776d9bac5(LordaZa.Window1.myLovePingZhongDict, label)));
                            System.DateTime date2 = Holders.InstanceHolder069.c1ab25d2111fab45102c54cee2e5cc5fd(Holders.InstanceHolder0306.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder1062.c51c37b3a04727298eaf9f76776d9bac5(LordaZa.Window1.myLovePingZhongDict, label)));
                            uint value24 = Holders.SharedHolder0332.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder1062.c51c37b3a04727298eaf9f76776d9bac5(LordaZa.Window1.myLovePingZhongDict, label));
                            Holders.InstanceHolder0104.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder119.GetItems(listView2), Holders.InstanceHolder1375.c1ab25d2111fab45102c54cee2e5cc5fd(new string[] {
                                        Holders.InstanceHolder1034.c1ab25d2111fab45102c54cee2e5cc5fd(ref num),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.InstanceHolder1034.c1ab25d2111fab45102c54cee2e5cc5fd(ref label),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.StaticHolder106.BoxValue(Holders.SelfHolder107.c1ab25d2111fab45102c54cee2e5cc5fd(label)),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.SingletonHolder0254.c1ab25d2111fab45102c54cee2e5cc5fd(ref date1),
                                        Holders.StringTable.GetConstant(3177),
                                        Holders.SingletonHolder0254.c1ab25d2111fab45102c54cee2e5cc5fd(ref date2),
                                        Holders.StringTable.GetConstant(138226),
                                        Holders.Jungle.c1ab25d2111fab45102c54cee2e5cc5fd(ref value24)}));
                            num = (num + 1);
                        }
                    }
                    finally
                    {
                        sortedLabels.Dispose();
                    }
                    Holders.SingletonHolder1055.c1ab25d2111fab45102c54cee2e5cc5fd(Owner);
                }
                catch (System.Exception exception3)
                {
                    Holders.SingletonHolder0096.Log(Holders.StaticHolder106.BoxValue(exception3));
                }
            }
        }
    }
}
