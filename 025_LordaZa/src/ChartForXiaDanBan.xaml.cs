/*
 * Code-behind for a WPF user control whose constructor only loads the layout defined in its XAML.
 * It adds no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;
using Visifire.Charts;
using Xceed.Wpf.Toolkit;
using System.ServiceModel.Channels;
using ClientMethodClass;
using SolbeTix;
using MyLovePingZhongClass;
using ZendeVo;
using System.Windows.Threading;
using LordaZa.Controls.XiaDanBan;

namespace LordaZa
{
    /// <summary>
    /// ChartForXiaDanBan.xaml 的交互逻辑
    /// </summary>
    public partial class ChartForXiaDanBan : UserControl
    {
        public ChartForXiaDanBan()
        {
            InitializeComponent();
        }
    }
}
