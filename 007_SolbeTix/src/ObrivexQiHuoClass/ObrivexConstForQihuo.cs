using System.Runtime.InteropServices;

namespace ObrivexQiHuoClass
{
    public class ObrivexConstForQihuo
    {
        public static int sizeOfQiHuoClass = Marshal.SizeOf(typeof(ObrivexQiHuo));
        public static int sizeOfQiHuoForTrans = Marshal.SizeOf(typeof(ObrivexQiHuoForTrans));
        public static int sizeOfObrivexQihuoDay = Marshal.SizeOf(typeof(ObrivexQiHuoDayClass));
    }
}
