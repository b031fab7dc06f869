/*
 * Builds the right-hand quote panel for one futures instrument inside a caller-supplied Grid. It
 * picks a layout from the grid's current ActualWidth and ActualHeight. It then creates 56 bound
 * value labels with caption TextBlocks and fills each slot's data object from the latest quote
 * snapshot stored under `label`. The per-slot data objects and the trade-list collection are kept
 * in shared dictionaries keyed by `labelForTuXing`, so other code can update the panel by writing
 * to those objects. Only the wide-and-tall layout adds the group frames and the three-column trade
 * DataGrid. Because layout is read from ActualWidth/ActualHeight, an unmeasured grid (both 0)
 * always gets the single-column 12-row layout.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using ObrivexQiHuoClass;
using ObservableClass;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {

        /// <summary>
        /// `label` selects the quote snapshot and the entry in jqbXianShouDict. `labelForTuXing`
        /// keys every per-panel collection this method creates or appends to. `gridForFenShiRight`
        /// receives all the column definitions, row definitions and children; existing definitions
        /// and children are not cleared first.
        /// </summary>
        private void JqbRightPanKouXinXiCreateForQihuoWaiPan(int label, string labelForTuXing, Grid gridForFenShiRight)
        {
            // The host only records the target grid. It is handed to the RowHolder further down,
            // and only in the wide layout.
            DataFenShiGridHostList gridHost = new DataFenShiGridHostList();
            gridHost.gridForFenShiRight = gridForFenShiRight;
            // Every step below runs inside one try block. An exception anywhere, such as a failed
            // dictionary lookup or conversion, stops the build part-way and leaves whatever
            // children were already added in the grid.
            try
            {
                // Three layouts. Wide and tall gives 4 columns and 25 rows. Narrow and tall gives
                // 1 column and 25 rows. Anything else gives 1 column and 12 rows. A width exactly
                // equal to obrivexGridLength150 on a tall panel fails both width tests and gets the
                // 12-row layout.
                int lineOneCountCounts = 4;
                int lineCount = 25;
                // Worked case: a grid measured at 300 wide and 500 tall (assuming those exceed the
                // two thresholds) keeps 4 columns and 25 rows. The same grid at 300 by 300 falls
                // to the else branch and gets 1 column and 12 rows.
                if (gridForFenShiRight.ActualWidth > obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                {
                    lineOneCountCounts = 4;
                    lineCount = 25;
                }
                else
                {
                    lineOneCountCounts = 1;
                    // With the column count already forced to 1, this only decides between 25 and
                    // 12 rows. A narrow but tall grid still needs rows 12 to 20, which the narrow
                    // placement code below uses.
                    if (gridForFenShiRight.ActualWidth < obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                    {
                        lineCount = 25;
                    }
                    else
                    {
                        lineCount = 12;
                    }
                }
                // Columns are appended to any the grid already has. Calling this twice on the same
                // grid would leave 8 columns in the wide case.
                for (int i = 0; i < lineOneCountCounts; i++)
                {
                    gridForFenShiRight.ColumnDefinitions.Add(new ColumnDefinition());
                    // Despite its name, this value is used as a column width, in
                    // device-independent pixels.
                    double gridSizeHeigh = 38;
                    // Without a jqbPanKouShiDangBoolDictForWaiPan entry for this panel, and only
                    // in the 4-column layout, columns 0 and 2 become fixed 38-wide caption
                    // columns. Columns 1 and 3 keep star width for the values. With an entry, all
                    // four columns share the width equally, which suits the value-only placement
                    // used in that case.
                    if (!jqbPanKouShiDangBoolDictForWaiPan.ContainsKey(labelForTuXing) && lineOneCountCounts > 1)
                    {
                        switch (i)
                        {
                            case 0:
                                gridForFenShiRight.ColumnDefinitions.Last().Width = new GridLength(gridSizeHeigh);
                                break;
                            case 2:
                                gridForFenShiRight.ColumnDefinitions.Last().Width = new GridLength(gridSizeHeigh);
                                break;
                            default:
                                break;
                        }
                    }
                }
                // The first lineCount - 7 rows get a fixed 23 height and the last 7 stay
                // star-sized. For 25 rows that means rows 0-17 are fixed and rows 18-24 share the
                // rest, the area the trade DataGrid spans later. For 12 rows, rows 0-4 are fixed
                // and rows 5-11 are star.
                for (int i = 0; i < lineCount; i++)
                {
                    gridForFenShiRight.RowDefinitions.Add(new RowDefinition());
                    if (i < lineCount - 7)
                    {
                        gridForFenShiRight.RowDefinitions.Last().Height = new GridLength(23);
                    }
                }
                // There are 56 slots, and slot i is both a placement position and a switch case
                // below. Each pass appends one row to the label's panel collection and then
                // addresses it as [i]. So index i is the label just added only when the collection
                // is empty on entry. If a call repeats for the same labelForTuXing without
                // clearing it, the existing labels keep indices 0-55 and the new ones are appended
                // after them.
                for (int i = 0; i < 56; i++)
                {
                    // A fresh caption TextBlock and value Label are made on every pass, even for
                    // slots that no branch below places in the grid. Unplaced ones are simply
                    // discarded, but their data object stays in the collection.
                    TextBlock captionText = new TextBlock();
                    captionText.Foreground = Brushes.White;
                    captionText.HorizontalAlignment = HorizontalAlignment.Center;
                    captionText.VerticalAlignment = VerticalAlignment.Center;
                    // The collection for this panel is created on first use. It then grows by
                    // exactly one data object per pass, so a single call appends 56 entries.
                    if (!jqbPanKouLabelDateDictOfObsColl.ContainsKey(labelForTuXing))
                    {
                        jqbPanKouLabelDateDictOfObsColl.Add(labelForTuXing, new ObrivexPanKouLabelDateObservableCollection());
                    }
                    jqbPanKouLabelDateDictOfObsColl[labelForTuXing].Add(new ObrivexPanKouLabelDataClass());
                    Label l1 = new Label();
                    l1.HorizontalAlignment = HorizontalAlignment.Right;
                    l1.VerticalAlignment = VerticalAlignment.Center;
                    // The label observes the data object, so later writes to Text or ColourValue
                    // on jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i], including the ones in
                    // the switch below, update what is shown.
                    l1.DataContext = jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i];
                    // The bindings are set last, so the slot's text and colour are what the label shows
                    // (a local value set after a binding would replace it; a colour name is no Brush).
                    l1.SetValue(ContentControl.ContentProperty, jqbResourceMgr.GetString("sString53"));
                    l1.SetBinding(Label.ContentProperty, "Text");
                    l1.SetBinding(Label.ForegroundProperty, "ColourValue");
                    // This is the same width and height test that produced the 4-column layout, so
                    // this branch places children only when four columns and 25 rows exist.
                    if (gridForFenShiRight.ActualWidth > obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                    {
                        // Slots below periodForDay14 go two per row. Even slots take columns 0/1
                        // (caption/value) and odd slots take columns 2/3. Example: slot 5 is odd,
                        // so it goes to columns 2 and 3 on row 5 / 2 = 2.
                        if (i < periodForDay14)
                        {
                            gridForFenShiRight.Children.Add(captionText);
                            gridForFenShiRight.Children.Add(l1);
                            if (i % 2 == 0)
                            {
                                Grid.SetColumn(captionText, 0);
                                Grid.SetColumn(l1, 1);
                            }
                            else
                            {
                                Grid.SetColumn(captionText, 2);
                                Grid.SetColumn(l1, 3);
                            }
                            Grid.SetRow(captionText, i / 2);
                            Grid.SetRow(l1, i / 2);
                        }
                        else if (i < 54)
                        {
                            // Slots from periodForDay14 up to 53 are placed one of two ways,
                            // chosen by whether this panel has an entry in
                            // jqbPanKouShiDangBoolDictForWaiPan.
                            if (!jqbPanKouShiDangBoolDictForWaiPan.ContainsKey(labelForTuXing))
                            {
                                // Without that entry, only slots 14-23 and 34-43 are shown, each
                                // with its caption. Slots 24-33 and 44-53 still get data objects
                                // and values but no place in the grid.
                                if (i > 13 && i < 24 || i > 33 && i < 44)
                                {
                                    gridForFenShiRight.Children.Add(captionText);
                                    gridForFenShiRight.Children.Add(l1);
                                    if (i % 2 == 0)
                                    {
                                        Grid.SetColumn(captionText, 0);
                                        Grid.SetColumn(l1, 1);
                                    }
                                    else
                                    {
                                        Grid.SetColumn(captionText, 2);
                                        Grid.SetColumn(l1, 3);
                                    }
                                    // Slots 14-23 use row i / 2, which gives rows 7-11. Slots
                                    // 34-43 are shifted up by 5, to rows 12-16. Example: slot 35
                                    // is odd, so it goes to columns 2/3 on row 35 / 2 - 5 = 12.
                                    if (i > 13 && i < 24)
                                    {
                                        Grid.SetRow(captionText, i / 2);
                                        Grid.SetRow(l1, i / 2);
                                    }
                                    else
                                    {
                                        Grid.SetRow(captionText, i / 2 - 5);
                                        Grid.SetRow(l1, i / 2 - 5);
                                    }
                                }
                            }
                            else
                            {
                                // With the entry, only the value label is added, with no caption.
                                // Four blocks of ten slots fill a 2-by-5 area each: 14-23 in
                                // columns 0-1 and rows 7-11, 24-33 in columns 2-3 and rows 7-11,
                                // 34-43 in columns 0-1 and rows 12-16, and 44-53 in columns 2-3
                                // and rows 12-16.
                                gridForFenShiRight.Children.Add(l1);
                                if (i > 13 && i < 24)
                                {
                                    Grid.SetColumn(l1, i % 2);
                                    // The division is already integer division, so the cast does
                                    // not change the value. Example: slot 17 gets column 17 % 2 =
                                    // 1 and row 7 + 3 / 2 = 8.
                                    Grid.SetRow(l1, 7 + (int)((i - 14) / 2));
                                }
                                if (i > 23 && i < 34)
                                {
                                    Grid.SetColumn(l1, 2 + i % 2);
                                    // Example: slot 27 gets column 2 + 1 = 3 and row 7 + 3 / 2 =
                                    // 8, beside slot 17.
                                    Grid.SetRow(l1, 7 + (int)((i - 24) / 2));
                                }
                                if (i > 33 && i < 44)
                                {
                                    Grid.SetColumn(l1, i % 2);
                                    // Example: slot 34 gets column 0 and row 12 + 0 = 12.
                                    Grid.SetRow(l1, 12 + (int)((i - 34) / 2));
                                }
                                if (i > 43 && i < 54)
                                {
                                    Grid.SetColumn(l1, 2 + i % 2);
                                    // Example: slot 53 gets column 2 + 1 = 3 and row 12 + 9 / 2 =
                                    // 16, the last cell of the bottom-right block.
                                    Grid.SetRow(l1, 12 + (int)((i - 44) / 2));
                                }
                            }
                        }
                        else
                        {
                            // Only slots 54 and 55 reach here. Both sit on row 17, slot 54 in
                            // columns 0/1 and slot 55 in columns 2/3.
                            gridForFenShiRight.Children.Add(captionText);
                            gridForFenShiRight.Children.Add(l1);
                            if (i % 2 == 0)
                            {
                                Grid.SetColumn(captionText, 0);
                                Grid.SetColumn(l1, 1);
                            }
                            else
                            {
                                Grid.SetColumn(captionText, 2);
                                Grid.SetColumn(l1, 3);
                            }
                            Grid.SetRow(captionText, 17);
                            Grid.SetRow(l1, 17);
                        }
                    }
                    else
                    {
                        // In the single-column layouts the caption and value are stacked
                        // vertically in column 0, so the caption is right-aligned to match the
                        // value label.
                        captionText.HorizontalAlignment = HorizontalAlignment.Right;
                        // Only the even slots 0, 2, 4, 6, 8 and 10 pass this test, with captions
                        // on rows 0, 2, … 10 and values on rows 1, 3, … 11. That exactly fills the
                        // 12-row layout. Slot 12 fails it because 12 / 2 is 6.
                        if (i / 2 < 6 && i % 2 == 0)
                        {
                            gridForFenShiRight.Children.Add(captionText);
                            gridForFenShiRight.Children.Add(l1);
                            Grid.SetRow(captionText, (int)(i));
                            Grid.SetRow(l1, (int)(i) + 1);
                        }
                        // The narrow-but-tall 25-row layout adds a few more slots below row 11.
                        // Slot 12 goes on rows 12/13 and slot periodForDay14 on rows 15/16. Slot
                        // 15 is a value alone on row 17. Slot 34 goes on rows 18/19 and slot 35 is
                        // a value alone on row 20.
                        if (gridForFenShiRight.ActualWidth < obrivexGridLength150 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                        {
                            if (i == 12)
                            {
                                gridForFenShiRight.Children.Add(captionText);
                                gridForFenShiRight.Children.Add(l1);
                                Grid.SetRow(captionText, (int)(i));
                                Grid.SetRow(l1, (int)(i) + 1);
                            }
                            if (i == periodForDay14)
                            {
                                gridForFenShiRight.Children.Add(captionText);
                                gridForFenShiRight.Children.Add(l1);
                                Grid.SetRow(captionText, 15);
                                Grid.SetRow(l1, 16);
                            }
                            if (i == 15)
                            {
                                gridForFenShiRight.Children.Add(l1);
                                Grid.SetRow(l1, 17);
                            }
                            if (i == 34)
                            {
                                gridForFenShiRight.Children.Add(captionText);
                                gridForFenShiRight.Children.Add(l1);
                                Grid.SetRow(captionText, 18);
                                Grid.SetRow(l1, 19);
                            }
                            if (i == 35)
                            {
                                gridForFenShiRight.Children.Add(l1);
                                Grid.SetRow(l1, 20);
                            }
                        }
                    }
                    // The snapshot is looked up again on every one of the 56 passes. Every value
                    // written below comes from it, from jqbXianShouDict or from resource strings.
                    ObrivexQiHuo panKou1 = jqbQihuoAllNewestDict[label];
                    // The case number is the slot index used for placement above. Case labels
                    // appear out of numeric order (54 and 55 come before 14), but matching is by
                    // value, so order has no effect.
                    switch (i)
                    {
                        case 0:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString362"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(panKou1.mfNewPrice.ToString());
                            // The colour comes from comparing this price with the previous close,
                            // and the same helper is used for open, high and low in cases 3, 5 and
                            // 7.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(panKou1.mfLastClose, panKou1.mfNewPrice);
                            break;
                        case 1:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString674"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(panKou1.mfLastClose.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.White;
                            break;
                        case 2:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString341"));
                            float chafen = (float)(panKou1.mfNewPrice - panKou1.mfLastClose);
                            float zhangDiefu = 0;
                            // The change is computed only when both the previous close and the new
                            // price exceed jqbYunXuWuCha; otherwise the text stays 0. Example:
                            // previous close 100 and new price 102.5 give a difference of 2.5, and
                            // 2.5 / 100 * 100 rounded to 2 places is 2.5, followed by the
                            // sString344 suffix.
                            if (panKou1.mfLastClose >  jqbYunXuWuCha && panKou1.mfNewPrice > jqbYunXuWuCha) { zhangDiefu = (float)(Math.Round((chafen / panKou1.mfLastClose * 100), 2)); }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(zhangDiefu.ToString() + jqbResourceMgr.GetString("sString344"));
                            // This copies slot 0's brush, which the loop has already set in pass
                            // 0. If slot order or the index changed, this would read a stale or
                            // default value.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbPanKouLabelDateDictOfObsColl[labelForTuXing][0].ColourValue;
                            break;
                        case 3:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString347"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(panKou1.mfOpen.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(panKou1.mfLastClose, panKou1.mfOpen);
                            break;
                        case 4:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString352"));
                            float zhangDiefuZhenFu = 0;
                            // This is the absolute change, rounded to 2 places, under the same
                            // guard as case 2. Example: 102.5 - 100 gives 2.5. Its colour also
                            // follows slot 0.
                            if (panKou1.mfLastClose > jqbYunXuWuCha && panKou1.mfNewPrice > jqbYunXuWuCha) { zhangDiefuZhenFu = (float)(Math.Round(panKou1.mfNewPrice - panKou1.mfLastClose, 2)); }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(zhangDiefuZhenFu.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbPanKouLabelDateDictOfObsColl[labelForTuXing][0].ColourValue;
                            break;
                        case 5:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString357"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(panKou1.mfHigh.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(panKou1.mfLastClose, panKou1.mfHigh);
                            break;
                        case 6:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString362"));
                            float tiaoDongLv = 0;
                            // This is the day's range as a percentage of the previous close,
                            // rounded to 1 place. The guard checks the close and the new price,
                            // not high or low. Example: high 103, low 99 and close 100 give (103 -
                            // 99) / 100 * 100 = 4.
                            if (panKou1.mfLastClose > jqbYunXuWuCha && panKou1.mfNewPrice > jqbYunXuWuCha) { tiaoDongLv = (float)(Math.Round(((panKou1.mfHigh - panKou1.mfLow) / panKou1.mfLastClose * 100), 1)); }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(tiaoDongLv.ToString() + jqbResourceMgr.GetString("sString344"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.White;
                            break;
                        case 7:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString367"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(panKou1.mfLow.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(panKou1.mfLastClose, panKou1.mfLow);
                            break;
                        case 8:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString372"));
                            UInt32 chiCangHand = 0;
                            // The value is 0 when the instrument has no entry. Convert.ToUInt32
                            // throws on a negative or too-large value, which ends the whole build
                            // in the catch below.
                            if (jqbXianShouDict.ContainsKey(label)) { chiCangHand = Convert.ToUInt32(jqbXianShouDict[label]); }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(chiCangHand.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.White;
                            break;
                        case 9:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString677"));
                            // This is the change in open interest from the previous value,
                            // truncated to int before formatting with jToCY. It is coloured by
                            // comparing previous against current open interest.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(((int)(panKou1.openInterest - panKou1.preOpenInterest)).jToCY());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(panKou1.preOpenInterest, panKou1.openInterest);
                            break;
                        case 10:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString382"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(Math.Round((double)panKou1.mfVolume, 2).ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.White;
                            break;
                        case 11:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString682"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString((panKou1.openInterest).jToCY());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.White;
                            break;
                        case 12:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString392"));
                            // The volumes are truncated to unsigned ints before the arithmetic
                            // below.
                            UInt32 buy1Count = (UInt32)panKou1.mfBuyVolume1;
                            UInt32 sell1Count = (UInt32)panKou1.mfSellVolume1;
                            // When sell exceeds buy, the unsigned subtraction wraps, and in the
                            // default unchecked context the cast back to int gives the signed
                            // difference. Example: buy 30 and sell 50 give 4294967276u, which
                            // becomes -20.
                            int chaFen = (int)(buy1Count - sell1Count);
                            int zongShu1 = (int)(buy1Count + sell1Count);
                            float liangBi = 0;
                            // The ratio is computed only when the total is above jqbYunXuWuCha and
                            // there is a new price. Continuing the example, -20 / 80 * 100 = -25,
                            // rounded to 0 places.
                            if (zongShu1 > jqbYunXuWuCha && panKou1.mfNewPrice > jqbYunXuWuCha) { liangBi = (float)(Math.Round(chaFen / (float)zongShu1 * 100, 0)); }
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(liangBi.ToString());
                            // The colour is chosen by comparing the ratio with 0, so the sign of
                            // the imbalance decides it.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(0, liangBi);
                            break;
                        case 13:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString397"));
                            // This reads the same first-level buy and sell volumes as case 12, so
                            // slot 13 shows the raw difference (−20 in the example) that slot 12
                            // turns into a percentage.
                            UInt32 buy2Count = (UInt32)panKou1.mfBuyVolume1;
                            UInt32 sell2Count = (UInt32)panKou1.mfSellVolume1;
                            int chaFen2 = (int)(buy2Count - sell2Count);
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(((Int32)chaFen2).jToCY());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = ConvertBrushes.GetFillBrushesForPanKouTextBlock(0, chaFen2);
                            break;
                        case 54:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString452"));
                            // Slots 54 and 55 start empty and white. Only a caption tooltip is set
                            // here; any later text has to be written to these data objects.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString("");
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.White;
                            break;
                        case 55:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString457"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString("");
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.White;
                            break;
                        case 14:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString402"));
                            // Slots 14 and 15 hold the first bid price and volume in red. Slots
                            // 16-33 after them are filled from fixed resource strings, also in
                            // red, with tooltips on the even ones up to 22.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(panKou1.mfBuyPrice1.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 15:
                            // No tooltip is set for this slot. In every placement above it appears
                            // either as a value alone or beside slot 14's caption.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString((panKou1.mfBuyVolume1).jToCY());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 16:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString407"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString803"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 17:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString812"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 18:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString412"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString819"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 19:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString826"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 20:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString417"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString833"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 21:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString840"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 22:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString422"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString847"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 23:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString854"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 24:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString524"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 25:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString531"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 26:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString538"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 27:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString545"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 28:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString552"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 29:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString559"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 30:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString566"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 31:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString573"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 32:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString580"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 33:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString589"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = Brushes.Red;
                            break;
                        case 34:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString427"));
                            // Slots 34 and 35 hold the first ask price and volume. They and the
                            // fixed-text slots 36-53 use jqbBrushForGreenDiy, mirroring the red
                            // bid block 14-33.
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(panKou1.mfSellPrice1.ToString());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 35:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString((panKou1.mfSellVolume1).jToCY());
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 36:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString432"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString861"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 37:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString868"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 38:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString437"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString875"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 39:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString882"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 40:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString442"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString889"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 41:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString896"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 42:
                            captionText.SetValue(TextBlock.ToolTipProperty, jqbResourceMgr.GetString("sString447"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString903"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 43:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString910"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 44:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString598"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 45:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString605"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 46:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString612"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 47:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString619"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 48:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString626"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 49:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString633"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 50:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString640"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 51:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString647"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 52:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString654"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        case 53:
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].Text = Convert.ToString(jqbResourceMgr.GetString("sString661"));
                            jqbPanKouLabelDateDictOfObsColl[labelForTuXing][i].ColourValue = jqbBrushForGreenDiy;
                            break;
                        default:
                            break;
                    }
                }
                // The column count is above 1 only in the wide-and-tall layout, so the extra
                // height test never changes the outcome. The frames are drawn only in the 25-row,
                // 4-column layout.
                if (lineOneCountCounts > 1 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        // Each frame spans all four columns and outlines one row group. Rows 0-5
                        // are one frame, row 6 another, rows 7-11 and 12-16 frame the two ten-slot
                        // bands, row 17 holds slots 54/55, and rows 18-24 frame the trade list.
                        Rectangle rowGroupFrame = new Rectangle();
                        // The frame is added before its stroke and grid position are set. Attached
                        // properties can be assigned in either order before layout runs.
                        gridForFenShiRight.Children.Add(rowGroupFrame);
                        rowGroupFrame.Stroke = obrivexBrushForMingXiBackground;
                        Grid.SetColumnSpan(rowGroupFrame, 4);
                        switch (i)
                        {
                            case 0:
                                Grid.SetRow(rowGroupFrame, 0);
                                Grid.SetRowSpan(rowGroupFrame, 6);
                                break;
                            case 1:
                                Grid.SetRow(rowGroupFrame, 6);
                                Grid.SetRowSpan(rowGroupFrame, 1);
                                break;
                            case 2:
                                Grid.SetRow(rowGroupFrame, 7);
                                Grid.SetRowSpan(rowGroupFrame, 5);
                                break;
                            case 3:
                                Grid.SetRow(rowGroupFrame, 12);
                                Grid.SetRowSpan(rowGroupFrame, 5);
                                break;
                            case 4:
                                Grid.SetRow(rowGroupFrame, 17);
                                Grid.SetRowSpan(rowGroupFrame, 1);
                                break;
                            case 5:
                                Grid.SetRow(rowGroupFrame, 18);
                                Grid.SetRowSpan(rowGroupFrame, 7);
                                break;
                            default:
                                break;
                        }
                    }
                }
                // The same condition as the frames, so the trade DataGrid exists only in the
                // wide-and-tall layout, in the 7 star-sized rows 18-24.
                if (lineOneCountCounts > 1 && gridForFenShiRight.ActualHeight > obrivexGridHeigh400)
                {
                    // The holder keeps the host, the per-column width and the three DataGrid
                    // columns together. Its OnSizeChanged handler is attached to the grid at the
                    // end, once all three columns exist.
                    RowHolder windClaForDongTaiShiMingWeiTuoPanKou1 = new RowHolder();
                    windClaForDongTaiShiMingWeiTuoPanKou1.Host = gridHost;
                    DataGrid chengJiaoMingXiGrid = new DataGrid();
                    gridForFenShiRight.Children.Add(chengJiaoMingXiGrid);
                    Grid.SetColumn(chengJiaoMingXiGrid, 0);
                    Grid.SetColumnSpan(chengJiaoMingXiGrid, 4);
                    Grid.SetRow(chengJiaoMingXiGrid, 18);
                    Grid.SetRowSpan(chengJiaoMingXiGrid, 7);
                    chengJiaoMingXiGrid.Background = obrivexBrushForMingXiBackground;
                    // The trade collection is created on first use and reused on later calls for
                    // the same labelForTuXing. A rebuilt panel therefore shows the rows already
                    // collected for it.
                    if (!jqbPanKouChengJiaoMingXiDictOfObserColl.ContainsKey(labelForTuXing))
                    {
                        jqbPanKouChengJiaoMingXiDictOfObserColl.Add(labelForTuXing, new JqbPanKouChengJiaoMingXiObservableCollection());
                    }
                    chengJiaoMingXiGrid.ItemsSource = jqbPanKouChengJiaoMingXiDictOfObserColl[labelForTuXing];
                    // Each of the three columns gets a third of the grid's current width minus 2,
                    // rounded. Example: ActualWidth 300 gives 300 / 3 - 2 = 98.
                    windClaForDongTaiShiMingWeiTuoPanKou1.meiGeWidth = (float)Math.Round(gridForFenShiRight.ActualWidth / 3 - 2);
                    windClaForDongTaiShiMingWeiTuoPanKou1.DataGridColumnOne = new DataGridTextColumn();
                    // Header text and binding paths for all three columns come from resource
                    // strings, so the bound property names on the trade items depend on those
                    // resources.
                    windClaForDongTaiShiMingWeiTuoPanKou1.DataGridColumnOne.Header = new TextBlock(new Run(jqbResourceMgr.GetString("sString463")));
                    windClaForDongTaiShiMingWeiTuoPanKou1.DataGridColumnOne.Binding = new Binding(jqbResourceMgr.GetString("sString486"));
                    windClaForDongTaiShiMingWeiTuoPanKou1.DataGridColumnOne.Width = windClaForDongTaiShiMingWeiTuoPanKou1.meiGeWidth;
                    chengJiaoMingXiGrid.Columns.Add(windClaForDongTaiShiMingWeiTuoPanKou1.DataGridColumnOne);
                    windClaForDongTaiShiMingWeiTuoPanKou1.DataGridColumnTwo = new DataGridTextColumn();
                    windClaForDongTaiShiMingWeiTuoPanKou1.DataGridColumnTwo.Header = new TextBlock(new Run(jqbResourceMgr.GetString("sString491")));
                    windClaForDongTaiShiMingWeiTuoPanKou1.DataGridColumnTwo.Binding = new Binding(jqbResourceMgr.GetString("sString502"));
                    windClaForDongTaiShiMingWeiTuoPanKou1.DataGridColumnTwo.Width = windClaForDongTaiShiMingWeiTuoPanKou1.meiGeWidth;
                    chengJiaoMingXiGrid.Columns.Add(windClaForDongTaiShiMingWeiTuoPanKou1.DataGridColumnTwo);
                    windClaForDongTaiShiMingWeiTuoPanKou1.DataGridColumnThree = new DataGridTextColumn();
                    windClaForDongTaiShiMingWeiTuoPanKou1.DataGridColumnThree.Header = new TextBlock(new Run(jqbResourceMgr.GetString("sString507")));
                    windClaForDongTaiShiMingWeiTuoPanKou1.DataGridColumnThree.Binding = new Binding(jqbResourceMgr.GetString("sString520"));
                    windClaForDongTaiShiMingWeiTuoPanKou1.DataGridColumnThree.Width = windClaForDongTaiShiMingWeiTuoPanKou1.meiGeWidth;
                    chengJiaoMingXiGrid.Columns.Add(windClaForDongTaiShiMingWeiTuoPanKou1.DataGridColumnThree);
                    // Subscribed after the columns are built and added, so the handler can rely on
                    // DataGridColumnOne to Three being set on the holder.
                    gridForFenShiRight.SizeChanged += windClaForDongTaiShiMingWeiTuoPanKou1.OnSizeChanged;
                }
            }
            catch (Exception ex)
            {
                // All failures end here, shown as the full exception text in a message box.
                // Nothing is rethrown, and the partly built grid is not removed.
                ObrivexMessageBox.Show(ex.ToString());
            }
        }
    }
}
