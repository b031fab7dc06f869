#pragma warning disable 1591

namespace LordaZa {
    
    
    /// <summary>
    /// Window1
    /// </summary>
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {

        #region  开仓下单程序   

        /// <summary>
        /// Copies each field of the stored record at position i of obrivexOrderList onto iOrderIb,
        /// one assignment per line, in the order written. It returns nothing and never rethrows. A
        /// failure ends the copying, and the caller cannot tell a fully filled order from a partly
        /// filled one.
        /// </summary>
        private void ObrivexIbOrderFuZhi(System.Collections.Generic.List<SolbeTix.ObrivexOrderClass> obrivexOrderList, int i,
                                         TWSLib.IOrder iOrderIb) {
                    // Every step below calls ObrivexOrderAt and GetOrderForIb again instead of
                    // keeping the record in a local variable. Each value therefore comes from a
                    // new lookup with the same list and index. A failure in any lookup, read or
                    // write jumps straight to the catch, and later steps do not run.
                    try {
                        // The first four steps use setters named after the order fields they fill:
                        // action, total quantity, order type and limit price. Each one takes the
                        // IOrder and the value read from the record's nested order.
                        Holders.SetIOrderAction.Invoke(iOrderIb, Holders.OrderForIbAction.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        // Same pattern as the action step. The value returned by
                        // OrderForIbTotalQuantity is passed unchanged to SetIOrderTotalQuantity.
                        Holders.SetIOrderTotalQuantity.Invoke(iOrderIb, Holders.OrderForIbTotalQuantity.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.SetIOrderOrderType.Invoke(iOrderIb, Holders.OrderForIbOrderType.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        // Limit price is copied the same way as the other named fields. No step
                        // here checks the order type before setting it.
                        Holders.SetIOrderLmtPrice.Invoke(iOrderIb, Holders.OrderForIbLmtPrice.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        // From here on, values are copied through numbered Read and Write delegate
                        // pairs. Each step must pair a Read and a Write with the same number, for
                        // example IbOrderCopyLine05Read with IbOrderCopyLine05Write. Mixing two
                        // numbers would put a value read for one field into the setter for
                        // another.
                        Holders.IbOrderCopyLine05Write.Invoke(iOrderIb, Holders.IbOrderCopyLine05Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        // Each numbered step has the same shape: look up the record at i, take its
                        // nested order, read one value, and write it onto iOrderIb. So a step can
                        // be moved or removed without touching the others.
                        Holders.IbOrderCopyLine06Write.Invoke(iOrderIb, Holders.IbOrderCopyLine06Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine07Write.Invoke(iOrderIb, Holders.IbOrderCopyLine07Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine08Write.Invoke(iOrderIb, Holders.IbOrderCopyLine08Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine09Write.Invoke(iOrderIb, Holders.IbOrderCopyLine09Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine10Write.Invoke(iOrderIb, Holders.IbOrderCopyLine10Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine11Write.Invoke(iOrderIb, Holders.IbOrderCopyLine11Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine12Write.Invoke(iOrderIb, Holders.IbOrderCopyLine12Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine13Write.Invoke(iOrderIb, Holders.IbOrderCopyLine13Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine14Write.Invoke(iOrderIb, Holders.IbOrderCopyLine14Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine15Write.Invoke(iOrderIb, Holders.IbOrderCopyLine15Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine16Write.Invoke(iOrderIb, Holders.IbOrderCopyLine16Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine17Write.Invoke(iOrderIb, Holders.IbOrderCopyLine17Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        // The steps run in ascending order of their numbers. If a failure stops
                        // the copy partway, it is the lower-numbered fields that have already been
                        // set.
                        Holders.IbOrderCopyLine18Write.Invoke(iOrderIb, Holders.IbOrderCopyLine18Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine19Write.Invoke(iOrderIb, Holders.IbOrderCopyLine19Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine20Write.Invoke(iOrderIb, Holders.IbOrderCopyLine20Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine21Write.Invoke(iOrderIb, Holders.IbOrderCopyLine21Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine22Write.Invoke(iOrderIb, Holders.IbOrderCopyLine22Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine23Write.Invoke(iOrderIb, Holders.IbOrderCopyLine23Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine24Write.Invoke(iOrderIb, Holders.IbOrderCopyLine24Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine25Write.Invoke(iOrderIb, Holders.IbOrderCopyLine25Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine26Write.Invoke(iOrderIb, Holders.IbOrderCopyLine26Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine27Write.Invoke(iOrderIb, Holders.IbOrderCopyLine27Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        // To copy another field, add a matching Read and Write pair to Holders and
                        // one line of this shape inside the try block. That way its failure is
                        // reported in the same place as the rest.
                        Holders.IbOrderCopyLine28Write.Invoke(iOrderIb, Holders.IbOrderCopyLine28Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine29Write.Invoke(iOrderIb, Holders.IbOrderCopyLine29Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine30Write.Invoke(iOrderIb, Holders.IbOrderCopyLine30Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine31Write.Invoke(iOrderIb, Holders.IbOrderCopyLine31Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine32Write.Invoke(iOrderIb, Holders.IbOrderCopyLine32Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine33Write.Invoke(iOrderIb, Holders.IbOrderCopyLine33Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine34Write.Invoke(iOrderIb, Holders.IbOrderCopyLine34Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine35Write.Invoke(iOrderIb, Holders.IbOrderCopyLine35Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine36Write.Invoke(iOrderIb, Holders.IbOrderCopyLine36Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        // The delegates themselves decide how a value is converted between the
                        // record and the IOrder. This method passes each value through untouched.
                        Holders.IbOrderCopyLine37Write.Invoke(iOrderIb, Holders.IbOrderCopyLine37Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine38Write.Invoke(iOrderIb, Holders.IbOrderCopyLine38Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine39Write.Invoke(iOrderIb, Holders.IbOrderCopyLine39Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine40Write.Invoke(iOrderIb, Holders.IbOrderCopyLine40Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine41Write.Invoke(iOrderIb, Holders.IbOrderCopyLine41Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine42Write.Invoke(iOrderIb, Holders.IbOrderCopyLine42Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine43Write.Invoke(iOrderIb, Holders.IbOrderCopyLine43Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine44Write.Invoke(iOrderIb, Holders.IbOrderCopyLine44Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine45Write.Invoke(iOrderIb, Holders.IbOrderCopyLine45Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine46Write.Invoke(iOrderIb, Holders.IbOrderCopyLine46Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine47Write.Invoke(iOrderIb, Holders.IbOrderCopyLine47Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine48Write.Invoke(iOrderIb, Holders.IbOrderCopyLine48Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine49Write.Invoke(iOrderIb, Holders.IbOrderCopyLine49Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine50Write.Invoke(iOrderIb, Holders.IbOrderCopyLine50Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine51Write.Invoke(iOrderIb, Holders.IbOrderCopyLine51Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine52Write.Invoke(iOrderIb, Holders.IbOrderCopyLine52Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine53Write.Invoke(iOrderIb, Holders.IbOrderCopyLine53Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine54Write.Invoke(iOrderIb, Holders.IbOrderCopyLine54Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine55Write.Invoke(iOrderIb, Holders.IbOrderCopyLine55Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine56Write.Invoke(iOrderIb, Holders.IbOrderCopyLine56Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine57Write.Invoke(iOrderIb, Holders.IbOrderCopyLine57Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine58Write.Invoke(iOrderIb, Holders.IbOrderCopyLine58Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        // Pair 59 is the highest number in the run of ascending steps.
                        Holders.IbOrderCopyLine59Write.Invoke(iOrderIb, Holders.IbOrderCopyLine59Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine56Write.Invoke(iOrderIb, Holders.IbOrderCopyLine56Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine36Write.Invoke(iOrderIb, Holders.IbOrderCopyLine36Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));
                        Holders.IbOrderCopyLine27Write.Invoke(iOrderIb, Holders.IbOrderCopyLine27Read.Invoke(Holders.GetOrderForIb.Invoke(Holders.ObrivexOrderAt.Invoke(obrivexOrderList, i))));

                    } catch (System.Exception e) {
                        // The exception object e is passed through
                        // Holders.ConvertToString.BoxValue, and the result is added at index 0 of
                        // the items taken from jqbListViewForErrorInfo. This puts the newest error
                        // first. Nothing is rethrown, so the caller goes on with whatever iOrderIb
                        // holds at that point.
                        Holders.ItemCollectionInsert.AddItem(Holders.ItemsControlItems.GetItems(jqbListViewForErrorInfo), 0,
                                                      Holders.ConvertToString.BoxValue(e));
                    }
                }

        #endregion  

    }
}

#pragma warning restore 1591
