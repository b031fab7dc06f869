using System.Windows;
using System.Windows.Controls;

using NPH;




namespace LordaZa.Controls.SetForStartAndDataLogin.CusterLogin
{
    public partial class LastPageMy : UserControl
    {

        /// <summary>
        /// Only loads the XAML; the panel has no logic of its own.
        /// </summary>
        public LastPageMy()
        {
            InitializeComponent();
        }  

    }
}
