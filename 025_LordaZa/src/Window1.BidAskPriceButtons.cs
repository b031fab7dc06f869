/*
 * Lets a click on either the buy or the sell price button copy that button's content into the
 * price combo box and record which side was clicked in a static flag.
 */
namespace LordaZa {
    
    
    public partial class Window1 : LordaZa.CustomWindow, 
                           LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, 
                           LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, 
                           LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, 
                           LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, 
                           System.Windows.Markup.IComponentConnector, 
                           System.Windows.Markup.IStyleConnector {
        
        
        /// <summary>
        /// Both handlers write to this box, so each click replaces whatever text it held before.
        /// </summary>
        internal System.Windows.Controls.ComboBox obrivexComboBoxForPrice;
        
        
        internal System.Windows.Controls.Button obrivexButtonForBuy1;
        
        
        internal System.Windows.Controls.Button obrivexButtonForSell1;

        /// <summary>
        /// Static, so one value is shared by every Window1 instance. It starts at 0, the buy
        /// handler sets it to 1 and the sell handler sets it to 2, and the latest click wins.
        /// </summary>
        public static int obrivexCtpPriceBuySellClicked;

        /// <summary>
        /// Passes the buy button's content through the Holders helpers into the combo box text,
        /// then sets the flag.
        /// </summary>
        private void button1_Click_1ForOrderBuy1(object sender, System.Windows.RoutedEventArgs e) {
            global::Holders.SetComboBoxText.Apply(obrivexComboBoxForPrice, global::Holders.ConvertToString.BoxValue(global::Holders.ContentControlContent.Get(obrivexButtonForBuy1)));
            obrivexCtpPriceBuySellClicked = 1;
        }
        /// <summary>
        /// Same steps as the buy handler, but it reads the sell button and sets the flag to 2.
        /// </summary>
        private void button1_Click_1ForOrderSell1(object sender, System.Windows.RoutedEventArgs e) {
            global::Holders.SetComboBoxText.Apply(obrivexComboBoxForPrice, global::Holders.ConvertToString.BoxValue(global::Holders.ContentControlContent.Get(obrivexButtonForSell1)));
            obrivexCtpPriceBuySellClicked = 2;
        }
    }
}
