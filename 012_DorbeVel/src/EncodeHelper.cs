using System;
using System.Text;

namespace DorbeVel
{
    public static class EncodeHelper
    {
        /// <summary>
        /// 本机名的Base64编码(UTF8, 含中文)
        /// </summary>
        public static string Base64_Encode_Chinese()
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Environment.MachineName));
        }
    }
}
