/*
 * Collects descriptive text about the local machine's network identity: host name, a locally
 * resolved address, an externally reported address and details of the first network interface.
 * Every method is static and stateless, and each returns a plain string. The external lookup and
 * the interface report catch exceptions: the first returns the exception text, the second prints
 * it and returns an empty string.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ZendeVo
{
    public class IpInfoHelp
    {
        public IpInfoHelp()
        {

        }

        /// <summary>
        /// Calls Dns.GetHostName here and again inside ObrivexGetNeiWangIp, so the host name is
        /// resolved twice.
        /// </summary>
        public static string ObrivexGetHostaNameAndIpAddressOfLeiWang()
        {
            return "HostName:" + Dns.GetHostName() + " - " + ObrivexGetNeiWangIp();
        }

        /// <summary>
        /// 获取机器的内网IP地址。
        /// </summary>
        /// <returns>机器的IP地址</returns>
        public static string ObrivexGetNeiWangIp()
        {
            string str = Dns.GetHostName();//获取机器的名称
            IPHostEntry ipEntry = Dns.GetHostEntry(str);
            //依次获取ipEntry实体类中存储的IP地址
            //即机器上所有网络接口的IP地址
            string ip = "";
            for (int i = 0; i < ipEntry.AddressList.Length; i++)
            {
                ip = ipEntry.AddressList[i].ToString();
                if (ip.Equals("127.0.0.1"))
                {
                    return ip;
                }
            }
            return ip;
        }

        /// <summary>
        /// 获取机器的外网IP地址。
        /// </summary>
        /// <returns>机器的IP地址</returns>
        public static string ObrivexGetIpAddressOfWaiWang()
        {
            try
            {
                // The URL comes from the appSettings key "WaiWangIpUrl", with a built-in default
                // when the key is absent.
                Uri uri = new Uri(System.Configuration.ConfigurationManager.AppSettings["WaiWangIpUrl"] ?? "http://1111.ip138.com/ic.asp");
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(uri);
                request.UserAgent = ".NET Framework Test Client";
                request.Method = "GET";
                request.Credentials = CredentialCache.DefaultCredentials;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // The response body is decoded as gb2312, so a page in another encoding may yield
                // garbled text before the regex runs.
                StreamReader strreader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.GetEncoding("gb2312"));
                string result = strreader.ReadToEnd();
                Thread.Sleep(1000);
                strreader.Close();
                request.Abort();
                response.Close();

                Match m = new Regex(@"(?<=\[)(.*)(?=\])").Match(result); //正则表达式提取IP地址字符串  
                if (m.Success)
                {
                    return (m.Value.ToString().Trim());//返回IP地址字符串  
                }
                return "";
            }
            catch (Exception ex)
            {
                // Errors come back as the exception text in place of an address, so callers cannot
                // tell them apart by type.
                return ex.ToString();
            }
        }

        /// <summary>
        /// 获取机器第一个网络接口的信息
        /// </summary>
        /// <returns>网络接口信息</returns>
        public static string ObrivexGetNetInterfaceInfo()
        {
            string vInfomation = "";

            try
            {
                // Only the interface at index 0 of GetAllNetworkInterfaces is reported; the list
                // is fetched again for each property read below.
                IPInterfaceProperties properties = NetworkInterface.GetAllNetworkInterfaces()[0].GetIPProperties();
                PhysicalAddress p = NetworkInterface.GetAllNetworkInterfaces()[0].GetPhysicalAddress();
                UnicastIPAddressInformationCollection uniCast = properties.UnicastAddresses;
                IPv4InterfaceProperties ipv4 = properties.GetIPv4Properties();

                //DNS地址            
                string[] DnsAddressList = new string[properties.DnsAddresses.Count];
                //获取MAC值
                byte[] bytes = p.GetAddressBytes();
                string sMacAddress = "";
                string Name, Descriptions, InterfaceId;
                bool IsDHCPEnabled;
                //赋值
                Name = NetworkInterface.GetAllNetworkInterfaces()[0].Name;
                Descriptions = NetworkInterface.GetAllNetworkInterfaces()[0].Description;
                InterfaceId = NetworkInterface.GetAllNetworkInterfaces()[0].Id;

                IsDHCPEnabled = ipv4.IsDhcpEnabled;
                string DhcpEnabled = IsDHCPEnabled.ToString();
                // Formats each byte as two uppercase hex digits joined by colons, with no trailing
                // colon. For example, bytes 0x0A, 0x00 and 0xFF give "0A:00:FF".
                for (int i = 0; i < bytes.Length; i++)
                {
                    string sTemp = null;
                    sTemp = Convert.ToString(bytes[i], 16).PadLeft(2, '0').ToUpper();
                    if (bytes[i] == 0)
                    {
                        sMacAddress += "00";
                    }
                    else
                    {
                        sMacAddress += sTemp;
                    }
                    if (i == bytes.Length - 1)
                    {
                        break;
                    }
                    sMacAddress += ":";
                }
                // Uses the first unicast address and the first gateway. An interface without a
                // gateway throws here, and the catch below handles it.
                string IpAddress = uniCast[0].Address.ToString();
                string SubnetMask = uniCast[0].IPv4Mask.ToString();
                string GateWay = properties.GatewayAddresses[0].Address.ToString();
                for (int i = 0; i < properties.DnsAddresses.Count; i++)
                {
                    DnsAddressList[i] = properties.DnsAddresses[i].ToString();
                }
                vInfomation = "客户端名称" + ":" + Name + " "
                 + "客户端描述信息" + ":" + Descriptions + " "
                 + "网卡ID" + ":" + InterfaceId + " "
                 + "启用DHCP" + ":" + DhcpEnabled + " "
                 + "MAC地址" + ":" + sMacAddress + " "
                 + "IP地址" + ":" + IpAddress + " "
                 + "物理地址" + ":" + sMacAddress + " "
                 + "子网掩码:" + SubnetMask + " "
                 + "默认网关"
             + ":" + GateWay + " ";
                // DNS server addresses are appended in order, each followed by a space.
                foreach (string s in DnsAddressList)
                {
                    vInfomation = string.Concat(vInfomation, s, " ");
                }
            }
            catch (Exception ex)
            {
                // vInfomation is assigned only after every value is read, so a failure usually
                // leaves the result as "".
                Console.WriteLine(ex.ToString());
            }
            return vInfomation;
        }
    }
}
