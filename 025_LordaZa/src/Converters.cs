using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的绑定转换(App.xaml 的资源), 只从数据到界面.
    /// </summary>
    public abstract class OneWayConverter : IValueConverter
    {
        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    /// <summary>
    /// 行的前景色: 有品种代码的行白色, 其他不变.
    /// </summary>
    public class ConverterForForeground : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.IsNullOrEmpty(value as string) ? Binding.DoNothing : Brushes.White;
        }
    }

    /// <summary>
    /// 品种名的颜色: 中文名(国内品种)黄色, 其他不变.
    /// </summary>
    public class ConverterForFutureGuoJiaChina : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string text = value as string;
            if (string.IsNullOrEmpty(text) || !text.Any(c => c >= '\u4e00' && c <= '\u9fff'))
                return Binding.DoNothing;
            return Brushes.Yellow;
        }
    }

    /// <summary>
    /// 日志消息: 多行合成一行显示.
    /// </summary>
    public class ConverterForLogMessageFormat : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? string.Empty : value.ToString().Replace("\r", " ").Replace("\n", " ");
        }
    }

    /// <summary>
    /// 日期时间文字 -> "yyyy年MM月dd日 HH:mm:ss"; 不是日期时原样显示.
    /// </summary>
    public class ConverterForModulusDateWithChinese : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DateTime dateTime;
            if (value is DateTime)
                dateTime = (DateTime)value;
            else if (value == null || !DateTime.TryParse(value.ToString(), out dateTime))
                return value;
            return dateTime.ToString("yyyy年MM月dd日 HH:mm:ss");
        }
    }

    /// <summary>
    /// 品种提示文字: 原样, 空时为空串.
    /// </summary>
    public class ConverterForPingZhongTooltip : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? string.Empty : value.ToString();
        }
    }

    /// <summary>
    /// 图标文件路径 -> 图片; 没有该文件时不显示.
    /// </summary>
    public class ConverterForPngImage : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string path = value as string;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;
            return new BitmapImage(new Uri(Path.GetFullPath(path)));
        }
    }

    /// <summary>
    /// 涨跌等数值文字的颜色: 正数红, 负数绿, 其他不变.
    /// </summary>
    public class ConverterForResultValueForeground : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double number;
            if (value == null || !double.TryParse(value.ToString().TrimEnd('%'), out number) || number == 0)
                return Binding.DoNothing;
            return number > 0 ? Brushes.Red : Brushes.Green;
        }
    }

    /// <summary>
    /// 行的背景色: 有品种代码的行透明, 其他不变.
    /// </summary>
    public class ConverterForbackground : OneWayConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.IsNullOrEmpty(value as string) ? Binding.DoNothing : Brushes.Transparent;
        }
    }
}
