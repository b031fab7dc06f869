using Holders;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;




using System.Windows.Forms.Integration;
using System.Windows.Media.Animation;




using Microsoft.Win32;

using System.ServiceModel;
using ObservableClass;

using System.Xml.Serialization;



using AvalonDock;
using ZendeVo;
using LordaZa.IbLoginSer4;
using LordaZa.Service3ForZhuanFaSbujectClient;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
using LordaZa.Service3ForQiHuo;

using System.Windows.Markup;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        private void JqbZhibiaoLastChuiZhixianDanyuanAddAndBinding(string labelForTuXing, int indexOfCanvas, double strokeThinkness)
        {
            try
            {
                // The new Line is added to the list before it goes on the canvas, so Count - 1 in
                // the following lines always points at it.
                jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas].Add(new Line());
                canvansList[labelForTuXing][indexOfCanvas].Children.Add(jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas].Count - 1]);

                // The line binds to the last data entry for this label and canvas. That entry must
                // be appended before this method is called; an empty data list makes Last() throw,
                // and the line stays on the canvas without bindings.
                jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas].Count - 1].DataContext = jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvas].Last();
                // The binding paths come from StringTable and are the same ones the horizontal
                // lines use, so both kinds read the same data properties.
                jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas].Count - 1].SetBinding(Line.X1Property, StringTable.GetConstant(26197));
                jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas].Count - 1].SetBinding(Line.Y1Property, StringTable.GetConstant(26202));
                jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas].Count - 1].SetBinding(Line.X2Property, StringTable.GetConstant(26207));
                jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas].Count - 1].SetBinding(Line.Y2Property, StringTable.GetConstant(26212));
                jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas].Count - 1].SetBinding(Shape.StrokeProperty, StringTable.GetConstant(307));

                // The thickness is set directly rather than bound, so changing it later means
                // setting it on each Line again.
                jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing][indexOfCanvas].Count - 1].StrokeThickness = strokeThinkness;
            }
            catch (Exception exc)
            {
                // Errors are only shown in a message box, so the caller carries on even if the
                // line was only partly set up.
                MessageBox.Show(exc.ToString());
            }
        }

        private void JqbZhibiaoLastShuiPingxianDanyuanAddAndBinding(string labelForTuXing, int indexOfCanvas, double strokeThinkness)
        {
            try
            {
                // Mirrors the vertical version above: the line goes to the list, then onto the
                // canvas, and binds to the last horizontal data entry, which must already exist.
                jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas].Add(new Line());
                canvansList[labelForTuXing][indexOfCanvas].Children.Add(jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas].Count - 1]);
                jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas].Count - 1].DataContext = jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvas].Last();
                jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas].Count - 1].SetBinding(Line.X1Property, StringTable.GetConstant(26197));
                jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas].Count - 1].SetBinding(Line.Y1Property, StringTable.GetConstant(26202));
                jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas].Count - 1].SetBinding(Line.X2Property, StringTable.GetConstant(26207));
                jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas].Count - 1].SetBinding(Line.Y2Property, StringTable.GetConstant(26212));
                jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas].Count - 1].SetBinding(Shape.StrokeProperty, StringTable.GetConstant(307));

                jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas][jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing][indexOfCanvas].Count - 1].StrokeThickness = strokeThinkness;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }

        //从JqbZhiBiaoLinesData对象中分离出Brush颜色和ObrivexLinesDataClass.
        private Dictionary<Brush, List<ObrivexLinesDataClass>> JqbZhiBiaoLinesDataDictFenLei(ObrivexLinesDataObservableCollection jqbLinesDataObsCollection)
        {
            Dictionary<Brush, List<ObrivexLinesDataClass>> brushToJqbLinesDataListDict = new Dictionary<Brush, List<ObrivexLinesDataClass>>();

            try
            {
                //第一步 - 放入空数组.
                foreach (Brush brushItem in jqbBrushListForMoxing)
                {
                    brushToJqbLinesDataListDict.Add(brushItem, new List<ObrivexLinesDataClass>());
                }

                //第二步 - 向数组中增加值.
                // The last entry is left out: the callers draw it with a Line bound to it
                // (JqbZhibiaoLast...DanyuanAddAndBinding), so that it can follow later changes.
                for (int index = 0; index < jqbLinesDataObsCollection.Count - 1; index++)
                {
                    // Null entries are skipped. Segments whose brush is not one of the keys are
                    // also skipped; Brush keys are matched by object identity, so an equal-looking
                    // colour from another instance does not match.
                    if (jqbLinesDataObsCollection[index] != null && brushToJqbLinesDataListDict.Keys.Contains(jqbLinesDataObsCollection[index].ColourValue))
                    {
                        brushToJqbLinesDataListDict[jqbLinesDataObsCollection[index].ColourValue].Add(jqbLinesDataObsCollection[index]);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }

            return brushToJqbLinesDataListDict;
        }
        //这个函数的目的：不仅要为划线，而且要为修改划线所需要的数据作准备.

        private void JqbZhibiaoQuXianDataJsShan(string labelForTuXing, int indexOfCanvas, int indexOfList, List<float> jqbQuXianListOut,
            ref double width, ref double actualHeight, ref float highLowChaEr, ref float kDanYuanYBiLi)
        {
            try
            {
                //1.1准备工作
                jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvas].Add(new ObrivexLinesDataObservableCollection());
                Brush brush = jqbBrushListForMoxing[indexOfList];
                width = kDanYuanWidthDict[labelForTuXing];//每个单元的长度.
                double left = 0;
                // The ref outputs are assigned one by one. If a lookup throws, the ones after it
                // keep the caller's values, because the exception is only shown in a message box.
                actualHeight = JqbGetCanvasActualHeight(labelForTuXing, indexOfCanvas);
                highLowChaEr = kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvas][2];
                kDanYuanYBiLi = kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvas];
                double topBegin = 0;

                // An empty value list leaves an empty collection in place, and the ref outputs are
                // still set.
                for (int index = 0; index < jqbQuXianListOut.Count; index++)
                {
                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvas][indexOfList].Add(new ObrivexLinesDataClass());
                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvas][indexOfList][index].X1 = left;
                    left += width;

                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvas][indexOfList][index].X2 = left;
                    // The first point has no predecessor, so its segment starts and ends at the
                    // same height.
                    if (index < 1)
                    {
                        topBegin = jqbGetCanvansYZuoBiaoFromPriceForZhouQi(jqbQuXianListOut[0], actualHeight, highLowChaEr, kDanYuanYBiLi);
                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvas][indexOfList][0].Y1 = topBegin;
                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvas][indexOfList][0].Y2 = topBegin;
                    }
                    else
                    {
                        // Y1 takes the previous point's height before topBegin is overwritten with
                        // this point's height. Swapping these two lines would make every segment
                        // flat.
                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvas][indexOfList][index].Y1 = topBegin;
                        topBegin = jqbGetCanvansYZuoBiaoFromPriceForZhouQi(jqbQuXianListOut[index], actualHeight, highLowChaEr, kDanYuanYBiLi);
                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvas][indexOfList][index].Y2 = topBegin;
                    }

                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvas][indexOfList][index].ColourValue = brush;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }

        /// <summary>
        /// Appends an empty segment first, so the segment is already the last entry of the list
        /// when the following call runs with the new value.
        /// </summary>
#if OTHER_VERSION
        private void JqbZhiBiaoQuXianJiShanAddNewOne(string labelForTuXing, int indexOfCanvans, int indexOfList, float avl)
        {
            try
            {
                jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvans][indexOfList].Add(new ObrivexLinesDataClass());
                JqbZhibiaoQuXianDataJiShanBandinJqbZhiBiao(labelForTuXing, indexOfCanvans, indexOfList, avl);
            }
            catch (Exception exc)
            {
                LogWriteHelp.ShowMessageBox(exc.ToString());
            }
        }
#endif
    }
}
