using System;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Diagnostics.CodeAnalysis;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using App.Slots;


namespace ObleTor
{
    partial class Program
    {
        public const string directoryForTmpFile = "Tmp客户临时文件";
        public static string obrivexStartUpPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        public static List<string> logStringList = new List<string>();
        public static string fileNameForLog = System.IO.Path.Combine(obrivexStartUpPath, StringEncode.DecodeString(71));
        static void Main(string[] args)
        {
            try
            {
                //先写开头的东西
                logStringList = StringWriteHelpUtf8.ReadString(fileNameForLog);
                // Keeps the log bounded. Past 200 entries the oldest 100 are dropped, so 250 read
                // entries become 150 before this run's lines are added.
                if (logStringList.Count > 200)
                {
                    for (int i = 0; i < 100; i++)
                    {
                        logStringList.RemoveAt(0);
                    }
                }
                logStringList.Add(Path.Combine(StringEncode.DecodeString(1), DateTime.Now.ToString()));
                ArgProcess(args);
                // This must be set before TuoPanInit, because that call blocks in its loop.
                TuoPan.titleForTuoPan = RalneDex.FenXiangSetLoad.titleForTuoPan;
                logStringList.Add(Path.Combine(StringEncode.DecodeString(18), DateTime.Now.ToString()));
                // The log is written here, before the tray starts, because TuoPanInit blocks until
                // the process exits.
                StringWriteHelpUtf8.WriteString(fileNameForLog, logStringList);
                //打开托盘
                TuoPan.TuoPanInit();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                logStringList.Add(string.Concat(StringEncode.DecodeString(41), DateTime.Now.ToString(),StringEncode.DecodeString(64),e.ToString()));
                StringWriteHelpUtf8.WriteString(fileNameForLog, logStringList);
            }
            // After an exception, this holds the console open until a line is entered.
            Console.ReadLine();
        }
    }
 }
