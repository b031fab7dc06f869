/*
 * Turns per-bar price and band series into chart trade signals. Each public method walks the bars
 * in order and appends one marker and one label per bar to the output lists. It writes an open or
 * close signal at bar i from tests on bars i-1 and i-2. A local label carries the position from
 * bar to bar, so a side opens only when not already held, closes only while held, and flips
 * directly to the other side. The private helpers choose the side of an open from a close against
 * the middle band.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EldeLio;
using ObrivexOrder;
using SolbeTix;
using System.Windows;


namespace fenmemex
{
    public partial class BrineDorClass1
    {

    #region "调控指数"

        /// <summary>
        /// Opens when the upSubDownList value crosses up through upFaZhi from bar i-2 to bar i-1
        /// after a quiet stretch, takes the side from the previous close against the middle band,
        /// and closes when the previous close crosses back through the middle band offset by
        /// boDongStd. All series must be at least timeList.Count long, and the output lists should
        /// start empty because the loop writes to them by index i after appending.
        /// </summary>
        public static void JqbBuLinXinHaoCreateZhiShunYinLiMaxForTiaoKongIndex(
                                    List<float> closeList, int nSecond, List<float> midList, List<float> upList, List<float> downList, List<float> upSubDownList,
                                    List<uint> timeList, List<float> chuiZhiListOut, List<string> textBlockListOut,
                                    float panZhengQuBiLi, float shouXuFei, int countOfOpen, float kuiShunMaxBiLi, int dunShu, float zhiShunBiLi,
                                    int nForPanZhengQuNum, float upFaZhi, float panZhengMin, int nForPanZhengQuNum2, float upFaZhi2, float upPanZhengBeiShu)
        {

            try
            {
                // Position label shared across bars: empty before any open, then the latest open
                // or close label; every open and close test compares against it.
                string xinHaoLast = "";

                //波动率计算的
                float boDongStd = closeList.Last() * panZhengQuBiLi;

                //设置止盈点
                float zhiYingPoint = closeList.Last() * zhiShunBiLi;
                // Bar of the current open, set when a position opens and reset to -1 when it
                // closes.
                int indexForOpened = -1;
                for (int i = 0; i < timeList.Count; i++)
                {
                    // Each bar first gets a -1 marker and an empty label, so both output lists
                    // grow to timeList.Count entries and the later writes by index i land on this
                    // bar.
                    chuiZhiListOut.Add(-1);
                    textBlockListOut.Add("");
                    //前后particalNum数据不计算
                    if (i < nSecond + nForPanZhengQuNum)
                    {
                        // The skip also guards the i-1 and i-2 lookups below; if nSecond +
                        // nForPanZhengQuNum is below 2, the first processed bar reads index -1 and
                        // the exception handler ends the walk.
                        continue;
                    }

                    // Upward crossing of upFaZhi: with upFaZhi 0.03, values 0.028 at i-2 and 0.031
                    // at i-1 pass, while 0.031 at both bars does not, so one crossing triggers at
                    // most one check.
                    if (upSubDownList[i - 1] >= upFaZhi && upSubDownList[i - 2] < upFaZhi)
                    {
                        bool b = false;
                        // Checks indices i down to i-nForPanZhengQuNum+1, which includes the
                        // current bar i. One value below panZhengMin is enough, so with
                        // nForPanZhengQuNum 5 a single low reading among those five bars allows
                        // the open. A count of 0 or less leaves b false and blocks opening.
                        for (int j = 0; j < nForPanZhengQuNum; j++)
                        {
                            if (upSubDownList[i - j] < panZhengMin)
                            {
                                b = true;
                            }
                        }
                        if (b)
                        {
                            // Buys if the previous close is at or above the middle band, otherwise
                            // sells; an opposite position already held is reversed in place.
                            JqbBoolOrderOpenForTiaoKongIndex(closeList, midList, chuiZhiListOut, textBlockListOut, ref xinHaoLast, ref indexForOpened, i);
                        }
                    }



                    //中轨平仓
                    if (xinHaoLast == "买入")
                    {
                        // Closes the buy when the previous close drops through mid + boDongStd
                        // between bars i-2 and i-1. boDongStd comes from the final close, so every
                        // bar uses the same offset: a last close of 4000 with panZhengQuBiLi 0.001
                        // gives 4.
                        if (closeList[i - 1] <= midList[i - 1] + boDongStd && closeList[i - 2] > midList[i - 2] + boDongStd)
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "买单平";
                            xinHaoLast = "买单平";
                            indexForOpened = -1;
                        }

                        // With 100 bars this covers i = 91 to 99. Because this runs after the open
                        // test in the same iteration, a buy opened on one of these bars is
                        // relabelled as closed at once.
                        if (i > timeList.Count - 10)//强制平仓
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "买单平";
                            xinHaoLast = "买单平";
                            indexForOpened = -1;
                        }

                    }
                    if (xinHaoLast == "卖出")
                    {
                        // Mirror of the buy close: the previous close rises through mid -
                        // boDongStd.
                        if (closeList[i - 1] >= midList[i - 1] - boDongStd && closeList[i - 2] < midList[i - 2] - boDongStd)
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "卖单平";
                            xinHaoLast = "卖单平";
                            indexForOpened = -1;
                        }

                        // Same forced close over the last nine bars for sells.
                        if (i > timeList.Count - 10)//强制平仓
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "卖单平";
                            xinHaoLast = "卖单平";
                            indexForOpened = -1;
                        }


                    }



                }
            }
            catch (Exception ex)
            {

                // An empty closeList makes Last throw, and a short series gives an out-of-range
                // index; either ends the whole run, and entries appended before the failure stay
                // in the output lists.
                MessageBox.Show(ex.ToString());
            }



        }

    #endregion

    #region "new"

        /// <summary>
        /// Breakout variant using bar shape. It buys when bar i-1 opened above the middle band and
        /// closed far enough above the upper band, with a wide range and a large body, while
        /// upSubDownList stays under upSubDownZhiMin; sells mirror this below the lower band. A
        /// position closes when the previous close crosses back inside a level set between the
        /// outer band and the middle band.
        /// </summary>
        public static void JqbBuLinXinHaoCreatNew1(List<float> closeList, List<float> openlist, List<float> highlist, List<float> lowlist,
                                    int nSecond, List<float> midList, List<float> upList, List<float> downList, List<float> upSubDownList,
                                    List<uint> timeList, List<float> chuiZhiListOut, List<string> textBlockListOut,
                                    float panZhengQuBiLi, float shouXuFei, int countOfOpen, float kuiShunMaxBiLi, int dunShu, float zhiShunBiLi,
                                    int nForPanZhengQuNum, float upFaZhi, float panZhengMin, int nForPanZhengQuNum2, float upFaZhi2, float upPanZhengBeiShu,
                                    float closeSubUpPointMinBiLi, float highSubLowPointMinBiLi, float closeSubOpenStdBeiShu, float upSubDownZhiMin, float upMidJuLiBiLiForClose)
        {
            try
            {
                string xinHaoLast = "";

                //波动率计算的
                float boDongStd = closeList.Last() * panZhengQuBiLi;

                //设置止盈点
                float zhiYingPoint = closeList.Last() * zhiShunBiLi;
                int indexForOpened = -1;
                for (int i = 0; i < timeList.Count; i++)
                {
                    chuiZhiListOut.Add(-1);
                    textBlockListOut.Add("");
                    //前后particalNum数据不计算
                    if (i < nSecond + nForPanZhengQuNum)
                    {
                        continue;
                    }

                    ////开仓
                    if (openlist[i - 1] > midList[i - 1] && closeList[i-1] > upList[i - 1]
                        && (closeList[i - 1] - upList[i - 1]) / closeList[i - 1] > closeSubUpPointMinBiLi
                        && (highlist[i - 1] - lowlist[i-1])/lowlist[i-1]>highSubLowPointMinBiLi
                        && closeList[i-1]-openlist[i-1] > closeSubOpenStdBeiShu*(upList[i-1]-downList[i-1])/4
                        && upSubDownList[i-1]<upSubDownZhiMin)
                    {
                        // Buy tests, all on bar i-1: (close - up)/close above
                        // closeSubUpPointMinBiLi, (high - low)/low above highSubLowPointMinBiLi,
                        // and a body larger than closeSubOpenStdBeiShu quarters of the band width.
                        // With up 102 and down 98 the width is 4 and a quarter is 1, so a
                        // multiplier of 0.5 needs the close to beat the open by more than 0.5.
                        if (xinHaoLast != "买入")
                        {
                            // Opens only when the hour of bar i's time is 10 or later or earlier
                            // than 4, so bars stamped 4:00 through 9:59 never open.
                            if (ObrivexConvert.ConvertTimeToDateTime(timeList[i]).Hour > 9 || ObrivexConvert.ConvertTimeToDateTime(timeList[i]).Hour < 4)
                            {
                                chuiZhiListOut[i] = 1;
                                textBlockListOut[i] = "买入";
                                xinHaoLast = "买入";
                                indexForOpened = i;
                            }
                        }

                    }
                    // Sell mirror: open below the middle band, close under the lower band by the
                    // same ratio of the close, the same range and band-width limits, and a falling
                    // body of the same size. Sells write marker 0, while buys and both kinds of
                    // close write 1, so the label tells them apart.
                    if (openlist[i - 1] < midList[i - 1] && closeList[i - 1] < downList[i - 1]
                        && (downList[i - 1] - closeList[i - 1]) / closeList[i - 1] > closeSubUpPointMinBiLi
                        && (highlist[i - 1] - lowlist[i - 1]) / lowlist[i - 1] > highSubLowPointMinBiLi
                        && openlist[i - 1]-closeList[i-1] > closeSubOpenStdBeiShu * (upList[i - 1] - downList[i - 1]) / 4
                        && upSubDownList[i-1] < upSubDownZhiMin)
                    {
                        if (xinHaoLast != "卖出")
                        {
                            if (ObrivexConvert.ConvertTimeToDateTime(timeList[i]).Hour > 9 || ObrivexConvert.ConvertTimeToDateTime(timeList[i]).Hour < 4)
                            {
                                chuiZhiListOut[i] = 0;
                                textBlockListOut[i] = "卖出";
                                xinHaoLast = "卖出";
                                indexForOpened = i;
                            }


                        }

                    }


                    //中轨平仓
                    if (xinHaoLast == "买入")
                    {
                        // The close level sits upMidJuLiBiLiForClose of the upper-to-middle
                        // distance below the upper band. With up 102, mid 100 and fraction 0.5 it
                        // is 101, so a close of 101.2 at i-2 followed by 100.8 at i-1 closes the
                        // buy.
                        if (closeList[i - 1] < upList[i - 1]-(upList[i-1]-midList[i-1])* upMidJuLiBiLiForClose 
                            && closeList[i - 2] >= upList[i - 2] - (upList[i - 2] - midList[i - 2]) * upMidJuLiBiLiForClose)
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "买单平";
                            xinHaoLast = "买单平";
                            indexForOpened = -1;
                        }


                        // Forced close over the last nine bars, as in the other methods.
                        if (i > timeList.Count - 10)//强制平仓
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "买单平";
                            xinHaoLast = "买单平";
                            indexForOpened = -1;
                        }

                    }
                    if (xinHaoLast == "卖出")
                    {
                        // The sell level is the lower band plus the same fraction of the
                        // upper-to-middle distance, not of the middle-to-lower distance; the two
                        // agree only when the bands are symmetric.
                        if (closeList[i - 1] > downList[i - 1] +(upList[i-1]-midList[i-1])* upMidJuLiBiLiForClose 
                            && closeList[i - 2] <= downList[i - 2] +(upList[i-2]-midList[i-2])* upMidJuLiBiLiForClose)
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "卖单平";
                            xinHaoLast = "卖单平";
                            indexForOpened = -1;
                        }

                        if (i > timeList.Count - 10)//强制平仓
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "卖单平";
                            xinHaoLast = "卖单平";
                            indexForOpened = -1;
                        }


                    }



                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());

            }
        }
        /// <summary>
        /// Uses the same close rules as JqbBuLinXinHaoCreatNew1. Opens come from a simpler bar test
        /// plus a check that upSubDownList is low both at bar i-1 and on average over one of two
        /// look-back windows, and only on bars whose hour is after 15.
        /// </summary>
        public static void JqbBuLinXinHaoCreatNew2(List<float> closeList, List<float> openlist, List<float> highlist, List<float> lowlist,
                                    int nSecond, List<float> midList, List<float> upList, List<float> downList, List<float> upSubDownList,
                                    List<uint> timeList, List<float> chuiZhiListOut, List<string> textBlockListOut,
                                    float panZhengQuBiLi, float shouXuFei, int countOfOpen, float kuiShunMaxBiLi, int dunShu, float zhiShunBiLi,
                                    int nForPanZhengQuNum, float upFaZhi, float panZhengMin, int nForPanZhengQuNum2, float upFaZhi2, float upPanZhengBeiShu,
                                    float closeSubUpPointMinBiLi, float highSubLowPointMinBiLi, float closeSubOpenStdBeiShu, float upSubDownZhiMin, float upMidJuLiBiLiForClose
                                    , float xiaBiao1, int nSecond1, float xiaBiao2, int nSecond2
                                    , float closeSubUpBili, float closeSubOpenBili)
        {
            try
            {
                string xinHaoLast = "";

                //波动率计算的
                float boDongStd = closeList.Last() * panZhengQuBiLi;

                //设置止盈点
                float zhiYingPoint = closeList.Last() * zhiShunBiLi;
                int indexForOpened = -1;
                for (int i = 0; i < timeList.Count; i++)
                {
                    chuiZhiListOut.Add(-1);
                    textBlockListOut.Add("");
                    //前后particalNum数据不计算
                    if (i < nSecond + nForPanZhengQuNum)
                    {
                        continue;
                    }
                    ////开仓
                    if (openlist[i - 1] >= midList[i - 1] && closeList[i-1] - upList[i - 1] > closeList[i-1]* closeSubUpBili
                            && (closeList[i - 1] - openlist[i - 1]) / closeList[i - 1] > closeSubOpenBili)
                    {
                        //指数平均值
                        float sum1 = 0;
                        // sum1 adds upSubDownList from i-1 back to i-nSecond1, so i must be at
                        // least nSecond1, and at least nSecond2 for the next loop. Otherwise the
                        // index goes negative and the handler ends the run.
                        for (int j = 0; j < nSecond1; j++)
                        {
                            sum1 += upSubDownList[i - j - 1];
                        }
                        float sum2 = 0;
                        for (int j = 0; j < nSecond2; j++)
                        {
                            sum2 += upSubDownList[i - j - 1];
                        }
                        // && binds tighter than ||, so either window passes on its own when the
                        // latest value and the window mean are both below that window's limit.
                        // nSecond1 3, xiaBiao1 0.02 and values 0.015, 0.018, 0.021 at i-1 to i-3
                        // give 0.015 < 0.02 and a sum of 0.054 < 0.06. A window length of 0 gives
                        // a sum of 0, which is never below 0.
                        if (upSubDownList[i - 1] < xiaBiao1 && sum1 < nSecond1 * xiaBiao1
                            || upSubDownList[i - 1] < xiaBiao2 && sum2 < nSecond2 * xiaBiao2)
                        {
                            if (xinHaoLast != "买入")
                            {
                                // Only bars stamped from hour 16 through 23 can open a buy.
                                if (ObrivexConvert.ConvertTimeToDateTime(timeList[i]).Hour > 15 )
                                {
                                    chuiZhiListOut[i] = 1;
                                    textBlockListOut[i] = "买入";
                                    xinHaoLast = "买入";
                                    indexForOpened = i;
                                }
                            }

                        }
                    }
                    // The sell test measures the close against the lower band, so a bar must close
                    // more than closeSubUpBili of its close under the lower band to qualify.
                    if (openlist[i - 1] <= midList[i - 1] && downList[i - 1] - closeList[i - 1] > closeList[i-1]* closeSubUpBili
                            && (openlist[i - 1] - closeList[i - 1]) / closeList[i - 1] > closeSubOpenBili)
                    {
                        //指数平均值
                        float sum1 = 0;
                        // The same two window sums as the buy side, computed again for the sell
                        // test.
                        for (int j = 0; j < nSecond1; j++)
                        {
                            sum1 += upSubDownList[i - j - 1];
                        }
                        float sum2 = 0;
                        for (int j = 0; j < nSecond2; j++)
                        {
                            sum2 += upSubDownList[i - j - 1];
                        }

                        // Same either-window rule as for buys.
                        if (upSubDownList[i - 1] < xiaBiao1 && sum1 < nSecond1 * xiaBiao1
                            || upSubDownList[i - 1] < xiaBiao2 && sum2 < nSecond2 * xiaBiao2)
                        {
                            if (xinHaoLast != "卖出")
                            {
                                if (ObrivexConvert.ConvertTimeToDateTime(timeList[i]).Hour > 15 )
                                {
                                    chuiZhiListOut[i] = 0;
                                    textBlockListOut[i] = "卖出";
                                    xinHaoLast = "卖出";
                                    indexForOpened = i;
                                }


                            }
                        }

                    }


                    //中轨平仓
                    if (xinHaoLast == "买入")
                    {
                        // The buy closes when the previous close crosses below the upper band
                        // minus upMidJuLiBiLiForClose of the upper-to-middle distance, between
                        // bars i-2 and i-1.
                        if (closeList[i - 1] < upList[i - 1]-(upList[i-1]-midList[i-1])* upMidJuLiBiLiForClose 
                            && closeList[i - 2] >= upList[i - 2] - (upList[i - 2] - midList[i - 2]) * upMidJuLiBiLiForClose)
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "买单平";
                            xinHaoLast = "买单平";
                            indexForOpened = -1;
                        }


                        if (i > timeList.Count - 10)//强制平仓
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "买单平";
                            xinHaoLast = "买单平";
                            indexForOpened = -1;
                        }

                    }
                    if (xinHaoLast == "卖出")
                    {
                        // The sell closes when the previous close crosses above the lower band
                        // plus that same fraction of the upper-to-middle distance.
                        if (closeList[i - 1] > downList[i - 1] +(upList[i-1]-midList[i-1])* upMidJuLiBiLiForClose 
                            && closeList[i - 2] <= downList[i - 2] +(upList[i-2]-midList[i-2])* upMidJuLiBiLiForClose)
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "卖单平";
                            xinHaoLast = "卖单平";
                            indexForOpened = -1;
                        }

                        if (i > timeList.Count - 10)//强制平仓
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "卖单平";
                            xinHaoLast = "卖单平";
                            indexForOpened = -1;
                        }


                    }



                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());

            }
        }
        /// <summary>
        /// Plainest variant, with no hour filter. It buys whenever the previous close clears the
        /// upper band by more than closeSubUpPointMinBiLi of the close. It sells when the previous
        /// bar opened below the middle band and closed that far under the lower band. Closing
        /// follows JqbBuLinXinHaoCreatNew1.
        /// </summary>
        public static void JqbBuLinXinHaoCreatNew3(List<float> closeList, List<float> openlist, List<float> highlist, List<float> lowlist,
                                    int nSecond, List<float> midList, List<float> upList, List<float> downList, List<float> upSubDownList,
                                    List<uint> timeList, List<float> chuiZhiListOut, List<string> textBlockListOut,
                                    float panZhengQuBiLi, float shouXuFei, int countOfOpen, float kuiShunMaxBiLi, int dunShu, float zhiShunBiLi,
                                    int nForPanZhengQuNum, float upFaZhi, float panZhengMin, int nForPanZhengQuNum2, float upFaZhi2, float upPanZhengBeiShu,
                                    float closeSubUpPointMinBiLi, float highSubLowPointMinBiLi, float closeSubOpenStdBeiShu, float upSubDownZhiMin, float upMidJuLiBiLiForClose)
        {
            try
            {
                string xinHaoLast = "";

                //波动率计算的
                float boDongStd = closeList.Last() * panZhengQuBiLi;

                //设置止盈点
                float zhiYingPoint = closeList.Last() * zhiShunBiLi;
                int indexForOpened = -1;
                for (int i = 0; i < timeList.Count; i++)
                {
                    chuiZhiListOut.Add(-1);
                    textBlockListOut.Add("");
                    //前后particalNum数据不计算
                    if (i < nSecond + nForPanZhengQuNum)
                    {
                        continue;
                    }
                    ////开仓
                    if (closeList[i - 1] > upList[i - 1]
                            && (closeList[i - 1] - upList[i - 1]) / closeList[i - 1] > closeSubUpPointMinBiLi)
                    {
                        // A repeat breakout while a buy is held changes nothing; from a sell or
                        // closed state it reverses or opens.
                        if (xinHaoLast != "买入")
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "买入";
                            xinHaoLast = "买入";
                            indexForOpened = i;
                        }

                    }
                    // With a positive closeSubUpPointMinBiLi, the ratio test by itself already
                    // requires the close to be below the lower band.
                    if (openlist[i - 1] < midList[i - 1] && (downList[i - 1] - closeList[i - 1]) / closeList[i - 1] > closeSubUpPointMinBiLi)
                    {
                        if (xinHaoLast != "卖出")
                        {
                            chuiZhiListOut[i] = 0;
                            textBlockListOut[i] = "卖出";
                            xinHaoLast = "卖出";
                            indexForOpened = i;
                        }

                    }


                    //中轨平仓
                    if (xinHaoLast == "买入")
                    {
                        // Same close-level crossing as JqbBuLinXinHaoCreatNew1.
                        if (closeList[i - 1] < upList[i - 1]-(upList[i-1]-midList[i-1])* upMidJuLiBiLiForClose 
                            && closeList[i - 2] >= upList[i - 2] - (upList[i - 2] - midList[i - 2]) * upMidJuLiBiLiForClose)
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "买单平";
                            xinHaoLast = "买单平";
                            indexForOpened = -1;
                        }


                        if (i > timeList.Count - 10)//强制平仓
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "买单平";
                            xinHaoLast = "买单平";
                            indexForOpened = -1;
                        }

                    }
                    if (xinHaoLast == "卖出")
                    {
                        // Mirror for sells, again measured with the upper-to-middle distance.
                        if (closeList[i - 1] > downList[i - 1] +(upList[i-1]-midList[i-1])* upMidJuLiBiLiForClose 
                            && closeList[i - 2] <= downList[i - 2] +(upList[i-2]-midList[i-2])* upMidJuLiBiLiForClose)
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "卖单平";
                            xinHaoLast = "卖单平";
                            indexForOpened = -1;
                        }

                        if (i > timeList.Count - 10)//强制平仓
                        {
                            chuiZhiListOut[i] = 1;
                            textBlockListOut[i] = "卖单平";
                            xinHaoLast = "卖单平";
                            indexForOpened = -1;
                        }


                    }



                }
            }
            catch (Exception ex)
            {

                // As in the other methods, entries appended before a failure remain in the output
                // lists.
                MessageBox.Show(ex.ToString());

            }
        }
    #endregion

    #region "private"

        /// <summary>
        /// Picks the side from bar i's own close against the middle band, where
        /// JqbBoolOrderOpenForTiaoKongIndex uses bar i-1. It writes the signal at index i and
        /// updates the caller's label and open index through the ref parameters.
        /// </summary>
        private static void JqbBoolOrderOpen(List<float> closeList, List<float> midList, List<float> chuiZhiListOut, List<string> textBlockListOut, ref string xinHaoLast, ref int indexForOpened, int i)
        {
            // A close exactly on the middle band counts as a buy.
            if (closeList[i] >= midList[i])
            {
                if (xinHaoLast != "买入")
                {
                    chuiZhiListOut[i] = 1;
                    textBlockListOut[i] = "买入";
                    xinHaoLast = "买入";
                    indexForOpened = i;
                }
            }
            else
            {
                if (xinHaoLast != "卖出")
                {
                    chuiZhiListOut[i] = 0;
                    textBlockListOut[i] = "卖出";
                    xinHaoLast = "卖出";
                    indexForOpened = i;
                }
            }
        }

        /// <summary>
        /// Picks the side from the previous bar's close, so i must be at least 1.
        /// JqbBuLinXinHaoCreateZhiShunYinLiMaxForTiaoKongIndex calls it after its crossing and
        /// quiet-stretch tests pass.
        /// </summary>
        private static void JqbBoolOrderOpenForTiaoKongIndex(List<float> closeList, List<float> midList, List<float> chuiZhiListOut, List<string> textBlockListOut, ref string xinHaoLast, ref int indexForOpened, int i)
        {
            // A previous close equal to the middle band counts as a buy.
            if (closeList[i - 1] >= midList[i - 1])
            {
                if (xinHaoLast != "买入")
                {
                    chuiZhiListOut[i] = 1;
                    textBlockListOut[i] = "买入";
                    xinHaoLast = "买入";
                    indexForOpened = i;
                }
            }
            else
            {
                // A previous close below the middle band writes marker 0 and a sell label, unless
                // a sell is already held.
                if (xinHaoLast != "卖出")
                {
                    chuiZhiListOut[i] = 0;
                    textBlockListOut[i] = "卖出";
                    xinHaoLast = "卖出";
                    indexForOpened = i;
                }
            }
        }

    #endregion




    }
}
