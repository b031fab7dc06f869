using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Win32;
using AvalonDock;
using SolbeTix;
using ObservableClass;
using LordaZa;

namespace LordaZa
{
    partial class Window1
    {
        /// <summary>
        /// 建立指标使用的文本框
        /// </summary>
        /// <param name="label">来自哪儿的指标label</param>
        /// <param name="fenShiBool">是否分时</param>
        /// <param name="marginList">margin间距的单位列表，这主要针对指标情况</param>
#if OTHER_VERSION
        private void JqbCreateZhiBiaoTextBlocks(int label, string labelForTuXing,Boolean fenShiBool, List<double> marginList)
        {

            try
            {

                if (fenShiBool)
                {
                    // Panes are appended, so they land at indices 0 and 1 only if this key's list
                    // is empty on entry. Calling twice for one key would leave the new blocks at
                    // indices 2 and 3 while the code still writes to 0 and 1.
                    jqbZhiBiaoShowTextBlocksDict[labelForTuXing].Add(new List<TextBlock>());

                    // This pre-added block becomes index 0. The loop below appends one block per
                    // pass but reads [xuhao], so the value blocks used are indices 0 to 2 of this
                    // list.
                    jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0].Add(new TextBlock());

                    for (int xuhaoShow = 0; xuhaoShow < 3; xuhaoShow++)
                    {
                        TextBlock textBlockShow = new TextBlock();
                        textBlockShow.Foreground = jqbBrushForFenShiAvl;

                        if (xuhaoShow == 0)
                        {
                            textBlockShow.Text = "Label1:";
                        }
                        else if (xuhaoShow == 1)
                        {
                            textBlockShow.Text = "Label2:";
                            textBlockShow.Foreground = jqbBrushForFenShiPriceLine;
                        }
                        else
                        {
                            textBlockShow.Text = "Label3:";
                        }

                        // Captions sit at x = 0, 100 and 200.
                        textBlockShow.Margin = new Thickness((xuhaoShow * 100), 0, 0, 0);
                        canvansList[labelForTuXing][0].Children.Add(textBlockShow);
                    }

                    for (int xuhao = 0; xuhao < 3; xuhao++)
                    {
                        jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0].Add(new TextBlock());

                        jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0][xuhao].Foreground = jqbBrushForFenShiAvl;
                        if (jqbHistoryDateOfShowForFenShiDict[labelForTuXing].Count() > 0)
                        {
                            if (xuhao == 0)
                            {
                                // Integer division drops the last four digits of label before the
                                // rest is parsed as a date-time. If the parse fails, the digits
                                // are shown as they are.
                                DateTime timeNow;
                                string labelText = (label / 10000).ToString();
                                jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0][xuhao].Text = DateTime.TryParse(labelText, out timeNow) ? timeNow.ToString() : labelText;
                            }
                            else if (xuhao == 1)
                            {
                                jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0][xuhao].Text = jqbHistoryDateOfShowForFenShiDict[labelForTuXing].Last().mfClose.ToString();
                                jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0][xuhao].Foreground = jqbBrushForFenShiPriceLine;

                            }
                            else
                            {
                                double lastValue = 0;
                                float dotDigit = 0;
                                // On any failure here, dotDigit stays 0, so the third value reads
                                // 0 instead of aborting the whole pane.
                                try
                                {
                                    lastValue = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][0][0].Last().tuXingValue;
                                    dotDigit = CreateConvertValue(labelForTuXing, lastValue);
                                }
                                catch(Exception ex)
                                {
                                    Console.WriteLine(ex.Message);
                                }
                                // A label of 990000 or more shows "Running" in place of the
                                // indicator value.
                                if (label < 990000)
                                {
                                    jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0][xuhao].Text = (System.Math.Round(dotDigit, 3)).ToString();
                                }
                                else
                                {
                                    jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0][xuhao].Text = "Running";
                                }

                            }
                        }

                        // Each value sits 35 to the right of its caption, at 35, 135 and 235.
                        jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0][xuhao].Margin = new Thickness(35 + 100 * xuhao, 0, 0, 0);

                        // This guard keeps a block already in the canvas from being added twice,
                        // which WPF rejects for an element with a parent.
                        if (!canvansList[labelForTuXing][0].Children.Contains(jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0][xuhao]))
                        {
                            canvansList[labelForTuXing][0].Children.Add(jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0][xuhao]);
                        }

                    }

                    jqbZhiBiaoShowTextBlocksDict[labelForTuXing].Add(new List<TextBlock>());

                    jqbZhiBiaoShowTextBlocksDict[labelForTuXing][1].Add(new TextBlock());

                    for (int xuhaoShow = 0; xuhaoShow < 1; xuhaoShow++)
                    {
                        TextBlock textBlockShow = new TextBlock();
                        textBlockShow.Foreground = Brushes.BlueViolet;
                        if (xuhaoShow == 0)
                        {
                            textBlockShow.Text = "Label4:";
                        }
                        textBlockShow.Margin = new Thickness((xuhaoShow * 100), 0, 0, 0);
                        canvansList[labelForTuXing][1].Children.Add(textBlockShow);
                    }

                    for (int xuhao = 0; xuhao < 1; xuhao++)
                    {
                        jqbZhiBiaoShowTextBlocksDict[labelForTuXing][1].Add(new TextBlock());

                        jqbZhiBiaoShowTextBlocksDict[labelForTuXing][1][xuhao].Foreground = jqbBrushForFenShiAvl;

                        if (jqbHistoryDateOfShowForFenShiDict[labelForTuXing].Count() > 0 && xuhao == 0)
                        {
                            // This lookup has no local catch. A missing line or empty series
                            // throws to the outer handler, leaving pane 1 with only its caption.
                            double tuXingValue = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][1][0].Last().tuXingValue;

                            float dotDigit = CreateConvertValue(labelForTuXing, tuXingValue);

                            TextBlock theTestBlock = jqbZhiBiaoShowTextBlocksDict[labelForTuXing][1][xuhao];
                            theTestBlock.Text = (System.Math.Round(dotDigit, 2)).ToString();
                        }

                        // The second pane's value starts at 50, leaving room for its caption at 0.
                        jqbZhiBiaoShowTextBlocksDict[labelForTuXing][1][xuhao].Margin = new Thickness(50 + 100 * xuhao, 0, 0, 0);
                        canvansList[labelForTuXing][1].Children.Add(jqbZhiBiaoShowTextBlocksDict[labelForTuXing][1][xuhao]);

                    }
                }
                else//非分时图
                {
                    // Non-intraday charts expect this key's list to already hold pane 0.
                    jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0].Add(new TextBlock());

                    TextBlock textBlockRects = new TextBlock();

                    textBlockRects.Foreground = jqbBrushForFenShiPriceLine;
                    textBlockRects.Text = "Label2:";


                    // With no history, the value block stays empty but is still placed.
                    if (jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count() > 0)
                    {
                        jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0][0].Text = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Last().mfClose.ToString();

                    }

                    canvansList[labelForTuXing][0].Children.Add(jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0][0]);

                    // The default offset of 200 applies when marginList is empty.
                    double marginOfRecents=200;


                    if (marginList.Count > 0)
                    {
                        // The offset follows the first margin unit. For example, marginList[0] =
                        // 120 puts the caption at 170 and the close value at 205.
                        marginOfRecents =  50 + marginList[0];
                    }
                    textBlockRects.Margin = new Thickness(marginOfRecents, 0, 0, 0);

                    jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0][0].Margin = new Thickness(marginOfRecents+35, 0, 0, 0);

                    jqbZhiBiaoShowTextBlocksDict[labelForTuXing][0][0].Foreground = jqbBrushForFenShiPriceLine;


                    canvansList[labelForTuXing][0].Children.Add(textBlockRects);

                    // The report text is added after the close caption, using the same marginList.
                    JqbCreateReportTextToCanva(labelForTuXing, marginList);


                }

            }
            catch (Exception ex)
            {

                // Blocks added before the failure stay on the canvas.
                MessageBox.Show(ex.Message);
            }
        }
#endif
    }
}
