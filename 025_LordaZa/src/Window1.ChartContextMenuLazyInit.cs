/*
 * Prepares every canvas of one chart for right-click menus. Each canvas gets a new, empty
 * ContextMenu and a MouseDown handler on its own CanvasClickBinding. That binding carries the
 * chart's shared tab and label context plus the canvas's own index.
 */
using SolbeTix;
using ZendeVo;
using LorvaRia;
using JqbStrtctForTransNew;
using MyLovePingZhongClass;
using ObservableClass;
using System;
using System.Windows;
using System.Windows.Controls;

namespace LordaZa
{
    public partial class Window1
    {
        /// <summary>
        /// 为图形画布创建右键菜单和鼠标事件
        /// </summary>
        /// <param name="labelForTuXing"></param>
        /// <param name="contextMenuVisableFenShiBool"></param>
        internal void CreateContextMenuForTuXinOnCanvas(string labelForTuXing, bool contextMenuVisableFenShiBool)
        {
            ChartContext3 classFor = new ChartContext3()
            {
                labelForTuXing = labelForTuXing,
                ownerWindow = this
            };
            try
            {
                TabHeaderContext tabContext = new TabHeaderContext();
                // The tab is looked up by logical name, so the label must match the TabItem's
                // Name. If no node has that name, the context holds null; the cast throws if the
                // node is not a TabItem.
                tabContext.tabItem = (TabItem)LogicalTreeHelper.FindLogicalNode(this, classFor.labelForTuXing);

                // Each binding keeps its own index, so the handler it supplies knows which canvas
                // was clicked.
                for (int indexBianLi = 0; indexBianLi < canvansList[classFor.labelForTuXing].Count; indexBianLi++)
                {
                    CanvasClickBinding class2ForDraw = new CanvasClickBinding();
                    class2ForDraw.tabContext = tabContext;
                    class2ForDraw.labelContext = classFor;
                    class2ForDraw.indexOfCanvasEvent = indexBianLi;
                    // Any earlier menu is replaced by an empty one before the mouse handler is
                    // attached.
                    canvansList[classFor.labelForTuXing][class2ForDraw.indexOfCanvasEvent].ContextMenu = new ContextMenu();
                    canvansList[classFor.labelForTuXing][class2ForDraw.indexOfCanvasEvent].MouseDown += class2ForDraw.OnCanvasMouseDown;
                }
            }
            catch (Exception ex)
            {
                // Errors are only reported to the user; canvases handled before the failure keep
                // their new menu and handler.
                System.Windows.MessageBox.Show(ex.Message);
            }
        }
    }
}
