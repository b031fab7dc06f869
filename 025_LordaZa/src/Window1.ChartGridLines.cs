using ZendeVo;
using SolbeTix;
using GalleRix;
using SelvoLin;
using MyLovePingZhongClass;
using ObservableClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using AvalonDock;
using MessageBox = System.Windows.MessageBox;
using System.Windows.Interop;
using System.Windows.Media.TextFormatting;
using System.Windows.Threading;
using LorvaRia;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using LordaZa.Service3ForQiHuo;
using System.Windows.Forms;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region 分时图创建
        private void CreateHengXianInCanvansZhouQiTu(string labelForTuXing, int countGeZi, int indexOfCanvansList)
        {
            try
            {
                List<Line> linesFenShiHengXianInitList = new List<Line>();
                ObrivexLinesDataObservableCollection jqbLinesFenShiHengXianDataObservableCollection = new ObrivexLinesDataObservableCollection();
               
                // The loop runs countGeZi + 1 times because both the top and bottom edges get a
                // line. The grid lines and their data objects are indexed by i in step, so the two
                // lists must stay the same length.
                for (int i = 0; i < countGeZi + 1; i++)
                {

                    linesFenShiHengXianInitList.Add(new Line());
                    linesFenShiHengXianInitList[i].Stroke = jqbBrushForZuoBiaoLine;
                    linesFenShiHengXianInitList[i].StrokeThickness = jqbStrokeThinknessForLineWangGeZhong05;
                    if (i > 0 || i < 4)
                    {
                        linesFenShiHengXianInitList[i].StrokeDashArray = jqbStrokeDashArray;
                    }
                    JqbWangGeLineBingding(labelForTuXing, countGeZi,
                        indexOfCanvansList, linesFenShiHengXianInitList, jqbLinesFenShiHengXianDataObservableCollection, i);
                  



                }

            }
            catch (Exception e)
            {
                // Any failure is only logged. Lines added before the failure stay on the canvas.
                CJqbErrorLog.SaveErrorLog(e.ToString());
            }


        }
        private void JqbWangGeLineBingding(string labelForTuXing, int countGeZi, int indexOfCanvansList, List<Line> linesFenShiHengXianInitList, ObrivexLinesDataObservableCollection jqbLinesFenShiHengXianDataObservableCollection, int i)
        {
            // The data object must be added before it is read by index i. This relies on the
            // collection being empty when the loop starts, so index i is the item just added.
            jqbLinesFenShiHengXianDataObservableCollection.Add(new ObrivexLinesDataClass());
            jqbLinesFenShiHengXianDataObservableCollection[i].X1 = 0d;
            // Height is a double, so this is floating-point division. With countGeZi 4 and Height
            // 200, lines fall at 0, 50, 100, 150 and 200. When countGeZi is 0 the single line gets
            // NaN instead of an exception.
            jqbLinesFenShiHengXianDataObservableCollection[i].Y1 = canvansList[labelForTuXing][indexOfCanvansList].ActualHeight * i / countGeZi;
            // X2 and Y2 are read once from the canvas size here. After a resize the line keeps
            // these values unless its data object is updated.
            jqbLinesFenShiHengXianDataObservableCollection[i].X2 = canvansList[labelForTuXing][indexOfCanvansList].ActualWidth;
            jqbLinesFenShiHengXianDataObservableCollection[i].Y2 = canvansList[labelForTuXing][indexOfCanvansList].ActualHeight * i / countGeZi;
            // The bindings below read X1..Y2 from this data object. Moving a grid line later means
            // changing the data object, not the Line.
            linesFenShiHengXianInitList[i].DataContext = jqbLinesFenShiHengXianDataObservableCollection[i];
            linesFenShiHengXianInitList[i].SetBinding(Line.X1Property, nameof(ObrivexLinesDataClass.X1));
            linesFenShiHengXianInitList[i].SetBinding(Line.Y1Property, nameof(ObrivexLinesDataClass.Y1));
            linesFenShiHengXianInitList[i].SetBinding(Line.X2Property, nameof(ObrivexLinesDataClass.X2));
            linesFenShiHengXianInitList[i].SetBinding(Line.Y2Property, nameof(ObrivexLinesDataClass.Y2));
            canvansList[labelForTuXing][indexOfCanvansList].Children.Add(linesFenShiHengXianInitList[i]);
        }
        #endregion


        #region 实资线创建
        /// <summary>
        /// This gives each canvas of the chart two bound lines that form the crosshair. Index j of
        /// the data dictionary, the line dictionary and canvansList all refer to the same canvas.
        /// </summary>
