namespace DorbeVel
{
    public static class ObrivexMethodStatic
    {
        /// <summary>
        /// 报表包的首行在成交额里放日期(yyyyMMdd)
        /// </summary>
        public static bool ObrivexReportIsReportDateTimeBool(float mfAmount)
        {
            return mfAmount >= 19900101f && mfAmount <= 21001231f && mfAmount % 1 == 0;
        }
    }
}
