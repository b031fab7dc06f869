/*
 * Refreshes the order panel from the newest quote for the selected product, showing its first buy
 * and sell prices on the two buttons and copying one of them into the price box when a side is
 * chosen.
 */
namespace LordaZa
{
    using System;
    using MyLovePingZhongClass;

    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback,
        System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        internal void JqbCtpXiaDanBanGengXingForRecDataing()
        {
            try
            {
                //换月期间不对合约进行处理
                if (jqbComboBoxForPinZhong.Items.Count < 2)
                    return;
                // A null selection converts to 0, so it exits at the next check like an unset
                // product.
                int pinzhongid = Convert.ToInt32(jqbComboBoxForPinZhong.SelectedValue);
                if (pinzhongid == 0)
                    return;
                // With no quote stored for this product yet, the buttons and price box keep their
                // previous values.
                if (jqbQihuoAllNewestDict.ContainsKey(pinzhongid))
                {
                    jqbButtonForBuy1.Content = jqbQihuoAllNewestDict[pinzhongid].mfBuyPrice1.ToString();
                    jqbButtonForSell1.Content = jqbQihuoAllNewestDict[pinzhongid].mfSellPrice1.ToString();
                    // The value 1 tracks the buy price and 2 tracks the sell price; any other
                    // value leaves the typed price untouched.
                    if (jqbCtpPriceBuySellClicked == 1)
                        jqbComboBoxForPrice.Text = jqbQihuoAllNewestDict[pinzhongid].mfBuyPrice1.ToString();
                    if (jqbCtpPriceBuySellClicked == 2)
                        jqbComboBoxForPrice.Text = jqbQihuoAllNewestDict[pinzhongid].mfSellPrice1.ToString();
                }
            }
            catch (Exception ex)
            {
                // Errors, such as a non-numeric selected value, are logged as full text and not
                // rethrown, so the caller keeps running.
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }
    }
}
