/*
 * Code-behind for a WPF user control that adds no logic of its own; the constructor only loads the
 * layout declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Media.Animation;

namespace LordaZa
{
    /// <summary>
    /// Interaction logic for AccountHuiZhongDataGrid.xaml
    /// </summary>
    public partial class AccountHuiZhongDataGrid : UserControl
    {
        public AccountHuiZhongDataGrid()
        {
            InitializeComponent();
        }
    }
}
