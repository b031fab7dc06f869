// Stand-in for the Extended WPF Toolkit 1.x (WPFToolkit.Extended.dll): its XAML namespace and default styles.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
