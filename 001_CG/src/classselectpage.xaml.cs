/*
 * Class selection page whose radio buttons fill the ClassName box with a default name: strategy1
 * for the TaldaZo and PritaVik tags, Indicator1 for the rest.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace CG
{
	/// <summary>
	/// ClassSelectPage.xaml 的交互逻辑
	/// </summary>
	public partial class ClassSelectPage : UserControl
	{
	    public ClassSelectPage()
		{
            IsFrist = true;
			this.InitializeComponent();
		}

        /// <summary>
        /// Static, so shared by all instances; each constructor resets it before
        /// InitializeComponent, so the first event afterwards, even one raised while loading, is
        /// ignored.
        /// </summary>
        private static bool IsFrist = true;

	    private void SelectChanged(object sender, RoutedEventArgs e)
	    {
	        if (!IsFrist && e.OriginalSource.GetType()==typeof(RadioButton))
	        {
	            if (new[] { "TaldaZo", "PritaVik" }.Contains(((RadioButton)e.OriginalSource).Tag.ToString()))
	            {
	                ClassName.Text = "strategy1";
                    e.Handled = true;
	            }
	            else
	            {
                    ClassName.Text = "Indicator1";
                    e.Handled = true;
	            }
	        }
	        IsFrist = false;
	    }
	}
}
