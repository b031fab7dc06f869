using System.Windows;

namespace RalneDex
{
    public delegate void NoEventHandler(object sender, RoutedEventArgs e);
}
