/*
 * A WPF user control that switches between a compact and a full layout, copies clicked quote
 * prices into the main price box, and turns price inputs on or off from check boxes. The
 * constructor applies the layout and wires the toggle button. StyleChange reads styleForJingJian
 * to set row heights and which controls are visible. OnRender sets the popup types once, on the
 * first render, and then raises RenderEvent. The Tp and Sl boxes take the main price when they are
 * clicked while empty or set to zero.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using SolbeTix;
using ObservableClass;
using System.Windows.Markup;
using DoubleUpDownPopup;
using Xceed.Wpf.Toolkit;
namespace LordaZa
{
	public partial class XiaDanBan : UserControl
	{
		public delegate void RenderHandler(object sender, EventArgs e);

		/// <summary>
		/// Set on the first OnRender so the one-time setup below runs only once, not on every
		/// redraw.
		/// </summary>
		private bool onRenderBool;

		/// <summary>
		/// True selects the compact layout. The constructor calls StyleChange, so the first layout
		/// shown matches this value.
		/// </summary>
		public bool styleForJingJian = true;

		public event RenderHandler RenderEvent;

		public XiaDanBan()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because StyleChange uses the named rows and
			// controls that it creates.
			StyleChange();
			buttonForStyleChange.MouseMove += delegate
			{
				buttonForStyleChange.Opacity = 1.0;
				buttonForStyleChange.Width = 12.0;
			};
			buttonForStyleChange.MouseLeave += delegate
			{
				buttonForStyleChange.Opacity = 0.3;
				buttonForStyleChange.Width = 10.0;
			};
			// Each click flips the flag and reapplies the layout, so clicks alternate between the
			// compact and full views.
			buttonForStyleChange.Click += delegate
			{
				if (!styleForJingJian)
				{
					styleForJingJian = true;
				}
				else
				{
					styleForJingJian = false;
				}
				StyleChange();
			};
		}

		/// <summary>
		/// In compact mode the full rows get height 0 and the JingJian rows share the remaining
		/// space by star sizing. The send row shrinks to 30 px with its button hidden, and the
		/// TianChong boxes replace the Tp and Sl boxes. Full mode reverses this, using a 160 px
		/// row, a 10 px spacer and a 50 px send row.
		/// </summary>
		public void StyleChange()
		{
			if (styleForJingJian)
			{
				buttonForStyleChange.Content = "<<";
				rowForDirection.Height = new GridLength(0.0);
				rowForBuySellMul.Height = new GridLength(0.0);
				rowForBuySelJingJian.Height = new GridLength(1.0, GridUnitType.Star);
				rowForBuySelJingJianClose.Height = new GridLength(1.0, GridUnitType.Star);
				rowForFenGe10.Height = new GridLength(0.0);
				buttonForOrderSend.Visibility = Visibility.Hidden;
				rowForOrderSend.Height = new GridLength(30.0, GridUnitType.Pixel);
				jqbComboBoxPriceForTp.Visibility = Visibility.Hidden;
				jqbComboBoxPriceForSl.Visibility = Visibility.Hidden;
				jqbComboBoxPriceForTpTianChong.Visibility = Visibility.Visible;
				jqbComboBoxPriceForSlTianChong.Visibility = Visibility.Visible;
			}
			else
			{
				buttonForStyleChange.Content = ">>";
				rowForDirection.Height = new GridLength(1.0, GridUnitType.Star);
				rowForBuySellMul.Height = new GridLength(160.0, GridUnitType.Pixel);
				rowForBuySelJingJian.Height = new GridLength(0.0);
				rowForBuySelJingJianClose.Height = new GridLength(0.0);
				rowForFenGe10.Height = new GridLength(10.0, GridUnitType.Pixel);
				buttonForOrderSend.Visibility = Visibility.Visible;
				rowForOrderSend.Height = new GridLength(50.0, GridUnitType.Pixel);
				jqbComboBoxPriceForTp.Visibility = Visibility.Visible;
				jqbComboBoxPriceForSl.Visibility = Visibility.Visible;
				jqbComboBoxPriceForTpTianChong.Visibility = Visibility.Hidden;
				jqbComboBoxPriceForSlTianChong.Visibility = Visibility.Hidden;
			}
		}

		protected override void OnRender(DrawingContext drawingContext)
		{
			base.OnRender(drawingContext);
			if (!onRenderBool)
			{
				onRenderBool = true;
				// The popup types are cast from numbers and assigned only on this first pass.
				volWithPopup.DoubleUpDownWithPopupType = (DoubleUpDownWithPopupType)0;
				doubleUpDownForOffsetPrice.DoubleUpDownWithPopupType = (DoubleUpDownWithPopupType)1;
				doubleUpDownForOffsetTr.DoubleUpDownWithPopupType = (DoubleUpDownWithPopupType)7;
				doubleUpDownForOffsetSl.DoubleUpDownWithPopupType = (DoubleUpDownWithPopupType)6;
				// The event is raised with a null sender and null args, so handlers cannot rely on
				// either.
				if (RenderEvent != null)
				{
					RenderEvent(null, null);
				}
			}
		}

		private void radioButtonForLockPinZhong_Click(object sender, RoutedEventArgs e)
		{
			// A checked radio button locks the combo box. Any other state, including null, unlocks
			// it.
			if (radioButtonForLockPinZhong.IsChecked == true)
			{
				jqbComboBoxForPinZhong.IsEnabled = false;
			}
			else
			{
				jqbComboBoxForPinZhong.IsEnabled = true;
			}
		}

		private void textBlockBuySellPriceForSell_Click(object sender, RoutedEventArgs e)
		{
			// Clicking the sell quote copies its float Price into the main price box.
			DoubleUpDown doubleUpDown = jqbComboBoxForPrice;
			float price = textBlockBuySellPriceForSell.Price;
			doubleUpDown.Value = price;
		}

		private void textBlockBuySellPriceForBuy_Click(object sender, RoutedEventArgs e)
		{
			DoubleUpDown doubleUpDown = jqbComboBoxForPrice;
			float price = textBlockBuySellPriceForBuy.Price;
			doubleUpDown.Value = price;
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
		}

		private void checkBoxForBuySellPrice_Checked(object sender, RoutedEventArgs e)
		{
			// This handler and the Unchecked handler are mirror images. Unchecking disables the
			// offset box whatever checkBoxForPianYi's state, and checking enables it in the same
			// way.
			jqbComboBoxForPrice.IsEnabled = false;
			textBlockBuySellPriceForSell.IsEnabled = false;
			textBlockBuySellPriceForBuy.IsEnabled = false;
			checkBoxForPianYi.IsEnabled = true;
			doubleUpDownForOffsetPrice.IsEnabled = true;
		}

		private void checkBoxForBuySellPrice_Unchecked(object sender, RoutedEventArgs e)
		{
			jqbComboBoxForPrice.IsEnabled = true;
			textBlockBuySellPriceForSell.IsEnabled = true;
			textBlockBuySellPriceForBuy.IsEnabled = true;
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

		private void jqbComboBoxPriceForTp_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			// Null is left alone and only an exact 0 is replaced. For example, with a main price
			// of 3500, typing 0 sets the box to 3500.
			if (!(jqbComboBoxPriceForTp.Value == null) && jqbComboBoxPriceForTp.Value == 0f)
			{
				jqbComboBoxPriceForTp.Value = jqbComboBoxForPrice.Value;
			}
		}

		/// <summary>
		/// Returns true below 1, so "0.5" gives true and "1" gives false. float.Parse uses the
		/// current culture and throws on null or non-numeric input.
		/// </summary>
		public static bool StringNeedResetBool(string s)
		{
			if (float.Parse(s) < 1f)
			{
				return true;
			}
			return false;
		}

		private void jqbComboBoxPriceForTp_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			// PreviewMouseDown runs before the control handles the click, so an empty box gets the
			// main price as its starting value.
			if (jqbComboBoxPriceForTp.Value == null)
			{
				jqbComboBoxPriceForTp.Value = jqbComboBoxForPrice.Value;
			}
		}

		private void jqbComboBoxPriceForSl_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			// Same rule as the Tp box: an exact 0 takes the main price, and null is kept.
			if (!(jqbComboBoxPriceForSl.Value == null) && jqbComboBoxPriceForSl.Value == 0f)
			{
				jqbComboBoxPriceForSl.Value = jqbComboBoxForPrice.Value;
			}
		}

		private void jqbComboBoxPriceForSl_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			// An empty Sl box gets the main price when it is clicked.
			if (jqbComboBoxPriceForSl.Value == null)
			{
				jqbComboBoxPriceForSl.Value = jqbComboBoxForPrice.Value;
			}
		}
	}
}
