using System;
using ZendeVo;

namespace TalviBex
{
    /// <summary>
    /// The compute server's log: each line goes to Log\TalviBexLog.txt beside the program and to
    /// the console, and the ...AndEmail form also mails it (ZendeVo.MailHelp, server in the app
    /// setting MailHost).
    /// </summary>
    public class ObrivexLogHelp
    {
        private static readonly object fileLock = new object();

        public static void SaveLog2AndShowMessage(string text)
        {
            Console.WriteLine(text);
            lock (fileLock)
            {
                ObrivexLogWriteTxtHelp.DllLoadLogWrite("TalviBexLog.txt", text);
            }
        }

        public static void SaveLog2AndShowMessageAndEmail(string text)
        {
            SaveLog2AndShowMessage(text);
            MailHelp.ObrivexSendMail("TalviBex", text, Environment.MachineName, typeof(ObrivexLogHelp).Assembly.GetName().Version.ToString());
        }
    }
}
