// Stand-in for NotifyMessageDemo.NotifyMessage (toast notification library): one message with its icon,
// title, text and the action run when the message is clicked.
using System;

namespace NotifyMessageDemo
{
    public class NotifyMessage
    {
        public NotifyMessage(string iconPath, string title, string content, Action clickAction)
        {
            IconPath = iconPath;
            Title = title;
            Content = content;
            ClickAction = clickAction;
        }

        public string IconPath { get; private set; }

        public string Title { get; private set; }

        public string Content { get; private set; }

        public Action ClickAction { get; private set; }
    }
}
