using System;
using System.Collections.Generic;
using System.Linq;

namespace SolbeTix
{
    /// <summary>
    /// Holds no instance state. Every member is static, the only static field that is not a
    /// constant is datetimeOfUtcStart, and the per-label progress of each fold lives in
    /// dictionaries made or passed in by the caller.
    /// </summary>
    public class ObrivexZhouQiConvertHelp
    {

        /// <summary>
        /// ObrivexGetTimeStartForZhouQi compares the period length against this to choose between
        /// plain flooring, the eight-hour-shifted day branch and ObrivexGetTimeDayMulStart, and
        /// ObrivexGetTimeDayMulStart divides by it to get a whole number of days.
        /// </summary>
        public const uint nSecondsPerOneDay = 86400;  //24*60*60
        /// <summary>
        /// Added before flooring and subtracted after, in the day branch and in GetWeekStart and
        /// GetWeek2Start, so those boundaries fall 28800 s before the plain UTC multiple; for a day
        /// period each boundary is 16:00 UTC of the previous UTC day.
        /// </summary>
        public const uint seconde8h = 28800; //八小时
        public const long i100For64 = 10000000000;  // 用来一个64位数除以100取余 使用 乘以一个大于100的64数  相当于除以100后 取余math.floor去掉小数位
        /// <summary>
        /// Seven days of seconds, 7 * 86400; GetWeekStart takes the shifted time modulo this value
        /// to find how far it lies into its week.
        /// </summary>
        public const uint nSecondsPerWeek = 604800;
        /// <summary>
        /// Four days of seconds, 4 * 86400. The epoch day was a Thursday, so this offset lands on a
        /// Monday 00:00, and both week helpers count their blocks from it in shifted time.
        /// </summary>
        public const uint nSecondsUtcStartWeek = 345600;
        /// <summary>
        /// Two weeks of seconds, 2 * 604800, the block length of GetWeek2Start, so two-week bars
        /// share the Monday anchor of the weekly ones.
        /// </summary>
        public const uint nSeconds2Week = 1209600;

        /// <summary>
        /// The constructor sets no kind, so this is DateTimeKind.Unspecified. It is static and not
        /// readonly, and the conversions pass it by ref to CoreHelpers calls, which therefore
        /// receive the shared field itself rather than a copy.
        /// </summary>
        public static DateTime datetimeOfUtcStart = new DateTime(1970, 1, 1);

        /// <summary>
        /// Wraps the int-label overload with fresh dictionaries, so each call builds its bars from
        /// nothing and keeps no state between calls. Any exception returns the list from
        /// NewHistoryList instead of partial bars.
        /// </summary>
        public static List<ObrivexHistory> ObrivexReportDateToHistoryList(List<ObrivexReportForClientDict> obrivexReportForClientList, int label, int nSecondsPerZhouQi)
        {
            // The worker catches and prints its own exceptions, so this catch only sees failures
            // from building the dictionaries or from the final lookup; bars built before a failure
            // inside the worker are still returned.
            try
            {
                // Made fresh per call, so the first report always begins the list and no period
                // start carries over from another request.
                Dictionary<int, ObrivexFenZhongDateCreateHelpClass> obrivexZhouQiDateCreateHelpDictOfList = CoreHelpers.NewIntDateCreateHelpDictionary.Invoke();
                Dictionary<int, List<ObrivexHistory>> obrivexHistorySecond15Dict = CoreHelpers.NewIntHistoryListDictionary.Invoke();
                // The int label selects the int-keyed overload; nSecondsPerZhouQi is cast to uint
                // inside it.
                ObrivexObrivexReportDateToZhouQiDateForClient(obrivexReportForClientList, label, obrivexZhouQiDateCreateHelpDictOfList, obrivexHistorySecond15Dict, nSecondsPerZhouQi);
                // When the report list is empty the worker adds no entry for label, so this lookup
                // meets a missing key; any exception it throws ends in the catch below.
                return CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label);
            }
            catch (Exception e)
            {
                // The exception is dropped without being printed, unlike in the worker's catch.
                return CoreHelpers.NewHistoryList.Invoke();
            }
        }

