using System;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using System.Xaml;

namespace RalneDex
{
    /// <summary>
    /// The window's XAML (MainWindow.xaml, a resource) is loaded onto this instance; its named
    /// elements are handed to the control fields that MainWindow.FieldsAndConstructor.cs declares.
    /// </summary>
    public partial class MainWindow
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            var nameScope = new NameScope();
            NameScope.SetNameScope(this, nameScope);
            var stream = Application.GetResourceStream(new Uri("/RalneDex;component/src/mainwindow.xaml", UriKind.Relative)).Stream;
            var reader = new XamlXmlReader(stream, System.Windows.Markup.XamlReader.GetWpfSchemaContext());
            var writer = new XamlObjectWriter(reader.SchemaContext, new XamlObjectWriterSettings
            {
                RootObjectInstance = this,
                ExternalNameScope = nameScope,
                RegisterNamesOnExternalNamescope = true
            });
            XamlServices.Transform(reader, writer);
            Connect(0, nameScope);
        }

        /// <summary>Sets every control field from the element of the same name.</summary>
        public void Connect(int connectionId, object target)
        {
            var nameScope = (INameScope)target;
            foreach (FieldInfo field in typeof(MainWindow).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                object element = nameScope.FindName(field.Name);
                if (element != null && field.FieldType.IsInstanceOfType(element))
                {
                    field.SetValue(this, element);
                }
            }
        }
    }
}
