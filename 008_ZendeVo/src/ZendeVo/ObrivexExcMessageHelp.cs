/*
 * Declares a public static flag, a private static counter and static Send overloads that take an
 * exception string, optionally with a user and a version.
 */
namespace ZendeVo
{
    public class ObrivexExcMessageHelp
    {
        public static bool sendBool;
        static int obrivexSendErorAutoOrTiShiOrNotEveral;
        public ObrivexExcMessageHelp()
        {
        }
        static ObrivexExcMessageHelp() { }
        public static void Send(string excString, string user, string ver)
        {
        }
        public static void Send(string excString)
        {
        }
    }
}
