/*
 * Turns aligned bar series into per-bar trade signals. Every method appends one numeric code to
 * chuiZhiListOut and one label to textBlockListOut for each entry of timeList, so both output
 * lists must start empty for index i to land on bar i. Most methods open or close when the close
 * of the two previous bars crosses avlList shifted up or down by a band equal to the last close
 * times panZhengQuBiLi; the methods that set canOpen also close once the open moves too far from
 * the entry open, and after that emit nothing more. The first five methods then replay the labels
 * in a second pass that prices each trade at the open of its signal bar and marks the bar where a
 * trade-count or loss limit is met as 清仓 with code 4, blanking every later bar. The last method
 * works on Bollinger-style lists instead. Every method catches any exception and shows it in a WPF
 * message box, so a failure leaves the output lists partly filled.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
#endregion
namespace fenmemex
{
    public partial class BrineDorClass1
    {


        /// <summary>
        /// Alternating buy and sell variant. A buy fires when the close crosses up through the
        /// lower line (avl minus the band), and a sell fires when it crosses down through the upper
        /// line (avl plus the band). The tally pass then scores each buy-to-sell and sell-to-buy
        /// pair.
        /// </summary>
        public static void JqbAvlXinHaoCreateForIbEurForNiShiG(
           List<float> closeList,
           List<float> openList,
           List<uint> timeList,
           List<float> avlList,
           List<float> chuiZhiListOut,
           List<string> textBlockListOut,
           float panZhengQuBiLi, float shouXuFei, int countOfOpen, float kuiShunMaxBiLi, int dunShu)
        {
            // closeList, openList and avlList must be at least as long as timeList. An empty
            // closeList makes Last() throw before anything is appended, so the catch leaves both
            // output lists untouched.
            try
            {
                // Holds the last label emitted in the first pass. The checks below refuse to
                // repeat it, so two buys or two sells never appear back to back.
                string strOrder = "";
                // The band is one fixed width for every bar, taken from the final close. For
                // example, a last close of 1.10 with panZhengQuBiLi 0.001 gives 0.0011, so the
                // lines sit 0.0011 below and above avl.
                float avlValidate = closeList.Last() * panZhengQuBiLi;
                float maxKuiShunSum = 10000;
                // The loss limit for the tally pass is also scaled by the last close. For example,
                // 1.10 × dunShu 100000 × kuiShunMaxBiLi 0.02 gives 2200, so liquidation fires once
                // the summed results drop below -2200.
                maxKuiShunSum = closeList.Last() * dunShu * kuiShunMaxBiLi;
                for (int i = 0; i < timeList.Count; i++)
                {
                    // The defaults are appended first and then overwritten by index. Any entries
                    // already in the lists would shift every later index write onto the wrong bar.
                    chuiZhiListOut.Add(-1);
                    textBlockListOut.Add("");
                    // Bars 0 and 1 lack two prior closes, so they stay -1 and empty. The signal on
                    // bar i uses only closes i-1 and i-2, never the close of bar i itself.
                    if (i > 1)
                    {
                        // For example, with avl 1.1000 and band 0.0011, the lower line is 1.0989.
                        // A close of 1.0985 on bar i-2 followed by 1.0992 on bar i-1 is a cross
                        // up, so bar i gets code 1.
                        if (closeList[i - 1] > avlList[i - 1] - avlValidate && closeList[i - 2] <= avlList[i - 2] - avlValidate && strOrder != "买入")
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "买入";
                            strOrder = "买入";
                        }

                        // With a non-negative band, this and the buy test cannot both hold on one
                        // bar. Bar i-2 would have to sit below the lower line and above the upper
                        // line at once.
                        if (closeList[i - 1] < avlList[i - 1] + avlValidate && closeList[i - 2] >= avlList[i - 2] + avlValidate && strOrder != "卖出")
                        {
                            chuiZhiListOut[i] = 0;
                            textBlockListOut[i] = "卖出";
                            strOrder = "卖出";
                        }

                    }
                    else
                    {

                    }

                }

                // The second pass reads the labels in bar order. price is the open of the last
                // entry, preOrderString is the last label seen, and qingCang turns true at the
                // first bar that hits a limit.
                float price = 0;
                List<float> kuiShunList = new List<float>();
                string preOrderString = "";
                bool qingCang = false;
                for (int i = 0; i < timeList.Count; i++)
                {
                    if (textBlockListOut[i] == "买入")
                    {
                        if (preOrderString == "卖出")
                        {
                            // Scores a sell that is closed by this buy: the entry open minus this
                            // open, times dunShu, minus shouXuFei. For example, selling at 1.1050
                            // and buying at 1.1000 with dunShu 100000 and shouXuFei 2 gives 498.
                            kuiShunList.Add(dunShu * (price - openList[i]) - shouXuFei);
                        }
                        // Trades fill at the open of the signal bar, not the close, because the
                        // signal itself came from earlier closes.
                        price = openList[i];
                        preOrderString = "买入";
                    }
                    if (textBlockListOut[i] == "卖出")
                    {
                        if (preOrderString == "买入")
                        {
                            // Scores a buy that is closed by this sell. For example, a buy at
                            // 1.1000 and a sell at 1.0980 with dunShu 100000 and shouXuFei 2 gives
                            // -202.
                            kuiShunList.Add(dunShu * (openList[i] - price) - shouXuFei);
                        }
                        price = openList[i];
                        preOrderString = "卖出";
                    }
                    if (!qingCang)
                    {
                        // The count test fires when countOfOpen results exist. With countOfOpen 3,
                        // it fires on the bar that records the third result. If countOfOpen is 0
                        // or less, it fires on bar 0 because 0 > -1.
                        if (kuiShunList.Count > (countOfOpen - 1) || kuiShunList.Sum() < -maxKuiShunSum)
                        {
                            chuiZhiListOut[i] = 4;
                            // This replaces the label of the bar that completed the limit, after
                            // that label has already been tallied.
                            textBlockListOut[i] = "清仓";
                            preOrderString = "清仓";
                            qingCang = true;
                        }
                    }
                    else
                    {
                        // Every bar after the 清仓 mark is blanked. Its label is still read into the
                        // tally above before it is cleared, but no second mark can be set.
                        chuiZhiListOut[i] = -1;
                        textBlockListOut[i] = "";
                    }


                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed after display, so the caller gets no signal that the
                // outputs are incomplete.
                MessageBox.Show(ex.ToString());
            }
        }
        //上行方向，多单
        public static void JqbAvlXinHaoCreateForIbEurForNiShiGForUp(
            List<float> closeList,
            List<float> openList,
            List<uint> timeList,
            List<float> avlList,
            List<float> chuiZhiListOut,
            List<string> textBlockListOut,
            float panZhengQuBiLi, float shouXuFei, int countOfOpen, float kuiShunMaxBiLi, int dunShu)
        {
            // Long-only variant that buys on a dip. A buy fires when the close crosses down below
            // the lower line. 买单平 fires on a later cross up above the upper line, but only while a
            // buy is open.
            try
            {
                string strOrder = "";
                float avlValidate = closeList.Last() * panZhengQuBiLi;
                float maxKuiShunSum = 10000;
                maxKuiShunSum = closeList.Last() * dunShu * kuiShunMaxBiLi;
                for (int i = 0; i < timeList.Count; i++)
                {
                    chuiZhiListOut.Add(-1);
                    textBlockListOut.Add("");
                    if (i > 1)
                    {
                        // For example, with a lower line of 1.0989, a close of 1.0990 on bar i-2
                        // followed by 1.0985 on bar i-1 opens a buy on bar i.
                        if (closeList[i - 1] < avlList[i - 1] - avlValidate && closeList[i - 2] >= avlList[i - 2] - avlValidate && strOrder != "买入")
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "买入";
                            strOrder = "买入";
                        }

                        // Unlike the first method, the close test requires the state to be 买入. A
                        // cross up above the upper line with no open buy leaves the bar empty.
                        if (closeList[i - 1] > avlList[i - 1] + avlValidate && closeList[i - 2] <= avlList[i - 2] + avlValidate && strOrder == "买入")
                        {
                            chuiZhiListOut[i] = 0;
                            textBlockListOut[i] = "买单平";
                            strOrder = "买单平";
                        }

                    }
                    else
                    {
                        if (i == 1)
                        {

                        }
                    }

                }

                // The first pass here emits only "买入" and "买单平". A "买单平" closes the open buy
                // in this tally and records one trade result; the flat spell after it is no trade.
                float price = 0;
                List<float> kuiShunList = new List<float>();
                string preOrderString = "";
                bool qingCang = false;
                for (int i = 0; i < timeList.Count; i++)
                {
                    if (textBlockListOut[i] == "买入")
                    {
                        if (preOrderString == "卖出")
                        {
                            kuiShunList.Add(dunShu * (price - openList[i]) - shouXuFei);
                        }
                        price = openList[i];
                        preOrderString = "买入";
                    }
                    // 买单平 is scored like a sell. preOrderString takes the label itself, so the
                    // next 买入 records nothing and only reopens at its own open.
                    if (textBlockListOut[i] == "卖出" || textBlockListOut[i] == "买单平")
                    {
                        if (preOrderString == "买入")
                        {
                            kuiShunList.Add(dunShu * (openList[i] - price) - shouXuFei);
                        }
                        price = openList[i];
                        preOrderString = textBlockListOut[i];
                    }
                    if (!qingCang)
                    {
                        // This uses the same count and loss limits as the first method. Since only
                        // 买单平 bars add results here, countOfOpen counts completed buys.
                        if (kuiShunList.Count > (countOfOpen - 1) || kuiShunList.Sum() < -maxKuiShunSum)
                        {
                            chuiZhiListOut[i] = 4;
                            textBlockListOut[i] = "清仓";
                            preOrderString = "清仓";
                            qingCang = true;
                        }
                    }
                    else
                    {
                        chuiZhiListOut[i] = -1;
                        textBlockListOut[i] = "";
                    }


                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        //上行方向，多单带止损
        public static void JqbAvlXinHaoCreateForIbEurForNiShiGForUpZhiSun(
            List<float> closeList,
            List<float> openList,
            List<uint> timeList,
            List<float> avlList,
            List<float> chuiZhiListOut,
            List<string> textBlockListOut,
            float panZhengQuBiLi,
            float shouXuFei,
            int countOfOpen,
            float kuiShunMaxBiLi,
            int dunShu,
            float zhiShunBili)
        {
            // Adds a stop to the long variant. A buy whose open falls more than zhiShun below its
            // entry open is closed at once, and the signal block is then skipped for the rest of
            // the series.
            try
            {
                string strOrder = "";
                float avlValidate = closeList.Last() * panZhengQuBiLi;
                // The stop distance is also fixed from the last close. For example, 1.10 ×
                // zhiShunBili 0.005 gives 0.0055.
                float zhiShun = closeList.Last() * zhiShunBili;
                float maxKuiShunSum = 10000;
                maxKuiShunSum = closeList.Last() * dunShu * kuiShunMaxBiLi;
                // Bar index of the open buy's entry, or -1 when no buy is open. The stop measures
                // from openList at this index.
                int preIndex = -1;
                // Once true, the whole signal block is skipped. After the first stop, every later
                // bar stays -1 and empty.
                bool canOpen = false;
                for (int i = 0; i < timeList.Count; i++)
                {
                    chuiZhiListOut.Add(-1);
                    textBlockListOut.Add("");
                    if (i > 1)
                    {
                        if (!canOpen)
                        {
                            if (closeList[i - 1] < avlList[i - 1] - avlValidate && closeList[i - 2] >= avlList[i - 2] - avlValidate && strOrder != "买入")
                            {
                                chuiZhiListOut[i] = 1;
                                textBlockListOut[i] = "买入";
                                strOrder = "买入";
                                // Records the entry bar so that the stop test below can compare
                                // later opens against openList[preIndex].
                                preIndex = i;
                            }

                            if (closeList[i - 1] > avlList[i - 1] + avlValidate && closeList[i - 2] <= avlList[i - 2] + avlValidate && strOrder == "买入")
                            {
                                chuiZhiListOut[i] = 0;
                                textBlockListOut[i] = "买单平";
                                strOrder = "买单平";
                                // Resetting preIndex means the stop test cannot fire on a buy that
                                // the cross has already closed.
                                preIndex = -1;
                            }

                            // The stop runs after both cross tests on the same bar. On the entry
                            // bar itself chaZhi is 0, so it can fire there only if zhiShun is
                            // negative.
                            if (strOrder == "买入")
                            {
                                if (preIndex > -1)
                                {
                                    // For example, an entry open of 1.1000 and a current open of
                                    // 1.0940 give 0.0060, which exceeds 0.0055, so the bar becomes
                                    // 买单平 and signalling stops.
                                    float chaZhi = openList[preIndex] - openList[i];
                                    if (chaZhi > zhiShun)
                                    {
                                        chuiZhiListOut[i] = 0;
                                        textBlockListOut[i] = "买单平";
                                        strOrder = "买单平";
                                        preIndex = -1;
                                        canOpen = true;
                                    }
                                }
                            }

                        }


                    }
                    else
                    {
                        if (i == 1)
                        {

                        }
                    }

                }

                float price = 0;
                List<float> kuiShunList = new List<float>();
                string preOrderString = "";
                bool qingCang = false;
                for (int i = 0; i < timeList.Count; i++)
                {
                    if (textBlockListOut[i] == "买入")
                    {
                        if (preOrderString == "卖出")
                        {
                            kuiShunList.Add(dunShu * (price - openList[i]) - shouXuFei);
                        }
                        price = openList[i];
                        preOrderString = "买入";
                    }
                    if (textBlockListOut[i] == "卖出" || textBlockListOut[i] == "买单平")
                    {
                        if (preOrderString == "买入")
                        {
                            kuiShunList.Add(dunShu * (openList[i] - price) - shouXuFei);
                        }
                        price = openList[i];
                        preOrderString = textBlockListOut[i];
                    }
                    // Liquidation works as in the methods above. A stop close counts as one
                    // completed buy here.
                    if (!qingCang)
                    {
                        if (kuiShunList.Count > (countOfOpen - 1) || kuiShunList.Sum() < -maxKuiShunSum)
                        {
                            chuiZhiListOut[i] = 4;
                            textBlockListOut[i] = "清仓";
                            preOrderString = "清仓";
                            qingCang = true;
                        }
                    }
                    else
                    {
                        chuiZhiListOut[i] = -1;
                        textBlockListOut[i] = "";
                    }


                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        //上行方向，多单带止损
        public static void JqbAvlXinHaoCreateForIbEurForNiShiGForUpZhiSunYinLiMax(
            List<float> closeList,
            List<float> openList,
            List<uint> timeList,
            List<float> avlList,
            List<float> chuiZhiListOut,
            List<string> textBlockListOut,
            float panZhengQuBiLi,
            float shouXuFei,
            int countOfOpen,
            float kuiShunMaxBiLi,
            int dunShu,
            float zhiShunBili)
        {
            // Long variant with a stop and a giveback exit. While a buy is open, it closes if the
            // close stays above the upper line but the latest gain has dropped below 80% of the
            // best gain since entry, or if the close crosses back down below the upper line.
            try
            {
                string strOrder = "";
                float avlValidate = closeList.Last() * panZhengQuBiLi;
                float zhiShun = closeList.Last() * zhiShunBili;
                float maxKuiShunSum = 10000;
                maxKuiShunSum = closeList.Last() * dunShu * kuiShunMaxBiLi;
                int preIndex = -1;
                bool canOpen = false;
                for (int i = 0; i < timeList.Count; i++)
                {
                    chuiZhiListOut.Add(-1);
                    textBlockListOut.Add("");
                    if (i > 1)
                    {
                        if (!canOpen)
                        {
                            if (closeList[i - 1] < avlList[i - 1] - avlValidate && closeList[i - 2] >= avlList[i - 2] - avlValidate && strOrder != "买入")
                            {
                                chuiZhiListOut[i] = 1;
                                textBlockListOut[i] = "买入";
                                strOrder = "买入";
                                preIndex = i;
                            }
                            // The preIndex < i test matters because the buy test above may have
                            // just set preIndex to i. The loop below would then add nothing, and
                            // Last() on an empty list would throw.
                            if (preIndex > -1 && preIndex < i)
                            {

                                List<float> chaZhiList = new List<float>();
                                for (int j = preIndex; j < i; j++)
                                {
                                    // Each entry is one bar's close minus the entry open, from the
                                    // entry bar up to bar i-1, so the list measures the gain so
                                    // far against the price paid.
                                    chaZhiList.Add(closeList[j] - openList[preIndex]);
                                }

                                // For example, gains of 0.002, 0.005 and 0.003 give 0.003 / 0.005
                                // = 0.6, which is below 0.8, so the first branch fires if the
                                // close is above the upper line. When every gain is negative, the
                                // ratio is above 1 and that branch stays off. A zero peak divides
                                // to infinity or NaN rather than throwing.
                                if ((closeList[i - 1] > avlList[i - 1] + avlValidate && chaZhiList.Last() / chaZhiList.Max() < 0.8f && strOrder == "买入") || (closeList[i - 1] < avlList[i - 1] + avlValidate && closeList[i - 2] >= avlList[i - 2] + avlValidate && strOrder == "买入"))
                                {
                                    chuiZhiListOut[i] = 0;
                                    textBlockListOut[i] = "买单平";
                                    strOrder = "买单平";
                                    preIndex = -1;
                                }
                            }


                            if (strOrder == "买入")
                            {
                                if (preIndex > -1)
                                {
                                    // The stop uses opens, while the exits above use closes. The
                                    // stop runs last, so it can still fire on a bar where the
                                    // giveback exit did not.
                                    float chaZhi = openList[preIndex] - openList[i];
                                    if (chaZhi > zhiShun)
                                    {
                                        chuiZhiListOut[i] = 0;
                                        textBlockListOut[i] = "买单平";
                                        strOrder = "买单平";
                                        preIndex = -1;
                                        canOpen = true;
                                    }
                                }
                            }

                        }


                    }
                    else
                    {
                        if (i == 1)
                        {

                        }
                    }

                }

                float price = 0;
                List<float> kuiShunList = new List<float>();
                string preOrderString = "";
                bool qingCang = false;
                for (int i = 0; i < timeList.Count; i++)
                {
                    if (textBlockListOut[i] == "买入")
                    {
                        if (preOrderString == "卖出")
                        {
                            kuiShunList.Add(dunShu * (price - openList[i]) - shouXuFei);
                        }
                        price = openList[i];
                        preOrderString = "买入";
                    }
                    if (textBlockListOut[i] == "卖出" || textBlockListOut[i] == "买单平")
                    {
                        if (preOrderString == "买入")
                        {
                            kuiShunList.Add(dunShu * (openList[i] - price) - shouXuFei);
                        }
                        price = openList[i];
                        preOrderString = textBlockListOut[i];
                    }
                    if (!qingCang)
                    {
                        if (kuiShunList.Count > (countOfOpen - 1) || kuiShunList.Sum() < -maxKuiShunSum)
                        {
                            chuiZhiListOut[i] = 4;
                            textBlockListOut[i] = "清仓";
                            preOrderString = "清仓";
                            qingCang = true;
                        }
                    }
                    else
                    {
                        chuiZhiListOut[i] = -1;
                        textBlockListOut[i] = "";
                    }


                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Bar 1 is seeded with a buy. After that, the crosses emit "卖单平" and "卖出". In the trade
        /// tally below, a "卖单平" closes the open sell and records one trade result.
        /// </summary>
        public static void JqbAvlXinHaoCreateForIbEurForNiShiGForUpYinKuiMax(
                   List<float> closeList,
                   List<float> openList,
                   List<uint> timeList,
                   List<float> avlList,
                   List<float> chuiZhiListOut,
                   List<string> textBlockListOut,
                   float panZhengQuBiLi, float shouXuFei, int countOfOpen, float kuiShunMaxBiLi, int dunShu)
        {
            try
            {
                string strOrder = "";
                float avlValidate = closeList.Last() * panZhengQuBiLi;
                float maxKuiShunSum = 10000;
                maxKuiShunSum = closeList.Last() * dunShu * kuiShunMaxBiLi;
                for (int i = 0; i < timeList.Count; i++)
                {
                    chuiZhiListOut.Add(-1);
                    textBlockListOut.Add("");
                    if (i > 1)
                    {
                        // For example, with a band of 0.0011, the lower line sits 0.00132 below
                        // avl. This test only blocks a repeat 卖单平, so it can also fire directly
                        // after the bar-1 买入.
                        if (closeList[i - 1] > avlList[i - 1] - avlValidate * 1.2f && closeList[i - 2] <= avlList[i - 2] - avlValidate * 1.2f && strOrder != "卖单平")
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "卖单平";
                            strOrder = "卖单平";
                        }

                        // Blocking only a repeat 卖出 lets a sell follow either the seeded buy or a
                        // 卖单平.
                        if (closeList[i - 1] < avlList[i - 1] + avlValidate && closeList[i - 2] >= avlList[i - 2] + avlValidate && strOrder != "卖出")
                        {
                            chuiZhiListOut[i] = 0;
                            textBlockListOut[i] = "卖出";
                            strOrder = "卖出";
                        }

                    }
                    else
                    {
                        if (i == 1)
                        {
                            // Bars before 2 have no crossing test. The seed ensures the tally
                            // starts with a priced buy at openList[1].
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "买入";
                            strOrder = "买入";
                        }

                    }

                }

                float price = 0;
                List<float> kuiShunList = new List<float>();
                string preOrderString = "";
                bool qingCang = false;
                for (int i = 0; i < timeList.Count; i++)
                {
                    // Both labels reset price to this open and become preOrderString. A 卖单平 that
                    // follows 买入 therefore records nothing and just moves the reference price.
                    if (textBlockListOut[i] == "买入" || textBlockListOut[i] == "卖单平")
                    {
                        if (preOrderString == "卖出")
                        {
                            kuiShunList.Add(dunShu * (price - openList[i]) - shouXuFei);
                        }
                        price = openList[i];
                        preOrderString = textBlockListOut[i];
                    }
                    if (textBlockListOut[i] == "卖出")
                    {
                        // Only a sell that directly follows the seeded 买入 scores that buy. A 卖出
                        // after 卖单平 opens a new sell without recording a result.
                        if (preOrderString == "买入")
                        {
                            kuiShunList.Add(dunShu * (openList[i] - price) - shouXuFei);
                        }
                        price = openList[i];
                        preOrderString = "卖出";
                    }
                    if (!qingCang)
                    {
                        // Once countOfOpen results exist or the loss limit is crossed, that bar
                        // becomes 清仓 and every later bar is blanked, as in the other tally passes.
                        if (kuiShunList.Count > (countOfOpen - 1) || kuiShunList.Sum() < -maxKuiShunSum)
                        {
                            chuiZhiListOut[i] = 4;
                            textBlockListOut[i] = "清仓";
                            preOrderString = "清仓";
                            qingCang = true;
                        }
                    }
                    else
                    {
                        chuiZhiListOut[i] = -1;
                        textBlockListOut[i] = "";
                    }


                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        //下行方向，空单
        public static void JqbAvlXinHaoCreateForIbEurForNiShiGForDown(
         List<float> closeList,
         List<float> openList,
         List<uint> timeList,
         List<float> avlList,
         List<float> chuiZhiListOut,
         List<string> textBlockListOut,
         float panZhengQuBiLi, float shouXuFei, int countOfOpen, float kuiShunMaxBiLi, int dunShu)
        {
            // Short-only variant with no tally pass. Its only outputs are the two lists, and
            // maxKuiShunSum plays no part in them.
            try
            {
                string strOrder = "";
                float avlValidate = closeList.Last() * panZhengQuBiLi;
                float maxKuiShunSum = 10000;
                maxKuiShunSum = closeList.Last() * dunShu * kuiShunMaxBiLi;
                for (int i = 0; i < timeList.Count; i++)
                {
                    chuiZhiListOut.Add(-1);
                    textBlockListOut.Add("");
                    if (i > 1)
                    {
                        // Closes an open sell when the close crosses up through avl minus 1.2
                        // times the band. For example, with avl 1.1000 and band 0.0011, the line
                        // is 1.09868.
                        if (closeList[i - 1] > avlList[i - 1] - avlValidate * 1.2f && closeList[i - 2] <= avlList[i - 2] - avlValidate * 1.2f && strOrder == "卖出")
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "卖单平";
                            strOrder = "卖单平";
                        }
                        // Opens a sell on a cross down through the upper line whenever no sell is
                        // open, including right after a 卖单平.
                        if (closeList[i - 1] < avlList[i - 1] + avlValidate && closeList[i - 2] >= avlList[i - 2] + avlValidate && strOrder != "卖出")
                        {
                            chuiZhiListOut[i] = 0;
                            textBlockListOut[i] = "卖出";
                            strOrder = "卖出";
                        }

                    }
                    else
                    {
                        if (i == 1)
                        {
                            // Bar 1 is labelled 卖出 but keeps code -1. The state still counts as an
                            // open sell, so the first 卖单平 can fire from bar 2.
                            textBlockListOut[i] = "卖出";
                            strOrder = "卖出";
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        public static void JqbAvlXinHaoCreateForIbEurForNiShiGForDownZhiShun(
         List<float> closeList,
         List<float> openList,
         List<uint> timeList,
         List<float> avlList,
         List<float> chuiZhiListOut,
         List<string> textBlockListOut,
         float panZhengQuBiLi, float shouXuFei, int countOfOpen, float kuiShunMaxBiLi, int dunShu, float zhiShunBiLi)
        {
            // Short variant with a stop. A sell opened by a cross is closed as soon as the open
            // rises more than zhiShun above its entry open, and from then on nothing more is
            // emitted.
            try
            {
                string strOrder = "";
                float avlValidate = closeList.Last() * panZhengQuBiLi;
                float zhiShun = closeList.Last() * zhiShunBiLi;
                float maxKuiShunSum = 10000;
                maxKuiShunSum = closeList.Last() * dunShu * kuiShunMaxBiLi;
                int preIndex = -1;
                bool canOpen = false;
                for (int i = 0; i < timeList.Count; i++)
                {
                    chuiZhiListOut.Add(-1);
                    textBlockListOut.Add("");
                    if (i > 1)
                    {
                        if (!canOpen)
                        {
                            if (closeList[i - 1] > avlList[i - 1] - avlValidate * 1.2f && closeList[i - 2] <= avlList[i - 2] - avlValidate * 1.2f && strOrder == "卖出")
                            {
                                chuiZhiListOut[i] = 1;
                                textBlockListOut[i] = "卖单平";
                                strOrder = "卖单平";
                                // Clearing preIndex here keeps the stop below from measuring
                                // against a sell that is already closed.
                                preIndex = -1;
                            }
                            if (closeList[i - 1] < avlList[i - 1] + avlValidate && closeList[i - 2] >= avlList[i - 2] + avlValidate && strOrder != "卖出")
                            {
                                chuiZhiListOut[i] = 0;
                                textBlockListOut[i] = "卖出";
                                strOrder = "卖出";
                                // Only sells opened by this cross set preIndex. The seeded sell on
                                // bar 1 leaves it at -1, so the stop never guards that first sell.
                                preIndex = i;
                            }

                            if (strOrder == "卖出")
                            {
                                if (preIndex > -1)
                                {
                                    // For example, an entry open of 1.1000, a current open of
                                    // 1.1060 and a zhiShun of 0.0055 give 0.0060 > 0.0055, so the
                                    // bar becomes 卖单平 with code 1 and canOpen stops all later
                                    // signals.
                                    float chaZhi = openList[i] - openList[preIndex];
                                    if (chaZhi > zhiShun)
                                    {
                                        chuiZhiListOut[i] = 1;
                                        textBlockListOut[i] = "卖单平";
                                        strOrder = "卖单平";
                                        preIndex = -1;
                                        canOpen = true;
                                    }
                                }
                            }
                        }


                    }
                    else
                    {
                        if (i == 1)
                        {
                            textBlockListOut[i] = "卖出";
                            strOrder = "卖出";
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        public static void JqbAvlXinHaoCreateForIbEurForNiShiGForDownZhiShunWithOutAvl(
       List<float> closeList,
       List<float> openList,
       List<uint> timeList,
       List<float> avlList,
       List<float> chuiZhiListOut,
       List<string> textBlockListOut,
       float panZhengQuBiLi, float shouXuFei, int countOfOpen, float kuiShunMaxBiLi, int dunShu, float zhiShunBiLi)
        {
            // Ignores avlList and the band entirely. The seeded sell on bar 1 is held until the
            // open rises more than zhiShun above openList[1], which gives at most one 卖单平 in the
            // whole series.
            try
            {
                string strOrder = "";
                float avlValidate = closeList.Last() * panZhengQuBiLi;
                float zhiShun = closeList.Last() * zhiShunBiLi;
                float maxKuiShunSum = 10000;
                maxKuiShunSum = closeList.Last() * dunShu * kuiShunMaxBiLi;
                int preIndex = -1;
                bool canOpen = false;
                for (int i = 0; i < timeList.Count; i++)
                {
                    chuiZhiListOut.Add(-1);
                    textBlockListOut.Add("");
                    if (i > 1)
                    {
                        if (!canOpen)
                        {
                            if (strOrder == "卖出")
                            {
                                if (preIndex > -1)
                                {
                                    // The reference is always openList[1]. For example, an open of
                                    // 1.1000 there and 1.1060 later, with a zhiShun of 0.0055,
                                    // close the sell on that later bar.
                                    float chaZhi = openList[i] - openList[preIndex];
                                    if (chaZhi > zhiShun)
                                    {
                                        chuiZhiListOut[i] = 1;
                                        textBlockListOut[i] = "卖单平";
                                        strOrder = "卖单平";
                                        preIndex = -1;
                                        canOpen = true;
                                    }
                                }
                            }
                        }


                    }
                    else
                    {
                        if (i == 1)
                        {
                            textBlockListOut[i] = "卖出";
                            strOrder = "卖出";
                            // Setting preIndex to 1 arms the stop test from bar 2 on. Without it,
                            // the test would never run.
                            preIndex = 1;
                        }
                    }

                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        public static void JqbAvlXinHaoCreateForIbEurForNiShiGForDownZhiShunWithOutAvlZhiYin(
       List<float> closeList,
       List<float> openList,
       List<uint> timeList,
       List<float> avlList,
       List<float> chuiZhiListOut,
       List<string> textBlockListOut,
       float panZhengQuBiLi, float shouXuFei, int countOfOpen, float kuiShunMaxBiLi, int dunShu, float zhiShunBiLi)
        {
            // Like the variant before, but the seeded sell also closes when the open falls more
            // than zhiShun below openList[1]. Whichever move comes first ends all signalling.
            try
            {
                string strOrder = "";
                float avlValidate = closeList.Last() * panZhengQuBiLi;
                float zhiShun = closeList.Last() * zhiShunBiLi;
                float maxKuiShunSum = 10000;
                maxKuiShunSum = closeList.Last() * dunShu * kuiShunMaxBiLi;
                int preIndex = -1;
                bool canOpen = false;
                for (int i = 0; i < timeList.Count; i++)
                {
                    chuiZhiListOut.Add(-1);
                    textBlockListOut.Add("");
                    if (i > 1)
                    {
                        if (!canOpen)
                        {
                            // chaZhi is shared by both tests only as scratch space. Each test
                            // assigns it before reading it.
                            float chaZhi = 0;
                            if (strOrder == "卖出")
                            {
                                if (preIndex > -1)
                                {
                                    // This is the rise test. For example, 1.1000 at bar 1 and
                                    // 1.1060 now with a zhiShun of 0.0055 close the sell.
                                    chaZhi = openList[i] - openList[preIndex];
                                    if (chaZhi > zhiShun)
                                    {
                                        chuiZhiListOut[i] = 1;
                                        textBlockListOut[i] = "卖单平";
                                        strOrder = "卖单平";
                                        preIndex = -1;
                                        canOpen = true;
                                    }
                                }
                            }
                            // This second test runs only if the first left the state as 卖出. A bar
                            // that closed on the rise is not tested again.
                            if (strOrder == "卖出")
                            {
                                if (preIndex > -1)
                                {
                                    // This is the fall test. For example, 1.1000 at bar 1 and
                                    // 1.0940 now give 0.0060 > 0.0055, which also yields 卖单平 and
                                    // locks out later bars.
                                    chaZhi = openList[preIndex] - openList[i];
                                    if (chaZhi > zhiShun)
                                    {
                                        chuiZhiListOut[i] = 1;
                                        textBlockListOut[i] = "卖单平";
                                        strOrder = "卖单平";
                                        preIndex = -1;
                                        canOpen = true;
                                    }
                                }
                            }
                        }


                    }
                    else
                    {
                        if (i == 1)
                        {
                            textBlockListOut[i] = "卖出";
                            strOrder = "卖出";
                            preIndex = 1;
                        }
                    }

                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        public static void JqbAvlXinHaoCreateForIbEurForNiShiGForDownZhiShunYinLiMax(
   List<float> closeList,
   List<float> openList,
   List<uint> timeList,
   List<float> avlList,
   List<float> chuiZhiListOut,
   List<string> textBlockListOut,
   float panZhengQuBiLi, float shouXuFei, int countOfOpen, float kuiShunMaxBiLi, int dunShu, float zhiShunBiLi)
        {
            // Short variant with a giveback exit and a stop. An open sell closes when the close
            // stays below the lower line but its gain has dropped below 80% of its best, or when
            // the close crosses back up through the lower line. A rise past zhiShun stops and
            // locks.
            try
            {
                string strOrder = "";
                float avlValidate = closeList.Last() * panZhengQuBiLi;
                float zhiShun = closeList.Last() * zhiShunBiLi;
                float maxKuiShunSum = 10000;
                maxKuiShunSum = closeList.Last() * dunShu * kuiShunMaxBiLi;
                int preIndex = -1;
                bool canOpen = false;
                for (int i = 0; i < timeList.Count; i++)
                {
                    chuiZhiListOut.Add(-1);
                    textBlockListOut.Add("");
                    if (i > 1)
                    {
                        if (!canOpen)
                        {
                            // When this block runs, preIndex is always below i, because the entry
                            // test below sets it to i only after this block. The list therefore
                            // always has at least one value. The i > 1 test is already ensured by
                            // the outer branch.
                            if (preIndex > -1 && i > 1)
                            {

                                List<float> chaZhiList = new List<float>();
                                for (int j = preIndex; j < i; j++)
                                {
                                    // For a sell, the gain on each bar is the entry open minus
                                    // that bar's close, from the entry bar up to bar i-1.
                                    chaZhiList.Add(openList[preIndex] - closeList[j]);
                                }

                                // For example, gains of 0.004, 0.006 and 0.003 give 0.5, which is
                                // below 0.8. With the close under avl minus 1.2 times the band,
                                // the sell closes. The second branch is the plain cross up through
                                // that same line.
                                if ((closeList[i - 1] < avlList[i - 1] - avlValidate * 1.2f && chaZhiList.Last() / chaZhiList.Max() < 0.8f && strOrder == "卖出") || (closeList[i - 1] > avlList[i - 1] - avlValidate * 1.2f && closeList[i - 2] <= avlList[i - 2] - avlValidate * 1.2f && strOrder == "卖出"))
                                {
                                    chuiZhiListOut[i] = 1;
                                    textBlockListOut[i] = "卖单平";
                                    strOrder = "卖单平";
                                    preIndex = -1;
                                }
                            }
                            if (closeList[i - 1] < avlList[i - 1] + avlValidate && closeList[i - 2] >= avlList[i - 2] + avlValidate && strOrder != "卖出")
                            {
                                chuiZhiListOut[i] = 0;
                                textBlockListOut[i] = "卖出";
                                strOrder = "卖出";
                                // A new cross down through the upper line reopens a sell at bar i.
                                // The giveback list for it starts from the next bar.
                                preIndex = i;
                            }

                            if (strOrder == "卖出")
                            {
                                if (preIndex > -1)
                                {
                                    // The stop is tested after the exits and the entry. On an
                                    // entry bar chaZhi is 0, so it cannot fire there while zhiShun
                                    // is non-negative.
                                    float chaZhi = openList[i] - openList[preIndex];
                                    if (chaZhi > zhiShun)
                                    {
                                        chuiZhiListOut[i] = 1;
                                        textBlockListOut[i] = "卖单平";
                                        strOrder = "卖单平";
                                        preIndex = -1;
                                        canOpen = true;
                                    }
                                }
                            }
                        }


                    }
                    else
                    {
                        if (i == 1)
                        {
                            textBlockListOut[i] = "卖出";
                            strOrder = "卖出";
                            // The seeded sell is labelled on bar 1, but both its giveback and its
                            // stop measure from openList[0].
                            preIndex = 0;
                        }
                    }

                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        //布林策略，盘整后带宽突破阈值时开仓，价格回到中线附近时平仓
        public static void JqbBuLinXinHaoCreateZhiShunYinLiMax(
     List<float> closeList, int nSecond,
     List<float> midList, List<float> upList, List<float> downList, List<float> upSubDownList,
     List<uint> timeList,
   List<float> chuiZhiListOut,
   List<string> textBlockListOut,
   float panZhengQuBiLi, float shouXuFei, int countOfOpen, float kuiShunMaxBiLi, int dunShu, float zhiShunBiLi, int nForPanZhengQuNum, float upFaZhi, float panZhengMin, int nForPanZhengQuNum2, float upFaZhi2, float upPanZhengBeiShu)
        {
            // Bollinger-style variant. A position opens through JqbBoolOrderOpen when the band
            // width (upSubDownList) crosses up through upFaZhi after a quiet spell. It closes when
            // the close crosses back to the middle line or the series nears its end.
            try
            {
                string strOrder = "";
                // Here the band is a margin around midList rather than around avl. It is also
                // fixed from the last close.
                float avlValidate = closeList.Last() * panZhengQuBiLi;
                float zhiShun = closeList.Last() * zhiShunBiLi;

                int preIndex = -1;


                for (int i = 0; i < timeList.Count; i++)
                {
                    chuiZhiListOut.Add(-1);
                    textBlockListOut.Add("");

                    // The warm-up skips the first nSecond + nForPanZhengQuNum bars so that the
                    // lookback indexes i - j and i - 1 stay at 0 or more. If both are 0, bar 0
                    // reads index -1 and the catch ends the run.
                    if (i < nSecond + nForPanZhengQuNum)
                    {
                        continue;
                    }

                    // Unlike the avl methods, this tests the current bar i. For example, with
                    // upFaZhi 0.01, widths of 0.009 then 0.011 trigger on the bar with 0.011.
                    if (upSubDownList[i] >= upFaZhi && upSubDownList[i - 1] < upFaZhi)
                    {
                        bool bcontinue = false;
                        // The lookback covers bars i down to i - nForPanZhengQuNum + 1. A single
                        // bar narrower than panZhengMin is enough to allow an entry. For example,
                        // with n 5 and panZhengMin 0.002, one width of 0.0015 among the last five
                        // qualifies.
                        for (int j = 0; j < nForPanZhengQuNum; j++)
                        {
                            if (upSubDownList[i - j] < panZhengMin)
                            {
                                bcontinue = true;
                            }
                        }

                        if (bcontinue)
                        {
                            // strOrder and preIndex are passed by ref, so the exit tests below
                            // read whatever state the call leaves on this same bar.
                            JqbBoolOrderOpen(closeList, midList, chuiZhiListOut, textBlockListOut, ref strOrder, ref preIndex, i);
                        }



                    }

                    if (strOrder == "买入")
                    {
                        // A long closes when the close drops to or below mid plus the band, having
                        // been above it on the previous bar. The i > Count - 10 test also forces a
                        // close on the final nine bars; with 100 bars, these are bars 91 to 99.
                        if ((closeList[i] <= midList[i] + avlValidate && closeList[i - 1] > midList[i - 1] + avlValidate) || i > timeList.Count - 10)
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "买单平";
                            strOrder = "买单平";
                            preIndex = -1;
                        }
                    }
                    if (strOrder == "卖出")
                    {
                        // This mirrors the long exit for a short, on a cross up to mid minus the
                        // band. Both exits use code 1, so the label alone tells them apart.
                        if ((closeList[i] >= midList[i] - avlValidate && closeList[i - 1] < midList[i - 1] - avlValidate) || i > timeList.Count - 10)
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "卖单平";
                            strOrder = "卖单平";
                            preIndex = -1;
                        }
                    }

                }


            }
            catch (Exception ex)
            {
                // As in the other methods, the error is shown and swallowed, and the output lists
                // keep the bars added before the failure.
                MessageBox.Show(ex.ToString());
            }
        }


    }
}
