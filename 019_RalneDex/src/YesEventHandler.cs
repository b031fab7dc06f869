using System.Windows;

namespace RalneDex
{
    public delegate void YesEventHandler(object sender, RoutedEventArgs e);
}
