using System.Linq;

namespace ClientMethodClass
{
    public static class ClientMethodGeneral
    {
        /// <summary>
        /// 非空的各段异常信息, 一段一行
        /// </summary>
        public static string GetNotNullFullExceptionString(params string[] parts)
        {
            return string.Join("\n", parts.Where(part => !string.IsNullOrEmpty(part)));
        }
    }
}
