/*
 * A WPF templated control that pairs a DoubleUpDown spinner with a text box and a wrap panel of
 * preset-value buttons. OnApplyTemplate fetches the three named template parts, fills the panel
 * with a default button set and hooks the text box's TextChanged event. TypeSet, reached through
 * either type property, records the mode and, depending on it, adjusts the spinner's Minimum,
 * Maximum and Increment and rebuilds the buttons. Clicking a preset button parses its Tag and
 * writes the value into the Text dependency property, while in the two auto modes each non-empty
 * text change re-chooses between whole-number and fractional presets. TypeSet uses integerUpDown
 * and wrapPanel, so it needs OnApplyTemplate to have run first; most methods catch exceptions and
 * show them in a message box instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using System.Windows.Controls;

using Xceed.Wpf.Toolkit;
using Support;
using MessageBox = System.Windows.MessageBox;

namespace DoubleUpDownPopup
{
    public class DoubleUpDownPopupControl : Control
    {
        #region Constructors

        static DoubleUpDownPopupControl()
        {
            // Makes WPF look up the default style keyed by this type, so the template that
            // supplies the named parts comes from the assembly's generic theme dictionary rather
            // than the plain Control style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DoubleUpDownPopupControl), new FrameworkPropertyMetadata(typeof(DoubleUpDownPopupControl)));
        }

        /// <summary>
        /// Defaults to an empty string and has no change callback; Button_Click writes it and Value
        /// forwards to it.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(DoubleUpDownPopupControl), new FrameworkPropertyMetadata(string.Empty, null));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Filled by OnApplyTemplate; each stays null if the template has no part of that name or
        /// the part is of another type.
        /// </summary>
        public DoubleUpDown integerUpDown;
        public TextBox textBox;
        public WrapPanel wrapPanel;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.integerUpDown = this.GetTemplateChild("integerUpDown") as DoubleUpDown;
            this.textBox = this.GetTemplateChild("textBox") as TextBox;
            this.wrapPanel = this.GetTemplateChild("wrapPanel") as WrapPanel;

            // Default presets shown before any type is set; TypeSet replaces them for the sl, tp
            // and auto modes, while vol and offsetForPrice keep whatever buttons are already
            // present.
            List<double> wrapPanelList = new List<double>();
            wrapPanelList.Add(1);
            wrapPanelList.Add(2);
            wrapPanelList.Add(3);
            wrapPanelList.Add(4);
            wrapPanelList.Add(5);
            wrapPanelList.Add(6);
            wrapPanelList.Add(7);
            wrapPanelList.Add(8);
            wrapPanelList.Add(9);
            wrapPanelList.Add(10);
            wrapPanelList.Add(20);
            wrapPanelList.Add(30);

            shortWrapPanelPrint(wrapPanelList);

            // Without a text box part, the auto modes never react to typing.
            if (this.textBox != null)
            {
                textBox.TextChanged += new System.Windows.Controls.TextChangedEventHandler(textBox_TextChanged);
            }
        }

        private void textBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                // Empty text is skipped, so the empty-text branches of auto and tpAuto run only
                // when TypeSet calls them; modes other than slAuto and tpAuto ignore text changes.
                if (!string.IsNullOrEmpty(textBox.Text))
                {
                    //check textbox
                    switch (doubleUpDownWithPopupType)
                    {
                        case DoubleUpDownWithPopupType.slAuto:
                            auto();                            
                            break;
                        case DoubleUpDownWithPopupType.tpAuto:
                            tpAuto();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxResult boxResult = MessageBox.Show(ex.ToString());
            }
        }

        public void TypeSet(DoubleUpDownWithPopupType type)
        {
            try
            {
                // Stored before the switch, so the mode is kept even if the switch throws, for
                // example when integerUpDown is still null before the template is applied.
                doubleUpDownWithPopupType = type;
                switch (type)
                {
                    // These two modes change only Minimum, leaving Maximum, Increment and the
                    // buttons as earlier calls left them.
                    case DoubleUpDownWithPopupType.vol:
                        integerUpDown.Minimum = 1;
                        break;
                    case DoubleUpDownWithPopupType.offsetForPrice:
                        integerUpDown.Minimum = -10;
                        break;
                    case DoubleUpDownWithPopupType.sl:
                        sl();
                        break;
                    case DoubleUpDownWithPopupType.tp:
                        tp();
                        break;
                    case DoubleUpDownWithPopupType.slBi:
                        slBi();
                        break;
                    case DoubleUpDownWithPopupType.tpBi:
                        tpBi();
                        break;
                    case DoubleUpDownWithPopupType.slAuto:
                        auto();
                        break;
                    case DoubleUpDownWithPopupType.tpAuto:
                        tpAuto();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBoxResult boxResult = MessageBox.Show(ex.ToString());
            }
        }

        private void openedWrapPanelAndPrint(List<double> wrapPanelList)
        {
            try
            {
                // Clearing first keeps repeated mode switches from piling up buttons.
                wrapPanel.Children.Clear();

                for (int i = 0; i < wrapPanelList.Count; i++)
                {
                    Button button = new Button();
                    // Buttons here are 45 wide, against 30 in shortWrapPanelPrint; slBi and tpBi
                    // use this builder for their fractional presets.
                    button.Width = 45;
                    button.Height = 30;
                    button.Content = wrapPanelList[i].ToString();
                    // Button_Click parses Tag, not Content, so Tag must hold a string that
                    // double.TryParse accepts.
                    button.Tag = wrapPanelList[i].ToString();
                    button.Click += new System.Windows.RoutedEventHandler(bt_Click);
                    wrapPanel.Children.Add(button);
                }

            }
            catch (Exception ex)
            {
                MessageBoxResult boxResult = MessageBox.Show(ex.ToString());
            }
        }

        private void tp()
        {
            integerUpDown.Minimum = 1;
            // Whole-number range from 1 to 2^32 − 1 in steps of 1.
            integerUpDown.Maximum = 4294967295;
            integerUpDown.Increment = 1;

            List<double> wrapPanelList = new List<double>();
            wrapPanelList.Add(1);
            wrapPanelList.Add(2);
            wrapPanelList.Add(5);
            wrapPanelList.Add(10);
            wrapPanelList.Add(15);
            wrapPanelList.Add(20);
            wrapPanelList.Add(30);
            wrapPanelList.Add(50);
            wrapPanelList.Add(80);
            wrapPanelList.Add(100);
            wrapPanelList.Add(150);
            wrapPanelList.Add(200);
            
            shortWrapPanelPrint(wrapPanelList);
        }
        /// <summary>
        /// Same limits as tp, but its presets start at 10 instead of 1.
        /// </summary>
        private void sl()
        {
            integerUpDown.Minimum = 1;
            integerUpDown.Maximum = 4294967295;
            integerUpDown.Increment = 1;

            List<double> wrapPanelList = new List<double>();
            wrapPanelList.Add(10);
            wrapPanelList.Add(15);
            wrapPanelList.Add(20);
            wrapPanelList.Add(30);
            wrapPanelList.Add(50);
            wrapPanelList.Add(80);
            wrapPanelList.Add(100);
            wrapPanelList.Add(150);
            wrapPanelList.Add(200);

            shortWrapPanelPrint(wrapPanelList);
        }

        private void slBi()
        {
            // Fractional range 0.001 to 0.9 in steps of 0.001, taken from the fields below.
            integerUpDown.Minimum = smallRate;
            integerUpDown.Maximum = biggestRate;
            integerUpDown.Increment = normalRate;

            List<double> wrapPanelList = new List<double>();
            wrapPanelList.Add(0.001);
            wrapPanelList.Add(0.002);
            wrapPanelList.Add(0.005);
            wrapPanelList.Add(0.01);
            wrapPanelList.Add(0.015);
            wrapPanelList.Add(0.02);

            openedWrapPanelAndPrint(wrapPanelList);

        }

        private void tpBi()
        {
            integerUpDown.Minimum = smallRate;
            integerUpDown.Maximum = biggestRate;
            integerUpDown.Increment = normalRate;

            List<double> wrapPanelList = new List<double>();
            wrapPanelList.Add(0.001);
            wrapPanelList.Add(0.002);
            wrapPanelList.Add(0.005);
            wrapPanelList.Add(0.01);
            wrapPanelList.Add(0.015);
            wrapPanelList.Add(0.02);
            
            openedWrapPanelAndPrint(wrapPanelList);
        }

        /// <summary>
        /// Read only by slBi and tpBi.
        /// </summary>
        private double smallRate = 0.001;
        private double biggestRate = 0.9;
        private double normalRate = 0.001;

        private void auto()
        {
            try
            {
                // Text "15" parses to 15 ≥ 1 and picks sl; "0.5" gives 0.5 and picks slBi;
                // unparseable text such as "abc" parses to 0 and also picks slBi.
                if (string.IsNullOrEmpty(textBox.Text))
                {
                    sl();
                }
                else if (NumericParser.ParseDouble(textBox.Text) >= 1)
                {
                    sl();
                }
                else
                {
                    slBi();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Mirrors auto with tp and tpBi: empty text or a value of at least 1 picks whole-number
        /// presets, anything else the fractional ones.
        /// </summary>
        private void tpAuto()
        {
            try
            {
                if (string.IsNullOrEmpty(textBox.Text))
                {
                    tp();
                }
                else if (NumericParser.ParseDouble(textBox.Text) >= 1)
                {
                    tp();
                }
                else
                {
                    tpBi();
                }
            }
            catch(Exception ex)
            {
                MessageBoxResult boxResult = MessageBox.Show(ex.ToString());
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sets the text to the whatever the button that was clicked had as its contents
                Button button = sender as Button;
                if (button != null)
                {
                    // Round-trips the Tag through a double, so Tag "0.015" sets Text to "0.015"; a
                    // Tag that fails to parse sets Text to "0".
                    Text = NumericParser.ParseDouble(button.Tag.ToString()).ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBoxResult boxResult = MessageBox.Show(ex.ToString());
            }
        }

        private void shortWrapPanelPrint(List<double> wrapPanelList)
        {
            try
            {
                // Rebuilds the panel from scratch on each call, like openedWrapPanelAndPrint.
                wrapPanel.Children.Clear();
                for (int i = 0; i < wrapPanelList.Count; i++)
                {
                    Button button = new Button();
                    button.Width = 30;
                    button.Height = 30;
                    button.Content = wrapPanelList[i].ToString();
                    button.Tag = wrapPanelList[i].ToString();
                    button.Click += new System.Windows.RoutedEventHandler(bt_Click);
                    int index = wrapPanel.Children.Add(button);
                }                
            }
            catch (Exception ex)
            {
                MessageBoxResult boxResult = MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Handler attached to every preset button; it forwards to Button_Click.
        /// </summary>
        void bt_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Button_Click(sender, e);
        }

        #endregion

        /// <summary>
        /// Assigning this field directly skips TypeSet, so spinner limits and buttons are not
        /// updated.
        /// </summary>
        public DoubleUpDownWithPopupType doubleUpDownWithPopupType;

        public DoubleUpDownWithPopupType DoubleUpDownWithPopupType
        {
            get { return doubleUpDownWithPopupType; }
            set { TypeSet(value); }
        }

        /// <summary>
        /// A second name for DoubleUpDownWithPopupType; both read the same field and both set
        /// through TypeSet.
        /// </summary>
        public DoubleUpDownWithPopupType type
        {
            get { return doubleUpDownWithPopupType; }
            set { TypeSet(value); }
        }

        /// <summary>
        /// Alias for the Text dependency property.
        /// </summary>
        public string Value
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
