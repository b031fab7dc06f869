/*
 * Builds one row per instrument and direction from the records of a position query, then brings
 * the window's position grid into line with those rows once the last record arrives. Each call
 * converts one record: direction and hedge labels, today or yesterday lots, an average price,
 * profits and margin. It merges the result into a dictionary on the owning window, keyed by
 * instrument plus direction label. On the last record the grid is filled, updated in place, pruned
 * and extended from that dictionary, which is then cleared, all under a lock shared across the
 * window. A small holder class groups a window with one order record and a last flag.
 */
using LordaZa.IbLoginSer4;
using ZendeVo;
using LordaZa.PublisherServiceReference1;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
using LordaZa.Service3ForQiHuo;
using LordaZa.Service3ForZhuanFaSbujectClient;

using ObservableClass;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Sockets;
using System.Security.Cryptography;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Media.Animation;

namespace LordaZa
{
    public partial class Window1
    {
        internal sealed partial class PositionQueryState
        {
            /// <summary>
            /// Runs once per position record and reads the record and its last flag from args.
            /// Records only accumulate until a call sees Islast, and only that call touches the
            /// grid.
            /// </summary>
            public void OnQueryInvestorPosition(object caction)
            {
                try
                {
                    // One lock covers both the accumulation and the grid reconciliation, so other
                    // code taking the same lock never sees totals that are half merged or a grid
                    // that is half pruned.
                    lock (Window1.jqbLockForRecData)
                    {
                        // Records with zero or negative lots are skipped. The Islast check sits
                        // outside this test, so a last record holding no position still triggers
                        // reconciliation.
                        if (args.InvestorPosition.Position > 0)
                        {
                            ObrivexZhangHaoCangDanObservableClassForCtp obrivexZhangHaoCangDanObservableClassForCtp = new ObrivexZhangHaoCangDanObservableClassForCtp();
                            obrivexZhangHaoCangDanObservableClassForCtp.InstrumentID = args.InvestorPosition.InstrumentID;
                            // Direction code "2" is mapped to "买" (long) and "3" to "卖" (short), the labels the close buttons compare with, and the frozen
                            // quantity is taken from the matching side. Any other code leaves the
                            // direction unset, so the key built below would have no direction
                            // suffix.
                            if (((char)args.InvestorPosition.PosiDirection).ToString() == "2")
                            {
                                obrivexZhangHaoCangDanObservableClassForCtp.Direction = "买";
                                obrivexZhangHaoCangDanObservableClassForCtp.DongJieVol = args.InvestorPosition.ShortFrozen;
                            }
                            else if (((char)args.InvestorPosition.PosiDirection).ToString() == "3")
                            {
                                obrivexZhangHaoCangDanObservableClassForCtp.Direction = "卖";
                                obrivexZhangHaoCangDanObservableClassForCtp.DongJieVol = args.InvestorPosition.LongFrozen;

                            }

                            // PositionDate code "1" counts the lots as today's; every other code
                            // counts them as yesterday's.
                            if (((char)args.InvestorPosition.PositionDate).ToString() == "1")
                            {
                                obrivexZhangHaoCangDanObservableClassForCtp.OpenVolume = args.InvestorPosition.Position;
                            }
                            else
                            {
                                obrivexZhangHaoCangDanObservableClassForCtp.YdPosition = args.InvestorPosition.Position;
                            }
                            // On a new object only one of the two counts was just set, so Position
                            // equals the record's lot count, e.g. 2 today lots give 2.
                            obrivexZhangHaoCangDanObservableClassForCtp.Position =
                            obrivexZhangHaoCangDanObservableClassForCtp.OpenVolume +
                            obrivexZhangHaoCangDanObservableClassForCtp.YdPosition;
                            string instrumentID = args.InvestorPosition.InstrumentID;
                            // The contract multiplier for the instrument turns total cost into a
                            // per-unit price here and in the merge below.
                            int intensity = JqbQiHuoAttributeHelp.JqbGetVolumeMultipleForClient(instrumentID);
                            // Average price is cost divided by lots times multiplier, e.g. 360000
                            // / (2 × 10) = 18000. The divisor is an int but the dividend is a
                            // float, so this is float division, and a multiplier of 0 yields
                            // infinity rather than an exception.
                            obrivexZhangHaoCangDanObservableClassForCtp.ChiChangJunJia = ((float)args.InvestorPosition.PositionCost) / ((args.InvestorPosition.Position) * intensity);
                            obrivexZhangHaoCangDanObservableClassForCtp.PositionProfit = (float)args.InvestorPosition.PositionProfit;
                            obrivexZhangHaoCangDanObservableClassForCtp.CloseProfit = (float)args.InvestorPosition.CloseProfit;

                            obrivexZhangHaoCangDanObservableClassForCtp.UseMargin = (float)args.InvestorPosition.UseMargin;

                            // Hedge flag "1" is labelled speculative and any other code is
                            // labelled hedge. When records merge under one key, the first record's
                            // label is kept.
                            if (((char)args.InvestorPosition.HedgeFlag).ToString() == "1")
                            {
                                obrivexZhangHaoCangDanObservableClassForCtp.HedgeFlagType = "投机";
                            }
                            else
                            {
                                obrivexZhangHaoCangDanObservableClassForCtp.HedgeFlagType = "套保";
                            }

                            // The margin ratio is looked up by the record's direction enum, Long
                            // mapping to Buy and anything else to Sell, rather than by the text
                            // label set above.
                            obrivexZhangHaoCangDanObservableClassForCtp.ObrivexPMarginRateByMoney =
                                PrickTickAndVolMulAndMarginRateAndComminHelp.JqbGetMarginRatioExch(CtpCodeAttr.instrumentFieldDict, instrumentID, args.InvestorPosition.PosiDirection == SolbeTix.PositionDirectionType.Long ? SolbeTix.CTPDirectionType.Buy : SolbeTix.CTPDirectionType.Sell);

                            // Instrument plus direction label is the row identity. The grid
                            // matching and pruning below rebuild this same string.
                            string obrivexKeyTmp = args.InvestorPosition.InstrumentID +
                                obrivexZhangHaoCangDanObservableClassForCtp.Direction.ToString();
                            if (Owner.obrivexZhangHaoCangDanObForCtpListTmp.ContainsKey(obrivexKeyTmp) == false)
                            {
                                // The first record for a key is stored as it is. On a first fill
                                // this same object becomes the grid row.
                                Owner.obrivexZhangHaoCangDanObForCtpListTmp[obrivexKeyTmp] = obrivexZhangHaoCangDanObservableClassForCtp;
                            }
                            else
                            {
                                // Captured before the today/yesterday counts are added to, so
                                // the old lot total can weight the previous average in the merge
                                // below.
                                float obrivexPositionCanCloseNumTmp = Owner.obrivexZhangHaoCangDanObForCtpListTmp[obrivexKeyTmp].Position;
                                if (((char)args.InvestorPosition.PositionDate).ToString() == "1")
                                {
                                    // The record's Position is added to the today or yesterday
                                    // count, so records of one key in this batch (e.g. differing
                                    // hedge flags) are summed like the cost, profit and margin.
                                    Owner.obrivexZhangHaoCangDanObForCtpListTmp[obrivexKeyTmp].
                                        OpenVolume += args.InvestorPosition.Position;

                                }
                                else
                                {
                                    Owner.obrivexZhangHaoCangDanObForCtpListTmp[obrivexKeyTmp].
                                        YdPosition += args.InvestorPosition.Position;

                                }

                                Owner.obrivexZhangHaoCangDanObForCtpListTmp[obrivexKeyTmp].Position =
                                Owner.obrivexZhangHaoCangDanObForCtpListTmp[obrivexKeyTmp].OpenVolume +
                                Owner.obrivexZhangHaoCangDanObForCtpListTmp[obrivexKeyTmp].YdPosition;

                                // Frozen quantity, position profit, close profit and margin are
                                // summed across records of the same key, as the lot counts are.
                                Owner.obrivexZhangHaoCangDanObForCtpListTmp[obrivexKeyTmp].DongJieVol +=
                                obrivexZhangHaoCangDanObservableClassForCtp.DongJieVol;

                                // The old average is turned back into total cost using the lot
                                // count captured before the merge. For example, an average of
                                // 18000 over 2 lots with multiplier 10 gives 360000; adding a new
                                // cost of 190000 over 3 lots gives 550000 / 30 ≈ 18333.3.
                                Owner.obrivexZhangHaoCangDanObForCtpListTmp[obrivexKeyTmp].ChiChangJunJia =
                                    ((Owner.obrivexZhangHaoCangDanObForCtpListTmp[obrivexKeyTmp].ChiChangJunJia *
                                    obrivexPositionCanCloseNumTmp * intensity) +
                                    (float)args.InvestorPosition.PositionCost) / (Owner.obrivexZhangHaoCangDanObForCtpListTmp[obrivexKeyTmp].Position * intensity);

                                Owner.obrivexZhangHaoCangDanObForCtpListTmp[obrivexKeyTmp].PositionProfit += (float)args.InvestorPosition.PositionProfit;

                                Owner.obrivexZhangHaoCangDanObForCtpListTmp[obrivexKeyTmp].
                                    CloseProfit += (float)args.InvestorPosition.CloseProfit;

                                Owner.obrivexZhangHaoCangDanObForCtpListTmp[obrivexKeyTmp].
                                    UseMargin += (float)args.InvestorPosition.UseMargin;
                            }

                        }

                        // Only the last record of a batch reconciles the grid, so the grid never
                        // shows partial totals.
                        if (args.Islast)
                        {
                            int intPos = 0;
                            // An empty grid simply receives every merged row. An empty grid with
                            // an empty dictionary falls to the else branch, where every loop runs
                            // zero times.
                            if (Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp.Count < 1 &&
                                Owner.obrivexZhangHaoCangDanObForCtpListTmp.Count > 0)
                            {

                                foreach (ObrivexZhangHaoCangDanObservableClassForCtp obrivexZhangHaoCangDanObservableClassForCtpTmp in Owner.obrivexZhangHaoCangDanObForCtpListTmp.Values)
                                {
                                    Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp.Add(obrivexZhangHaoCangDanObservableClassForCtpTmp);
                                }
                            }
                            else
                            {
                                foreach (ObrivexZhangHaoCangDanObservableClassForCtp obrivexZhangHaoCangDanObservableClassForCtpTmp in Owner.obrivexZhangHaoCangDanObForCtpListTmp.Values)
                                {
                                    // Rows that already exist are updated field by field, so the
                                    // grid keeps the same row objects and only their values
                                    // change. Each pair is compared, so the cost grows with the
                                    // grid size times the row count.
                                    foreach (ObrivexZhangHaoCangDanObservableClassForCtp obrivexZhangHaoCangDanObservableClassForCtpChild in Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp)
                                    {
                                        if (obrivexZhangHaoCangDanObservableClassForCtpTmp.InstrumentID == obrivexZhangHaoCangDanObservableClassForCtpChild.InstrumentID &&
                                            obrivexZhangHaoCangDanObservableClassForCtpTmp.Direction == obrivexZhangHaoCangDanObservableClassForCtpChild.Direction)
                                        {
                                            // IndexOf finds the first grid entry equal to the
                                            // matched row, and that position is then written
                                            // through the grid indexer.
                                            int num = Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp.IndexOf(obrivexZhangHaoCangDanObservableClassForCtpChild);
                                            Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp[num].DongJieVol = obrivexZhangHaoCangDanObservableClassForCtpTmp.DongJieVol;
                                            Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp[num].Position = obrivexZhangHaoCangDanObservableClassForCtpTmp.Position;
                                            Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp[num].OpenVolume = obrivexZhangHaoCangDanObservableClassForCtpTmp.OpenVolume;
                                            Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp[num].YdPosition = obrivexZhangHaoCangDanObservableClassForCtpTmp.YdPosition;
                                            Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp[num].ChiChangJunJia = obrivexZhangHaoCangDanObservableClassForCtpTmp.ChiChangJunJia;
                                            Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp[num].PositionProfit = obrivexZhangHaoCangDanObservableClassForCtpTmp.PositionProfit;
                                            Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp[num].CloseProfit = obrivexZhangHaoCangDanObservableClassForCtpTmp.CloseProfit;
                                            Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp[num].UseMargin = obrivexZhangHaoCangDanObservableClassForCtpTmp.UseMargin;
                                            Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp[num].HedgeFlagType = obrivexZhangHaoCangDanObservableClassForCtpTmp.HedgeFlagType;
                                        }
                                    }
                                }

                                // Grid rows whose key is missing from the new batch are removed.
                                // For example, if the grid holds keys A, B, C and the batch holds
                                // only A and C, position 1 is recorded. An empty batch marks every
                                // row.
                                List<int> intListTMp = new List<int>();
                                Dictionary<string, ObrivexZhangHaoCangDanObservableClassForCtp> dicForTmp = new Dictionary<string, ObrivexZhangHaoCangDanObservableClassForCtp>();
                                foreach (ObrivexZhangHaoCangDanObservableClassForCtp obrivexZhangHaoCangDanObservableClassForCtpChild in Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp)
                                {
                                    string dicStrTmp = obrivexZhangHaoCangDanObservableClassForCtpChild.InstrumentID +
                                        obrivexZhangHaoCangDanObservableClassForCtpChild.Direction.ToString();
                                    // Only the first grid row for each key is recorded, so the key
                                    // list carries no duplicates.
                                    if (dicForTmp.ContainsKey(dicStrTmp) == false)
                                    {
                                        dicForTmp[dicStrTmp] = obrivexZhangHaoCangDanObservableClassForCtpChild;
                                    }

                                }

                                // The recorded value is the key's position in the enumeration of
                                // dicForTmp, and the removal loop below uses that position as the
                                // grid index.
                                foreach (string intTmpIndex in dicForTmp.Keys)
                                {
                                    if (Owner.obrivexZhangHaoCangDanObForCtpListTmp.ContainsKey(intTmpIndex) == false)
                                    {
                                        intListTMp.Add(intPos);
                                    }
                                    intPos++;
                                }

                                // Removing from the highest index down keeps the indices not yet
                                // removed pointing at the same rows.
                                for (int i = intListTMp.Count - 1; i >= 0; i--)
                                {
                                    Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp.RemoveAt(intListTMp[i]);

                                }

                                // Keys new to this batch are inserted at index 0, so they appear
                                // at the top, each new one above the previous new one.
                                foreach (string obrivexIndexTmp in Owner.obrivexZhangHaoCangDanObForCtpListTmp.Keys)
                                {
                                    if (dicForTmp.ContainsKey(obrivexIndexTmp) == false)
                                    {
                                        Owner.jqbGridViewFroZahngHaoCangDanObservColForCtp.Insert(0, Owner.obrivexZhangHaoCangDanObForCtpListTmp[obrivexIndexTmp]);
                                    }
                                }
                            }
                            // The dictionary lives on the window across calls. Without this clear,
                            // the next batch's records would hit ContainsKey and be summed onto
                            // the old totals.
                            Owner.obrivexZhangHaoCangDanObForCtpListTmp.Clear();

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure inside the lock is shown in a message box. If it happens before
                    // the clear, the dictionary keeps its entries into the next call.
                    System.Windows.MessageBox.Show(ex.ToString());
                }

            }
        }

        internal sealed partial class OrderCallbackContext
        {
            /// <summary>
            /// Groups a window, one order record and a last-record flag in a single object.
            /// </summary>
            public Window1 Owner;
            public SolbeTix.CThostFtdcOrderField order;
            public bool isLastBool;
        }
    }
}
