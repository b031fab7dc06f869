/*
 * Mouse handlers for the chart drawing tools: pressing the left button on a chart's first canvas
 * starts a new shape chosen by drawcommand, and releasing it ends the shape. The press handler
 * resolves the active chart's label, records the press point in pointList, creates a Line,
 * Ellipse, Path or Rectangle sized to that single point, and adds it both to elements and to the
 * canvas. The release handler clears isMouseDown and currentDrawElement. Both handlers share
 * drawdata, whose currentDrawElement names the shape under construction only between a press and
 * its release.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.IO;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Windows.Forms.Integration;
using System.Windows.Forms;
using System.Drawing;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region 画图相关
        /// <summary>The label of the active chart, whose first canvas the drawing tools draw on.</summary>
        private string curselectedkongzhicode()
        {
            // Only the label is used here; the document content and the boolean that the lookup
            // also returns are discarded.
            AvalonDock.DocumentContent documentContent;
            string labelForTuXing;
            bool fenShiBool;
            this.JqbGetDocForTuXingLiuLan(out documentContent, out labelForTuXing, out fenShiBool);
            return labelForTuXing;
        }

        /// <summary>
        /// 鼠标左键按下，记录起始坐标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drawcanvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Any exception thrown while setting up the shape is shown to the user in a message
            // box and not rethrown, so a failed press leaves isMouseDown set and possibly a
            // half-built shape in elements.
            try
            {
                drawdata.isMouseDown = true;
                // The list is emptied so that after this press it holds exactly one entry, this
                // press's start point.
                drawdata.pointList.Clear();
                // The label is the key into canvansList, so a label with no matching entry makes
                // the lookup below throw, and the catch block reports it.
                string curcode = this.curselectedkongzhicode();
                // Positions are taken relative to the first canvas of the active chart, the same
                // canvas the shape is added to, so stored points and shape coordinates share one
                // coordinate space.
                drawdata.pointList.Add(e.GetPosition(this.canvansList[curcode][0]));
                // When drawcommand matches none of the cases, no shape is created, but isMouseDown
                // is still set and the start point is still recorded.
                switch (this.drawcommand)
                {
                    // Both endpoints are set to the press point, so the line starts at zero
                    // length; for a press at (120, 45), X1 = X2 = 120 and Y1 = Y2 = 45.
                    case DrawCommand.dcLine:
                        {
                            drawdata.currentDrawElement = new System.Windows.Shapes.Line();
                            // The shape is added to elements before the canvas, and both keep it
                            // after the release handler drops currentDrawElement.
                            drawdata.elements.Add(drawdata.currentDrawElement);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Line).Stroke = new System.Windows.Media.SolidColorBrush(this.datadefines.drawForeColor);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Line).StrokeThickness = this.datadefines.stokeThiness;
                            (drawdata.currentDrawElement as System.Windows.Shapes.Line).X1 = e.GetPosition(this.canvansList[curcode][0]).X; 
                            (drawdata.currentDrawElement as System.Windows.Shapes.Line).Y1 = e.GetPosition(this.canvansList[curcode][0]).Y;
                            (drawdata.currentDrawElement as System.Windows.Shapes.Line).X2 = e.GetPosition(this.canvansList[curcode][0]).X; 
                            (drawdata.currentDrawElement as System.Windows.Shapes.Line).Y2 = e.GetPosition(this.canvansList[curcode][0]).Y;
                            // Adding the shape to the canvas children is what makes it render.
                            this.canvansList[curcode][0].Children.Add(drawdata.currentDrawElement);
                        }
                        break;
                    // This case sets the shape up exactly as dcLine does; in these handlers the
                    // two commands differ only in their case label.
                    case DrawCommand.dcZhiXian:
                        {
                            drawdata.currentDrawElement = new System.Windows.Shapes.Line();
                            drawdata.elements.Add(drawdata.currentDrawElement);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Line).Stroke = new System.Windows.Media.SolidColorBrush(this.datadefines.drawForeColor);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Line).StrokeThickness = this.datadefines.stokeThiness;
                            (drawdata.currentDrawElement as System.Windows.Shapes.Line).X1 = e.GetPosition(this.canvansList[curcode][0]).X; 
                            (drawdata.currentDrawElement as System.Windows.Shapes.Line).Y1 = e.GetPosition(this.canvansList[curcode][0]).Y;
                            (drawdata.currentDrawElement as System.Windows.Shapes.Line).X2 = e.GetPosition(this.canvansList[curcode][0]).X;
                            (drawdata.currentDrawElement as System.Windows.Shapes.Line).Y2 = e.GetPosition(this.canvansList[curcode][0]).Y;
                            this.canvansList[curcode][0].Children.Add(drawdata.currentDrawElement);
                        }
                        break;
                    // The ellipse is placed through the Canvas attached Left and Top properties at
                    // the press point. Canvas.WidthProperty and HeightProperty are the inherited
                    // element size properties, so a press at (120, 45) gives Left 120, Top 45 and
                    // a 0 by 0 ellipse.
                    case DrawCommand.dcEllipse:
                        {
                            drawdata.currentDrawElement = new System.Windows.Shapes.Ellipse();
                            drawdata.elements.Add(drawdata.currentDrawElement);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Ellipse).Stroke = new System.Windows.Media.SolidColorBrush(this.datadefines.drawForeColor);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Ellipse).StrokeThickness = this.datadefines.stokeThiness;
                            (drawdata.currentDrawElement as System.Windows.Shapes.Ellipse).SetValue(Canvas.LeftProperty, (double)e.GetPosition(this.canvansList[curcode][0]).X);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Ellipse).SetValue(Canvas.TopProperty, (double)e.GetPosition(this.canvansList[curcode][0]).Y);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Ellipse).SetValue(System.Windows.Controls.Canvas.WidthProperty, 0.0);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Ellipse).SetValue(System.Windows.Controls.Canvas.HeightProperty, 0.0);
                            this.canvansList[curcode][0].Children.Add(drawdata.currentDrawElement);
                        }
                        break;
                    case DrawCommand.dcInk:
                        {
                            // Freehand ink is a Path whose geometry holds one figure. That figure
                            // starts at the press point and has a single polyline segment.
                            drawdata.currentDrawElement = new System.Windows.Shapes.Path();
                            drawdata.elements.Add(drawdata.currentDrawElement);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Path).Stroke = new System.Windows.Media.SolidColorBrush(this.datadefines.drawForeColor);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Path).StrokeThickness = this.datadefines.stokeThiness;
                            (drawdata.currentDrawElement as System.Windows.Shapes.Path).Fill = System.Windows.Media.Brushes.Transparent;
                            (drawdata.currentDrawElement as System.Windows.Shapes.Path).Data = new PathGeometry();
                            // The figure's StartPoint anchors the stroke, and the points in the
                            // polyline segment continue it from there.
                            PathFigure pf = new PathFigure();
                            pf.StartPoint = new System.Windows.Point((double)e.GetPosition(this.canvansList[curcode][0]).X, (double)e.GetPosition(this.canvansList[curcode][0]).Y);
                            PolyLineSegment pls = new PolyLineSegment();
                            pf.Segments.Add(pls);
                            // ps is the segment's own point collection, so points added to it
                            // become part of the drawn stroke.
                            System.Windows.Media.PointCollection ps = pls.Points;
                            System.Windows.Point tp = new System.Windows.Point();
                            tp.X = (double)e.GetPosition(this.canvansList[curcode][0]).X; 
                            tp.Y = (double)e.GetPosition(this.canvansList[curcode][0]).Y;
                            // The first polyline point equals the StartPoint, so the stroke begins
                            // as a zero-length path at the press position.
                            ps.Add(tp);
                            ((drawdata.currentDrawElement as System.Windows.Shapes.Path).Data as PathGeometry).Figures.Add(pf);
                            this.canvansList[curcode][0].Children.Add(drawdata.currentDrawElement);
                        }
                        break;
                    // The rectangle is set up like the ellipse: anchored at the press point
                    // through Canvas Left and Top, with zero width and height.
                    case DrawCommand.dcRectangle:
                        {
                            drawdata.currentDrawElement = new System.Windows.Shapes.Rectangle();
                            drawdata.elements.Add(drawdata.currentDrawElement);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Rectangle).Stroke = new System.Windows.Media.SolidColorBrush(this.datadefines.drawForeColor);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Rectangle).StrokeThickness = this.datadefines.stokeThiness;
                            (drawdata.currentDrawElement as System.Windows.Shapes.Rectangle).SetValue(Canvas.LeftProperty, (double)e.GetPosition(this.canvansList[curcode][0]).X);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Rectangle).SetValue(Canvas.TopProperty, (double)e.GetPosition(this.canvansList[curcode][0]).Y);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Rectangle).SetValue(System.Windows.Controls.Canvas.WidthProperty, 0.0);
                            (drawdata.currentDrawElement as System.Windows.Shapes.Rectangle).SetValue(System.Windows.Controls.Canvas.HeightProperty, 0.0);
                            this.canvansList[curcode][0].Children.Add(drawdata.currentDrawElement);
                        }
                        break;
                }
            }
            catch (Exception ee)
            {
                // Only the exception's message text is shown.
                System.Windows.MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// 鼠标左键抬起，图形画完: the shape stays on the canvas and in elements.
        /// </summary>
        private void drawcanvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Clearing the flag marks that no drag is in progress.
            drawdata.isMouseDown = false;
            // Dropping the reference stops later events that go through currentDrawElement from
            // changing the finished shape, while elements and the canvas still hold it.
            drawdata.currentDrawElement = null;
        }
        #endregion
    }
}
