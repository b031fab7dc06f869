/*
 * Pings every server row that has a host name and ranks the rows by round-trip time. Each ping
 * runs on its own task. A continuation then posts the result to `Window1.m_Context`, which fills
 * in the row's ping value and status and records it in `PingResultReadAndWriteHelp`. Counters
 * shared by all callbacks decide when to re-sort the collection, save results to disk and
 * re-enable the button. Failed pings come back as 999 or 9977, so they sort after reachable
 * servers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using ObrivexQiHuoClass;
using ObservableClass;
using System.Net.NetworkInformation;
using System.Windows.Controls;

namespace LordaZa
{
    class PingHelp
    {
        public static void Ping(ObservableCollection<ServerSelectDataGridClass> serverSelectObsCol, DataGrid dataGrid, Button button)
        {
            try
            {
                int countPingedOk = 0;
                int countStatusOk = 0;
                // Rows with an empty host are skipped, so this count (not the collection size)
                // marks when every ping has replied.
                int countToPing = serverSelectObsCol.Count(s => !string.IsNullOrEmpty(s.dataHostName));
                for (int i = 0; i < serverSelectObsCol.Count; i++)
                {
                    var hostNameOrAddress = serverSelectObsCol[i].dataHostName;
                    if (!string.IsNullOrEmpty(hostNameOrAddress))
                    {
                        // The variables are declared inside the loop, so each closure gets its own
                        // host, result and row instead of sharing the loop index.
                        int result = 999;
                        var server = serverSelectObsCol[i];
                        // The blocking ping (up to 3 s) runs off the calling thread; the loop
                        // starts all pings without waiting.
                        var task = Task.Factory.StartNew(() =>
                        {
                            hostNameOrAddress = hostNameOrAddress.Replace("http://", "");
                            hostNameOrAddress = hostNameOrAddress.Replace("https://", "");
                            hostNameOrAddress = hostNameOrAddress.Replace("/", "");
                            result = PingHelp.Ping(hostNameOrAddress);
                        });
                        // Runs only if the ping task completed; `Ping(string)` catches its own
                        // exceptions, so a failed ping still arrives here as 999 or 9977.
                        task.ContinueWith((resultTask) =>
                        {
                            // The counters are changed only inside these posted callbacks, not on
                            // the ping tasks.
                            Window1.m_Context.Post((a) =>
                            {
                                try
                                {
                                    server.pingValue = result;
                                    server.status = PingHelp.Status(result);
                                    PingResultReadAndWriteHelp.InsertOrUpdate(server);
                                    // Counts replies in arrival order; the threshold checks below
                                    // depend on that order.
                                    countPingedOk++;
                                    // Under 100 ms is the cut-off for the three best status
                                    // labels.
                                    if (result < 100)
                                    {
                                        countStatusOk++;
                                    }
                                    // Re-sorts at set points of progress. The 30/70/90% marks use
                                    // the full collection size, so with 10 rows and 10 hosts they
                                    // fall at replies 3, 7 and 9. It also sorts when the last
                                    // reply arrives and when the tenth fast server replies.
                                    if (countPingedOk == (int)(serverSelectObsCol.Count * 0.3f)
                                        || countPingedOk == (int)(serverSelectObsCol.Count * 0.7f)
                                        || countPingedOk == (int)(serverSelectObsCol.Count * 0.9f)
                                        || countPingedOk == countToPing
                                        || countStatusOk == 10)
                                    {
                                        PingHelp.Sort(ref serverSelectObsCol);
                                        PingResultReadAndWriteHelp.WriteTpl();
                                        int count = serverSelectObsCol.Count;
                                        LogShow.Show(SourceEnum.客户端, "TEXT_PING_SORTED" + count.ToString(), true);
                                    }
                                    // A save at about 80% and at the last reply; with 10 hosts
                                    // that is replies 8 and 10.
                                    if (countPingedOk == (int)(serverSelectObsCol.Count * 0.8f) || countPingedOk == countToPing)
                                    {
                                        PingResultReadAndWriteHelp.WriteTpl();
                                        LogShow.Show(SourceEnum.客户端, "TEXT_PING_SAVED");
                                    }
                                    // The button comes back once 80% have replied. When countToPing *
                                    // 0.8 truncates to 0 (one server) it is never re-enabled here.
                                    if (countPingedOk == (int)(countToPing * 0.8f))
                                    {
                                        button.IsEnabled = true;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogHelp.LogError(ex.ToString());
                                }
                            }, null);
                        }, Task.Factory.CancellationToken, TaskContinuationOptions.OnlyOnRanToCompletion, Window1.ui);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Sorts in place by clearing and re-adding, so any UI bound to this same collection sees
        /// the new order. `OrderBy` is stable, so rows with equal ping keep their order.
        /// </summary>
        public static void Sort(ref ObservableCollection<ServerSelectDataGridClass> serverObsColIn)
        {
            var listTmp = serverObsColIn.OrderBy(a => a.pingValue).ToList();
            serverObsColIn.Clear();
            foreach (var item in listTmp)
            {
                serverObsColIn.Add(item);
            }
        }

        /// <summary>
        /// Returns the round-trip time in ms. It returns 999 for a non-success reply or an
        /// unexpected error, and 9977 when `Ping` throws a `PingException`, for example for a host
        /// that cannot be resolved.
        /// </summary>
        public static int Ping(string hostNameOrAddress)
        {
            try
            {
                Ping pingSender = new Ping();
                // 3000 ms timeout; a timeout comes back as a non-success status, so it maps to
                // 999.
                PingReply reply = pingSender.Send(hostNameOrAddress, 3000);
                if (reply.Status == IPStatus.Success)
                {
                    return (int)reply.RoundtripTime;
                }
                else
                {
                    return 999;
                }
            }
            catch (PingException)
            {
                return 9977; 
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
                return 999;
            }
        }

        /// <summary>
        /// Maps ping ms to a label, best first: below 30, 50, 100, 200 and 999. The last label
        /// covers 999 and above, which includes both failure codes 9977 and 999.
        /// </summary>
        public static string Status(int pingValue)
        {
            if (pingValue < 30)
            {
                return "优秀";
            }
            else if (pingValue < 50)
            {
                return "良好";
            }
            else if (pingValue < 100)
            {
                return "一般";
            }
            else if (pingValue < 200)
            {
                return "比较差";
            }
            else if (pingValue < 999)
            {
                return "糟糕";
            }
            else
            {
                return "不通";
            }
        }

        /// <summary>
        /// Converts an ICMP reply status to English text; any status not listed becomes a generic
        /// unknown message.
        /// </summary>
        static string GetStatusString(IPStatus status)
        {
            switch (status)
            {
                case IPStatus.Success: return "Success";
                case IPStatus.DestinationHostUnreachable: return "Destination  Host Unreachable"; //主机由不可达
                case IPStatus.DestinationNetworkUnreachable: return "Destination Net Unreachable"; //网络由不可达
                case IPStatus.DestinationPortUnreachable: return "Destination Port Unreachable"; //端口由不可达
                case IPStatus.DestinationProtocolUnreachable: return "Destination Protocol Unreachable";
                case IPStatus.PacketTooBig: return "Packet Too Big";
                case IPStatus.TtlExpired: return "TimeToLive Expired Transit"; //生存时间已过期的中途
                case IPStatus.ParameterProblem: return "Parameter Problem";
                case IPStatus.SourceQuench: return "Source Quench";
                case IPStatus.TimedOut: return "Request Timed Out"; //请求超时
                default: return "Unknown Icmp Response";
            }
        }
    }
}
