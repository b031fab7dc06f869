using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Threading;

using ZendeVo;
using RalneDex.Service3ForSubDataBase;
using System.Threading.Tasks;

namespace RalneDex
{
    public partial class MainWindow : Window, IMySubscriptionService3Callback
    {
    }
}
