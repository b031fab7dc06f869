/*
 * A WPF user control that shows a price split across two text blocks, with the last two characters
 * (three if there is a decimal point) in a block of their own. It also shows a volume and passes
 * an inner button's click on as its own Click event. Setting Price or Vol formats the value
 * through SpecialProcess and updates the text at once.
 */
using System.Windows;
using System.Windows.Controls;
using System.Linq;


namespace LordaZa.Controls.XiaDanBan
{
    /// <summary>
    /// Interaction logic for TextBlockBuySellPrice.xaml
    /// </summary>
    public partial class TextBlockBuySellPrice : UserControl
    {
        public delegate void Button_ClickHandler(object sender, RoutedEventArgs e);

        float price;
        int vol;

        public TextBlockBuySellPrice()
        {
            InitializeComponent();
        }

        public float Price
        {
            get { return price; }
            set
            {
                price = value;
                // Zero or negative prices show an empty first block and "--" in the tail block.
                if (price > 0)
                {
                    string st = SpecialProcess.FloatToStringToSM(ref price);
                    // Example: "12.34" has rl=5 and l=3, so it splits into "12" and ".34".
                    int l = 2;
                    if (st.Contains('.'))
                        l = 3;
                    string[] ss = st.Select(ch => ch.ToString()).ToArray();
                    int rl = ss.Length;
                    // Limits the tail to the string's length so that the second loop never starts
                    // below index zero.
                    if (l > rl)
                        l = rl;
                    string sprice1 = "";
                    // If the string is shorter than the tail, this loop does not run and the
                    // whole string goes to the tail.
                    for (int ii = 0; ii < rl - l; ii++)
                        sprice1 = sprice1 + ss[ii];
                    string sprice2 = "";
                    for (int ii = rl - l; ii < rl; ii++)
                        sprice2 =sprice2+ ss[ii];
                    textBlockPrice1.Text = sprice1;
                    textBlockPrice2Last2.Text = sprice2;
                }
                else
                {
                    textBlockPrice1.Text = "";
                    textBlockPrice2Last2.Text = "--";
                }
            }
        }

        public int Vol
        {
            get { return vol; }
            set
            {
                vol = value;
                textBlockVol.Text = SpecialProcess.IntToStringToSM(ref vol);
            }
        }

        public event Button_ClickHandler Click;

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The handler is only raised when something is subscribed, and it gets the inner
            // element's sender, not this control.
            if (Click != null)
                Click(sender, e);
        }
    }
}
