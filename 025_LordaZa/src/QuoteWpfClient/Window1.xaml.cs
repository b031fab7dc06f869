using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Documents;
using System.Windows.Input;
using System.Xml.Linq;
using System.Windows.Markup;
using SolbeTix;
using System.Windows.Forms.Integration;
using System.Windows.Interop;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
#if OTHER_VERSION
    [CallbackBehavior(UseSynchronizationContext = false, AutomaticSessionShutdown = false, ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
#endif
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback
    , IbLoginSer4.IMySubscriptionServiceCallback
    {

        #region 网盘画图对象

#if OTHER_VERSION
        Window1.DrawData drawdata;

        /// <summary>  保存当前所有的canvans对象
        /// 
        /// </summary>
        public Dictionary<string, List<System.Windows.Controls.Canvas>> canvansList;
#endif

        /// <summary>
        /// Updates the shape being drawn on every mouse move while a drag is in progress. Does
        /// nothing when no drawing is active (no press on the chart, or the shape is done).
        /// </summary>
        private void drawcanvas_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Any exception is only logged and swallowed, so a failed move leaves the shape as the
            // previous move left it and the drag continues.
            try
            {
                if (drawdata.isMouseDown && drawdata.currentDrawElement != null)
                {
                    // The active chart's label is the key into canvansList (the press drew there).
                    // All positions are taken relative to the first canvas stored under that key,
                    // so shape coordinates match that canvas.
                    string tagname = this.curselectedkongzhicode();
                    switch (this.drawcommand)
                    {
                        case DrawCommand.dcNone:
                            break;
                        case DrawCommand.dcLine:
                            ((drawdata.currentDrawElement) as Line).X2 =
                                e.GetPosition(canvansList[tagname].ElementAt(0)).X;
                            ((drawdata.currentDrawElement) as Line).Y2 =
                                e.GetPosition(canvansList[tagname].ElementAt(0)).Y;
                            break;
                        case DrawCommand.dcZhiXian:
                            //直线延伸到画布边缘
                            {
                                double x1 = e.GetPosition(canvansList[tagname].ElementAt(0)).X;
                                double y1 = e.GetPosition(canvansList[tagname].ElementAt(0)).Y;
                                // pointList[0] holds the point where the drag started. It must be
                                // set before the first move arrives.
                                double x0 = drawdata.pointList[0].X;
                                double y0 = drawdata.pointList[0].Y;
                                // This is the slope in canvas coordinates, where y grows downward.
                                // When x1 equals x0 the division gives Infinity, or NaN if the
                                // point has not moved at all.
                                double k = (y1 - y0) / (x1 - x0);
                                // A vertical drag is given a huge slope, so it takes the k >= 0
                                // branch and clamps to the top and bottom edges.
                                if (double.IsNaN(k) || double.IsInfinity(k))
                                {
                                    //竖直线
                                    k = int.MaxValue;
                                }
                                // Both ends are projected onto the canvas borders. Example with
                                // width 400 and height 300, dragging from (100,50) to (200,100): k
                                // = 0.5, so the k >= 0 branch runs. At x = 400 it gets y = 50 -
                                // 0.5*(100-400) = 200, which is under 300, so the start is
                                // (400,200). At x = 0 it gets y = 100 - 0.5*200 = 0, which is not
                                // > 0, so the end is placed on the top edge at x = 200 - 100/0.5 =
                                // 0, giving (0,0).
                                if (k < 0)
                                {
                                    //起点：x = 0 处，超出画布下边缘时取下边缘
                                    if (y0 - k * x0 < canvansList[tagname].ElementAt(0).ActualHeight)
                                    {
                                        ((drawdata.currentDrawElement) as Line).X1 = 0;
                                        ((drawdata.currentDrawElement) as Line).Y1 = y0 - k * x0;
                                    }
                                    else
                                    {
                                        ((drawdata.currentDrawElement) as Line).X1 = x0 - (y0 - canvansList[tagname].ElementAt(0).ActualHeight) / k;
                                        ((drawdata.currentDrawElement) as Line).Y1 = canvansList[tagname].ElementAt(0).ActualHeight;
                                    }
                                    //终点：x = 画布宽度处，超出画布上边缘时取上边缘
                                    if (y1 + k * (canvansList[tagname].ElementAt(0).ActualWidth - x1) > 0)
                                    {
                                        ((drawdata.currentDrawElement) as Line).X2 = canvansList[tagname].ElementAt(0).ActualWidth;
                                        ((drawdata.currentDrawElement) as Line).Y2 = y1 + k * (canvansList[tagname].ElementAt(0).ActualWidth - x1);
                                    }
                                    else
                                    {
                                        ((drawdata.currentDrawElement) as Line).X2 = x1 + (0 - y1) / k;
                                        ((drawdata.currentDrawElement) as Line).Y2 = 0;
                                    }
                                }
                                else
                                {
                                    //起点：x = 画布宽度处，超出画布下边缘时取下边缘
                                    if (y0 - k * (x0 - canvansList[tagname].ElementAt(0).ActualWidth) < canvansList[tagname].ElementAt(0).ActualHeight)
                                    {
                                        ((drawdata.currentDrawElement) as Line).X1 = canvansList[tagname].ElementAt(0).ActualWidth;
                                        ((drawdata.currentDrawElement) as Line).Y1 = y0 - k * (x0 - canvansList[tagname].ElementAt(0).ActualWidth);
                                    }
                                    else
                                    {
                                        ((drawdata.currentDrawElement) as Line).X1 = x0 - (y0 - canvansList[tagname].ElementAt(0).ActualHeight) / k;
                                        ((drawdata.currentDrawElement) as Line).Y1 = canvansList[tagname].ElementAt(0).ActualHeight;
                                    }
                                    //终点：x = 0 处，超出画布上边缘时取上边缘
                                    if (y1 + k * (0 - x1) > 0)
                                    {
                                        ((drawdata.currentDrawElement) as Line).X2 = 0;
                                        ((drawdata.currentDrawElement) as Line).Y2 = y1 + k * (0 - x1);
                                    }
                                    else
                                    {
                                        ((drawdata.currentDrawElement) as Line).X2 = x1 + (0 - y1) / k;
                                        ((drawdata.currentDrawElement) as Line).Y2 = 0;
                                    }
                                }
                            }

                            break;
                        case DrawCommand.dcEllipse:
                            // Min of the start and current points, together with Abs for the size,
                            // lets the drag go in any direction. Width and Height cannot be
                            // negative.
                            Canvas.SetLeft(drawdata.currentDrawElement as Ellipse, Math.Min
                                (e.GetPosition(canvansList[tagname].ElementAt(0)).X, drawdata.pointList[0].X));

                            Canvas.SetTop(drawdata.currentDrawElement as Ellipse, Math.Min
                                (e.GetPosition(canvansList[tagname].ElementAt(0)).Y, drawdata.pointList[0].Y));

                            (drawdata.currentDrawElement as Ellipse).Width = Math.Abs
                                (e.GetPosition(canvansList[tagname].ElementAt(0)).X - drawdata.pointList[0].X);

                            (drawdata.currentDrawElement as Ellipse).Height = Math.Abs
                                (e.GetPosition(canvansList[tagname].ElementAt(0)).Y - drawdata.pointList[0].Y);
                            break;
                        case DrawCommand.dcRectangle:
                            // This uses the same any-direction normalisation as the ellipse.
                            Canvas.SetLeft(drawdata.currentDrawElement as Rectangle, Math.Min
                                (e.GetPosition(canvansList[tagname].ElementAt(0)).X, drawdata.pointList[0].X));
                            Canvas.SetTop(drawdata.currentDrawElement as Rectangle, Math.Min
                               (e.GetPosition(canvansList[tagname].ElementAt(0)).Y, drawdata.pointList[0].Y));
                            (drawdata.currentDrawElement as Rectangle).Width = Math.Abs
                                (e.GetPosition(canvansList[tagname].ElementAt(0)).X - drawdata.pointList[0].X);
                            (drawdata.currentDrawElement as Rectangle).Height = Math.Abs
                                (e.GetPosition(canvansList[tagname].ElementAt(0)).Y - drawdata.pointList[0].Y);
                            break;

                        case DrawCommand.dcInk:
                            // This assumes the path was created with one PathFigure whose first
                            // segment is a PolyLineSegment. Any other shape causes an exception,
                            // which the catch below handles.
                            PathFigure figure = ((((drawdata.currentDrawElement as System.Windows.Shapes.Path).Data as
                                PathGeometry).Figures)[0]);
                            PointCollection pointCollection = ((figure.Segments)[0] as PolyLineSegment).Points;
                            Point lineEnd = new Point();
                            lineEnd.X = e.GetPosition(canvansList[tagname].ElementAt(0)).X;
                            lineEnd.Y = e.GetPosition(canvansList[tagname].ElementAt(0)).Y;
                            // Each move appends one vertex, so the stroke's smoothness follows the
                            // rate of mouse-move events. Points are never removed during the drag.
                            pointCollection.Add(lineEnd);
                            break;

                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        #endregion

    }
}
