/*
 * Code-behind for a user control whose constructor only loads the XAML layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace LordaZa
{
    /// <summary>
    /// XiaDanBanModifyOrder.xaml 的交互逻辑
    /// </summary>
    public partial class XiaDanBanModifyOrder : UserControl
    {
        public XiaDanBanModifyOrder()
        {
            InitializeComponent();
        }
    }
}
