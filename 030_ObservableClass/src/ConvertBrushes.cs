/*
 * Holds shared static brushes for rising, flat and falling prices, plus two selectors that compare
 * two float prices. A higher second price gives the rising brush, a lower one gives the falling
 * brush, and equal prices give a neutral brush that differs between the two selectors. The brushes
 * are public mutable static fields, so reassigning one changes every later lookup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ObservableClass
{
    /// <summary>
    /// 定义需要用到的画刷
    /// </summary>
    public class ConvertBrushes
    {
        /// <summary>
        /// 涨时候的颜色
        /// </summary>
        public static Brush ObrivexBrushForUp = new SolidColorBrush(Color.FromRgb(0xF1, 0x33, 0x43));

        /// <summary>
        /// 平的时候的颜色
        /// </summary>
        public static Brush ObrivexBrushForPing = new SolidColorBrush(Color.FromRgb(0Xfe, 0xd6, 0x04));

        /// <summary>
        /// 跌的时候的颜色
        /// </summary>
        public static Brush ObrivexBrushForDown = Brushes.SeaGreen;

        /// <summary>
        /// 获得一个颜色用来填充图形
        /// </summary>
        /// <param name="open">开盘价</param>
        /// <param name="close">收盘价</param>
        /// <returns>画刷</returns>
        public static Brush GetFillBrushes(float open, float close)
        {
            // For example, open 10.5 and close 11 return the rising brush, while open 11 and close
            // 10.5 fall through to the next test.
            if (close > open)
            {
                return ObrivexBrushForUp;
            }

            if (close < open)
            {
                return ObrivexBrushForDown;
            }

            // Reached on equal prices, and also when either value is NaN, because every comparison
            // with NaN is false.
            return ObrivexBrushForPing;
        }

        /// <summary>
        /// 获得盘口文字的颜色
        /// </summary>
        /// <param name="lastClose">上柱体收盘价</param>
        /// <param name="newest">当前柱体最新价</param>
        /// <returns>颜色</returns>
        public static Brush GetFillBrushesForPanKouTextBlock(float lastClose, float newest)
        {
            if (newest > lastClose)
            {
                return ObrivexBrushForUp;
            }

            if (newest < lastClose)
            {
                return ObrivexBrushForDown;
            }

            // Equal prices in quote text give white, not the flat-price fill brush.
            return Brushes.White;
        }
    }
}
