namespace LordaZa
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Interop;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    using GalleRix;
    using ObrivexQiHuoClass;
    using ClientMethodClass;
    using ZendeVo;
    using MyLovePingZhongClass;
    using LorvaRia;
    using SolbeTix;
    using System.Windows.Data;
    using System.IO.Compression;
    using SelvoLin;
    using ObservableClass;

    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        //绘制指标图形图。
#if OTHER_VERSION
        private void ObrivexTuXingGengXinForMoXingRecingData(string labelForTuXing, bool newBarBool,
                                                            int indexOfCanvansForEvent,
                                                            List<List<float>> quXianList,
                                                            List<float> chuiZhiXianList,
                                                            List<float> shuiPingXianList,
                                                            List<float> juXingList,
                                                            List<float> pointList,
                                                            List<string> textBlockListOut,
                                                            string debugStringOut)
        {
            // Applies one data update for an indicator or model to one canvas. When newBarBool is
            // true every non-empty list gets a new shape; otherwise the last shape of each kind is
            // moved. Each kind is handled only when its list has items. Any exception, including a
            // null list or a missing dictionary key, is logged and ends the update, so kinds
            // handled earlier stay drawn and later ones are skipped.
            try
            {
                if (quXianList.Count > 0)
                {
                    for (int i = 0; i < quXianList.Count; i++)
                    {
                        if (newBarBool)
                        {
                            // The new segment is added before the old ones are cleaned, so the
                            // cleanup sees the curve including the new point. Only the last value
                            // of each curve is drawn per call, and index i keeps curve identity
                            // across calls.
                            JqbZhiBiaoQuXianJiShanAddNewOne(labelForTuXing, indexOfCanvansForEvent, i, quXianList[i].Last());
                            CleanLineOfIndex(labelForTuXing, indexOfCanvansForEvent, i);
                        }
                        else
                        {
                            JqbZhiBiaoQuXianJiShanLast(labelForTuXing, indexOfCanvansForEvent, i, quXianList[i].Last());
                        }
                    }
                }

                if (chuiZhiXianList.Count > 0)
                {
                    if (newBarBool)
                    {
                        JqbZhiBiaoChuiZhiXianAddNewOne(labelForTuXing, indexOfCanvansForEvent, chuiZhiXianList.Last());
                        // Same order as the curves: add first, then trim the older vertical lines
                        // with the factor 2.
                        CleanLineOfChuiZhiFrom(labelForTuXing, indexOfCanvansForEvent, 2d);
                    }
                    else
                    {
                        JqbZhiBiaoChuiZhiXianJiShanLast(labelForTuXing, indexOfCanvansForEvent, chuiZhiXianList.Last());
                    }
                }

                if (shuiPingXianList.Count > 0)
                {
                    if (newBarBool)
                    {
                        JqbZhiBiaoShuiPingXianJiShanAddNewOne(labelForTuXing, indexOfCanvansForEvent, shuiPingXianList.Last());
                        // Same add-then-trim order for the horizontal lines.
                        CleanLineOfShuiPingFrom(labelForTuXing, indexOfCanvansForEvent, 2d);
                    }
                    else
                    {
                        JqbZhiBiaoShuiPingXianJiShanLast(labelForTuXing, indexOfCanvansForEvent, shuiPingXianList.Last());
                    }
                }

                //绘制矩形图。
                if (juXingList.Count > 0)
                {
                    if (newBarBool)
                    {
                        int newIndex = juXingList.Count - 1;
                        jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent].Add(new ZhiBiaoRectData());
                        // The rect data list must hold exactly juXingList.Count - 1 items before
                        // the Add above, so newIndex lands on the new item. Otherwise this line
                        // writes to an older bar or throws. X1 is the centre of the bar's slot:
                        // with a slot width of 10 and newIndex 3, X1 = (3 + 0.5) * 10 = 35.
                        jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].X1 =
                                                                                    (newIndex + 0.5) *
                                                                                    kDanYuanWidthDict[labelForTuXing];
                        // X2 equals X1, so the bar is drawn as a vertical stroke rather than a
                        // filled box.
                        jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].X2 =
                            jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].X1;
                        // Y1 is the canvas height of the value 0, so each bar starts at the zero
                        // line.
                        jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Y1 =
                            CalculationsTextOfHeightOfMarginUp(labelForTuXing, 0f, indexOfCanvansForEvent);
                        // Y2 is the height of the bar's own value, so a negative value draws below
                        // the zero line.
                        jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Y2 =
                            CalculationsTextOfHeightOfMarginUp(labelForTuXing, juXingList[newIndex], indexOfCanvansForEvent);
                        // The colour is chosen from the value compared with 0, so up and down bars
                        // get different brushes.
                        jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].ColourValue =
                            ConvertBrushes.GetFillBrushesForPanKouTextBlock(0f, juXingList[newIndex]);
                        double tempDouble = 2;
                        double lineThickness = 1;
                        // Both values are passed by ref, and only tempDouble is used afterwards,
                        // as the stroke thickness. The defaults 2 and 1 stay in force unless the
                        // call changes them.
                        ObrivexCleanLineThickValue(labelForTuXing, ref tempDouble, ref lineThickness);
                        obrivexZhiBiaoOrMoXingOfRectsDict[labelForTuXing][indexOfCanvansForEvent].Add(new Line());

                        // newIndex now points into the shape list. The DataContext below is taken
                        // from the data list at juXingList.Count - 1, so the shape list and the
                        // data list must grow in step.
                        newIndex = obrivexZhiBiaoOrMoXingOfRectsDict[labelForTuXing][indexOfCanvansForEvent].Count - 1;
                        obrivexZhiBiaoOrMoXingOfRectsDict[labelForTuXing][indexOfCanvansForEvent][newIndex].DataContext =
                            jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][juXingList.Count - 1];

                        // The line reads its coordinates and colour from the data object by
                        // binding. The update branch below only rewrites the data object, so these
                        // bindings are what carry later changes onto the drawn line.
                        BindingOperations.SetBinding(obrivexZhiBiaoOrMoXingOfRectsDict[labelForTuXing][indexOfCanvansForEvent][newIndex],
                                Line.X1Property,
                                new Binding("X1"));
                        BindingOperations.SetBinding(obrivexZhiBiaoOrMoXingOfRectsDict[labelForTuXing][indexOfCanvansForEvent][newIndex],
                                Line.Y1Property,
                                new Binding("Y1"));
                        BindingOperations.SetBinding(obrivexZhiBiaoOrMoXingOfRectsDict[labelForTuXing][indexOfCanvansForEvent][newIndex],
                                Line.X2Property,
                                new Binding("X2"));
                        BindingOperations.SetBinding(obrivexZhiBiaoOrMoXingOfRectsDict[labelForTuXing][indexOfCanvansForEvent][newIndex],
                                Line.Y2Property,
                                new Binding("Y2"));
                        BindingOperations.SetBinding(obrivexZhiBiaoOrMoXingOfRectsDict[labelForTuXing][indexOfCanvansForEvent][newIndex],
                                Shape.StrokeProperty,
                                new Binding("ColourValue"));

                        obrivexZhiBiaoOrMoXingOfRectsDict[labelForTuXing][indexOfCanvansForEvent][newIndex].StrokeThickness = tempDouble;

                        // The line is added to the canvas only once, when the bar is new. Later
                        // updates reuse the same element.
                        canvansList[labelForTuXing][indexOfCanvansForEvent].Children.Add(obrivexZhiBiaoOrMoXingOfRectsDict[labelForTuXing][indexOfCanvansForEvent][newIndex]);
                    }
                    else
                    {
                        // A current-bar update only rewrites the existing data item at the last
                        // index. A new bar must already have been added for this list length, or
                        // the index is out of range.
                        int newIndex = juXingList.Count - 1;
                        jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].X1 =
                                                                        (newIndex + 0.5) *
                                                                        kDanYuanWidthDict[labelForTuXing];
                        jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].X2 =
                            jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].X1;
                        jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Y1 =
                            CalculationsTextOfHeightOfMarginUp(labelForTuXing, 0f, indexOfCanvansForEvent);
                        jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Y2 =
                            CalculationsTextOfHeightOfMarginUp(labelForTuXing, juXingList[newIndex], indexOfCanvansForEvent);
                        jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].ColourValue =
                            ConvertBrushes.GetFillBrushesForPanKouTextBlock(0f, juXingList[newIndex]);
                    }

                }

                if (pointList.Count > 0)
                {
                    if (newBarBool)
                    {
                        int newIndex = pointList.Count - 1;
                        jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent].Add(new ZhiBiaoEllipseData());
                        // The point's diameter is 0.618 of a bar slot. With a slot of 10 it is
                        // 6.18.
                        jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Width =
                            kDanYuanWidthDict[labelForTuXing] * (float)0.618;
                        jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Height =
                            jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Width;
                        // Left is slot * (index + 0.16): with slot 10 and index 5 that is 51.6.
                        // Top is half the canvas height minus (value - the stored entry [2]) * Y
                        // scale. A value equal to entry [2] therefore sits at mid-height, and
                        // larger values sit higher. The margin places the ellipse's top-left
                        // corner, not its centre.
                        jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Margin =
                            new Thickness(kDanYuanWidthDict[labelForTuXing] * (newIndex + (float)0.16),
                                          canvansList[labelForTuXing][indexOfCanvansForEvent].ActualHeight / 2 -
                                          (pointList[newIndex] -
                                          kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent][2]) *
                                          kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvansForEvent], 0,
                                          0);
                        // New points always take the first model brush. The update branch keeps
                        // that colour.
                        jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].ColourValue = jqbBrushListForMoxing[0];

                        // As with the bars, the shape list and the data list are assumed to be the
                        // same length, so the same index selects the matching pair.
                        newIndex = jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent].Count - 1;
                        jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing][indexOfCanvansForEvent].Add(new Ellipse());
                        jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing][indexOfCanvansForEvent][newIndex].DataContext =
                            jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex];
                        BindingOperations.SetBinding(
                            jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing][indexOfCanvansForEvent][newIndex],
                            FrameworkElement.WidthProperty,
                            new Binding("Width"));
                        BindingOperations.SetBinding(
                            jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing][indexOfCanvansForEvent][newIndex],
                            FrameworkElement.HeightProperty,
                            new Binding("Height"));
                        BindingOperations.SetBinding(
                            jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing][indexOfCanvansForEvent][newIndex],
                            FrameworkElement.MarginProperty,
                            new Binding("Margin"));
                        BindingOperations.SetBinding(
                            jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing][indexOfCanvansForEvent][newIndex],
                            Shape.FillProperty,
                            new Binding("ColourValue"));
                        canvansList[labelForTuXing][indexOfCanvansForEvent].Children.Add(jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing][indexOfCanvansForEvent][newIndex]);
                    }
                    else
                    {
                        int newIndex = pointList.Count - 1;
                        // The update branch recomputes size and position from the current slot
                        // width and scale. This also follows any change in zoom or canvas height
                        // since the point was added.
                        jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Width =
                            kDanYuanWidthDict[labelForTuXing] * (float)0.618;
                        jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Height =
                            jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Width;
                        jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Margin =
                            new Thickness(kDanYuanWidthDict[labelForTuXing] * (newIndex + (float)0.16),
                                          canvansList[labelForTuXing][indexOfCanvansForEvent].ActualHeight / 2 -
                                          (pointList[newIndex] -
                                          kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent][2]) *
                                          kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvansForEvent], 0,
                                          0);

                    }
                }

                if (textBlockListOut.Count > 0)
                {
                    if (newBarBool)
                    {
                        int newIndex = textBlockListOut.Count - 1;
                        jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent].Add(new ZhiBiaoTextBlockData());
                        jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Text = textBlockListOut[newIndex];
                        // Foreground is set only for non-empty text. An empty label keeps whatever
                        // default the data object has.
                        if (!string.IsNullOrEmpty(textBlockListOut[newIndex]))
                        {
                            jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].ColourValue = jqbBrushListForMoxing[0];
                        }
                        // On canvas 0 the label sits at the height of the same bar's high. The
                        // history list for this label must therefore hold at least newIndex + 1
                        // bars.
                        if (indexOfCanvansForEvent == 0)
                            jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Margin = new Thickness(
                                                                    kDanYuanWidthDict[labelForTuXing] * newIndex,
                                                                    CalculationsTextOfHeightOfMarginUp(labelForTuXing, jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][newIndex].mfHigh,
                                                                    indexOfCanvansForEvent),
                                                                    0, 0);
                        else
                            jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Margin = new Thickness(
                                kDanYuanWidthDict[labelForTuXing] * newIndex,
                                                                    canvansList[labelForTuXing][indexOfCanvansForEvent].ActualHeight * (float)0.8 -
                                                                    (newIndex % 2) * kShangXiaLiuKong
                                , 0, 0);
                        // Re-indexes into the shape list, which is assumed to be the same length
                        // as the data list.
                        newIndex = jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent].Count - 1;
                        jqbZhiBiaoOrMoXingOfTextBlockDict[labelForTuXing][indexOfCanvansForEvent].Add(new TextBlock());
                        jqbZhiBiaoOrMoXingOfTextBlockDict[labelForTuXing][indexOfCanvansForEvent][newIndex].DataContext =
                            jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex];
                        BindingOperations.SetBinding(
                            jqbZhiBiaoOrMoXingOfTextBlockDict[labelForTuXing][indexOfCanvansForEvent][newIndex],
                            TextBlock.TextProperty,
                            new Binding("Text"));
                        BindingOperations.SetBinding(
                            jqbZhiBiaoOrMoXingOfTextBlockDict[labelForTuXing][indexOfCanvansForEvent][newIndex],
                            TextBlock.MarginProperty,
                            new Binding("Margin"));
                        BindingOperations.SetBinding(
                            jqbZhiBiaoOrMoXingOfTextBlockDict[labelForTuXing][indexOfCanvansForEvent][newIndex],
                      TextBlock.ForegroundProperty,
                            new Binding("ColourValue"));
                        canvansList[labelForTuXing][indexOfCanvansForEvent].Children.Add(jqbZhiBiaoOrMoXingOfTextBlockDict[labelForTuXing][indexOfCanvansForEvent][newIndex]);
                    }
                    else
                    {
                        // Only the text and position change here. The foreground set when the
                        // label was created is kept even if the text becomes empty or non-empty.
                        int newIndex = textBlockListOut.Count - 1;
                        jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Text = textBlockListOut[newIndex];
                        if (indexOfCanvansForEvent == 0)
                            jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Margin = new Thickness(
                                                                    kDanYuanWidthDict[labelForTuXing] * newIndex,
                                                                    CalculationsTextOfHeightOfMarginUp(labelForTuXing, jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][newIndex].mfHigh,
                                                                    indexOfCanvansForEvent),
                                                                    0, 0);
                        else
                            jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing][indexOfCanvansForEvent][newIndex].Margin = new Thickness(
                                                                    kDanYuanWidthDict[labelForTuXing] * newIndex,
                                                                    canvansList[labelForTuXing][indexOfCanvansForEvent].ActualHeight * (float)0.8 -
                                                                    (newIndex % 2) * kShangXiaLiuKong,
                                                                    0, 0);
                    }
                }

                // Newest messages are inserted at the top of the list. An empty or null debug
                // string adds nothing.
                if (!string.IsNullOrEmpty(debugStringOut))
                    jqbListViewForJieKouTiaoShiInfo.Items.Insert(0,
                        "_行情接收到了新柱体_" + debugStringOut + "_Time:" + DateTime.Now.ToString());
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a bad update does not stop later data from arriving.
                WindowsMsgLogger.WriteMsg(ex.ToString());
            }
        }
#endif
    }
}
