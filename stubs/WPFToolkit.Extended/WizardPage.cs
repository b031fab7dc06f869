// Stand-in for the Extended WPF Toolkit 1.x (WPFToolkit.Extended.dll): WizardPage, one page of a Wizard.
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    public class WizardPage : ContentControl
    {
    }
}
