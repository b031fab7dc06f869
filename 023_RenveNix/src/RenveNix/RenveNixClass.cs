/*
 * Turns quote records into open/high/low/close bars, one list per label, kept in dictionaries the
 * caller owns. Two overloads build short-period bars from ObrivexReport and ObrivexQiHuo records,
 * and a third method builds one bar per local day from reports. For short bars, a record's time
 * divided by the period length gives a period index. A per-label helper object is given the
 * current index through SetAll. A later record whose index is past the helper's getCount() by more
 * than the tolerance starts a new bar; otherwise it updates the last one. The dictionaries are the
 * only state kept between calls, so the same instances must be passed on every call for bars to
 * carry on.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SolbeTix;
using ObrivexQiHuoClass;
using MyLovePingZhongClass;
using ClientMethodClass;

namespace RenveNix
{
    /// <summary>
    /// Has only static methods and no instance fields, so the empty constructor sets up nothing.
    /// All bar state lives in the caller's dictionaries.
    /// </summary>
    public class RenveNixClass
    {
        public RenveNixClass()
        {

        }
        ///************************************************************
        ///<Class Class="RenveNixClass">
        ///Define For All One Quarter Create ZhouQi Date Please.
        ///</Class>
        ///description:
        ///     This class should put all quarter data one by one.
        ///     Because quarter always arrive on time, for now means the  "for----next" bodys.
        ///***********************************************************/

        private static readonly DateTime TimeOrigin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Gives whole seconds since 1970-01-01 UTC, and the cast drops any fraction, so 12.9
        /// seconds becomes 12. ToUniversalTime treats a DateTime of Unspecified kind as local time.
        /// </summary>
        private static ulong DateTimeToTime(DateTime dateTime)
        {
            return (ulong)(dateTime.ToUniversalTime() - TimeOrigin).TotalSeconds;
        }

        private static ulong TimeToDayTime(ulong time)
        {
            // Maps epoch seconds to the epoch seconds of local midnight of the same day. For
            // example, at UTC+8 the time 100000 is 11:46:40 local on Jan 2, whose local midnight
            // is Jan 1 16:00 UTC, so the result is 57600. Applying it to a value that is already a
            // local midnight gives the same value back.
            return DateTimeToTime(TimeOrigin.AddSeconds(time).ToLocalTime().Date);
        }

        /// <summary>
        /// Builds short-period bars, one list per label, from stock reports. It updates both
        /// dictionaries in place and, on the server host, adds finished bars to
        /// obrivexHistoryGuoDuListOut. A report may start a new bar or only update the last one.
        /// </summary>
        public static void ObrivexObrivexReportDataToMinuteOneForServer(List<ObrivexReport> obrivexReportListEnter,
                                                                List<ObrivexHistoryGuoDu> obrivexHistoryGuoDuListOut,
                                                                bool boolUseInServerHost,
                                                                Dictionary<int, ObrivexFenZhongDateCreateHelpClass> obrivexZhouQiDateCreateHelpDictOfList,
                                                                Dictionary<int, List<ObrivexHistory>> obrivexHistoryZhouQiDataDictOfList, int nSecondsPerZhouQi,
                                                                float obrivexYunXuWuCha, DateTime dateTimeToday)
        {
            // Records are handled in list order, and that order matters: a record can close the
            // bar that earlier records built.
            foreach (ObrivexReport obrivexReport in obrivexReportListEnter)
            {
                int label = obrivexReport.mlabel;

                // A price at or below the tolerance is skipped. So is any record not strictly
                // later than the start of dateTimeToday's date, which means a record exactly at
                // that midnight is dropped too.
                if (obrivexReport.mfNewPrice > obrivexYunXuWuCha && obrivexReport.mtime > DateTimeToTime(dateTimeToday.Date))
                {
                    #region // Dict Not in there condition.

                    // This first-time path runs when either dictionary lacks the label. It also
                    // covers the case where only one of the two dictionaries already has it.
                    if (!obrivexHistoryZhouQiDataDictOfList.ContainsKey(label) || !obrivexZhouQiDateCreateHelpDictOfList.ContainsKey(label))
                    {
                        if (!obrivexHistoryZhouQiDataDictOfList.ContainsKey(label))
                        {
                            obrivexHistoryZhouQiDataDictOfList.Add(label, new List<ObrivexHistory>());
                        }

                        #region // List History Count is 0.

                        // A brand-new or empty list always starts a bar from this record.
                        if (obrivexHistoryZhouQiDataDictOfList[label].Count == 0)
                        {
                            ObrivexHistoryZhouQiDateDictOfListAddNewObrivexHistoryForServer(obrivexHistoryZhouQiDataDictOfList, obrivexReport, label);
                        }
                        else if (((long)obrivexReport.mtime / nSecondsPerZhouQi) >
                                ((long)obrivexHistoryZhouQiDataDictOfList[label].Last().mtime / nSecondsPerZhouQi) + obrivexYunXuWuCha)
                        {
                            // A bar is added only when the record's period index is past the last
                            // bar's index plus the tolerance. With 60-second periods and a
                            // tolerance of 0.5, a last bar at 120 (index 2) and a record at 185
                            // (index 3) give 3 > 2.5, so a bar is added. If the test fails, this
                            // record's price is not merged into any bar; it only updates the
                            // helper.
                            ObrivexHistoryZhouQiDateDictOfListAddNewObrivexHistoryForServer(obrivexHistoryZhouQiDataDictOfList, obrivexReport, label);
                        }

                        #endregion

                        if (!obrivexZhouQiDateCreateHelpDictOfList.ContainsKey(label))
                        {
                            obrivexZhouQiDateCreateHelpDictOfList.Add(label, new ObrivexFenZhongDateCreateHelpClass());
                        }

                        // This stores the record's period index in the helper. Later records for
                        // the label are then compared against getCount() in the branch below.
                        obrivexZhouQiDateCreateHelpDictOfList[label].SetAll(((long)obrivexReport.mtime / nSecondsPerZhouQi));
                    }
                    #endregion
                    #region // Dict Contains.

                    /// For New One ZhouQi Time One Starting. Need Modify GuoDuIndex.
                    else if (((long)obrivexReport.mtime / nSecondsPerZhouQi) >
                                (obrivexZhouQiDateCreateHelpDictOfList[label].getCount() + obrivexYunXuWuCha))
                    {
                        

                        /// Actual Count to sum for now label.
                        if (boolUseInServerHost)
                        {
                            // The bar being closed is still Last() at this point, so the copy must
                            // be made before the new bar is appended at the end of this branch.
                            // Otherwise the output would get the new bar instead.
                            ObrivexHistoryGuoDu obrivexNewHistoryGuoDu = new ObrivexHistoryGuoDu();
                            obrivexNewHistoryGuoDu.mtime = obrivexHistoryZhouQiDataDictOfList[label].Last().mtime;
                            obrivexNewHistoryGuoDu.mlabel = label;
                            obrivexNewHistoryGuoDu.mfOpen = obrivexHistoryZhouQiDataDictOfList[label].Last().mfOpen;
                            obrivexNewHistoryGuoDu.mfHigh = obrivexHistoryZhouQiDataDictOfList[label].Last().mfHigh;
                            obrivexNewHistoryGuoDu.mfLow = obrivexHistoryZhouQiDataDictOfList[label].Last().mfLow;
                            obrivexNewHistoryGuoDu.mfClose = obrivexHistoryZhouQiDataDictOfList[label].Last().mfClose;
                            obrivexNewHistoryGuoDu.mfAmount = obrivexHistoryZhouQiDataDictOfList[label].Last().mfAmount;
                            obrivexNewHistoryGuoDu.mfVolume = obrivexHistoryZhouQiDataDictOfList[label].Last().mfVolume;
                            // Finished bars go to the output list only when running on the server
                            // host. Elsewhere no copy is made.
                            obrivexHistoryGuoDuListOut.Add(obrivexNewHistoryGuoDu);

                            // RemoveAt(0) drops the oldest bar in the list, not the one just
                            // copied. Together with the append below, this keeps the list length
                            // unchanged on the server host, while elsewhere the list grows by one
                            // bar per period.
                            obrivexHistoryZhouQiDataDictOfList[label].RemoveAt(0);
                        }

                        
                        // The helper moves to the new period index first, then the new bar is
                        // appended. Both steps are needed so the next record compares against the
                        // new period and updates the new bar.
                        obrivexZhouQiDateCreateHelpDictOfList[label].SetAll(((long)obrivexReport.mtime / nSecondsPerZhouQi));
                        ObrivexHistoryZhouQiDateDictOfListAddNewObrivexHistoryForServer(obrivexHistoryZhouQiDataDictOfList, obrivexReport, label);

                    }
                    #endregion
                    #region // Dict Dont Needs A New ZhouQiTime One Starting.

                    else
                    {
                        // For a record in the current period, the new price is merged into the
                        // last bar's high and low through ClientMethod.HighPrice and LowPrice.
                        obrivexHistoryZhouQiDataDictOfList[label].Last().mfHigh = ClientMethod.HighPrice(obrivexHistoryZhouQiDataDictOfList[label].Last().mfHigh, obrivexReport.mfNewPrice);
                        obrivexHistoryZhouQiDataDictOfList[label].Last().mfLow = ClientMethod.LowPrice(obrivexHistoryZhouQiDataDictOfList[label].Last().mfLow, obrivexReport.mfNewPrice);
                        // The close always follows the latest record's price.
                        obrivexHistoryZhouQiDataDictOfList[label].Last().mfClose = obrivexReport.mfNewPrice;
                        // Amount and volume are replaced, not added to, so the bar holds whatever
                        // figures the latest record carries.
                        obrivexHistoryZhouQiDataDictOfList[label].Last().mfAmount = obrivexReport.mfAmount;
                        obrivexHistoryZhouQiDataDictOfList[label].Last().mfVolume = obrivexReport.mfVolume;
                    }
                    #endregion
                }
            }      
        }

        /// <summary>
        /// Follows the same steps as the report overload, but for ObrivexQiHuo records. The one
        /// difference is that mfAmount is filled from settlePrice rather than from an amount field.
        /// </summary>
        public static void ObrivexObrivexReportDataToMinuteOneForServer(List<ObrivexQiHuo> obrivexQihuoIn,
                                                                List<ObrivexHistoryGuoDu> obrivexHistoryGuoDuListOut,
                                                                bool boolUseInServerHost,
                                                                Dictionary<int, ObrivexFenZhongDateCreateHelpClass> obrivexZhouQiDateCreateHelpDictOfList,
                                                                Dictionary<int, List<ObrivexHistory>> obrivexHistoryZhouQiDataDictOfList, int nSecondsPerZhouQi,
                                                                float obrivexYunXuWuCha, DateTime dateTimeToday)
        {
            foreach (ObrivexQiHuo obrivexQihuo in obrivexQihuoIn)
            {
                int label = obrivexQihuo.mlabel;

                // This uses the same price and start-of-day filter as the report overload.
                if (obrivexQihuo.mfNewPrice > obrivexYunXuWuCha && obrivexQihuo.mtime > DateTimeToTime(dateTimeToday.Date))
                {
                    #region // Dict Not in there condition.

                    if (!obrivexHistoryZhouQiDataDictOfList.ContainsKey(label) || !obrivexZhouQiDateCreateHelpDictOfList.ContainsKey(label))
                    {
                        if (!obrivexHistoryZhouQiDataDictOfList.ContainsKey(label))
                        {
                            obrivexHistoryZhouQiDataDictOfList.Add(label, new List<ObrivexHistory>());
                        }

                        #region // List History Count is 0.

                        if (obrivexHistoryZhouQiDataDictOfList[label].Count == 0)
                        {
                            ObrivexHistoryZhouQiDateDictOfListAddNewObrivexHistoryForServer(obrivexHistoryZhouQiDataDictOfList, obrivexQihuo, label);
                        }
                        else if (((long)obrivexQihuo.mtime / nSecondsPerZhouQi) >
                                ((long)obrivexHistoryZhouQiDataDictOfList[label].Last().mtime / nSecondsPerZhouQi) + obrivexYunXuWuCha)
                        {
                            // As in the report overload, a record that fails this test only sets
                            // the helper and is not merged into a bar.
                            ObrivexHistoryZhouQiDateDictOfListAddNewObrivexHistoryForServer(obrivexHistoryZhouQiDataDictOfList, obrivexQihuo, label);
                        }

                        #endregion

                        if (!obrivexZhouQiDateCreateHelpDictOfList.ContainsKey(label))
                        {
                            obrivexZhouQiDateCreateHelpDictOfList.Add(label, new ObrivexFenZhongDateCreateHelpClass());
                        }

                        obrivexZhouQiDateCreateHelpDictOfList[label].SetAll(((long)obrivexQihuo.mtime / nSecondsPerZhouQi));
                    }
                    #endregion
                    #region // Dict Contains.

                    /// For New One ZhouQi Time One Starting. Need Modify GuoDuIndex.
                    else if (((long)obrivexQihuo.mtime / nSecondsPerZhouQi) >
                                (obrivexZhouQiDateCreateHelpDictOfList[label].getCount() + obrivexYunXuWuCha))
                    {


                        /// Actual Count to sum for now label.
                        if (boolUseInServerHost)
                        {
                            // The finished bar is copied before the new one is appended, for the
                            // same reason as in the report overload.
                            ObrivexHistoryGuoDu obrivexNewHistoryGuoDu = new ObrivexHistoryGuoDu();
                            obrivexNewHistoryGuoDu.mtime = obrivexHistoryZhouQiDataDictOfList[label].Last().mtime;
                            obrivexNewHistoryGuoDu.mlabel = label;
                            obrivexNewHistoryGuoDu.mfOpen = obrivexHistoryZhouQiDataDictOfList[label].Last().mfOpen;
                            obrivexNewHistoryGuoDu.mfHigh = obrivexHistoryZhouQiDataDictOfList[label].Last().mfHigh;
                            obrivexNewHistoryGuoDu.mfLow = obrivexHistoryZhouQiDataDictOfList[label].Last().mfLow;
                            obrivexNewHistoryGuoDu.mfClose = obrivexHistoryZhouQiDataDictOfList[label].Last().mfClose;
                            obrivexNewHistoryGuoDu.mfAmount = obrivexHistoryZhouQiDataDictOfList[label].Last().mfAmount;
                            obrivexNewHistoryGuoDu.mfVolume = obrivexHistoryZhouQiDataDictOfList[label].Last().mfVolume;
                            obrivexHistoryGuoDuListOut.Add(obrivexNewHistoryGuoDu);

                            // This removes the oldest bar, so the list length stays unchanged on
                            // the server host once the new bar is appended below.
                            obrivexHistoryZhouQiDataDictOfList[label].RemoveAt(0);
                        }


                        // The helper moves to the record's period index before the new bar is
                        // appended.
                        obrivexZhouQiDateCreateHelpDictOfList[label].SetAll(((long)obrivexQihuo.mtime / nSecondsPerZhouQi));
                        ObrivexHistoryZhouQiDateDictOfListAddNewObrivexHistoryForServer(obrivexHistoryZhouQiDataDictOfList, obrivexQihuo, label);

                    }
                    #endregion
                    #region // Dict Dont Needs A New ZhouQiTime One Starting.

                    else
                    {
                        // High and low are merged with the new price through ClientMethod, as in
                        // the report overload.
                        obrivexHistoryZhouQiDataDictOfList[label].Last().mfHigh = ClientMethod.HighPrice(obrivexHistoryZhouQiDataDictOfList[label].Last().mfHigh, obrivexQihuo.mfNewPrice);
                        obrivexHistoryZhouQiDataDictOfList[label].Last().mfLow = ClientMethod.LowPrice(obrivexHistoryZhouQiDataDictOfList[label].Last().mfLow, obrivexQihuo.mfNewPrice);
                        obrivexHistoryZhouQiDataDictOfList[label].Last().mfClose = obrivexQihuo.mfNewPrice;
                        // Each update overwrites mfAmount with the record's settlePrice, and
                        // mfVolume with its volume.
                        obrivexHistoryZhouQiDataDictOfList[label].Last().mfAmount = obrivexQihuo.settlePrice;
                        obrivexHistoryZhouQiDataDictOfList[label].Last().mfVolume = obrivexQihuo.mfVolume;
                    }
                    #endregion
                }
            }
        }
        ///<date for time> 2015/04/24 </date for time>
        private static void ObrivexHistoryZhouQiDateDictOfListAddNewObrivexHistoryForServer(Dictionary<int, List<ObrivexHistory>> obrivexHistoryZhouQiDataDictOfList, ObrivexReport obrivexReport, int label)
        {
            // This appends a blank bar and fills it from the report. The callers then rely on that
            // bar being Last() in the list.
            obrivexHistoryZhouQiDataDictOfList[label].Add(new ObrivexHistory());

            // The bar time is cut down to a multiple of ObrivexQuarterMinuteSeconds, not of
            // nSecondsPerZhouQi. For example, with a step of 900, time 1000 gives 900. Integer
            // division on the unsigned time does the truncation.
            obrivexHistoryZhouQiDataDictOfList[label].Last().mtime = obrivexReport.mtime / ObrivexCommon.ObrivexQuarterMinuteSeconds * ObrivexCommon.ObrivexQuarterMinuteSeconds;
            obrivexHistoryZhouQiDataDictOfList[label].Last().mfAmount = obrivexReport.mfAmount;
            obrivexHistoryZhouQiDataDictOfList[label].Last().mfClose = obrivexReport.mfNewPrice;
            // Open, high, low and close all start at the report's price, so later same-period
            // updates merge from that one value.
            obrivexHistoryZhouQiDataDictOfList[label].Last().mfHigh = obrivexReport.mfNewPrice;
            obrivexHistoryZhouQiDataDictOfList[label].Last().mfLow = obrivexReport.mfNewPrice;
            obrivexHistoryZhouQiDataDictOfList[label].Last().mfOpen = obrivexReport.mfNewPrice;
            // Volume and amount are the report's own figures, taken unchanged.
            obrivexHistoryZhouQiDataDictOfList[label].Last().mfVolume = obrivexReport.mfVolume;
        }

        ///<date for time> 2015/04/24 </date for time>
        private static void ObrivexHistoryZhouQiDateDictOfListAddNewObrivexHistoryForServer(Dictionary<int, List<ObrivexHistory>> obrivexHistoryZhouQiDataDictOfList, ObrivexQiHuo obrivexQihuo, int label)
        {
            // Appends and fills a bar as in the report overload, and the callers rely on it being
            // Last().
            obrivexHistoryZhouQiDataDictOfList[label].Add(new ObrivexHistory());

            // The time is truncated the same way as in the report overload: to a multiple of
            // ObrivexQuarterMinuteSeconds, using integer division.
            obrivexHistoryZhouQiDataDictOfList[label].Last().mtime = obrivexQihuo.mtime / ObrivexCommon.ObrivexQuarterMinuteSeconds * ObrivexCommon.ObrivexQuarterMinuteSeconds;
            // For ObrivexQiHuo records the amount slot holds settlePrice.
            obrivexHistoryZhouQiDataDictOfList[label].Last().mfAmount = obrivexQihuo.settlePrice;
            // All four prices start at the record's price.
            obrivexHistoryZhouQiDataDictOfList[label].Last().mfClose = obrivexQihuo.mfNewPrice;
            obrivexHistoryZhouQiDataDictOfList[label].Last().mfHigh = obrivexQihuo.mfNewPrice;
            obrivexHistoryZhouQiDataDictOfList[label].Last().mfLow = obrivexQihuo.mfNewPrice;
            obrivexHistoryZhouQiDataDictOfList[label].Last().mfOpen = obrivexQihuo.mfNewPrice;
            obrivexHistoryZhouQiDataDictOfList[label].Last().mfVolume = obrivexQihuo.mfVolume;
        }


        ///<date for time> 2015/04/28 </date for time>
        /// ************************************************************
        /// 日数据创建。
        /// ************************************************************
        public static void ObrivexObrivexReportDateToOneDayZhouQiDateForServer(List<ObrivexReport> obrivexReportListEnter, bool boolUseInServerHost,
                                                                        Dictionary<int, MyLovePingZhong> myLovePingZhongDict,
                                                                        Dictionary<int, List<ObrivexHistory>> obrivexHistoryOneDayZhouQiDataDictOfList, int nSecondsPerOneDayZhouQi,
                                                                        float obrivexYunXuWuCha)
        {
            // Builds one bar per label per local day. Each accepted report rewrites the whole bar
            // for its day rather than building it up tick by tick.
            foreach (ObrivexReport obrivexReport in obrivexReportListEnter)
            {
                int label = obrivexReport.mlabel;

                // Reports are taken for labels present in myLovePingZhongDict, or for every label
                // when running on the server host.
                if (myLovePingZhongDict.ContainsKey(label) || boolUseInServerHost)
                {
                    // Only the price tolerance filters here. Unlike the short-period builders,
                    // there is no start-of-day cut.
                    if (obrivexReport.mfNewPrice > obrivexYunXuWuCha)
                    {
                        if (!obrivexHistoryOneDayZhouQiDataDictOfList.ContainsKey(label))
                        {
                            // A new label gets a list holding one blank bar, which the fill call
                            // then writes as Last().
                            obrivexHistoryOneDayZhouQiDataDictOfList.Add(label, new List<ObrivexHistory>());
                            obrivexHistoryOneDayZhouQiDataDictOfList[label].Add(new ObrivexHistory());

                            ObrivexReportToObrivexHistoryOneDayLastMethodForServer(obrivexHistoryOneDayZhouQiDataDictOfList, obrivexReport, label); 
                        }
                        else if (obrivexHistoryOneDayZhouQiDataDictOfList[label].Count > 0)
                        {
                            // Compares local-midnight values, and the last bar's mtime is already
                            // a local midnight. At UTC+8, a report at 200000 (day start 144000)
                            // against a bar at 57600 gives 144000 > 57600, so a new day bar is
                            // appended.
                            if (TimeToDayTime(obrivexReport.mtime) > TimeToDayTime(obrivexHistoryOneDayZhouQiDataDictOfList[label].Last().mtime))
                            {
                                obrivexHistoryOneDayZhouQiDataDictOfList[label].Add(new ObrivexHistory());
                                ObrivexReportToObrivexHistoryOneDayLastMethodForServer(obrivexHistoryOneDayZhouQiDataDictOfList, obrivexReport, label);
                            }
                            else
                            {
                                // A report on the same local day, or on an earlier one, overwrites
                                // the last bar in place.
                                ObrivexReportToObrivexHistoryOneDayLastMethodForServer(obrivexHistoryOneDayZhouQiDataDictOfList, obrivexReport, label);
                            }
                        }
                        else
                        {
                            // A list that exists but is empty is handled like a new label: one bar
                            // is appended and filled.
                            obrivexHistoryOneDayZhouQiDataDictOfList[label].Add(new ObrivexHistory());
                            ObrivexReportToObrivexHistoryOneDayLastMethodForServer(obrivexHistoryOneDayZhouQiDataDictOfList, obrivexReport, label);
                        }
                    }
                }
            }  
        }

        ///<date for time> 2015/04/28 </date for time>
        private static void ObrivexReportToObrivexHistoryOneDayLastMethodForServer(Dictionary<int, List<ObrivexHistory>> obrivexHistoryOneDayZhouQiDataDictOfList, ObrivexReport obrivexReport, int label)
        {
            // The bar time is the report's local midnight, narrowed to uint.
            obrivexHistoryOneDayZhouQiDataDictOfList[label].Last().mtime = (uint)TimeToDayTime(obrivexReport.mtime);
            obrivexHistoryOneDayZhouQiDataDictOfList[label].Last().mfAmount = obrivexReport.mfAmount;
            // Only the close comes from the latest price.
            obrivexHistoryOneDayZhouQiDataDictOfList[label].Last().mfClose = obrivexReport.mfNewPrice;
            // High, low and open are copied from the report's own day fields instead of being
            // worked out from successive prices. So each report replaces them outright.
            obrivexHistoryOneDayZhouQiDataDictOfList[label].Last().mfHigh = obrivexReport.mfHigh;
            obrivexHistoryOneDayZhouQiDataDictOfList[label].Last().mfLow  = obrivexReport.mfLow;
            obrivexHistoryOneDayZhouQiDataDictOfList[label].Last().mfOpen = obrivexReport.mfOpen;
            // Volume and amount are likewise taken from the report, not added up across reports.
            obrivexHistoryOneDayZhouQiDataDictOfList[label].Last().mfVolume = obrivexReport.mfVolume;
        }
        
        
        
    }

    
}
