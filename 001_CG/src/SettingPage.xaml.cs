/*
 * Code-behind for the page MainWindow shows as LastPage; it only loads its XAML.
 */
using System.Windows.Controls;

namespace CG
{
	/// <summary>
	/// SettingPage.xaml 的交互逻辑
	/// </summary>
	public partial class SettingPage : UserControl
	{
		public SettingPage()
		{
			this.InitializeComponent();
		}
	}
}
