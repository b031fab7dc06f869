using System;

namespace InsertBytesAndJqbReportListAndGetBytesFromSqlHelp
{
    public class ExceptionText
    {
        public static string GetText(Exception exception)
        {
            return exception == null ? string.Empty : exception.ToString();
        }
    }
}
