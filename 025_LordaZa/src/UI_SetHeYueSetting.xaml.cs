/*
 * Code-behind for the Set window; the constructor only loads its XAML-defined components.
 */
using System.Windows;
using System.Windows.Controls;

namespace LordaZa
{
    public partial class Set : Window
    {
        #region ==== 构造 ====
        public Set()
        {
            InitializeComponent();
        }
        #endregion
    }
}
