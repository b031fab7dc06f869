// Stand-in for NotifyMessageDemo.NotifyMessageManager (toast notification library): shows each added
// message in a small window stacked up from the bottom right of the work area, for five seconds; a click
// on the window runs the message's action.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace NotifyMessageDemo
{
    public class NotifyMessageManager
    {
        private readonly double screenWidth;
        private readonly double screenHeight;
        private readonly double messageWidth;
        private readonly double messageHeight;
        private readonly List<Window> shown = new List<Window>();
        private readonly DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(5) };

        public NotifyMessageManager(double screenWidth, double screenHeight, double messageWidth, double messageHeight)
        {
            this.screenWidth = screenWidth;
            this.screenHeight = screenHeight;
            this.messageWidth = messageWidth;
            this.messageHeight = messageHeight;
            timer.Tick += (sender, e) => CloseOldest();
        }

        public void Start()
        {
            timer.Start();
        }

        public void Add(NotifyMessage message)
        {
            StackPanel panel = new StackPanel();
            panel.Children.Add(new TextBlock { Text = message.Title, FontWeight = FontWeights.Bold });
            panel.Children.Add(new TextBlock { Text = message.Content, TextWrapping = TextWrapping.Wrap });
            Window window = new Window
            {
                Width = messageWidth,
                Height = messageHeight,
                WindowStyle = WindowStyle.ToolWindow,
                ResizeMode = ResizeMode.NoResize,
                ShowInTaskbar = false,
                Topmost = true,
                Title = message.Title,
                Content = panel,
                Left = screenWidth - messageWidth,
                Top = screenHeight - messageHeight * (shown.Count + 1),
            };
            window.MouseLeftButtonUp += (sender, e) =>
            {
                if (message.ClickAction != null)
                    message.ClickAction();
            };
            shown.Add(window);
            window.Show();
        }

        private void CloseOldest()
        {
            if (shown.Count > 0)
            {
                shown[0].Close();
                shown.RemoveAt(0);
            }
        }
    }
}