#if OTHER_VERSION
        private void CreateShiZiXian(string labelForTuXing)
        {
            try
            {
                for (int j = 0; j < canvansList[labelForTuXing].Count; j++)
                {

                    // The lists are appended rather than set by index. If this runs twice for one
                    // label, index j would point at the earlier entries.
                    jqbLinesDataForShiZiXianDict[labelForTuXing].Add(new List<ObrivexLinesDataClass>());
                    jqbLinesDataForShiZiXianDict[labelForTuXing][j].Add(new ObrivexLinesDataClass());
                    jqbLinesDataForShiZiXianDict[labelForTuXing][j].Add(new ObrivexLinesDataClass());

                    jqbLinesForShiZiXianDict[labelForTuXing].Add(new List<Line>());

                    jqbLinesForShiZiXianDict[labelForTuXing][j].Add(new Line());

                    jqbLinesForShiZiXianDict[labelForTuXing][j].Add(new Line());

                    // The first line is bound to the first data object and the second to the
                    // second. Code that moves the crosshair goes through these data objects.
                    jqbLinesForShiZiXianDict[labelForTuXing][j].First().DataContext = jqbLinesDataForShiZiXianDict[labelForTuXing][j].First();
                    jqbLinesForShiZiXianDict[labelForTuXing][j].First().SetBinding(Line.X1Property, nameof(ObrivexLinesDataClass.X1));
                    jqbLinesForShiZiXianDict[labelForTuXing][j].First().SetBinding(Line.Y1Property, nameof(ObrivexLinesDataClass.Y1));
                    jqbLinesForShiZiXianDict[labelForTuXing][j].First().SetBinding(Line.X2Property, nameof(ObrivexLinesDataClass.X2));
                    jqbLinesForShiZiXianDict[labelForTuXing][j].First().SetBinding(Line.Y2Property, nameof(ObrivexLinesDataClass.Y2));

                    jqbLinesForShiZiXianDict[labelForTuXing][j].First().Stroke = obrivexBrushForShiZhiXian;
                    jqbLinesForShiZiXianDict[labelForTuXing][j].First().StrokeThickness = jqbSTrokeThinknessForShiZhiXian;

                    jqbLinesForShiZiXianDict[labelForTuXing][j].ElementAt(1).DataContext = jqbLinesDataForShiZiXianDict[labelForTuXing][j].ElementAt(1);
                    jqbLinesForShiZiXianDict[labelForTuXing][j].ElementAt(1).SetBinding(Line.X1Property, nameof(ObrivexLinesDataClass.X1));
                    jqbLinesForShiZiXianDict[labelForTuXing][j].ElementAt(1).SetBinding(Line.Y1Property, nameof(ObrivexLinesDataClass.Y1));
                    jqbLinesForShiZiXianDict[labelForTuXing][j].ElementAt(1).SetBinding(Line.X2Property, nameof(ObrivexLinesDataClass.X2));
                    jqbLinesForShiZiXianDict[labelForTuXing][j].ElementAt(1).SetBinding(Line.Y2Property, nameof(ObrivexLinesDataClass.Y2));

                    jqbLinesForShiZiXianDict[labelForTuXing][j].ElementAt(1).Stroke = obrivexBrushForShiZhiXian;
                    jqbLinesForShiZiXianDict[labelForTuXing][j].ElementAt(1).StrokeThickness = jqbSTrokeThinknessForShiZhiXian;

                    // Both lines are added to the canvas after the other grid children already on
                    // it, so they draw on top of them.
                    canvansList[labelForTuXing][j].Children.Add(jqbLinesForShiZiXianDict[labelForTuXing][j].First());
                    canvansList[labelForTuXing][j].Children.Add(jqbLinesForShiZiXianDict[labelForTuXing][j].ElementAt(1));
                    canvansList[labelForTuXing][j].SizeChanged += (_s, _e) =>
                    {
                    };

                }

                // This handler is attached once for the whole parent grid, outside the per-canvas
                // loop. It runs outside the try block, so any exception it throws is not logged
                // here.
                gridForCanvansParent[labelForTuXing].MouseMove += (_s, _e) =>
                {
                    ((Grid)_s).Parent.GetType().GetProperty("ShouldRaiseHideWindowEvent").SetValue(((Grid)_s).Parent, true);
                };
            }
            catch (Exception e)
            {
                CreateUnionMethodClassInstanse.logWriteFileMethod(e.ToString());
            }
        }
#endif
        #endregion
    }
}
