/*
 * Builds a plain-text log mail and hands it to an SmtpClient whose host comes from the MailHost
 * app setting or a fallback. The body is prefixed with the current time, a user marker, the
 * version, the OS version and the machine name. Sending is started asynchronously, so true means
 * the send was started, not that it was delivered. False is returned only when an SmtpException is
 * thrown synchronously, after it has been logged.
 */
using System;
using System.Net.Mail;
using System.Security.Permissions;

namespace ZendeVo
{
    public class MailHelp
    {
        public MailHelp() { }

        public static bool ObrivexSendMail(string subject,  string body, string user, string ver)
        {
            try
            {
                string obrivexMail = "log.receiver@mail.example";
                // The fallback host applies only when the MailHost key is absent; an empty value
                // is used as it is.
                string mailHost = System.Configuration.ConfigurationManager.AppSettings["MailHost"] ?? "smtp.qq.com";
                string from = "log.sender@mail.example";
                string fromAddress = "log.sender@mail.example";
                string fromName = "ClientLog";
                string mailFrom = "";
                // A null or empty user gets the fixed demo marker instead.
                if (!string.IsNullOrEmpty(user))
                {
                    mailFrom = "(" + user.ToString() + ",";
                }
                else
                {
                    mailFrom = "(" + "DemoUser" + "," + "qq.com" + ")";
                }

                // Example: with ver "1.2" and body "x", the result reads 主题:<time>,<user
                // marker>版本号:1.2,<OS>,<machine>,x.
                body = string.Concat(new string[]{"主题:", DateTime.Now.ToString(),
                            ",", mailFrom,
                            "版本号:", ver,
                            ",", Environment.OSVersion.ToString(),
                            ",", Environment.MachineName,
                            ",", body});
                                  
                MailMessage message = new MailMessage();
                message.To.Add(obrivexMail);
                message.From = new MailAddress(fromAddress, fromName, System.Text.Encoding.UTF8);
                message.Subject = subject;//邮件标题 
                message.SubjectEncoding = System.Text.Encoding.UTF8;
                message.Body = body;
                message.BodyEncoding = System.Text.Encoding.UTF8;
                message.IsBodyHtml = false;
                message.Priority = MailPriority.High;
                SmtpClient client = new SmtpClient();
                client.Credentials = new System.Net.NetworkCredential(from, "YOUR_SMTP_AUTH_CODE");
                client.Host = mailHost;
                // SendAsync returns at once; the empty string is the user token passed to
                // SendCompleted handlers, and none is attached here.
                client.SendAsync(message, string.Empty);
            }
            catch (SmtpException ex)
            {
                // Only SmtpException is handled; other exceptions, such as those from malformed
                // addresses, propagate to the caller.
                ObrivexLogAOP.WriteLog.WriteLog(ex.ToString());
                return false;
            }

            return true;
        }
    }
}
