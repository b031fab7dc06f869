/*
 * Shows desktop pop-up notifications through one static manager. Init must run first to create and
 * start it. ShowNormal and ShowError post a callback to Window1.m_Context, so each notification is
 * built and added on that context's thread while the caller returns at once. The two styles differ
 * only in their icon, and the other methods route to one of them.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;

namespace LordaZa
{
    public class NotifyMessageHelp
    {
        /// <summary>
        /// Null until Init runs; Add is only called inside the posted callbacks.
        /// </summary>
        static NotifyMessageDemo.NotifyMessageManager _notifyMessageMgr;

        public NotifyMessageHelp()
        {
        }

        /// <summary>
        /// 通知消息
        /// </summary>
        public static void Init()
        {
            // Sizes the manager from the desktop work area, which excludes the taskbar.
            _notifyMessageMgr = new NotifyMessageDemo.NotifyMessageManager(SystemParameters.WorkArea.Width, SystemParameters.WorkArea.Height, 250, 100);
            _notifyMessageMgr.Start();
        }

        public static void ShowNormal(string title, string context)
        {
            SendOrPostCallback notifyMessageIsNullCallback = new SendOrPostCallback(a =>
            {
                try
                {
                    // Clicking the notification opens a web address with the shell's default
                    // handler.
                    NotifyMessageDemo.NotifyMessage nmsg = new NotifyMessageDemo.NotifyMessage("Icon/go.jpg", title, context, () =>
                    {
                        Process.Start(new ProcessStartInfo("http://www.vendor.example") { UseShellExecute = true });
                        return;
                    });
                    _notifyMessageMgr.Add(nmsg);
                }
                catch (Exception ex)
                {
                    // Any failure, including a call made before Init, is logged rather than
                    // thrown, because it happens inside the posted callback.
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            });
            Window1.m_Context.Post(notifyMessageIsNullCallback, null);//异步
        }

        public const string HaveOrderMessage = "委托";
        public const string HaveTradeMessage = "成交";

        public static void ShowMessageWindow(string context)
        {
            // The single-argument form uses the error style with the fixed title "CTP".
            ShowError("CTP", context);
        }

        public static void ShowMessageWindow(string title, string context)
        {
            // The two-argument form uses the normal style.
            ShowNormal(title, context);
        }

        /// <summary>
        /// A partly cancelled order: shown with the error icon.
        /// </summary>
        public static void ShowMessageWindowForCancel(string title, string context)
        {
            ShowError(title, context);
        }

        public static void ShowError(string title, string context)
        {
            SendOrPostCallback notifyMessageIsNullCallback = new SendOrPostCallback(a =>
            {
                try
                {
                    NotifyMessageDemo.NotifyMessage nmsg = new NotifyMessageDemo.NotifyMessage("Icon/JSMessageIcon.jpg", title, context, () =>
                    {
                        Process.Start(new ProcessStartInfo("http://www.vendor.example") { UseShellExecute = true });
                        return;
                    });
                    _notifyMessageMgr.Add(nmsg);
                }
                catch (Exception ex)
                {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            });
            Window1.m_Context.Post(notifyMessageIsNullCallback, null);//异步
        }
    }
}
