using System;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Diagnostics.CodeAnalysis;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using App.Slots;

namespace ObleTor
{
    class TuoPan
    {
        private static bool _IsExit = false;
        public static string titleForTuoPan = "";
        public static void TuoPanInit()
        {
            Application.EnableVisualStyles();
            // Input is read on its own thread because ReadLine blocks and would stall the message
            // pump.
            Thread threadForInput = new Thread(new ThreadStart(MonitorInput));
            threadForInput.Start();
            // Pumps Windows messages once a second on this thread until _IsExit is set.
            do
            {
                Thread.Sleep(1000);
                Application.DoEvents();
            } while (!_IsExit);
        }

        private static void MonitorInput()
        {
            while (true)
            {
                Thread.Sleep(1000);
                string tmp = Console.ReadLine();
                //如果输入退出,退出
                if (String.Equals(tmp, StringEncode.DecodeString(132)))
                {
                    _IsExit = true;
                    // Ends the whole process, including the pump loop.
                    Environment.Exit(0);
                }
            }
        }
    }
}
