using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;
using ZendeVo;

namespace Tests.ZendeVo
{
    public class NetTests
    {
        /// <summary>
        /// A one-message SMTP listener on the loopback port the test config names.
        /// </summary>
        private static string ReceiveOneMail(TcpListener listener)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                var received = new StringBuilder();
                writer.WriteLine("220 localhost ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    received.AppendLine(line);
                    if (line.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 go on");
                        while ((line = reader.ReadLine()) != null && line != ".")
                        {
                            received.AppendLine(line);
                        }
                        writer.WriteLine("250 queued");
                    }
                    else if (line.StartsWith("QUIT"))
                    {
                        writer.WriteLine("221 bye");
                        break;
                    }
                    else
                    {
                        writer.WriteLine("250 ok");
                    }
                }
                return received.ToString();
            }
        }

        [Fact]
        public void ErrorMail_ReachesTheMailServerOnThisMachine()
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"));
            var listener = new TcpListener(IPAddress.Loopback, 2525);
            listener.Start();
            try
            {
                Task<string> mail = Task.Run(() => ReceiveOneMail(listener));
                Assert.True(MailHelp.ObrivexSendMail("crash", "stack text", "tester", "1.2.3"));
                Assert.True(mail.Wait(15000));
                Assert.Contains("RCPT TO:<log.receiver@mail.example>", mail.Result);
                Assert.Contains("MAIL FROM:<log.sender@mail.example>", mail.Result);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void AddressLookups_LocalAndOutsidePage()
        {
            Assert.NotNull(IPAddress.Parse(IpInfoHelp.ObrivexGetNeiWangIp()));
            Assert.StartsWith("HostName:" + Dns.GetHostName() + " - ", IpInfoHelp.ObrivexGetHostaNameAndIpAddressOfLeiWang());

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8138/");
            listener.Start();
            try
            {
                Task page = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    byte[] body = Encoding.ASCII.GetBytes("<html><body>IP [203.0.113.7] here</body></html>");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });
                Assert.Equal("203.0.113.7", IpInfoHelp.ObrivexGetIpAddressOfWaiWang());
                Assert.True(page.Wait(5000));
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
