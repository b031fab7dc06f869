using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace LordaZa
{
    /// <summary>
    /// Small UI helpers of the server-login page: pictures from the program's ShangJi folder and
    /// the main window's notice (brought to the front).
    /// </summary>
    public static class PublicStatic
    {
        /// <summary>The file under the ShangJi folder beside the program.</summary>
        public static string GetCurrentPathAddShangJi(string fileName)
        {
            return Path.Combine(Window1.jqbAppStartPath, "ShangJi", fileName ?? string.Empty);
        }

        /// <summary>Shows the picture file in the image; a missing file leaves the image as it is.</summary>
        public static void SetImageSourcePath(Image image, string path)
        {
            if (image == null || string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return;
            }
            image.Source = new BitmapImage(new Uri(Path.GetFullPath(path), UriKind.Absolute));
        }

        /// <summary>
        /// Brings the window to the front as a notice: top-most for a moment (two seconds) when
        /// <paramref name="notice"/> is true, then back to normal stacking.
        /// </summary>
        public static void TiShiMainWindowTopMost(Window window, bool notice)
        {
            if (window == null || !notice)
            {
                return;
            }
            if (window.WindowState == WindowState.Minimized)
            {
                window.WindowState = WindowState.Normal;
            }
            window.Topmost = true;
            window.Activate();
            DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };
            timer.Tick += (s, e) => { timer.Stop(); window.Topmost = false; };
            timer.Start();
        }
    }

    /// <summary>
    /// The language texts by key. The text table is hidden (like Lang and the obfuscator's string
    /// table), so a key reads as itself.
    /// </summary>
    public static class LanGuageResource
    {
        public static string GetString(string key)
        {
            return key ?? string.Empty;
        }
    }
}
