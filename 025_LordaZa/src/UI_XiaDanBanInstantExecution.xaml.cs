/*
 * Code-behind for an order-entry control that only adjusts its own inputs and places no orders.
 * Check boxes switch between typing an absolute price and using a tick offset, enabling one input
 * and disabling the other. The quote buttons copy their price into the main price box. The
 * take-profit and stop-loss boxes are seeded from the main price when they are blank or zero.
 */
using SolbeTix;
using ZendeVo;
using ObrivexQiHuoClass;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using Xceed.Wpf.Toolkit;
using System.Windows.Input;

namespace LordaZa
{
    public partial class XiaDanBanInstantExecution : UserControl
    {
        #region ==== 构造 ====
        public XiaDanBanInstantExecution()
        {
            InitializeComponent();
        }
        #endregion

        #region ==== 设置手多 ====
        /// <summary>
        /// Volume cannot be changed here; the button only points the user to the settings window.
        /// </summary>
        private void buttonForSetVol_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.MessageBox.Show("重新设置手多,请到\n【设置】——【合约设定】中修改");
        }
        #endregion

        #region ==== 设置价格 ====
        private void checkBoxForBuySellPrice_Checked(object sender, RoutedEventArgs e)
        {
            // Using the live bid/ask price disables manual price entry and the quote buttons, and
            // enables the offset controls.
            obrivexComboBoxForPrice.IsEnabled = false;
            textBlockBuySellPriceForSell.IsEnabled = false;
            textBlockBuySellPriceForBuy.IsEnabled = false;
            checkBoxForPianYi.IsEnabled = true;
            // The offset input is enabled even when checkBoxForPianYi is unchecked.
            doubleUpDownForOffsetPrice.IsEnabled = true;
        }

        private void checkBoxForBuySellPrice_Unchecked(object sender, RoutedEventArgs e)
        {
            obrivexComboBoxForPrice.IsEnabled = true;
            textBlockBuySellPriceForSell.IsEnabled = true;
            textBlockBuySellPriceForBuy.IsEnabled = true;
            // Unchecking restores manual entry and disables the offset check box and the offset
            // input together.
            checkBoxForPianYi.IsEnabled = false;
            doubleUpDownForOffsetPrice.IsEnabled = false;
        }

        private void checkBoxForPianYi_Checked(object sender, RoutedEventArgs e)
        {
            doubleUpDownForOffsetPrice.IsEnabled = true;
        }

        private void checkBoxForPianYi_Unchecked(object sender, RoutedEventArgs e)
        {
            doubleUpDownForOffsetPrice.IsEnabled = false;
        }

        private void textBlockBuySellPriceForSell_Click(object sender, RoutedEventArgs e)
        {
            // Copies the quoted price into the main price box as text.
            obrivexComboBoxForPrice.Text = textBlockBuySellPriceForSell.Price.ToString();
        }

        private void textBlockBuySellPriceForBuy_Click(object sender, RoutedEventArgs e)
        {
            obrivexComboBoxForPrice.Text = textBlockBuySellPriceForBuy.Price.ToString();
        }
        #endregion

        #region ==== 止盈 ====
        private void checkBoxForTrTiao_Checked(object sender, RoutedEventArgs e)
        {
            // Ticking the offset option for take-profit disables the absolute price box and
            // enables the offset input; unticking reverses this.
            obrivexComboBoxPriceForTp.IsEnabled = false;
            doubleUpDownForOffsetTr.IsEnabled = true;
        }

        private void checkBoxForTrTiao_Unchecked(object sender, RoutedEventArgs e)
        {
            obrivexComboBoxPriceForTp.IsEnabled = true;
            doubleUpDownForOffsetTr.IsEnabled = false;
        }
        #endregion

        #region ==== 止损 ====
        private void checkBoxForSlTiao_Checked(object sender, RoutedEventArgs e)
        {
            // Stop-loss mirrors the take-profit toggles with its own pair of controls.
            obrivexComboBoxPriceForSl.IsEnabled = false;
            doubleUpDownForOffsetSl.IsEnabled = true;
        }

        private void checkBoxForSlTiao_Unchecked(object sender, RoutedEventArgs e)
        {
            obrivexComboBoxPriceForSl.IsEnabled = true;
            doubleUpDownForOffsetSl.IsEnabled = false;
        }
        #endregion

        #region ==== 同步最新价 ====
        private void obrivexComboBoxPriceForTp_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // A blank box is left alone here; only a non-blank value that PubSetting.IsZero treats
            // as zero is replaced, so "0" becomes the main price, for example "3500".
            if (!tool.cStringBlank(obrivexComboBoxPriceForTp.Text))
            {
                if (PubSetting.IsZero(obrivexComboBoxPriceForTp.Text))
                {
                    obrivexComboBoxPriceForTp.Text = obrivexComboBoxForPrice.Text;
                }
            }
        }

        private void obrivexComboBoxPriceForTp_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // PreviewMouseDown fires before the control handles the click, so a blank box is
            // filled with the main price before the user starts editing.
            if (tool.cStringBlank(obrivexComboBoxPriceForTp.Text))
            {
                obrivexComboBoxPriceForTp.Text = obrivexComboBoxForPrice.Text;
            }
        }

        private void obrivexComboBoxPriceForSl_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (!tool.cStringBlank(obrivexComboBoxPriceForSl.Text))
            {
                // Applies the same zero replacement as for take-profit, to the stop-loss box.
                if (PubSetting.IsZero(obrivexComboBoxPriceForSl.Text))
                {
                    obrivexComboBoxPriceForSl.Text = obrivexComboBoxForPrice.Text;
                }
            }
        }

        private void obrivexComboBoxPriceForSl_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (tool.cStringBlank(obrivexComboBoxPriceForSl.Text))
            {
                obrivexComboBoxPriceForSl.Text = obrivexComboBoxForPrice.Text;
            }
        }
        #endregion
    }
}
