using System;

namespace DorbeVel
{
    public static class SolbeTixShowMessage
    {
        /// <summary>
        /// 客户端的错误写到控制台和异常文件
        /// </summary>
        public static void ReturnErrForClients(string content)
        {
            Console.WriteLine(content);
            ObrivexHistoryUpdateHelp.SaveToLocal(content, "Exception_" + MainWindow.obrivexVerForClient, "1");
        }
    }
}
