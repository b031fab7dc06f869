using System;

namespace DorbeVel
{
    public static class ExceptionMsg
    {
        /// <summary>
        /// 异常信息和内部异常信息
        /// </summary>
        public static string JqbGetExceptionMsg(Exception ex)
        {
            return ex.InnerException == null ? ex.Message : ex.Message + " " + ex.InnerException.Message;
        }
    }
}
