/*
 * Keeps one record per key across parallel lists, so position i in the shape, vol text block,
 * price arrow, ZhiLin arrow and LianXian line lists all belong to key[i]. Add appends a new key
 * and its items and puts the non-null items on the shared canvas. Update finds the key's position
 * and changes only the text, tooltip and fill of the items already stored there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;

namespace LordaZa
{
    public class JqbLineDictHelpForTrade<T, V> where V : Shape
    {
        /// <summary>
        /// Lookup is by List.Contains and IndexOf, so each search is a linear scan over the keys.
        /// </summary>
        public List<T> key;
        public List<V> lineList;
        public Canvas canvas;

        public List<TextBlock> textBlockListForVol;
        public List<Arrow> arrowListForPrice;

        public List<Arrow> arrowListForZhiLin;

        public List<List<Line>> lineListForLianXian;


        public JqbLineDictHelpForTrade(Canvas canvas)
        {
            // Every list starts empty so the indices of all lists stay aligned from the first Add.
            key = new List<T>();
            lineList = new List<V>();

            textBlockListForVol = new List<TextBlock>();
            arrowListForPrice = new List<Arrow>();

            arrowListForZhiLin = new List<Arrow>();

            lineListForLianXian = new List<List<Line>>();


            this.canvas = canvas;

        }

        public bool Contains(T t)
        {
            return key.Contains(t);
        }

        /// <summary>
        /// A key that is already present is ignored, with nothing replaced or added to the canvas.
        /// </summary>
        public void Add(T t, V v, TextBlock textBlock, Arrow arrow,Arrow arrowForZhiLin , List<Line> lineLianXian)
        {
            if (!key.Contains(t))
            {
                key.Add(t);
                // Null items are still appended so later positions keep matching their keys.
                lineList.Add(v);
                textBlockListForVol.Add(textBlock);
                arrowListForPrice.Add(arrow);

                arrowListForZhiLin.Add(arrowForZhiLin);

                lineListForLianXian.Add(lineLianXian);


                // Only non-null items become canvas children.
                if (v != null)
                {
                     canvas.Children.Add(v);
                }

                if (textBlock != null)
                {
                    canvas.Children.Add(textBlock);
                }

                if (arrow != null)
                {
                    canvas.Children.Add(arrow);
                }

                if (arrowForZhiLin != null)
                {
                    canvas.Children.Add(arrowForZhiLin);
                }

                if (lineLianXian != null)
                {
                    // Each line of the LianXian group becomes its own canvas child.
                    foreach (Line line in lineLianXian)
                    {
                        canvas.Children.Add(line);
                    }
                }



               
            }
        }

        /// <summary>
        /// The shape argument v is not used, and the shape at that index stays as it is.
        /// </summary>
        public void Update(T t, V v , string textForTextBlock ,string stringForArrowToolTip , Brush brushForPriceFill)
        {
            if (key.Contains(t))
            {
                Int32 indexInt = key.IndexOf(t);
                // Only the shape list's length is checked before the text block and arrow lists
                // are indexed at the same position.
                if (lineList.Count > indexInt)
                {
                    //line 不用更新

                    
                    if (!String.IsNullOrEmpty(textForTextBlock))
                    {
                         textBlockListForVol[indexInt].Text = textForTextBlock;
                    }

                    if (!String.IsNullOrEmpty(stringForArrowToolTip))
                    {
                       arrowListForPrice[indexInt].ToolTip = stringForArrowToolTip;
                    }

                    if (brushForPriceFill != null)
                    {
                        arrowListForPrice[indexInt].Fill = brushForPriceFill;
                    }




                }
            }
        }






    }
}
