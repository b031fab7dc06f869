using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using ObservableClass;
using MyLovePingZhongClass;

namespace LordaZa
{
    public partial class Window1 : CustomWindow
    {

#if OTHER_VERSION
        private void CreateCanvansListForFenShiBuJu(ContentControl tabItem, string labelForTuXing)
        {
            try
            {
                if (!canvansList.ContainsKey(labelForTuXing))
                {
                    canvansList.Add(labelForTuXing, new List<Canvas>());
                }

                // Each view always gets exactly two canvases: index 0 for the price chart and
                // index 1 for volume. The scale code reads them by those indices. A repeat call
                // for the same label adds two more, and those are never placed in the grid.
                canvansList[labelForTuXing].Add(new Canvas());
                canvansList[labelForTuXing].Add(new Canvas());

                gridForCanvansParent[labelForTuXing].Children.Add(canvansList[labelForTuXing].First());




                Grid.SetRow(canvansList[labelForTuXing].First(), 0);


                canvansList[labelForTuXing].First().Background = jqbBrushForCanvasBackGround;


                gridForCanvansParent[labelForTuXing].Children.Add(canvansList[labelForTuXing][1]);

                Grid.SetRow(canvansList[labelForTuXing][1], 1);

                canvansList[labelForTuXing][1].Background = jqbBrushForCanvasBackGround;


                HandleForCanvasGridAndTabItemMouseBtnEventMethod(labelForTuXing, tabItem);

                JqbQuJianFocusToShowOnStatusBar(labelForTuXing);

            }
            catch (Exception er)
            {
                DebugEr(er.ToString());
            }
        }
#endif


        //鼠标离开，显示在状态栏的值，显示周期范围
#if OTHER_VERSION
        private void JqbQuJianFocusToShowOnStatusBar(string labelForTuXing)
        {
            try
            {
                // Each pass also subscribes a fresh MouseLeave handler on the parent grid, so the
                // grid ends up with one identical handler per canvas.
                for (int i = 0; i < canvansList[labelForTuXing].Count; i++)
                {
                    canvansList[labelForTuXing][i].MouseEnter += (object a, System.Windows.Input.MouseEventArgs b) =>
                    {

                        // The status bar shows the focused chart name and span index along with
                        // the current time, so it reports when focus last changed rather than a
                        // chart value.
                        statusBarLabelForDongTaiZiXun.Content = "span" + jqblabelForTuXingMouseLeave + "_" + jqbFocusIndexOfQuJian + "_from" + DateTime.Now;


                    };


                    canvansList[labelForTuXing][i].MouseLeave += (object a, System.Windows.Input.MouseEventArgs bb) =>
                    {
                    };


                    Grid jqbGrid = gridForCanvansParent[labelForTuXing];
                    jqbGrid.MouseLeave += (object a, System.Windows.Input.MouseEventArgs b) =>
                    {

                        statusBarLabelForDongTaiZiXun.Content = "span" + jqblabelForTuXingMouseLeave + "_" + jqbFocusIndexOfQuJian + "_from" + DateTime.Now;


                    };



                }
            }
            catch (Exception er)
            {
                DebugEr(er.ToString());
            }
        }
#endif

