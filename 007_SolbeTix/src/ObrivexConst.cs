/*
 * Collects shared constants in one static class: byte sizes for buffers, a large long bound,
 * table-name strings in today/history and with/without-bytes pairs, seconds-per-period counts,
 * float tolerances, and the marshaled size of ObrivexHistory, which is the only value computed at
 * run time.
 */
using System.Runtime.InteropServices;

namespace SolbeTix
{
    public class ObrivexConst
    {
        /// <summary>
        /// Marshal.SizeOf is not a compile-time constant, so this is a static field set during type
        /// initialization; it gives the unmanaged layout size of ObrivexHistory, which can differ
        /// from its managed size.
        /// </summary>
        public static int sizeOfObrivexHistory = Marshal.SizeOf(typeof(ObrivexHistory));
        public const int Bytes1K = 1024;
        public const int Bytes2K = 2*1024;
        public const int Bytes4K = 4 * 1024;
        public const int Bytes8K = 8 * 1024;
        public const int Bytes16K = 16 * 1024;
        public const int Bytes32K = 32 * 1024;
        public const int Bytes64K = 64 * 1024;
        /// <summary>
        /// Evaluates to 104,857,600 bytes, that is 100 MiB.
        /// </summary>
        public const int i10MBSize = 100 * 1024*1024;
        /// <summary>
        /// The factors are cast to long because the product, 10,000,000,000, exceeds int's maximum
        /// of 2,147,483,647 and would not compile as an int constant.
        /// </summary>
        public const long TenBillionInt64 = (long)100 * (long)100 * (long)1000 * (long)1000;
        public const string tableNameForObrivexReportToday = "ObrivexReportToday";
        public const string tableNameForObrivexReportHistory = "ObrivexReportHistory";
        public const string tableNameForMinuteOneToday = "MinuteOneToday";
        public const string tableNameForMinuteOneHistory = "MinuteOneHistory";
        public const string tableNameForDayForThisMonth = "DayForThisMonth";
        public const string tableNameForDayBeforeThisMonth = "DayBeforeThisMonth";
        public const string tableNameForDay = "Day";
        public const string tableNameForObrivexReportNoBytesToday = "ObrivexReportNoBytesToday";
        public const string tableNameForObrivexReportNoBytesHistory = "ObrivexReportNoBytesHistory";
        public const string tableNameForMinuteOneNoBytesToday = "MinuteOneNoBytesToday";
        public const string tableNameForMinuteOneNoBytesHistory = "MinuteOneNoBytesHistory";
        public const string tableNameForDayNoBytes = "DayNoBytes";
        public const int nSecondsPerZhouQi = 60;
        public const int nSecondsPerHour = 3600;
        public const int nSecondsPerOneDay = nSecondsPerHour * 24;
        public const int nSecondsPerWeek = nSecondsPerOneDay * 7;
        public const float PriceTolerance = 0.0001f;
        public const int countOfOneDayMinutesOne = 240;
        public const float wuChaMin = 0.0000001f;
    }
}
