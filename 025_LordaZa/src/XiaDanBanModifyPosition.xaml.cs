/*
 * Code-behind for a WPF user control holding take-profit and stop-loss price boxes. Its four
 * handlers keep a number in each box. When a box's value becomes NaN, or when the user presses the
 * mouse on a box with no value, the box text is reset to the price of the buy price text block.
 * Both boxes fall back to that same buy price, whatever the direction of the position.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Visifire.Charts;
using System.ServiceModel.Configuration;
using Xceed.Wpf.Toolkit;
using System.Windows.Markup;
using ObservableClass;
using ZendeVo;
using ClientMethodClass;
using SolbeTix;
using LorvaRia;
using MyLovePingZhongClass;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;
using CTPInterop;
using System.Collections.Concurrent;
using GalleRix;
using LordaZa.Controls.XiaDanBan;

namespace LordaZa
{
    /// <summary>
    /// XiaDanBanModifyPosition.xaml 的交互逻辑
    /// </summary>
    public partial class XiaDanBanModifyPosition : UserControl
    {
        public XiaDanBanModifyPosition()
        {
            InitializeComponent();
        }
        //当价格选择框的值变为无效值时，把文本框的值改成买价
        private void jqbComboBoxPriceForTp_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // A null value is skipped here, because the mouse-down handler covers the empty case.
            if (!object.Equals(jqbComboBoxPriceForTp.Value, null))
            {
                // The unboxing cast needs Value to hold a double, and any other boxed type throws.
                if (double.IsNaN((double)jqbComboBoxPriceForTp.Value))
                {
                    jqbComboBoxPriceForTp.Text = textBlockBuySellPriceForBuy.Price.ToString();
                }
            }
        }
        //手动选择价格选择框时，若其没有值，把文本框的值改成买价
        private void jqbComboBoxPriceForTp_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // PreviewMouseDown tunnels before the box handles the click, so the text is filled in
            // before the user starts editing it.
            if (object.Equals(jqbComboBoxPriceForTp.Value, null))
            {
                jqbComboBoxPriceForTp.Text = textBlockBuySellPriceForBuy.Price.ToString();
            }
        }

        /// <summary>
        /// The stop-loss box follows the same rules as the take-profit handlers above, and it also
        /// falls back to the buy price.
        /// </summary>
        private void jqbComboBoxPriceForSl_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (!object.Equals(jqbComboBoxPriceForSl.Value, null))
            {
                if (double.IsNaN((double)jqbComboBoxPriceForSl.Value))
                {
                    jqbComboBoxPriceForSl.Text = textBlockBuySellPriceForBuy.Price.ToString();
                }
            }
        }

        private void jqbComboBoxPriceForSl_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (object.Equals(jqbComboBoxPriceForSl.Value, null))
            {
                jqbComboBoxPriceForSl.Text = textBlockBuySellPriceForBuy.Price.ToString();
            }
        }
    }
}
