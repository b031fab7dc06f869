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
                    // All assignments share one try block. If any assignment throws, the ones
                    // after it never run. Fields already written stay on iOrderIb, and unwritten
                    // fields keep whatever value the order object already held.
                    try {
                        // Every line uses the same pattern. It looks up the record at index i,
                        // reads one field from it, and passes that value with iOrderIb to a call
                        // that writes it onto the broker order. The record is looked up again on
                        // each line rather than held in a local, so every read goes through the
                        // list at the moment of that line.
                        Holders.SingletonHolder0645.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder1066.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.InstanceHolder1317.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder1373.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SharedHolder0253.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.InstanceHolder0676.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder0737.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.DeployAgent.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.Holder63.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.AssetBundler.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder1242.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SharedHolder140.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder1436.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SharedHolder097.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder0595.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SharedHolder1363.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SelfHolder094.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SharedHolder113.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder1033.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder1173.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.EncryptionBridge.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SharedHolder0902.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder0524.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.InstanceHolder0865.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder0374.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.ContextHolder28.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.StaticHolder90.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder026.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder0025.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder0566.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder1042.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.StaticHolder84.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.InstanceHolder018.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder131.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder0623.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder0974.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SharedHolder070.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SharedHolder109.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder0233.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.TransactionCoordinator.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.ContextHolder137.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.Levee.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SetterHolder22.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.Kopje.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder1114.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder0042.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder0793.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder0034.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SelfHolder036.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.Undergrowth.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder1126.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.InstanceHolder0345.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        // Line 81 repeats this assignment with the same getter and setter, so the
                        // value written there is the one left on the order.
                        Holders.InstanceHolder1446.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SharedHolder116.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SharedHolder0072.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder1484.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SetterHolder29.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder0407.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder1486.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder0444.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.InstanceHolder1155.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.RankingModel.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.StaticHolder17.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SharedHolder061.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.InstanceHolder109.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder0877.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder1415.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder1183.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.InstanceHolder0655.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.InstanceHolder095.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        // Line 80 repeats this assignment with the same getter and setter, so the
                        // value written there is the one left on the order.
                        Holders.SingletonHolder1256.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.Quill.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SharedHolder1502.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder1372.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder1504.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder0957.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder0866.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.InstanceHolder1195.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.InstanceHolder1076.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.Gorge.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SharedHolder1472.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.InstanceHolder0845.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.Upwell.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.ContextHolder84.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.InstanceHolder1255.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.PushGateway.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SharedHolder025.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.MetricsCollector.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.InstanceHolder1266.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.StaticHolder88.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder002.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder0294.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.InstanceHolder1355.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SharedHolder145.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SetterHolder48.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.ReportBuilder2.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.InstanceHolder068.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SharedHolder087.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.Holder16.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SelfHolder136.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder0483.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.InstanceHolder0615.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder0102.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.InstanceHolder0677.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.InstanceHolder002.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder0633.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder109.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SelfHolder089.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder0396.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.InstanceHolder0072.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        // Line 79 repeats this assignment with the same getter and setter, so the
                        // value written there is the one left on the order.
                        Holders.SetterHolder56.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.InstanceHolder0343.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SetterHolder57.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.InstanceHolder0662.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.InstanceHolder0166.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.ContextHolder07.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.Hollow.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SingletonHolder0886.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        // Repeats line 75. It runs after the writes on lines 76 to 78, so any
                        // effect those writes have on this field is followed by this write again.
                        Holders.SetterHolder56.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.InstanceHolder0343.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.SingletonHolder1256.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.Quill.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));
                        Holders.InstanceHolder1446.c51c37b3a04727298eaf9f76776d9bac5(iOrderIb, Holders.SharedHolder116.c51c37b3a04727298eaf9f76776d9bac5(Holders.InstanceHolder0982.c51c37b3a04727298eaf9f76776d9bac5(Holders.SharedHolder0762.c51c37b3a04727298eaf9f76776d9bac5(obrivexOrderList, i))));

                    } catch (System.Exception e) {
                        // The exception is boxed and inserted at position 0 of the error list
                        // view's items, so the newest failure appears at the top. Older entries
                        // shift down and none are removed here. Only one entry is added per call,
                        // even when several fields are wrong, because copying stops at the first
                        // failure.
                        Holders.SaltGenerator.AddItem(Holders.SharedHolder119.GetItems(jqbListViewForErrorInfo), 0,
                                                      Holders.StaticHolder106.BoxValue(e));
                    }
                }

        #endregion  

    }
}

#pragma warning restore 1591
