using System.Windows;
using System.Windows.Controls;

namespace RalneDex
{
    /// <summary>
    /// 修改云设置中一台机器的IP和密码: 确定触发YesEvent, 取消触发NoEvent
    /// </summary>
    public class PasswordChange : Window
    {
        public TextBox textBoxForIp = new TextBox();
        public PasswordBox password = new PasswordBox();
        public event YesEventHandler YesEvent;
        public event NoEventHandler NoEvent;

        public PasswordChange()
        {
            Title = "修改密码";
            Width = 300;
            SizeToContent = SizeToContent.Height;
            var panel = new StackPanel();
            panel.Children.Add(new Label { Content = "IP" });
            panel.Children.Add(textBoxForIp);
            panel.Children.Add(new Label { Content = "密码" });
            panel.Children.Add(password);
            var yes = new Button { Content = "确定" };
            var no = new Button { Content = "取消" };
            yes.Click += (s, e) => { if (YesEvent != null) YesEvent(this, e); Close(); };
            no.Click += (s, e) => { if (NoEvent != null) NoEvent(this, e); Close(); };
            panel.Children.Add(yes);
            panel.Children.Add(no);
            Content = panel;
        }
    }
}
