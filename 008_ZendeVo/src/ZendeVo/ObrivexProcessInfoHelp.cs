using System;
using System.Management;
using System.Diagnostics;

namespace ZendeVo
{
    public class ObrivexProcessInfoHelp
    {
        /// <summary>
        /// 进程信息
        /// </summary>
        public ObrivexProcessInfoHelp()
        {

        }

        /// <summary>
        /// 当前换进程是否是系统进程(这是一个RPC服务我定为系统进程)
        /// </summary>
        /// <returns></returns>
        public static bool CurrentProcessIsSystem()
        {
            // The account name is an entry in the string table, and GetProcessUserName returns
            // that same entry when its lookup fails. A failed owner lookup therefore looks like
            // this account.
            if (Environment.UserName == Holders.EncodedStringTable.ReadEncodedString(1670))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据exe名称查找进程
        /// </summary>
        /// <param name="nameForPros"></param>
        /// 
        public static Process ExitProcess(string nameForPros)
        {

            // This returns the first match in enumeration order, so with several instances the one
            // returned is not fixed. ProcessName has no ".exe" suffix, and the comparison is
            // case-sensitive.
            Process[] pross = Process.GetProcesses();

            for (int i = 0; i < pross.Length; i++)
            {
                if (pross[i].ProcessName == nameForPros)
                {
                   
                    return pross[i];
                }
            }
            // Returns null when no process has that name.
            return null;
        }

        /// <summary>
        /// 获取进行所属用户
        /// </summary>
        /// <param name="pID"></param>
        /// <returns></returns>
        public static string GetProcessUserName(int pID)
        {
            string user = null;
            // The pID is formatted into the WMI query text that comes from the string table.
            var wmiQueryString = new SelectQuery(string.Format(Holders.EncodedStringTable.ReadEncodedString(1683), (object)pID));
            var searcher = new ManagementObjectSearcher(wmiQueryString);

            try
            {
                foreach (ManagementObject queryObj in searcher.Get())
                {

                    ManagementBaseObject inParams = queryObj.GetMethodParameters(Holders.EncodedStringTable.ReadEncodedString(1772));
                    ManagementBaseObject outParams = queryObj.InvokeMethod(Holders.EncodedStringTable.ReadEncodedString(1772), inParams, null);
                    user = outParams[Holders.EncodedStringTable.ReadEncodedString(1789)].ToString();

                    // Only the first object the query returns is used.
                    break;
                }
            }
            catch
            {
               // Any failure in the query, the method call or the output read gives the fallback
               // name. If nothing matched, user stays null.
               user = Holders.EncodedStringTable.ReadEncodedString(1670);
            }
            return user;
        }
    }
}
