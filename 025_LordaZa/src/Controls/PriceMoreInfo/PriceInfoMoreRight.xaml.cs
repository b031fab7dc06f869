/*
 * Code-behind for a user control that only loads its XAML layout through InitializeComponent and
 * adds no logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using ObservableClass;

namespace LordaZa.Controls.PriceMoreInfo
{
    public partial class PriceInfoMoreRight : UserControl
    {
        public PriceInfoMoreRight()
        {
            InitializeComponent();
        }
    }
}
