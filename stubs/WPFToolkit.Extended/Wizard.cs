// Stand-in for the Extended WPF Toolkit 1.x (WPFToolkit.Extended.dll): Wizard, which shows its WizardPages one
// at a time with Back, Next and Finish buttons (template parts PART_Back, PART_Next, PART_Finish in
// Themes/Generic.xaml). Finish raises the Finish event and closes the window that holds the wizard.
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    public class Wizard : ItemsControl
    {
        static Wizard()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Wizard), new FrameworkPropertyMetadata(typeof(Wizard)));
        }

        public static readonly RoutedEvent FinishEvent = EventManager.RegisterRoutedEvent("Finish", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Wizard));
        public static readonly RoutedEvent PageChangedEvent = EventManager.RegisterRoutedEvent("PageChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Wizard));

        public static readonly DependencyProperty CanFinishProperty = DependencyProperty.Register("CanFinish", typeof(bool), typeof(Wizard),
            new FrameworkPropertyMetadata(true, (d, e) => ((Wizard)d).UpdateButtons()));

        public static readonly DependencyProperty CurrentPageProperty = DependencyProperty.Register("CurrentPage", typeof(WizardPage), typeof(Wizard),
            new FrameworkPropertyMetadata(null, OnCurrentPageChanged));

        private Button back, next, finish;

        public event RoutedEventHandler Finish
        {
            add { AddHandler(FinishEvent, value); }
            remove { RemoveHandler(FinishEvent, value); }
        }

        public event RoutedEventHandler PageChanged
        {
            add { AddHandler(PageChangedEvent, value); }
            remove { RemoveHandler(PageChangedEvent, value); }
        }

        public bool CanFinish
        {
            get { return (bool)GetValue(CanFinishProperty); }
            set { SetValue(CanFinishProperty, value); }
        }

        public WizardPage CurrentPage
        {
            get { return (WizardPage)GetValue(CurrentPageProperty); }
            set { SetValue(CurrentPageProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            back = GetTemplateChild("PART_Back") as Button;
            next = GetTemplateChild("PART_Next") as Button;
            finish = GetTemplateChild("PART_Finish") as Button;
            if (back != null)
                back.Click += (s, e) => Move(-1);
            if (next != null)
                next.Click += (s, e) => Move(1);
            if (finish != null)
                finish.Click += (s, e) => OnFinish();
            UpdateButtons();
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            if (CurrentPage == null && Items.Count > 0)
                CurrentPage = Items[0] as WizardPage;
            UpdateButtons();
        }

        private static void OnCurrentPageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Wizard wizard = (Wizard)d;
            wizard.UpdateButtons();
            wizard.RaiseEvent(new RoutedEventArgs(PageChangedEvent, wizard));
        }

        private void Move(int step)
        {
            int index = Items.IndexOf(CurrentPage) + step;
            if (index >= 0 && index < Items.Count)
                CurrentPage = Items[index] as WizardPage;
        }

        private void OnFinish()
        {
            RaiseEvent(new RoutedEventArgs(FinishEvent, this));
            Window window = Window.GetWindow(this);
            if (window != null)
                window.Close();
        }

        private void UpdateButtons()
        {
            int index = Items.IndexOf(CurrentPage);
            if (back != null)
                back.IsEnabled = index > 0;
            if (next != null)
                next.IsEnabled = index < Items.Count - 1;
            if (finish != null)
                finish.IsEnabled = CanFinish;
        }
    }
}
