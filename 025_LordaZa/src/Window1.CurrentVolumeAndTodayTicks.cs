/*
 * Keeps per-label intraday state from incoming quote batches. It turns each futures label's rising
 * cumulative volume into a latest traded volume, and it copies that volume onto the rows of the
 * futures grid. It also appends a price, amount and volume record for each label in
 * myLovePingZhongDict to that label's list in jqbReportForClientDictToday. UpdateXianShouList only
 * reads the NowXianshou values from the dictionary it is given, so the grid shows fresh volumes
 * only after JqbXianShouJiShan has processed the batch. Each method logs any exception through
 * LogHelp.LogError instead of throwing, so labels handled before a failure keep their updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using System.Windows.Input;
using System.Reflection.Emit;
using System.Timers;
using System.Net.Sockets;
using ZendeVo;
using SolbeTix;
using ObservableClass;
using AvalonDock;
using SelvoLin;
using ObrivexQiHuoClass;
using MyLovePingZhongClass;
using ClientMethodClass;
using LorvaRia;
using mae = System.Collections.Generic.IEnumerable<string>;
using GalleRix;
using JqbStrtctForTransNew;
using RenveNix;

namespace LordaZa
{
    #region 
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        #region
        /// <summary>
        /// Per-label volume state: QianVolume keeps the last cumulative volume seen and
        /// NowXianshou the latest traded volume derived from it. A label seen for the first
        /// time only gets a baseline, so it has no derived volume until its next tick.
        /// </summary>
        private void JqbXianShouJiShan(List<ObrivexQiHuo> jqbReportListForTodayAndPriceAVYouXiao)
        {
            try
            {
                // Labels are processed in batch order. If a label appears twice in one batch, its
                // second entry is compared against the baseline that the first entry just set.
                foreach (var item in jqbReportListForTodayAndPriceAVYouXiao)
                {
                    if (jqbXianShouDict.ContainsKey(item.mlabel))
                    {
                        // A tick counts only if both its time and its cumulative volume exceed the
                        // stored ones. For example, a stored 10:00 with 1000 and a new 10:01 with
                        // 1100 gives 100, while 10:01 with 1000 goes to the else branch.
                        if (item.mtime > jqbXianShouDict[item.mlabel].QianTime && item.mfVolume > jqbXianShouDict[item.mlabel].QianVolume)
                        {
                            // The traded volume is the rise of the cumulative volume over the
                            // stored total QianVolume, e.g. 1000 then 1100 gives 100.
                            jqbXianShouDict[item.mlabel].NowXianshou = ((uint)item.mfVolume - jqbXianShouDict[item.mlabel].QianVolume);
                            jqbXianShouDict[item.mlabel].QianTime = item.mtime;
                            jqbXianShouDict[item.mlabel].QianVolume = (uint)item.mfVolume;
                            if (jqbXianShouDict[item.mlabel].QianVolume > uint.MaxValue * 0.8)
                            {
                                jqbXianShouDict[item.mlabel].NowXianshou = ((uint)(uint.MaxValue - jqbXianShouDict[item.mlabel].QianVolume));
                            }
                        }
                        else
                        {
                            // When time or volume did not rise, as with a repeated tick or a
                            // volume that dropped, only the baseline is replaced and NowXianshou
                            // keeps its previous value.
                            jqbXianShouDict[item.mlabel].QianTime = item.mtime;
                            jqbXianShouDict[item.mlabel].QianVolume = (uint)item.mfVolume;
                        }
                    }
                    else
                    {
                        JqbXianShouHelpClass jqbXianShouClassTmp = new JqbXianShouHelpClass();
                        jqbXianShouClassTmp.QianTime = item.mtime;
                        jqbXianShouClassTmp.QianVolume = (uint)item.mfVolume;
                        // Add is reached only after ContainsKey returned false, so it cannot throw
                        // for a duplicate key here.
                        jqbXianShouDict.Add(item.mlabel, jqbXianShouClassTmp);
                    }
                }

            }
            catch (Exception ex)
            {



                // An exception ends the loop, so labels after the failing item are not updated for
                // this batch.
                LogHelp.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Each shown futures row's current volume, the NowXianshou that JqbXianShouJiShan above
        /// leaves for its label (the futures quote batch, Window1.QuoteBatchAndButtonHandlers).
        /// </summary>
        internal void UpdateXianShouList(Dictionary<int, JqbXianShouHelpClass> jqbXianShouDictTmp)
        {
            try
            {
                // Rows are written only while the futures view is active. Any other status returns
                // without touching the grid.
                if (!jqbHangqingbiaoStatus.Equals(SolbeTix.jqbConstClass.JqbAppNameQiHuo))
                {
                    return;
                }
                // Index i in jqbLabelListForShowTmp addresses row i of
                // jqbGridViewObserCollForQihuo, so both must hold the same labels in the same
                // order. A shorter row collection throws, and the catch below logs the error.
                for (int i = 0; i < jqbLabelListForShowTmp.Count; i++)
                {
                    // A label without an entry in the dictionary keeps whatever volume its row
                    // already shows.
                    if (jqbXianShouDictTmp.ContainsKey(jqbLabelListForShowTmp[i]))
                    {
                        jqbGridViewObserCollForQihuo[i].JslXianShou = jqbXianShouDictTmp[jqbLabelListForShowTmp[i]].NowXianshou;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Report overload: for each tracked label present in the batch, it appends one record
        /// holding the tick's time, price, amount and volume.
        /// </summary>
        private void JqbLovePinZhongReportDictGengxin(Dictionary<int, ObrivexReport> jqbReportDict)
        {
            try
            {
                // Only labels in myLovePingZhongDict are tracked, and other labels in the batch
                // are ignored. A tracked label missing from the batch gets no new record.
                foreach (var item in myLovePingZhongDict)
                {
                    if (jqbReportDict.ContainsKey(item.Key))
                    {
                        var labelitem = item.Key;
                        var jqbReportForClientDictItem = jqbReportDict[labelitem];
                        // A label seen for the first time gets a list holding one blank entry,
                        // which the assignments after this block then fill.
                        if (!jqbReportForClientDictToday.ContainsKey(labelitem))
                        {
                            jqbReportForClientDictToday.Add(labelitem, new List<ObrivexReportForClientDict>());
                            jqbReportForClientDictToday[labelitem].Add(new ObrivexReportForClientDict());
                        }
                        else
                        {
                            if (jqbReportForClientDictToday[labelitem].Count > 0)
                            {
                                // The list starts over when either its first or its last entry has
                                // an mtime earlier than today's start (a new day). The
                                // entry for the new tick is added after this check, so the list is
                                // never left empty.
                                if (jqbReportForClientDictToday[labelitem].First().mtime < EldeLio.ObrivexConvert.ConvertDateTimeToTime(DateTime.Today) || jqbReportForClientDictToday[labelitem].Last().mtime < EldeLio.ObrivexConvert.ConvertDateTimeToTime(DateTime.Today))
                                {
                                    jqbReportForClientDictToday[labelitem].Clear();
                                }
                            }
                            jqbReportForClientDictToday[labelitem].Add(new ObrivexReportForClientDict());
                        }
                        // Last() is the entry just added in every branch, so each call fills
                        // exactly one new record per tracked label.
                        jqbReportForClientDictToday[labelitem].Last().mtime = jqbReportForClientDictItem.mtime;
                        jqbReportForClientDictToday[labelitem].Last().mfNewPrice = jqbReportForClientDictItem.mfNewPrice;
                        jqbReportForClientDictToday[labelitem].Last().mfAmount = jqbReportForClientDictItem.mfAmount;
                        jqbReportForClientDictToday[labelitem].Last().mfVolume = jqbReportForClientDictItem.mfVolume;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Futures overload of the same append. It adds an entry for each tracked label present in
        /// the batch but skips the start-of-day check the report overload makes, so its lists are
        /// never cleared here.
        /// </summary>
        private void JqbLovePinZhongReportDictGengxin(Dictionary<int, ObrivexQiHuo> jqbQihuoDict)
        {
            try
            {
                foreach (var item in myLovePingZhongDict)
                {
                    if (jqbQihuoDict.ContainsKey(item.Key))
                    {
                        var labelitem = item.Key;
                        // A tracked label absent from this futures batch gets no record, so lists
                        // for different labels can grow at different rates.
                        var jqbReportForClientDictItem = jqbQihuoDict[labelitem];
                        if (!jqbReportForClientDictToday.ContainsKey(labelitem))
                        {
                            jqbReportForClientDictToday.Add(labelitem, new List<ObrivexReportForClientDict>());
                            jqbReportForClientDictToday[labelitem].Add(new ObrivexReportForClientDict());
                        }
                        else
                        {
                            jqbReportForClientDictToday[labelitem].Add(new ObrivexReportForClientDict());
                        }
                        jqbReportForClientDictToday[labelitem].Last().mtime = jqbReportForClientDictItem.mtime;
                        jqbReportForClientDictToday[labelitem].Last().mfNewPrice = jqbReportForClientDictItem.mfNewPrice;
                        jqbReportForClientDictToday[labelitem].Last().mfAmount = jqbReportForClientDictItem.settlePrice;
                        jqbReportForClientDictToday[labelitem].Last().mfVolume = jqbReportForClientDictItem.mfVolume;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }


        private void JqbSqlWrite(List<ObrivexReport> jqbReportListForTodayAndPriceAVYouXiao)
        {

        }
        #endregion
    }
    #endregion
}
