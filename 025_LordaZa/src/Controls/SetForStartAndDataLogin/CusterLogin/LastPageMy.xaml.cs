/*
 * Code-behind for a login page user control that only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;





namespace LordaZa.Controls.SetForStartAndDataLogin.CusterLogin
{
    public partial class LastPageMy : UserControl
    {

        public LastPageMy()
        {
            InitializeComponent();
        }  

    }
}
