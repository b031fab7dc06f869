/*
 * Keeps one static, process-wide list of log rows, binds it to a grid through Init, and adds each
 * new message at the top of that list by running the insert through Window1.m_Context; the
 * three-argument Show does the same and can also raise a notification with the same text.
 */
using System;
using System.Windows.Controls;
using ObservableClass;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;
namespace LordaZa
{
    /// <summary>
    /// 类名：日志显示
    /// 摘要：
    /// 本类的作用就是用来显示临时日志信息的，临时日志存放在容器内。
    /// </summary>
    public class LogShow
    {
        //存储显示数据用的列表
        static ObservableCollection<LogDataGridClass> logList = new ObservableCollection<LogDataGridClass>();
        public static void Init(DataGrid dataGrid)
        {
            // Once bound, later inserts appear in the grid with no further calls; calling Init
            // again for another grid binds that grid to the same shared list.
            dataGrid.ItemsSource = logList;
        }
        /// <summary>
        /// 日志显示
        /// </summary>
        /// <param name="sourceIn">哪个部分的消息，现有的有：登录、注册、交易</param>
        /// <param name="messageIn">具体信息。</param>
        public static void Show(SourceEnum sourceIn, string messageIn)
        {
            //在线程中使用UI线程的对象实例
            SendOrPostCallback call = new SendOrPostCallback((state) =>
               {
                   try
                   {
                       //执行的内容
                       logList.Insert(0, new LogDataGridClass(sourceIn.ToString(), messageIn));
                   }
                   catch (Exception e)
                   {
                       CJqbErrorLog.SaveErrorLog(e.ToString());
                   }

               });
            // The state argument is null because the callback ignores it and uses the captured
            // sourceIn and messageIn instead.
            Window1.m_Context.Send(call, null);
        }

        /// <summary>
        /// 功能：使用“日志显示”的封装方法，控制程序如果notifyMessageShowBool为true，
        /// 在显示日志内容的同时，显示notifyMessage的类型+需要显示的内容，以给用户一个醒目的提示。
        /// </summary>
        /// <param name="sourceIn">哪个部分的消息，现有的有：登录、注册、交易</param>
        /// <param name="messageIn">具体信息。</param>
        /// <param name="notifyMessageShowBool">控制是否弹出拖动窗体的标记，true：弹出，false：不弹出。</param>
        public static void Show(SourceEnum sourceIn, string messageIn, bool notifyMessageShowBool)
        {
            LogShow.Show(sourceIn, messageIn);
            // The log row is always added first; the notification is extra and shown only when the
            // flag is true.
            if (notifyMessageShowBool)
            {
                NotifyMessageHelp.ShowNormal(sourceIn.ToString(), messageIn);
            }
        }
    }
}
