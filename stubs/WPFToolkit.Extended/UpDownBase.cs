// Stand-in for the Extended WPF Toolkit 1.x (WPFToolkit.Extended.dll): the base of its numeric up-down
// boxes. A text box whose Text and Value are kept in step; Up/Down keys step Value by Increment within
// Minimum..Maximum.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Xceed.Wpf.Toolkit
{
    public abstract class UpDownBase<T> : TextBox where T : struct, IComparable<T>
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(T?), typeof(UpDownBase<T>),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged", RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<object>), typeof(UpDownBase<T>));

        private bool syncing;

        public T? Value
        {
            get { return (T?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public T? Minimum { get; set; }
        public T? Maximum { get; set; }
        public T? Increment { get; set; }

        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        protected abstract bool TryParse(string text, out T value);
        protected abstract T Add(T value, T step, int sign);

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UpDownBase<T> box = (UpDownBase<T>)d;
            if (!box.syncing)
            {
                box.syncing = true;
                box.Text = e.NewValue == null ? string.Empty : e.NewValue.ToString();
                box.syncing = false;
            }
            box.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, ValueChangedEvent));
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (syncing)
                return;
            T parsed;
            syncing = true;
            if (string.IsNullOrEmpty(Text))
                Value = null;
            else if (TryParse(Text, out parsed))
                Value = parsed;
            syncing = false;
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if ((e.Key == Key.Up || e.Key == Key.Down) && Increment.HasValue)
            {
                T next = Add(Value ?? default(T), Increment.Value, e.Key == Key.Up ? 1 : -1);
                if (Minimum.HasValue && next.CompareTo(Minimum.Value) < 0)
                    next = Minimum.Value;
                if (Maximum.HasValue && next.CompareTo(Maximum.Value) > 0)
                    next = Maximum.Value;
                Value = next;
                e.Handled = true;
            }
        }
    }
}
