/*
 * Code-behind for a WPF user control; the constructor only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace LordaZa.Controls.PriceMoreInfo
{
    public partial class PriceInfoMoreLeft : UserControl
    {
        public PriceInfoMoreLeft()
        {
            InitializeComponent();
        }
    }
}
