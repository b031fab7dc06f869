using ClientMethodClass;

namespace LordaZa
{
    /// <summary>
    /// The current day of a label: the day (00:00, as an mtime) of its newest quote, stock or
    /// futures; 0 while none has arrived.
    /// </summary>
    public static class IsLoginMethod
    {
        public static uint JqbGetStockLabel(int label)
        {
            if (Window1.jqbReportStuctsAllNewestDictionary.ContainsKey(label))
            {
                return ClientMethod.JqbGetJavaMkTime(Window1.jqbReportStuctsAllNewestDictionary[label].mtime);
            }
            if (Window1.jqbQihuoAllNewestDict.ContainsKey(label))
            {
                return ClientMethod.JqbGetJavaMkTime(Window1.jqbQihuoAllNewestDict[label].mtime);
            }
            return 0;
        }
    }
}
