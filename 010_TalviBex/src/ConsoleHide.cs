using System;
using System.Runtime.InteropServices;

namespace TalviBex
{
    internal class ConsoleHide
    {
        // API function from User32.dll used for showing the window with given handle
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool ShowWindow(IntPtr hWnd, uint nCmdShow);

        // API function for getting the window handle by Title of the window
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        // Method for hiding console window from current process by given title
        public static void WindowHide(string consoleTitle)
        {
            IntPtr windowHandle = FindWindow(null, consoleTitle);
            if (windowHandle != IntPtr.Zero)
                // 0 => SW_HIDE to hide window
                ShowWindow(windowHandle, 0);
            else
                throw new Exception("Target console window not found.");
        }
    }
}
