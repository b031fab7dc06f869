/*
 * Shows a pair of detail popups for one chart bar on a canvas. The left box is pinned near the
 * canvas's top-left corner, and the right box is placed beside the mouse pointer. Both boxes live
 * in static fields, so at most one pair exists across all callers. Show creates and adds each box
 * on its first call and only refills and repositions it on later calls, until Hide removes both
 * and clears the fields. Each fill compares the current bar with the previous one: prices are
 * coloured against the previous close, followed by change, percent change, volume, volume change
 * and mfAmount.
 */
using SolbeTix;
using LordaZa.Controls.PriceMoreInfo;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LordaZa.Controls.PriceMoreInfo
{
    public class PriceInfoMoreShow
    {
        /// <summary>
        /// Shared by every caller: null means no box exists, and the first Show adds it to
        /// whichever canvas it was given.
        /// </summary>
        private static PriceInfoMoreLeft priceInfoMoreLeft;
        private static PriceInfoMoreRight priceInfoMoreRight;
        public PriceInfoMoreShow()
        {
        }

        public static void Show(Canvas canvas, ObrivexHistory jqbHistory, ObrivexHistory jqbHistoryLast, string zhouQiString)
        {
            // The box is created and its margin set only on the first call, so later calls keep
            // the same instance and position and just refill its text.
            if (priceInfoMoreLeft == null)
            {
                priceInfoMoreLeft = new PriceInfoMoreLeft();
                canvas.Children.Add(priceInfoMoreLeft);
                // The charts have no left offset (only a right gap, kRightLiuKong), so the box sits
                // at the canvas edge.
                priceInfoMoreLeft.Margin = new Thickness(0, -10, 0, 0);
            }
            PriceInfoMoreFuZhi(priceInfoMoreLeft, jqbHistory, jqbHistoryLast);
            if (priceInfoMoreRight == null)
            {
                priceInfoMoreRight = new PriceInfoMoreRight();
                canvas.Children.Add(priceInfoMoreRight);
            }

            // The right box flips to stay inside the canvas. With the pointer in the left half it
            // goes 20 px to the right of the pointer, otherwise 130 px to the left. For example,
            // on an 800-wide canvas with the mouse at X 600, 600 is not below 400, so X becomes
            // 470.
            double newBorderX = 0;
            double newBorderY = 0;

            if (Mouse.GetPosition(canvas).X < canvas.ActualWidth / 2)
            {
                var mousePoint = Mouse.GetPosition(canvas);
                newBorderX = mousePoint.X + 20;
            }
            else
            {
                var mousePoint = Mouse.GetPosition(canvas);
                newBorderX = mousePoint.X - 130;
            }
            // Vertical placement works the same way: 20 px below the pointer in the top half, 170
            // px above it in the bottom half. For example, with a height of 400 and Y 100, the
            // box's Y becomes 120.
            if (Mouse.GetPosition(canvas).Y < canvas.ActualHeight / 2)
            {
                var mousePoint = Mouse.GetPosition(canvas);
                newBorderY = mousePoint.Y + 20;
            }
            else
            {
                var mousePoint = Mouse.GetPosition(canvas);
                newBorderY = mousePoint.Y - 170;
            }

            priceInfoMoreRight.Margin = new Thickness(newBorderX, newBorderY, 0, 0);

            PriceInfoMoreFuZhi(priceInfoMoreRight, jqbHistory, jqbHistoryLast, zhouQiString);
        }

        private static void PriceInfoMoreFuZhi(PriceInfoMoreLeft priceInfoMoreLeft, ObrivexHistory jqbHistory, ObrivexHistory jqbHistoryLast)
        {
            // Each price is coloured by GetFillBrushesForTwoColor with the previous close as the
            // reference and the price itself as the value.
            priceInfoMoreLeft.open.Text = jqbHistory.mfOpen.ToString();
            priceInfoMoreLeft.open.Foreground = BrushHelp.GetFillBrushesForTwoColor(jqbHistoryLast.mfClose, jqbHistory.mfOpen);
            priceInfoMoreLeft.high.Text = jqbHistory.mfHigh.ToString();
            priceInfoMoreLeft.high.Foreground = BrushHelp.GetFillBrushesForTwoColor(jqbHistoryLast.mfClose, jqbHistory.mfHigh);
            priceInfoMoreLeft.low.Text = jqbHistory.mfLow.ToString();
            priceInfoMoreLeft.low.Foreground = BrushHelp.GetFillBrushesForTwoColor(jqbHistoryLast.mfClose, jqbHistory.mfLow);
            priceInfoMoreLeft.close.Text = jqbHistory.mfClose.ToString();
            priceInfoMoreLeft.close.Foreground = BrushHelp.GetFillBrushesForTwoColor(jqbHistoryLast.mfClose, jqbHistory.mfClose);

            // The change is close minus previous close, rounded to 2 places, so a close of 105.237
            // against 100 gives 5.24. When the previous close is effectively zero, it falls back
            // to close minus open, left unrounded.
            var zhangDieFu = (float)Math.Round(jqbHistory.mfClose - jqbHistoryLast.mfClose, 2);
            if (jqbHistoryLast.mfClose < 0.0000001)
            {
                zhangDieFu = jqbHistory.mfClose - jqbHistory.mfOpen;
            }
            priceInfoMoreLeft.zhangDieFu.Text = zhangDieFu.ToString();
            priceInfoMoreLeft.zhangDieFu.Foreground = BrushHelp.GetFillBrushesForTwoColor(0, zhangDieFu);


            // The percentage is built from the already rounded change: 100 * 5.24 / 100 shows
            // "5.24%". A previous close of zero or below shows fixed text instead, so there is no
            // division by zero.
            if (jqbHistoryLast.mfClose > 0)
            {
                var zhangDieBiLi = 100 * zhangDieFu / jqbHistoryLast.mfClose;
                priceInfoMoreLeft.zhangDieBiLi.Text = zhangDieBiLi.ToString("0.00") + "%";
            }
            else
            {
                priceInfoMoreLeft.zhangDieBiLi.Text = "涨跌比例:-";
            }
            // The percent text reuses the change's brush, so both always share one colour.
            priceInfoMoreLeft.zhangDieBiLi.Foreground = priceInfoMoreLeft.zhangDieFu.Foreground;

            priceInfoMoreLeft.vol.Text = ((float)Math.Round(jqbHistory.mfVolume, 2)).ToString();

            // The volume change is coloured by its sign against zero, while its text is rounded to
            // 2 places.
            priceInfoMoreLeft.volChange.Text = ((float)Math.Round(jqbHistory.mfVolume - jqbHistoryLast.mfVolume, 2)).ToString();
            priceInfoMoreLeft.volChange.Foreground = BrushHelp.GetFillBrushesForTwoColor(0, jqbHistory.mfVolume - jqbHistoryLast.mfVolume);

            // The settlePrice field shows the bar's mfAmount, unrounded.
            priceInfoMoreLeft.settlePrice.Text = jqbHistory.mfAmount.ToString();
        }
        /// <summary>
        /// 图形右边的弹出信息框
        /// </summary>
        private static void PriceInfoMoreFuZhi(PriceInfoMoreRight priceInfoMoreRight,
            ObrivexHistory jqbHistory, ObrivexHistory jqbHistoryLast, string zhouQiString)
        {

            #region 图形右弹出 增加 时间轴

            // Only the right popup shows the time: the date, with the time of day unless the bar is
            // a day bar or longer (zhouQiString holds "日", "周" or "月").
            System.DateTime barTime = SolbeTix.ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(jqbHistory.mtime);
            // A null period string counts as intraday here, so the hour and minute are shown.
            bool dayOrLonger = zhouQiString != null && (zhouQiString.Contains("日") || zhouQiString.Contains("周") || zhouQiString.Contains("月"));
            priceInfoMoreRight.dateTime.Text = barTime.ToString(dayOrLonger ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm");

            #endregion

            // From here on the values, rounding, zero fallbacks and colours match the left box's
            // fill line for line, so a change to one method needs the same change in the other.
            priceInfoMoreRight.open.Text = jqbHistory.mfOpen.ToString();
            priceInfoMoreRight.open.Foreground = BrushHelp.GetFillBrushesForTwoColor(jqbHistoryLast.mfClose, jqbHistory.mfOpen);

            priceInfoMoreRight.high.Text = jqbHistory.mfHigh.ToString();
            priceInfoMoreRight.high.Foreground = BrushHelp.GetFillBrushesForTwoColor(jqbHistoryLast.mfClose, jqbHistory.mfHigh);

            priceInfoMoreRight.low.Text = jqbHistory.mfLow.ToString();
            priceInfoMoreRight.low.Foreground = BrushHelp.GetFillBrushesForTwoColor(jqbHistoryLast.mfClose, jqbHistory.mfLow);

            priceInfoMoreRight.close.Text = jqbHistory.mfClose.ToString();
            priceInfoMoreRight.close.Foreground = BrushHelp.GetFillBrushesForTwoColor(jqbHistoryLast.mfClose, jqbHistory.mfClose);

            var zhangDieFu = (float)Math.Round(jqbHistory.mfClose - jqbHistoryLast.mfClose, 2);
            if (jqbHistoryLast.mfClose < 0.0000001)
            {
                zhangDieFu = jqbHistory.mfClose - jqbHistory.mfOpen;
            }
            priceInfoMoreRight.zhangDieFu.Text = zhangDieFu.ToString();
            priceInfoMoreRight.zhangDieFu.Foreground = BrushHelp.GetFillBrushesForTwoColor(0, zhangDieFu);


            if (jqbHistoryLast.mfClose > 0)
            {
                var zhangDieBiLi = 100 * zhangDieFu / jqbHistoryLast.mfClose;
                priceInfoMoreRight.zhangDieBiLi.Text = zhangDieBiLi.ToString("0.00") + "%";
            }
            else
            {
                priceInfoMoreRight.zhangDieBiLi.Text = "涨跌比例:-";
            }
            priceInfoMoreRight.zhangDieBiLi.Foreground = priceInfoMoreRight.zhangDieFu.Foreground;

            priceInfoMoreRight.vol.Text = ((float)Math.Round(jqbHistory.mfVolume, 2)).ToString();
           
            priceInfoMoreRight.volChange.Text = ((float)Math.Round(jqbHistory.mfVolume - jqbHistoryLast.mfVolume, 2)).ToString();
            priceInfoMoreRight.volChange.Foreground = BrushHelp.GetFillBrushesForTwoColor(0, jqbHistory.mfVolume - jqbHistoryLast.mfVolume);

            priceInfoMoreRight.settlePrice.Text = jqbHistory.mfAmount.ToString();
        }

        /// <summary>
        /// Removal happens only when a box still has a parent, and it is taken from the canvas
        /// passed in. The fields are cleared either way, so the next Show builds fresh boxes, adds
        /// them again and reapplies the left margin.
        /// </summary>
        public static void Hide(Canvas canvas)
        {
            if (priceInfoMoreLeft != null && priceInfoMoreLeft.Parent != null)
            {
                canvas.Children.Remove(priceInfoMoreLeft);
            }
            priceInfoMoreLeft = null;
            if (priceInfoMoreRight != null && priceInfoMoreRight.Parent != null)
            {
                canvas.Children.Remove(priceInfoMoreRight);
            }
            priceInfoMoreRight = null;
        }
    }
}