        //更新网格颜色，并绘制坐标刻度
#if OTHER_VERSION
        private void JqbCreateCanvansXiaBiaoForFenShiMethod(int label, string labelForTuXing)
        {
            try
            {
                BackGraoundColorForRefeshGrid(label, labelForTuXing);

                // Scale labels are drawn only when price data exists and the stored range in slot
                // 0 is above jqbYunXuWuCha, so a flat or empty range gets no labels.
                if (jqbLinesDateForFenShiPriceDictOfObsCol[labelForTuXing].Count > 0 && obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[labelForTuXing][0] > jqbYunXuWuCha)
                {

                    int it = 11;

                    List<System.Windows.Controls.TextBlock> jqbTextBlockList = new List<TextBlock>();

                    List<System.Windows.Controls.TextBlock> jqbTextBlockList2 = new List<TextBlock>();

                    for (int i = 0; i < it; i++)
                    {

                        jqbTextBlockList.Add(new TextBlock());



                        // The eleven price labels split the upper canvas into ten equal bands, so
                        // at a height of 300 they sit at y = 0, 30, ..., 300.
                        double myValue33 = canvansList[labelForTuXing][0].ActualHeight * i / (it - 1);

                        float kkTemp = JqbGetZhuTuHeightByValueMethod(labelForTuXing, myValue33);

                        string labelValue = SolbeTixForRealData.JqbDataSciComputeForXiaBiaoZhuTu(label, kkTemp);


                        jqbTextBlockList[i].Foreground = jqbBrushForZuoBiaoText;

                        // A left margin of -33 puts the price label outside the left edge of the
                        // canvas. The -7 roughly centres the text on its grid line.
                        jqbTextBlockList[i].Margin = new Thickness(-33, myValue33 - 7, 0, 0);


                        canvansList[labelForTuXing][0].Children.Add(jqbTextBlockList[i]);


                        jqbTextBlockList2.Add(new TextBlock());

                        // On a grid shorter than obrivexGridHeigh400, only even steps get text, so the
                        // six labels 0, 2, ..., 10 show and the odd ones stay blank to avoid
                        // crowding.
                        if (gridForCanvansParent[labelForTuXing].ActualHeight < obrivexGridHeigh400)
                        {


                            if (i % 2 == 0)
                            {
                                jqbTextBlockList[i].Text = labelValue;

                                // This is the percent change from the reference in slot 1 of the
                                // high/low store, e.g. 105 against 100 gives 5. A zero reference
                                // would divide by zero.
                                jqbTextBlockList2[i].Text = SolbeTixForRealData.GetJqbZiRealZhangDieFu((kkTemp - obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[labelForTuXing][1]) / obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[labelForTuXing][1] * 100f);
                            }
                        }
                        else
                        {
                            jqbTextBlockList[i].Text = labelValue;

                            jqbTextBlockList2[i].Text = SolbeTixForRealData.GetJqbZiRealZhangDieFu((kkTemp - obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[labelForTuXing][1]) / obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[labelForTuXing][1] * 100f);

                        }



                        jqbTextBlockList2[i].Foreground = jqbBrushForZuoBiaoText;


                        // With it fixed at 11 and i below it, this test always holds, so the
                        // right-hand labels are always placed 9 pixels past the canvas width.
                        if (i < 11)
                        {
                            jqbTextBlockList2[i].Margin = new Thickness(canvansList[labelForTuXing][0].ActualWidth + 9, myValue33 - 7, 0, 0);
                        }
                        else
                        {

                            jqbTextBlockList2[i].Margin = new Thickness(canvansList[labelForTuXing][0].ActualWidth + 3, myValue33 - 7, 0, 0);
                        }



                        canvansList[labelForTuXing][0].Children.Add(jqbTextBlockList2[i]);



                    }
                }


                if (jqbLinesDateForFenShiPriceDictOfObsCol[labelForTuXing].Count > 0 && jqbFenShiShowVolHightLowDict[labelForTuXing][0] > jqbYunXuWuCha)
                {

                    int itVol = 10;

                    List<System.Windows.Controls.TextBlock> jqbTextBlockListVol = new List<TextBlock>();

                    // Only i from 0 to 8 runs, so the volume scale gets nine steps of one ninth of
                    // the lower canvas height, and the bottom edge gets no label.
                    for (int i = 0; i < itVol - 1; i++)
                    {

                        jqbTextBlockListVol.Add(new TextBlock());

                        double myValue33 = canvansList[labelForTuXing][1].ActualHeight * i / (itVol - 1);

                        float jqbFenShiVolShow = JqbGetFenShiVolByValueMethod(labelForTuXing, myValue33);

                        string labelValue = SolbeTixForRealData.JqbDataSciCompute(jqbFenShiVolShow, 1);


                        if (gridForCanvansParent[labelForTuXing].ActualHeight < obrivexGridHeigh400)
                        {
                            if (i % 2 == 0)
                            {

                                jqbTextBlockListVol[i].Text = labelValue;

                            }
                        }
                        else
                        {

                            jqbTextBlockListVol[i].Text = labelValue;
                        }



                        // The label at i = 0 is built but never added, so the volume scale shows
                        // no value at the top edge of the lower canvas.
                        if (i > 0)
                        {
                            jqbTextBlockListVol[i].Foreground = jqbBrushForZuoBiaoText;

                            jqbTextBlockListVol[i].Margin = new Thickness(-33, myValue33 - 7, 0, 0);

                            canvansList[labelForTuXing][1].Children.Add(jqbTextBlockListVol[i]);
                        }


                    }
                }

            }
            catch (Exception er)
            {
                DebugEr(er.ToString());
            }
        }
#endif


    }
}
