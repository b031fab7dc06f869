using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace LordaZa
{
    /// <summary>
    /// The shapes of the resting orders of one sender and contract on a chart canvas, kept in parallel lists by order
    /// key: the price line, its text, the volume text and the arrow; any of them may be null.
    /// </summary>
    public class JqbLineDictHelpForOrder<T, V> where V : Shape
    {
        public List<T> key;
        public List<V> lineList;
        public Canvas canvas;

        public List<TextBlock> textBlockList;
        public List<TextBlock> textBlockListForVol;
        public List<Arrow> arrowList;

        public JqbLineDictHelpForOrder(Canvas canvas)
        {
            key = new List<T>();
            lineList = new List<V>();
            textBlockList = new List<TextBlock>();
            textBlockListForVol = new List<TextBlock>();
            arrowList = new List<Arrow>();
            this.canvas = canvas;
        }

        /// <summary>Puts the order's shapes on the canvas, in place of those it had.</summary>
        public void Change(T t, V v, TextBlock textBlock, TextBlock textBlockForVol, Arrow arrow)
        {
            Remove(t);
            key.Add(t);
            lineList.Add(v);
            textBlockList.Add(textBlock);
            textBlockListForVol.Add(textBlockForVol);
            arrowList.Add(arrow);
            foreach (System.Windows.UIElement element in new System.Windows.UIElement[] { v, textBlock, textBlockForVol, arrow })
            {
                if (element != null)
                {
                    canvas.Children.Add(element);
                }
            }
        }

        /// <summary>Takes the order's shapes off the canvas.</summary>
        public void Remove(T t)
        {
            int index = key.IndexOf(t);
            if (index < 0)
            {
                return;
            }
            foreach (System.Windows.UIElement element in new System.Windows.UIElement[] { lineList[index], textBlockList[index], textBlockListForVol[index], arrowList[index] })
            {
                if (element != null)
                {
                    canvas.Children.Remove(element);
                }
            }
            key.RemoveAt(index);
            lineList.RemoveAt(index);
            textBlockList.RemoveAt(index);
            textBlockListForVol.RemoveAt(index);
            arrowList.RemoveAt(index);
        }

        /// <summary>
        /// Empty text or tooltip leave the current value as it is; a line given replaces the order's line.
        /// </summary>
        public void Update(T t, V v, string textForTextBlock, string stringForToolTip)
        {
            int index = key.IndexOf(t);
            if (index < 0)
            {
                return;
            }
            if (v != null)
            {
                if (lineList[index] != null)
                {
                    canvas.Children.Remove(lineList[index]);
                }
                lineList[index] = v;
                canvas.Children.Add(v);
            }
            if (!string.IsNullOrEmpty(textForTextBlock) && textBlockList[index] != null)
            {
                textBlockList[index].Text = textForTextBlock;
            }
            if (!string.IsNullOrEmpty(stringForToolTip) && lineList[index] != null)
            {
                lineList[index].ToolTip = stringForToolTip;
            }
        }
    }
}
