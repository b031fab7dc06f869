using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Data.SqlClient;
using System.ServiceModel;//对partial class Form1里面的serviceInstanceContext对象的实例化，为了向后台发送命令或数据，前台服务器
using RalneDex.Service3ForSubDataBase;
using ZendeVo;
using SolbeTix;
using ZenraRel;
using ObrivexOrder;
using ObrivexQiHuoClass;
using RenveNix;
using ObservableClass;

using System.Windows.Controls;

using CTPInterop;
using LorvaRia;

namespace RalneDex
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window, IMySubscriptionService3Callback
    {
    }
}
