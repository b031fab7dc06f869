/*
 * Pings every relay host in listForZhuanfaHosts, shows each result in listViewForHosts, then
 * reorders both the list and the view from fastest to slowest. Each host's text is cut at its
 * first colon to get the address, and a synchronous ping to it is made. Round-trip times are kept
 * in dictForPingClientResult, keyed by the full host text. A failed ping is stored as 100000. The
 * list and view are then rebuilt from the sorted dictionary. GetStatusString turns a failure
 * status into the label shown for it.
 */
using SolbeTix;
using ZendeVo;
using SelvoLin;
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1
    {
        void HostsPingMethod()//测试转发主机 connection time
        {
            try
            {
                // Both are cleared first so results from an earlier run cannot mix into this one,
                // since the dictionary alone decides the final order.
                dictForPingClientResult.Clear();
                listViewForHosts.Items.Clear();
                // Each pass reads the host at hostIndex and moves it on by one, so the loop ends
                // even when a host is repeated: a repeated entry only rewrites its existing key.
                int hostIndex = 0;
                while (hostIndex < listForZhuanfaHosts.Count)
                {
                    
                    var host = listForZhuanfaHosts[hostIndex];
                    //截取  :   前面的字符，这里就是IP地址
                    var ip = host;
                    int maohaoIndex = ip.IndexOf(':');
                    if (maohaoIndex >= 0)
                    {
                        ip = ip.Substring(0, maohaoIndex);
                    }

                    // Send blocks until a reply or a timeout, so hosts are pinged one after
                    // another on the calling thread.
                    var reply = pingClient.Send(ip);
                    string strtemp = "";
                    bool flagIfPingSucceess = false;
                    // Indexes the host pinged in this pass; hostIndex then moves to the next host.
                    int forIndex = hostIndex++;
                    if (reply!=null&&reply.Status == IPStatus.Success)
                    {
                        string tbpingtip = "ping";
                        long result = reply.RoundtripTime;
                        strtemp = tbpingtip + result + "ms";
                        dictForPingClientResult[listForZhuanfaHosts[forIndex]] = reply.RoundtripTime;
                        flagIfPingSucceess = true;
                    }
                    else
                    {
                        // The failure status is turned into a readable label for the interim list
                        // entry.
                        strtemp= "ping"+GetStatusString(reply.Status);
                    }
                    listViewForHosts.Items.Add(listForZhuanfaHosts[forIndex] + strtemp);

                    //由于ping失败 将会导致延时的结果 dictForPingClientResult.Count永远小于 listForZhuanfaHosts 此时界面卡死 所以避免ping失败的情况
                    if (flagIfPingSucceess==false)
                    {
                        // A failed host still gets a key, with a value above any measured time, so
                        // it sorts last, e.g. 35 before 100000.
                        dictForPingClientResult[listForZhuanfaHosts[forIndex]] =100000  ;
                    }
                }
                //以下根据[快到慢]为字典排序后将结果添加到界面
                var dictSorted = from pair in dictForPingClientResult orderby pair.Value ascending select pair;
                //清除 之前ping产生的结果
                listForZhuanfaHosts.Clear();
                listViewForHosts.Items.Clear();
                //添加已有字典结果到 界面和队列
                foreach (var item in dictSorted)
                {
                    listViewForHosts.Items.Add(item.Key+"ping"+item.Value+"ms");
                    // The list is rebuilt from dictionary keys, so a repeated host appears once
                    // and the next run pings hosts in fastest-first order.
                    listForZhuanfaHosts.Add(item.Key);
                }
                Console.WriteLine("转发主机ping结束");
            }
            catch (Exception e)
            {
                // Any exception ends the run early and is only logged; the list and view keep
                // whatever state they had reached.
                LogHelp.LogError(e.ToString());
            }
        }
        /// <summary>
        /// Any status not named here returns the generic unknown-error label.
        /// </summary>
        string GetStatusString(IPStatus status)
        {
            switch (status)
            {
                case IPStatus.Success:
                    return "成功";
                case IPStatus.DestinationHostUnreachable:
                    return "目标主机错误";
                case IPStatus.DestinationNetworkUnreachable:
                    return "目标网络错误";
                case IPStatus.DestinationPortUnreachable:
                    return "目标端口错误";
                case IPStatus.DestinationProtocolUnreachable:
                    return "目标协议错误";
                case IPStatus.PacketTooBig:
                    return "数据包过大";
                case IPStatus.TtlExpired:
                    return "TTL过期";
                case IPStatus.ParameterProblem:
                    return "参数问题";
                case IPStatus.SourceQuench:
                    return "源阻塞";
                case IPStatus.TimedOut:
                    return "超时";
                default:
                    return "未知错误";

            }
        }
    }
}
