/*
 * Loads a server-list XML file and fills two caller-supplied dictionaries, one with trade server
 * addresses and one with market server addresses, keyed by the same display string. All node and
 * attribute paths come from XmlStringHelp constants, and both the root and the server node path
 * have an alternative path tried when the first finds nothing. Any failure, such as a missing file
 * or node, is shown in a message box and swallowed.
 */
using SolbeTix;
using LorvaRia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace LordaZa
{
    public class XmlReadHelp
    {
        public XmlReadHelp() { }

        #region 读取服务器列表相关
        /// <summary>
        /// 读取服务器列表xml文件
        /// </summary>
        /// <param name="fileNameFullPaht">文件名的完整路径</param>
        public static void ReadQ7Xml(string fileNameFullPaht, Dictionary<string, List<string>> tradeServers, Dictionary<string, List<string>> marketServers)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver set, external resources referenced by the document are not
                // fetched while it loads.
                doc.XmlResolver = null;
                doc.Load(fileNameFullPaht);
                XmlNode root = null;
                root = doc.SelectSingleNode(XmlStringHelp.nameRoot);
                // If neither root path matches, root is null and the attribute read below throws
                // into the catch.
                if (root == null)
                {
                    root = doc.SelectSingleNode(XmlStringHelp.nameRootEn);
                }

                // Attributes of the root feed every key built below.
                string name = root.Attributes[XmlStringHelp.nameNameEn].InnerText;
                string company = root.Attributes[XmlStringHelp.nameCompanyEn].InnerText;

                XmlNodeList xn = doc.SelectNodes(XmlStringHelp.xnTra);
                // Falls back to the second server path only when the first matches no nodes at
                // all.
                if (xn.Count < 1)
                {
                    xn = doc.SelectNodes(XmlStringHelp.xnTraF);
                }

                foreach (XmlNode item in xn)
                {
                    string serverName = item.SelectSingleNode(XmlStringHelp.nameServerName).InnerText;

                    List<string> serverIp = new List<string>();
                    XmlNodeList ips = item.SelectNodes(XmlStringHelp.ipName);
                    foreach (XmlNode ip in ips)
                    {
                        serverIp.Add(ip.InnerText);
                    }

                    // Dictionary.Add throws on a key already present, so a repeated server name
                    // ends reading, and entries added before it stay in the dictionaries.
                    tradeServers.Add(string.Format(XmlStringHelp.nameTradeServerShow, company, serverName, name), serverIp);

                    #region 服务器列表
                    serverIp = new List<string>();
                    XmlNodeList ips1 = item.SelectNodes(XmlStringHelp.ipName1);
                    foreach (XmlNode ip in ips1)
                    {
                        serverIp.Add(ip.InnerText);
                    }
                    // Market addresses come from a second child path of the same server node and
                    // are stored under the same key as its trade addresses.
                    marketServers.Add(string.Format(XmlStringHelp.nameTradeServerShow, company, serverName, name), serverIp);

                    #endregion
                }
            }
            catch (Exception exp)
            {
                System.Windows.MessageBox.Show(exp.Message);
            }
        }
        #endregion
    }
}
