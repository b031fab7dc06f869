using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LordaZa
{
    /// <summary>
    /// 程序目录下的图片.
    /// </summary>
    public static class obrivexAppStart
    {
        /// <summary>
        /// 读进整张图片后就放开文件; 没有该文件时为 null.
        /// </summary>
        public static ImageSource ImgFromPathReadUseFast(string path)
        {
            if (!System.IO.File.Exists(path))
                return null;
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.UriSource = new Uri(path);
            image.EndInit();
            return image;
        }
    }
}
