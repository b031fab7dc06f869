/*
 * Supplies the brushes that colour price bars and price text. Static fields hold the up, flat and
 * down colours, and the two lookup methods pick one by comparing a close against an open. A shared
 * tab background brush is built on its first read and can be replaced through its setter.
 */
using System.Windows.Media;

namespace LordaZa
{
    public class BrushHelp
    {
        private static Brush tabControlBackground;

        /// <summary>
        /// 上涨K线的颜色
        /// </summary>
        public static Brush JqbBrushForBarUp = Brushes.Red;
        /// <summary>
        /// 平盘的颜色
        /// </summary>
        public static Brush JqbBrushForPing = Brushes.White;
        /// <summary>
        /// 下跌K线的颜色
        /// </summary>
        public static Brush JqbBrushForBarDown = Brushes.Cyan;
        /// <summary>
        /// 上涨文字的颜色
        /// </summary>
        public static Brush JqbBrushForTextUp = Brushes.Red;
        /// <summary>
        /// 下跌文字的颜色
        /// </summary>
        public static Brush JqbBrushForTextDown = Brushes.Green;

        /// <summary>
        /// A close equal to the open counts as up: open 10 and close 10 return the up bar brush.
        /// The flat brush is never chosen here.
        /// </summary>
        public static Brush GetFillBrushes(double open, double close)
        {
            if (close < open)
            {
                return JqbBrushForBarDown;
            }
            return JqbBrushForBarUp;
        }

        /// <summary>
        /// This uses the same rule as GetFillBrushes but picks from the text colours, so a falling
        /// price gets the down text brush instead of the down bar brush.
        /// </summary>
        public static Brush GetFillBrushesForTwoColor(double open, double close)
        {
            if (close < open)
            {
                return JqbBrushForTextDown;
            }
            return JqbBrushForTextUp;
        }

        public static Brush TabControlBackground
        {
            get
            {
                // If the setter stores null, the next read builds the default light blue-grey
                // brush again.
                if (tabControlBackground == null)
                {
                    Color color = Color.FromRgb(233, 236, 250);
                    tabControlBackground = new SolidColorBrush(color);
                }
                return tabControlBackground;
            }
            set
            {
                tabControlBackground = value;
            }
        }
    }
}