        /// <summary>
        /// Folds single price reports, not bars, for one int label into bars of nSecondsPerZhouQi
        /// length, writing into the caller's two dictionaries so that later calls keep appending to
        /// the same list. Open, high, low and close all derive from mfNewPrice, while volume and
        /// amount are copied from the reports rather than summed. A report whose period start lies
        /// before the open one is skipped, not merged into an older bar, so reports must be sorted
        /// by mtime.
        /// </summary>
        public static void ObrivexObrivexReportDateToZhouQiDateForClient(List<ObrivexReportForClientDict> obrivexReportForClientList, int label, Dictionary<int, ObrivexFenZhongDateCreateHelpClass> obrivexZhouQiDateCreateHelpDictOfList, Dictionary<int, List<ObrivexHistory>> obrivexHistorySecond15Dict, int nSecondsPerZhouQi)
        {
            // Exceptions are printed at the end and not rethrown; the dictionaries keep whatever
            // was written before the failure.
            try
            {
                // An empty list leaves both dictionaries untouched, including any entry and period
                // start left by earlier calls.
                if (obrivexReportForClientList.Count() > 0)
                {
                    for (int i = 0; i < obrivexReportForClientList.Count(); i++)  //依次执行
                    {
                        // The first report starts over unconditionally. It resets the current
                        // period start and appends a bar even if the label's list already ends
                        // with a bar of the same period from an earlier call.
                        if (i == 0)  //第一个
                        {
                            ObrivexReportForClientDict obrivexReportForClient = obrivexReportForClientList[i];
                            // The bar takes this period start as its time, not the report's own
                            // mtime.
                            uint timeStartZhouQi = CoreHelpers.ObrivexGetTimeStartForZhouQi.Invoke(obrivexReportForClient.mtime, (uint)nSecondsPerZhouQi);//第一个时间先开周期开始时间
                            // The helper object is created once per label and reused by every call
                            // that shares the dictionary; only its current date is overwritten
                            // below.
                            if (!CoreHelpers.IntDateCreateHelpDictionaryContainsKey.Call(obrivexZhouQiDateCreateHelpDictOfList, label))//如果字典中没有添加这个标签
                            {
                                // Its current date is set right after creation, so whatever
                                // initial value NewFenZhongDateCreateHelp gives is never read
                                // here.
                                CoreHelpers.IntDateCreateHelpDictionaryAdd.Call(obrivexZhouQiDateCreateHelpDictOfList, label, CoreHelpers.NewFenZhongDateCreateHelp.Invoke());//添加到字典中
                            }
                            // This current date is the only record of which period is open. Every
                            // later report is compared against it, so it must be set before the
                            // second report is handled.
                            CoreHelpers.SetCurrentDate.Call(CoreHelpers.IntDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, label), timeStartZhouQi); //把周期开始也保存到字典中的变量中

                            // The list is made only if missing, so bars from earlier calls with
                            // the same dictionary stay ahead of the new ones.
                            if (!CoreHelpers.IntHistoryListDictionaryContainsKey.Call(obrivexHistorySecond15Dict, label))//如果字典中没有添加这个标签
                            {
                                CoreHelpers.IntHistoryListDictionaryAdd.Call(obrivexHistorySecond15Dict, label, CoreHelpers.NewHistoryList.Invoke());//添加到字典中
                            }

                            // The bar is appended empty and then filled field by field through
                            // Last(), which works because ObrivexHistory is a reference type and
                            // each assignment lands in the stored bar.
                            CoreHelpers.HistoryListAdd.Call(CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label), new ObrivexHistory());  //给字典中的list添加数据  

                            // Each assignment repeats the lookup and the Last() call; all of them
                            // reach the bar just appended because nothing else is added in
                            // between.
                            CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mtime = timeStartZhouQi;
                            // A one-report bar is flat: open, high, low and close all equal the
                            // first price, and later reports in the period widen high and low and
                            // move the close.
                            CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfOpen = obrivexReportForClient.mfNewPrice;
                            CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfHigh = obrivexReportForClient.mfNewPrice;
                            CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfLow = obrivexReportForClient.mfNewPrice;
                            CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfClose = obrivexReportForClient.mfNewPrice;
                            // Volume and amount are copied as they stand in the report, not added
                            // up.
                            CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfVolume = obrivexReportForClient.mfVolume;
                            CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfAmount = obrivexReportForClient.mfAmount;

                        }
                        else
                        {
                            ObrivexReportForClientDict obrivexReportForClient = obrivexReportForClientList[i];
                            // The branches below compare only this period start and never the raw
                            // mtime, so reports seconds apart in the same period compare equal.
                            uint timeStartZhouQi = CoreHelpers.ObrivexGetTimeStartForZhouQi.Invoke(obrivexReportForClient.mtime, (uint)nSecondsPerZhouQi);//第一个时间先开周期开始时间
                            // A report from a period before the open one is dropped with no
                            // effect. With the open period at 120, a report whose period start is
                            // 60 is ignored, so out-of-order reports never reopen or change an
                            // older bar.
                            if (timeStartZhouQi < CoreHelpers.GetCurrentDate.Call(CoreHelpers.IntDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, label))) //时间小于 周期  但不小于0点开始周期
                            {
                                //不做任何操作  因为时间需要 逐渐增加 不能是开始时间应是当前时间
                            }
                            else
                            {
                                // A later period opens a new bar at once, and no empty bars are
                                // made for periods in between: with the open period at 120 and a
                                // report whose start is 300, the next bar is at 300.
                                if (timeStartZhouQi > CoreHelpers.GetCurrentDate.Call(CoreHelpers.IntDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, label)))
                                {
                                    // Updated before the bar is appended, so the following reports
                                    // of this period compare equal and fall into the update
                                    // branch.
                                    CoreHelpers.SetCurrentDate.Call(CoreHelpers.IntDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, label), timeStartZhouQi); //把周期开始也保存到字典中的变量中                                                                                                                                 
                                    //跨越了周期  添加新数据
                                    CoreHelpers.HistoryListAdd.Call(CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label), new ObrivexHistory());  //给字典中的list添加数据  
                                    // Stamped with the period start, as in the first-report
                                    // branch, so every bar this method appends carries a period
                                    // start rather than a report time.
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mtime = timeStartZhouQi;
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfOpen = obrivexReportForClient.mfNewPrice;
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfHigh = obrivexReportForClient.mfNewPrice;
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfLow = obrivexReportForClient.mfNewPrice;
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfClose = obrivexReportForClient.mfNewPrice;
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfVolume = obrivexReportForClient.mfVolume;
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfAmount = obrivexReportForClient.mfAmount;
                                }
                                else  //最高 最低  收盘
                                {
                                    // For a report in the same period, high and low widen against
                                    // the new price and the close follows it. A bar opened at 10
                                    // becomes high 12, close 12 after a report at 12, then low 9,
                                    // close 9 after one at 9, with the open still 10.
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfHigh = CoreHelpers.MathMax.Invoke(CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfHigh, obrivexReportForClient.mfNewPrice);
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfLow = CoreHelpers.MathMin.Invoke(CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfLow, obrivexReportForClient.mfNewPrice);
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfClose = obrivexReportForClient.mfNewPrice;
                                    // Amount and volume are overwritten with each report's values,
                                    // so the bar ends up holding the figures of the last report in
                                    // its period.
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfAmount = obrivexReportForClient.mfAmount;
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label).Last().mfVolume = obrivexReportForClient.mfVolume;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // The fold stops at the failing report. The period start and the bars written so
                // far stay in the caller's dictionaries, and the method returns normally.
                CoreHelpers.ConsoleWriteLine.Invoke(CoreHelpers.ExceptionToString.Call(e));
            }
        }

        /// <summary>
        /// String-keyed twin of the int-label report fold, using the String dictionary helpers. The
        /// steps, the skip of earlier periods and the overwrite of volume and amount are the same,
        /// so a change to one should be made in the other as well.
        /// </summary>
        public static void ObrivexObrivexReportDateToZhouQiDateForClient(List<ObrivexReportForClientDict> obrivexReportForClientList, string labelForTuXing, Dictionary<string, ObrivexFenZhongDateCreateHelpClass> obrivexZhouQiDateCreateHelpDictOfList, Dictionary<string, List<ObrivexHistory>> obrivexHistorySecond15Dict, int nSecondsPerZhouQi)
        {
            try
            {
                // With no reports nothing is added, not even an empty list under the label.
                if (obrivexReportForClientList.Count() > 0)
                {
                    for (int i = 0; i < obrivexReportForClientList.Count(); i++)  //依次执行
                    {
                        // Runs only for the first report of the call, whether or not the label
                        // already has bars.
                        if (i == 0)  //第一个
                        {
                            ObrivexReportForClientDict obrivexReportForClient = obrivexReportForClientList[i];
                            // The bar takes this start as its time, not the report's mtime.
                            uint timeStartZhouQi = CoreHelpers.ObrivexGetTimeStartForZhouQi.Invoke(obrivexReportForClient.mtime, (uint)nSecondsPerZhouQi);//第一个时间先开周期开始时间

                            // An existing helper object is kept; only its current date is reset
                            // below.
                            if (!CoreHelpers.StringDateCreateHelpDictionaryContainsKey.Call(obrivexZhouQiDateCreateHelpDictOfList, labelForTuXing))//如果字典中没有添加这个标签
                            {
                                CoreHelpers.StringDateCreateHelpDictionaryAdd.Call(obrivexZhouQiDateCreateHelpDictOfList, labelForTuXing, CoreHelpers.NewFenZhongDateCreateHelp.Invoke());//添加到字典中
                            }
                            CoreHelpers.SetCurrentDate.Call(CoreHelpers.StringDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, labelForTuXing), timeStartZhouQi); //把周期开始也保存到字典中的变量中

                            // An existing list is kept, so repeated calls with the same
                            // dictionaries keep appending.
                            if (!CoreHelpers.StringHistoryListDictionaryContainsKey.Call(obrivexHistorySecond15Dict, labelForTuXing))//如果字典中没有添加这个标签
                            {
                                CoreHelpers.StringHistoryListDictionaryAdd.Call(obrivexHistorySecond15Dict, labelForTuXing, CoreHelpers.NewHistoryList.Invoke());//添加到字典中
                            }

                            // The first report's bar opens flat: open, high, low and close all
                            // take its price.
                            CoreHelpers.HistoryListAdd.Call(CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing), new ObrivexHistory());  //给字典中的list添加数据  

                            // Each field is set through a fresh lookup of the label's last bar,
                            // which is the one just added.
                            CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mtime = timeStartZhouQi;
                            CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfOpen = obrivexReportForClient.mfNewPrice;
                            CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfHigh = obrivexReportForClient.mfNewPrice;
                            CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfLow = obrivexReportForClient.mfNewPrice;
                            CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfClose = obrivexReportForClient.mfNewPrice;
                            // Volume and amount are copied, not accumulated.
                            CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfVolume = obrivexReportForClient.mfVolume;
                            CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfAmount = obrivexReportForClient.mfAmount;

                        }
                        else
                        {
                            ObrivexReportForClientDict obrivexReportForClient = obrivexReportForClientList[i];
                            // This period start alone decides which of the three branches below
                            // runs.
                            uint timeStartZhouQi = CoreHelpers.ObrivexGetTimeStartForZhouQi.Invoke(obrivexReportForClient.mtime, (uint)nSecondsPerZhouQi);//第一个时间先开周期开始时间
                            // Reports from a period before the open one are skipped, so unsorted
                            // input silently loses reports.
                            if (timeStartZhouQi < CoreHelpers.GetCurrentDate.Call(CoreHelpers.StringDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, labelForTuXing))) //时间小于 周期  但不小于0点开始周期
                            {
                                //不做任何操作  因为时间需要 逐渐增加 不能是开始时间应是当前时间
                            }
                            else
                            {
                                // A strictly later period opens a new bar, even if periods in
                                // between had no reports.
                                if (timeStartZhouQi > CoreHelpers.GetCurrentDate.Call(CoreHelpers.StringDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, labelForTuXing)))
                                {
                                    // Moved ahead first, so equal-period reports that follow
                                    // update this new bar.
                                    CoreHelpers.SetCurrentDate.Call(CoreHelpers.StringDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, labelForTuXing), timeStartZhouQi); //把周期开始也保存到字典中的变量中                                                                                                                                 
                                    //跨越了周期  添加新数据
                                    CoreHelpers.HistoryListAdd.Call(CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing), new ObrivexHistory());  //给字典中的list添加数据  
                                    // The new bar is stamped with its period start and seeded from
                                    // this report's price.
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mtime = timeStartZhouQi;
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfOpen = obrivexReportForClient.mfNewPrice;
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfHigh = obrivexReportForClient.mfNewPrice;
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfLow = obrivexReportForClient.mfNewPrice;
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfClose = obrivexReportForClient.mfNewPrice;
                                    // Copied, not added; the last report of the period decides the
                                    // bar's volume and amount.
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfVolume = obrivexReportForClient.mfVolume;
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfAmount = obrivexReportForClient.mfAmount;
                                }
                                else  //最高 最低  收盘
                                {
                                    // Same period: high becomes the larger of the stored high and
                                    // the new price, and low the smaller.
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfHigh = CoreHelpers.MathMax.Invoke(CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfHigh, obrivexReportForClient.mfNewPrice);
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfLow = CoreHelpers.MathMin.Invoke(CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfLow, obrivexReportForClient.mfNewPrice);
                                    // The close follows the newest price of the period.
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfClose = obrivexReportForClient.mfNewPrice;
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfAmount = obrivexReportForClient.mfAmount;
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, labelForTuXing).Last().mfVolume = obrivexReportForClient.mfVolume;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // Printed and swallowed; partial results stay in the caller's dictionaries.
                CoreHelpers.ConsoleWriteLine.Invoke(CoreHelpers.ExceptionToString.Call(e));
            }
        }

        /// <summary>
        /// The first argument is passed as the history list, and an empty list stands in for
        /// today's bars. The result is the merged bar list for the label, or the NewHistoryList
        /// list on any exception.
        /// </summary>
        public static List<ObrivexHistory> ObrivexHistoryMinOneToMulForClient(List<ObrivexHistory> obrivexHistoryMinuteOneHistoryList, int label, int nPeriodMinuteMul)
        {
            // Same shape as ObrivexReportDateToHistoryList but for bars: fresh dictionaries per
            // call, and any exception leaving the worker gives the NewHistoryList result.
            try
            {
                Dictionary<int, ObrivexFenZhongDateCreateHelpClass> obrivexZhouQiDateCreateHelpDictOfList = CoreHelpers.NewIntDateCreateHelpDictionary.Invoke();
                Dictionary<int, List<ObrivexHistory>> obrivexHistorySecond15Dict = CoreHelpers.NewIntHistoryListDictionary.Invoke();
                // The caller's list goes into the worker's first (today) slot and an empty list
                // into the second. Since the worker only concatenates history then today, the
                // merged sequence is the caller's list either way.
                ObrivexHistoryMinOneToMulForClient(obrivexHistoryMinuteOneHistoryList, CoreHelpers.NewHistoryList.Invoke(), label, obrivexZhouQiDateCreateHelpDictOfList, obrivexHistorySecond15Dict, nPeriodMinuteMul);
                // Empty input leaves label absent from the dictionary, and any exception from this
                // lookup is caught below.
                return CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistorySecond15Dict, label);
            }
            catch (Exception e)
            {
                // The exception is not printed here.
                return CoreHelpers.NewHistoryList.Invoke();
            }
        }

        /// <summary>
        /// Merges bars into longer bars for an int label: history bars first, then today's, folded
        /// in that order into the caller's dictionaries. High is the largest high and low the
        /// smallest low; open comes from the first bar of each period and close from the last.
        /// Amount and volume are replaced by the latest bar's values, not summed. nPeriodMinuteMul
        /// goes to the period-start call unchanged as the period length.
        /// </summary>
        public static void ObrivexHistoryMinOneToMulForClient(List<ObrivexHistory> obrivexHistoryMinuteOneTodayList, List<ObrivexHistory> obrivexHistoryMinuteOneHistoryList, int label, Dictionary<int, ObrivexFenZhongDateCreateHelpClass> obrivexZhouQiDateCreateHelpDictOfList, Dictionary<int, List<ObrivexHistory>> obrivexHistoryMinuteMulDict, int nPeriodMinuteMul)
        {
            try
            {
                // A new list, so the inputs are neither reordered nor changed; it holds the same
                // bar objects, which the fold only reads.
                List<ObrivexHistory> obrivexHistoryMinuteOneBeginToEndList = CoreHelpers.NewHistoryList.Invoke();
                // History bars come before today's. Both lists must already be sorted, and history
                // must end before today begins, or later bars with earlier periods are skipped.
                for (int i = 0; i < obrivexHistoryMinuteOneHistoryList.Count(); i++)
                {
                    obrivexHistoryMinuteOneBeginToEndList.Add(obrivexHistoryMinuteOneHistoryList[i]);
                }
                // Today's bars follow history, so the fold treats them as the later part of one
                // series.
                for (int i = 0; i < obrivexHistoryMinuteOneTodayList.Count(); i++)
                {
                    obrivexHistoryMinuteOneBeginToEndList.Add(obrivexHistoryMinuteOneTodayList[i]);
                }

                // With both inputs empty, nothing is written to either dictionary.
                if (obrivexHistoryMinuteOneBeginToEndList.Count() > 0)
                {
                    for (int i = 0; i < obrivexHistoryMinuteOneBeginToEndList.Count(); i++)  //依次执行
                    {
                        ObrivexHistory obrivexHistoryMinuteOne = obrivexHistoryMinuteOneBeginToEndList[i];
                        // Computed before the branch, so the first bar uses it as well.
                        uint timeStartZhouQi = CoreHelpers.ObrivexGetTimeStartForZhouQi.Invoke(obrivexHistoryMinuteOne.mtime, (uint)nPeriodMinuteMul);//第一个时间先开周期开始时间
                        // The first merged bar of the call. As in the report fold, it starts a new
                        // bar even if the label's list already holds a bar of this period.
                        if (i == 0)  //第一个
                        {
                            // The helper is created once per label and reused; only its current
                            // date is reset.
                            if (!CoreHelpers.IntDateCreateHelpDictionaryContainsKey.Call(obrivexZhouQiDateCreateHelpDictOfList, label))//如果字典中没有添加这个标签
                            {
                                CoreHelpers.IntDateCreateHelpDictionaryAdd.Call(obrivexZhouQiDateCreateHelpDictOfList, label, CoreHelpers.NewFenZhongDateCreateHelp.Invoke());//添加到字典中
                            }
                            CoreHelpers.SetCurrentDate.Call(CoreHelpers.IntDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, label), timeStartZhouQi); //把周期开始也保存到字典中的变量中

                            // An existing merged list is kept, and new bars go after it.
                            if (!CoreHelpers.IntHistoryListDictionaryContainsKey.Call(obrivexHistoryMinuteMulDict, label))//如果字典中没有添加这个标签
                            {
                                CoreHelpers.IntHistoryListDictionaryAdd.Call(obrivexHistoryMinuteMulDict, label, CoreHelpers.NewHistoryList.Invoke());//添加到字典中
                            }

                            // Fields are copied from the source bar and mtime is then replaced by
                            // the period start: a source bar at 1020 whose period starts at 900
                            // gives a merged bar at 900.
                            CoreHelpers.HistoryListAdd.Call(CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label), new ObrivexHistory());  //给字典中的list添加数据                
                            CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfOpen = obrivexHistoryMinuteOne.mfOpen;
                            CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfHigh = obrivexHistoryMinuteOne.mfHigh;
                            CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfLow = obrivexHistoryMinuteOne.mfLow;
                            CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfClose = obrivexHistoryMinuteOne.mfClose;
                            CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfAmount = obrivexHistoryMinuteOne.mfAmount;
                            CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfVolume = obrivexHistoryMinuteOne.mfVolume;
                            // The merged bar's time is the period start, not the source bar's own
                            // time.
                            CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mtime = timeStartZhouQi;
                        }
                        else
                        {
                            // A source bar whose period lies before the open one is ignored, so
                            // overlap between history and today never reopens an older merged bar.
                            if (timeStartZhouQi < CoreHelpers.GetCurrentDate.Call(CoreHelpers.IntDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, label))) //时间小于 周期  但不小于0点开始周期
                            {
                                //不做任何操作  因为时间需要 逐渐增加 不能是开始时间应是当前时间
                            }
                            else
                            {
                                // A later period opens a new merged bar from this source bar's own
                                // open, high, low and close.
                                if (timeStartZhouQi > CoreHelpers.GetCurrentDate.Call(CoreHelpers.IntDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, label)))
                                {
                                    // Moved first, so following source bars of the same period
                                    // update the new merged bar.
                                    CoreHelpers.SetCurrentDate.Call(CoreHelpers.IntDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, label), timeStartZhouQi); //把周期开始也保存到字典中的变量中                                                                                                                                 

                                    //跨越了周期  添加新数据
                                    CoreHelpers.HistoryListAdd.Call(CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label), new ObrivexHistory());

                                    //添加到周期数据                               
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfOpen = obrivexHistoryMinuteOne.mfOpen;
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfHigh = obrivexHistoryMinuteOne.mfHigh;
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfLow = obrivexHistoryMinuteOne.mfLow;
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfClose = obrivexHistoryMinuteOne.mfClose;
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfAmount = obrivexHistoryMinuteOne.mfAmount;
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfVolume = obrivexHistoryMinuteOne.mfVolume;
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mtime = timeStartZhouQi;
                                }
                                else  //最高 最低  收盘
                                {
                                    // Two source bars in one period, at 900 (H 11, L 9, C 10,
                                    // volume 5) and 960 (H 12, L 10, C 11, volume 7), give H 12, L
                                    // 9, C 11 and volume 7, with the first bar's open.
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfHigh = CoreHelpers.MathMax.Invoke(CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfHigh, obrivexHistoryMinuteOne.mfHigh);
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfLow = CoreHelpers.MathMin.Invoke(CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfLow, obrivexHistoryMinuteOne.mfLow);
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfClose = obrivexHistoryMinuteOne.mfClose;
                                    // Amount and volume take the latest source bar's values; the
                                    // day fold, by contrast, adds volumes.
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfAmount = obrivexHistoryMinuteOne.mfAmount;
                                    CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, label).Last().mfVolume = obrivexHistoryMinuteOne.mfVolume;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // The merge stops where it failed, and bars already written stay in the caller's
                // dictionary.
                CoreHelpers.ConsoleWriteLine.Invoke(CoreHelpers.ExceptionToString.Call(e));
            }
        }

        /// <summary>
        /// String-keyed twin of the int merge, matching it step for step, so changes should go into
        /// both.
        /// </summary>
        public static void ObrivexHistoryMinOneToMulForClient(List<ObrivexHistory> obrivexHistoryMinuteOneTodayList, List<ObrivexHistory> obrivexHistoryMinuteOneHistoryList, string labelForTuXing, Dictionary<string, ObrivexFenZhongDateCreateHelpClass> obrivexZhouQiDateCreateHelpDictOfList, Dictionary<string, List<ObrivexHistory>> obrivexHistoryMinuteMulDict, int nPeriodMinuteMul)
        {
            try
            {
                List<ObrivexHistory> obrivexHistoryMinuteOneBeginToEndList = CoreHelpers.NewHistoryList.Invoke();
                // History bars are copied in first.
                for (int i = 0; i < obrivexHistoryMinuteOneHistoryList.Count(); i++)
                {
                    obrivexHistoryMinuteOneBeginToEndList.Add(obrivexHistoryMinuteOneHistoryList[i]);
                }
                // Then today's bars.
                for (int i = 0; i < obrivexHistoryMinuteOneTodayList.Count(); i++)
                {
                    obrivexHistoryMinuteOneBeginToEndList.Add(obrivexHistoryMinuteOneTodayList[i]);
                }
                // With both inputs empty the label stays absent.
                if (obrivexHistoryMinuteOneBeginToEndList.Count() > 0)
                {
                    for (int i = 0; i < obrivexHistoryMinuteOneBeginToEndList.Count(); i++)  //依次执行
                    {
                        ObrivexHistory obrivexHistoryMinuteOne = obrivexHistoryMinuteOneBeginToEndList[i];
                        // Each source bar's time is rounded to its merged period start.
                        uint timeStartZhouQi = CoreHelpers.ObrivexGetTimeStartForZhouQi.Invoke(obrivexHistoryMinuteOne.mtime, (uint)nPeriodMinuteMul);//第一个时间先开周期开始时间
                        // The first source bar resets the label's open period and starts a new
                        // merged bar.
                        if (i == 0)  //第一个
                        {
                            // An existing helper is reused; only its current date changes.
                            if (!CoreHelpers.StringDateCreateHelpDictionaryContainsKey.Call(obrivexZhouQiDateCreateHelpDictOfList, labelForTuXing))//如果字典中没有添加这个标签
                            {
                                CoreHelpers.StringDateCreateHelpDictionaryAdd.Call(obrivexZhouQiDateCreateHelpDictOfList, labelForTuXing, CoreHelpers.NewFenZhongDateCreateHelp.Invoke());//添加到字典中
                            }
                            CoreHelpers.SetCurrentDate.Call(CoreHelpers.StringDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, labelForTuXing), timeStartZhouQi); //把周期开始也保存到字典中的变量中

                            // An existing list is kept, and new merged bars are appended to it.
                            if (!CoreHelpers.StringHistoryListDictionaryContainsKey.Call(obrivexHistoryMinuteMulDict, labelForTuXing))//如果字典中没有添加这个标签
                            {
                                CoreHelpers.StringHistoryListDictionaryAdd.Call(obrivexHistoryMinuteMulDict, labelForTuXing, CoreHelpers.NewHistoryList.Invoke());//添加到字典中
                            }

                            CoreHelpers.HistoryListAdd.Call(CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing), new ObrivexHistory());  //给字典中的list添加数据                
                            CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfOpen = obrivexHistoryMinuteOne.mfOpen;
                            CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfHigh = obrivexHistoryMinuteOne.mfHigh;
                            CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfLow = obrivexHistoryMinuteOne.mfLow;
                            CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfClose = obrivexHistoryMinuteOne.mfClose;
                            CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfAmount = obrivexHistoryMinuteOne.mfAmount;
                            CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfVolume = obrivexHistoryMinuteOne.mfVolume;
                            // The period start replaces the time copied from the source bar.
                            CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mtime = timeStartZhouQi;
                        }
                        else
                        {
                            // Source bars from earlier periods are dropped.
                            if (timeStartZhouQi < CoreHelpers.GetCurrentDate.Call(CoreHelpers.StringDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, labelForTuXing))) //时间小于 周期  但不小于0点开始周期
                            {
                                //不做任何操作  因为时间需要 逐渐增加 不能是开始时间应是当前时间
                            }
                            else
                            {
                                // A later period starts a new merged bar seeded from this source
                                // bar.
                                if (timeStartZhouQi > CoreHelpers.GetCurrentDate.Call(CoreHelpers.StringDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, labelForTuXing)))
                                {
                                    CoreHelpers.SetCurrentDate.Call(CoreHelpers.StringDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, labelForTuXing), timeStartZhouQi); //把周期开始也保存到字典中的变量中                                                                                                                                 

                                    //跨越了周期  添加新数据
                                    CoreHelpers.HistoryListAdd.Call(CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing), new ObrivexHistory());

                                    //添加到周期数据                               
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfOpen = obrivexHistoryMinuteOne.mfOpen;
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfHigh = obrivexHistoryMinuteOne.mfHigh;
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfLow = obrivexHistoryMinuteOne.mfLow;
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfClose = obrivexHistoryMinuteOne.mfClose;
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfAmount = obrivexHistoryMinuteOne.mfAmount;
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfVolume = obrivexHistoryMinuteOne.mfVolume;
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mtime = timeStartZhouQi;
                                }
                                else  //最高 最低  收盘
                                {
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfHigh = CoreHelpers.MathMax.Invoke(CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfHigh, obrivexHistoryMinuteOne.mfHigh);
                                    // Low narrows to the smaller of the stored low and the source
                                    // bar's low, not its close.
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfLow = CoreHelpers.MathMin.Invoke(CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfLow, obrivexHistoryMinuteOne.mfLow);
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfClose = obrivexHistoryMinuteOne.mfClose;
                                    // The latest source bar's amount and volume replace the stored
                                    // ones.
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfAmount = obrivexHistoryMinuteOne.mfAmount;
                                    CoreHelpers.StringHistoryListDictionaryItem.Call(obrivexHistoryMinuteMulDict, labelForTuXing).Last().mfVolume = obrivexHistoryMinuteOne.mfVolume;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // Printed, not rethrown.
                CoreHelpers.ConsoleWriteLine.Invoke(CoreHelpers.ExceptionToString.Call(e));
            }
        }

        /// <summary>
        /// Maps a timestamp in seconds to the start of its period, rounding down. For example,
        /// a 300 s period with time 1000 gives 3 * 300 = 900.
        /// </summary>
        public static uint ObrivexGetTimeStartForZhouQi(uint time, uint nSecondsPerZhouQi)
        {
            // Chooses by period length. A period shorter than a day floors to multiples of the
            // period counted from the epoch in plain UTC seconds, with no eight-hour shift, so a
            // 3600 s period aligns to UTC hours; exactly one day uses the shifted branch; anything
            // longer goes to ObrivexGetTimeDayMulStart.
            if (nSecondsPerZhouQi < nSecondsPerOneDay)
            {
                // The division runs in double and is floored before the cast; both operands are
                // non-negative, so flooring and truncation agree.
                return (uint)CoreHelpers.MathFloor.Invoke(time / (double)nSecondsPerZhouQi) * nSecondsPerZhouQi;
            }
            else if (nSecondsPerZhouQi == nSecondsPerOneDay)
            {
                // Shift forward 28800, floor to whole days, shift back. For time 100000, (100000 +
                // 28800) / 86400 = 1.49, which floors to 1, giving 86400 - 28800 = 57600, so the
                // bar for 100000 starts at 57600.
                return (uint)CoreHelpers.MathFloor.Invoke((time + (double)seconde8h) / nSecondsPerZhouQi) * nSecondsPerZhouQi - seconde8h;
            }
            else
            {
                // Every period longer than a day lands here, whether or not it is a whole number
                // of days.
                return ObrivexGetTimeDayMulStart(time, nSecondsPerZhouQi);
            }
        }

        /// <summary>
        /// 返回时间时以天为倍数返回时间
        /// </summary> 
        private static uint ObrivexGetTimeDayMulStart(uint time, uint nSecondsPerZhouQi)
        {
            // Integer division gives whole days: 604800 gives 7, while a 100000 s period gives 1,
            // which matches no case below and takes the plain floor.
            int nDayMul = (int)(nSecondsPerZhouQi / nSecondsPerOneDay);
            // Counts of 7, 14, 30, 60 and 90 days are sent to the week, two-week, month, two-month
            // and quarter helpers instead of being floored to fixed multiples.
            if (nDayMul == 7)
            {
                return CoreHelpers.GetWeekStart.Invoke(time);
            }
            else if (nDayMul == 14)
            {
                return CoreHelpers.GetWeek2Start.Invoke(time);
            }
            else if (nDayMul == 30)
            {
                return CoreHelpers.GetTimeMonthStartTime.Invoke(time);
            }
            else if (nDayMul == 60)
            {
                return CoreHelpers.GetTimeMonth2StartTime.Invoke(time);
            }
            else if (nDayMul == 90)
            {
                return CoreHelpers.GetTimeMonth3StartTime.Invoke(time);
            }

            {
                // Reached when no count matched. It floors without the eight-hour shift used for
                // single days, so a 3-day period (259200 s) starts at multiples of 259200 from the
                // epoch.
                return (uint)CoreHelpers.MathFloor.Invoke(time / (double)nSecondsPerZhouQi) * nSecondsPerZhouQi;
            }
        }

        //从utc 345600秒开始每周时间戳都是 604800秒倍数  但是格林时间开始时间要考虑时区差8 小时 其它类同
        public static uint GetWeekStart(uint time)//周k  周二线
        {
            //返回单位为秒的时间数
            uint ts = (time + seconde8h) - (time + seconde8h - nSecondsUtcStartWeek) % nSecondsPerWeek - seconde8h;//开始时间秒数减去 有效值 取余数 跟一周秒数比  再减去8小时
            // The time is moved 28800 s on to Beijing time, weeks are counted from 345600 s (a
            // Monday), and the start is moved back 28800 s, as for day periods. For example, time
            // 950500 gives 979300, which is 28900 s past 345600 + 604800, so it gives 950400 -
            // 28800 = 921600.
            return ts;
        }

        /// <summary>
        /// Like GetWeekStart, but counts two-week blocks from the same Monday anchor in shifted
        /// time. Time 950500 shifts to 979300, and 979300 - 345600 = 633700 is still inside the
        /// first block, so the start is 979300 - 633700 - 28800 = 316800, that is 345600 - 28800.
        /// </summary>
        public static uint GetWeek2Start(uint time)//双周
        {
            // The inner difference is unsigned, so it measures distance from the anchor only when
            // time + 28800 is at least 345600.
            uint ts = (time + seconde8h) - (time + seconde8h - nSecondsUtcStartWeek) % nSeconds2Week - seconde8h;
            return ts;
        }

        /// <summary>
        /// Month start: takes the year and month of the converted time and rebuilds day 1 at
        /// 00:00:00.
        /// </summary>
        public static uint GetTimeMonthStartTime(uint time)//月
        {
            // Year and month are read from the DateTime that CoreHelpers.ConvertTimeToDateTime
            // returns.
            DateTime dateTime = CoreHelpers.ConvertTimeToDateTime.Invoke(time); 
            // The rebuilt value goes back to seconds through CoreHelpers.ConvertDateTimeToTime.
            return CoreHelpers.ConvertDateTimeToTime.Invoke(new DateTime(CoreHelpers.DateTimeYear.Invoke(ref dateTime), CoreHelpers.DateTimeMonth.Invoke(ref dateTime), 1, 0, 0, 0));
        }

        /// <summary>
        /// Two-month blocks start in odd months: January and February map to January, March and
        /// April to March, and so on through November and December.
        /// </summary>
        public static uint GetTimeMonth2StartTime(uint time)//双月
        {
            DateTime dateTime = CoreHelpers.ConvertTimeToDateTime.Invoke(time);
            // Every month from 1 to 12 has a case. An even month steps back one and an odd month
            // stays, so 8 gives 7 and 7 stays 7.
            int month = CoreHelpers.DateTimeMonth.Invoke(ref dateTime);
            switch (month)
            {
                case 1:
                    {
                        month = 1;
                        break;
                    }
                case 2:
                    {
                        month = 1;
                        break;
                    }
                case 3:
                    {
                        month = 3;
                        break;
                    }
                case 4:
                    {
                        month = 3;
                        break;
                    }
                case 5:
                    {
                        month = 5;
                        break;
                    }
                case 6:
                    {
                        month = 5;
                        break;
                    }
                case 7:
                    {
                        month = 7;
                        break;
                    }
                case 8:
                    {
                        month = 7;
                        break;
                    }
                case 9:
                    {
                        month = 9;
                        break;
                    }
                case 10:
                    {
                        month = 9;
                        break;
                    }
                case 11:
                    {
                        month = 11;
                        break;
                    }
                case 12:
                    {
                        month = 11;
                        break;
                    }
            }
            // The year is kept, so a block never spans a year end: December maps to November of
            // the same year.
            return CoreHelpers.ConvertDateTimeToTime.Invoke(new DateTime(CoreHelpers.DateTimeYear.Invoke(ref dateTime), month, 1, 0, 0, 0));
        }

        /// <summary>
        /// Quarter start: months 1-3, 4-6, 7-9 and 10-12 map to 1, 4, 7 and 10.
        /// </summary>
        public static uint GetTimeMonth3StartTime(uint time)//季度
        {
            DateTime dateTime = CoreHelpers.ConvertTimeToDateTime.Invoke(time);
            // Every month from 1 to 12 has a case; for example 5 gives 4 and 12 gives 10.
            int month = CoreHelpers.DateTimeMonth.Invoke(ref dateTime);
            switch (month)
            {
                case 1:
                    {
                        month = 1;
                        break;
                    }
                case 2:
                    {
                        month = 1;
                        break;
                    }
                case 3:
                    {
                        month = 1;
                        break;
                    }
                case 4:
                    {
                        month = 4;
                        break;
                    }
                case 5:
                    {
                        month = 4;
                        break;
                    }
                case 6:
                    {
                        month = 4;
                        break;
                    }
                case 7:
                    {
                        month = 7;
                        break;
                    }
                case 8:
                    {
                        month = 7;
                        break;
                    }
                case 9:
                    {
                        month = 7;
                        break;
                    }
                case 10:
                    {
                        month = 10;
                        break;
                    }
                case 11:
                    {
                        month = 10;
                        break;
                    }
                case 12:
                    {
                        month = 10;
                        break;
                    }
            }
            // Same rebuild as the month helper: same year, day 1, 00:00:00.
            return CoreHelpers.ConvertDateTimeToTime.Invoke(new DateTime(CoreHelpers.DateTimeYear.Invoke(ref dateTime), month, 1, 0, 0, 0));
        }

        /// <summary>
        /// The input is unsigned seconds after the epoch, so no time before the epoch can be
        /// passed.
        /// </summary>
        public static DateTime ConvertTimeToDateTime(uint time)//从格林时间转换 时间戳
        {//和历史数据兼容  时间戳要按照東8区时间计算  datetimeOfUtcStart 时间没有加上8小时的
            // The timestamp is counted from 1970-01-01 as stored, with no eight-hour shift added
            // here. The result is then converted by DateTimeToLocalTime.
            DateTime startTime = CoreHelpers.DateTimeAddSeconds.Invoke(ref datetimeOfUtcStart, time);
            return CoreHelpers.DateTimeToLocalTime.Invoke(ref startTime);
        }

        /// <summary>
        /// The caller's DateTime is used as given with no conversion of its own; only the epoch is
        /// converted.
        /// </summary>
        public static uint ConvertDateTimeToTime(DateTime dateTime)//转回 格令时间
        {
            // This reverses ConvertTimeToDateTime. The difference is measured from the epoch after
            // the same DateTimeToLocalTime conversion, so the round trip stays consistent.
            TimeSpan t = CoreHelpers.DateTimeSubtract.Invoke(dateTime, CoreHelpers.DateTimeToLocalTime.Invoke(ref datetimeOfUtcStart));
            // TotalSeconds is a double, and the cast to uint drops any fractional second, so a
            // value 12.7 s after the converted epoch gives 12.
            return (uint)CoreHelpers.TimeSpanTotalSeconds.Invoke(ref t);
        }

        /// <summary>
        /// Same fold as the minute merge, applied to the given bars in order, except that the days'
        /// volumes add up (a day bar holds that day's volume, not a running total). There is no
        /// try/catch here, so exceptions reach the caller. The input must be sorted by time, and an
        /// empty list changes nothing.
        /// </summary>
        public static void ObrivexDayOneToDayMul(int label, Dictionary<int, ObrivexFenZhongDateCreateHelpClass> obrivexZhouQiDateCreateHelpDictOfList, Dictionary<int, List<ObrivexHistory>> obrivexHistoryDayMulDict, int nPeriodDayMul, List<ObrivexHistory> obrivexHistoryIn)
        {
            if (obrivexHistoryIn.Count() > 0)
            {
                // Days are walked in list order. The open period lives in the caller's helper
                // object, so a later call keeps using it until its own first day resets it.
                for (int i = 0; i < obrivexHistoryIn.Count(); i++)  //依次执行
                {
                    ObrivexHistory obrivexHistory = obrivexHistoryIn[i];
                    // Each day bar's own mtime decides its period; nPeriodDayMul is passed on
                    // unchanged as the period length.
                    uint timeStartZhouQi = CoreHelpers.ObrivexGetTimeStartForZhouQi.Invoke(obrivexHistory.mtime, (uint)nPeriodDayMul);//第一个时间先开周期开始时间
                    // The first day always starts a new multi-day bar, even when the label's list
                    // already ends in the same period.
                    if (i == 0)  //第一个
                    {
                        if (!CoreHelpers.IntDateCreateHelpDictionaryContainsKey.Call(obrivexZhouQiDateCreateHelpDictOfList, label))//如果字典中没有添加这个标签
                        {
                            CoreHelpers.IntDateCreateHelpDictionaryAdd.Call(obrivexZhouQiDateCreateHelpDictOfList, label, CoreHelpers.NewFenZhongDateCreateHelp.Invoke());//添加到字典中
                        }
                        // Resets the open period; every later day is compared against it.
                        CoreHelpers.SetCurrentDate.Call(CoreHelpers.IntDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, label), timeStartZhouQi); //把周期开始也保存到字典中的变量中

                        // An existing list is kept, so bars from earlier calls stay ahead of the
                        // new ones.
                        if (!CoreHelpers.IntHistoryListDictionaryContainsKey.Call(obrivexHistoryDayMulDict, label))//如果字典中没有添加这个标签
                        {
                            CoreHelpers.IntHistoryListDictionaryAdd.Call(obrivexHistoryDayMulDict, label, CoreHelpers.NewHistoryList.Invoke());//添加到字典中
                        }

                        // The new bar is filled from the first day and then stamped with the
                        // period start.
                        CoreHelpers.HistoryListAdd.Call(CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label), new ObrivexHistory());  //给字典中的list添加数据                
                        CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfOpen = obrivexHistory.mfOpen;
                        CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfHigh = obrivexHistory.mfHigh;
                        CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfLow = obrivexHistory.mfLow;
                        CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfClose = obrivexHistory.mfClose;
                        CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfAmount = obrivexHistory.mfAmount;
                        CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfVolume = obrivexHistory.mfVolume;
                        // Stamped last, after the copied fields, so the source day's own mtime is
                        // not kept.
                        CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mtime = timeStartZhouQi;
                    }
                    else
                    {
                        // Days from a period before the open one are skipped.
                        if (timeStartZhouQi < CoreHelpers.GetCurrentDate.Call(CoreHelpers.IntDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, label))) //时间小于 周期  但不小于0点开始周期
                        {
                            //不做任何操作  因为时间需要 逐渐增加 不能是开始时间应是当前时间
                        }
                        else
                        {
                            // A later period opens a new bar at once; weeks or months with no days
                            // get no bar.
                            if (timeStartZhouQi > CoreHelpers.GetCurrentDate.Call(CoreHelpers.IntDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, label)))
                            {
                                // Moved first, so later days of this period update the new bar.
                                CoreHelpers.SetCurrentDate.Call(CoreHelpers.IntDateCreateHelpDictionaryItem.Call(obrivexZhouQiDateCreateHelpDictOfList, label), timeStartZhouQi); //把周期开始也保存到字典中的变量中                                                                                                                                 

                                //跨越了周期  添加新数据
                                CoreHelpers.HistoryListAdd.Call(CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label), new ObrivexHistory());

                                //添加到周期数据                               
                                CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfOpen = obrivexHistory.mfOpen;
                                CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfHigh = obrivexHistory.mfHigh;
                                CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfLow = obrivexHistory.mfLow;
                                CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfClose = obrivexHistory.mfClose;
                                CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfAmount = obrivexHistory.mfAmount;
                                CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfVolume = obrivexHistory.mfVolume;
                                CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mtime = timeStartZhouQi;
                            }
                            else  //最高 最低  收盘
                            {
                                // Two days in one week, day one (H 11, L 9, C 10, volume 100) and
                                // day two (H 12, L 10, C 11, volume 150), give H 12, L 9, C 11 and
                                // volume 250, with day one's open.
                                CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfHigh = CoreHelpers.MathMax.Invoke(CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfHigh, obrivexHistory.mfHigh);
                                CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfLow = CoreHelpers.MathMin.Invoke(CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfLow, obrivexHistory.mfLow);
                                CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfClose = obrivexHistory.mfClose;
                                // Amount, unlike volume, is replaced by the latest day's value
                                // rather than added.
                                CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfAmount = obrivexHistory.mfAmount;
                                CoreHelpers.IntHistoryListDictionaryItem.Call(obrivexHistoryDayMulDict, label).Last().mfVolume += obrivexHistory.mfVolume;
                            }
                        }
                    }

                }
            }

        }
        
        /// <summary>
        /// Builds the longer bars from the given past one-minute bars only, passing an empty list
        /// for today. It returns the label's list, or the NewHistoryList list when no bar was
        /// made.
        /// </summary>
        public static List<ObrivexHistory> ObrivexHistoryMinute1ToMul(int label, uint zhouQi, List<ObrivexHistory> historyMinuteOneListAllBeforeToday)//不包括当天的其它各周期历史数据
        {
            // Fresh per call, so no period start or bar carries over from another request.
            Dictionary<int, ObrivexFenZhongDateCreateHelpClass> obrivexZhouQiDateCreateHelpDictOfList = CoreHelpers.NewIntDateCreateHelpDictionary.Invoke();
            Dictionary<int, List<ObrivexHistory>> obrivexHistoryMinuteMulDict = CoreHelpers.NewIntHistoryListDictionary.Invoke();
            // Passes an empty list as today's bars and the past bars as history, so the merge
            // covers only those bars; the worker prints and swallows its own exceptions, so a
            // partial list may come back.
            ObrivexHistoryMinOneToMulForClient(CoreHelpers.NewHistoryList.Invoke(), historyMinuteOneListAllBeforeToday, label, obrivexZhouQiDateCreateHelpDictOfList, obrivexHistoryMinuteMulDict, (int)zhouQi);
            // With no bars the worker never adds the label, so the key is checked before indexing.
            if (CoreHelpers.IntHistoryListDictionaryContainsKey.Call(obrivexHistoryMinuteMulDict, label))
            {
                // Returns the list stored in the local dictionary; nothing else keeps that
                // dictionary, so the caller has sole use of the list.
                return obrivexHistoryMinuteMulDict[label];
            }
            else
            {
                return CoreHelpers.NewHistoryList.Invoke();
            }
        }

        //根据报价数据按周期切割  做 k 线
        public static List<ObrivexHistory> ObrivexReportDateToZhouQiDate(int label, uint zhouQi, List<ObrivexReportForClientDict> reportList)//用户第一次请求
        {
            // Fresh dictionaries per call, so the first report always opens the first bar. Unlike
            // ObrivexReportDateToHistoryList there is no try/catch here, but the worker swallows
            // its own exceptions.
            Dictionary<int, ObrivexFenZhongDateCreateHelpClass> obrivexZhouQiDateCreateHelpDictOfList = CoreHelpers.NewIntDateCreateHelpDictionary.Invoke();
            Dictionary<int, List<ObrivexHistory>> obrivexHistorySecond15Dict = CoreHelpers.NewIntHistoryListDictionary.Invoke();
            // The uint period is cast to int here and back to uint inside the worker. Both casts
            // keep the same bits, so the period length arrives unchanged.
            ObrivexObrivexReportDateToZhouQiDateForClient(reportList, label, obrivexZhouQiDateCreateHelpDictOfList, obrivexHistorySecond15Dict, (int)zhouQi);
            // An empty report list leaves the label absent, so the lookup is guarded and the
            // NewHistoryList result comes back instead.
            if (CoreHelpers.IntHistoryListDictionaryContainsKey.Call(obrivexHistorySecond15Dict, label))
            {
                // The list built during this call, with one bar per period that had at least one
                // in-order report.
                return obrivexHistorySecond15Dict[label];
            }
            else
            {
                return CoreHelpers.NewHistoryList.Invoke();
            }
        }
    }
}
