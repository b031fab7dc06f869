using System.ServiceModel;

namespace LordaZa
{
    /// <summary>
    /// IB 登录通知的通道: 在发第一个调用之前把新建的通道打开.
    /// </summary>
    public class ChannelFlushHelper
    {
        public static void Flush(IClientChannel channel, string np6)
        {
            if (channel.State == CommunicationState.Created)
            {
                channel.Open();
            }
        }
    }
}
