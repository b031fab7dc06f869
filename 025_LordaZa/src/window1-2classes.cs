using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using LordaZa;

namespace LordaZa
{
    public partial class Window1 : CustomWindow,
        LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback,
        LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback
    {
        /// <summary>
        /// 创建一线时视线
        /// </summary>
#if OTHER_VERSION
        private void ObrivexCreateMoveShiZiXianTextBlockMethod(string labelForTuXing)
        {
            CanvasHost canvasHost = new CanvasHost();
            canvasHost.labelForTuXing = labelForTuXing;
            canvasHost.OwnerWindow = this;
            try
            {
                // The list for this key must be empty on entry, because later lines address entry
                // 0 and entry i directly and would otherwise land on the wrong canvas. A missing
                // key throws KeyNotFoundException, which the catch below logs.
                this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing].Add(new List<TextBlock>());
                // Canvas 0 gets two label blocks; every other canvas gets one.
                this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][0].Add(new TextBlock());
                this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][0].Add(new TextBlock());
                this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][0][0].Background = this.obrivexBrushForShiZhiXian;
                this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][0][0].Text = "";
                this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][0][0].Margin = new Thickness(0, 0, 0, 0);
                if (this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][0][0].Parent == null)
                {
                    // Each block is placed on the canvas with the same index as its list in the
                    // dictionary.
                    this.canvansList[labelForTuXing][0].Children.Add(this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][0][0]);
                }
                this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][0][1].Background = this.obrivexBrushForShiZhiXian;
                this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][0][1].Text = "";
                this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][0][1].Margin = new Thickness(0, 0, 0, 0);
                if (this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][0][1].Parent == null)
                {
                    this.canvansList[labelForTuXing][0].Children.Add(this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][0][1]);
                    // The leave hook sits inside the parent check, so it is attached only when the
                    // block was just added to the canvas.
                    this.canvansList[labelForTuXing][0].MouseLeave += canvasHost.OnTextBlockMouseDown;
                }
                // Starts at 1 because canvas 0 was set up above; dictionary entry i matches canvas
                // i.
                for (int i = 1; i < this.canvansList[labelForTuXing].Count; i++)
                {
                    // Each remaining canvas gets its own handler, carrying its index and the
                    // shared CanvasHost.
                    CanvasClickHandler canvasClickHandler = new CanvasClickHandler();
                    canvasClickHandler.Owner = canvasHost;
                    canvasClickHandler.indexOfCanvas = i;
                    this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing].Add(new List<TextBlock>());
                    this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][canvasClickHandler.indexOfCanvas].Add(new TextBlock());
                    this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][canvasClickHandler.indexOfCanvas][0].Background = this.obrivexBrushForShiZhiXian;
                    this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][canvasClickHandler.indexOfCanvas][0].Text = "";
                    this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][canvasClickHandler.indexOfCanvas][0].Margin = new Thickness(0, 0, 0, 0);
                    if (this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][canvasClickHandler.indexOfCanvas][0].Parent == null)
                    {
                        this.canvansList[labelForTuXing][canvasClickHandler.indexOfCanvas].Children.Add(this.obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing][canvasClickHandler.indexOfCanvas][0]);
                        this.canvansList[labelForTuXing][canvasClickHandler.indexOfCanvas].MouseLeave += canvasClickHandler.HandleCanvasClick;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is written to the log file and swallowed; blocks added before the
                // failure stay on their canvases.
                ZhuJieKouMethodClass.PrintInformationToFile(LordaZa.NoticeWord.PublicVesion.AppendToMyFileAsync, ex.ToString());
            }
        }
#endif
#if OTHER_VERSION
        private void ObrivexCreateFenShiAndZhouQiLastMethod(string labelForTuXing)
        {
            try
            {
                // An empty group skips the snapshot but still runs the splitter setup.
                if (this.canvansList[labelForTuXing].Count() > 0)
                {
                    // The snapshot is taken from the first canvas only, before label visibility is
                    // changed below.
                    SaveAsWholejpg(this.canvansList[labelForTuXing].First());
                }
                for (int kk = 0; kk < this.canvansList[labelForTuXing].Count(); kk++)
                {
                    VisibilityForTxt(this.canvansList[labelForTuXing][kk], true);
                }
                GridSplitterHandler gridSplitterHandler = new GridSplitterHandler();
                // One handler object serves every splitter in the loop; its gridSplitter field
                // ends up holding the last one.
                foreach (var item in this.gridSplitterRowDictOfList[labelForTuXing])
                {
                    gridSplitterHandler.gridSplitter = item;
                    // Splitters get false here, while the canvases above get true.
                    VisibilityForTxt(gridSplitterHandler.gridSplitter, false);
                    gridSplitterHandler.gridSplitter.MouseEnter += gridSplitterHandler.EnableSplitter;
                    gridSplitterHandler.gridSplitter.MouseLeave += gridSplitterHandler.DisableSplitter;
                }
            }
            catch (Exception ex)
            {
                ZhuJieKouMethodClass.PrintInformationToFile(LordaZa.NoticeWord.PublicVesion.AppendToMyFileAsync, ex.ToString());
            }
        }
#endif
    }
}
