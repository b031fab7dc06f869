using System.ServiceModel;
using NPH;

namespace LordaZa
{
    /// <summary>
    /// IB 登录通知的通道检查: 记下通道的地址、状态和用户名.
    /// </summary>
    public class ObrivexTestClass
    {
        public static void testForFlush(IClientChannel channel, NetworkProxy networkProxy)
        {
            LogHelp.LogWriteByCurrentUserWithInitDir("testForFlush: " + channel.RemoteAddress + " " + channel.State + " " + networkProxy.UserName);
        }
    }
}
