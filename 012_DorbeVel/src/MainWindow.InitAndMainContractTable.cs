/*
 * Builds the list of monthly history database paths for one product and hands it, with the
 * caller's dictionary and the current combo box choices, to an ExportState that a DispatcherTimer
 * drives every two seconds. The rest prepares the window at start-up: it reads configuration,
 * makes sure the data and cache directories exist, fills the period, source, split, column-style,
 * date-style and display-mode combo boxes from resource strings, and binds the log grid. The
 * history data folder created at start-up is the same relative folder the monthly paths point
 * into.
 */
using System;
using System.Collections.Generic;
using System.IO;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;



using LorvaRia;
using ObrivexQiHuoClass;
using ClientMethodClass;


using App.Holders;

namespace DorbeVel
{
    public partial class MainWindow : Window
    {
        private void JqbReadQiHuoDayDataAndCreateZhuLiDuiZhaoBiaoDb(string smart,
                                                                    string pinZhong,
                                                                    Dictionary<int, Dictionary<uint, ObrivexQiHuoDayClass>> jqbHistoryDayOneDictDictAll)
        {
            // Relative to the process working directory, and identical to the unformatted path
            // that JqbDesForCheckDirectory creates.
            string sqlitePath = @"../../../HistoryData/";
            List<string> filesNameList = new List<string>();
            // Runs for months 1 through 12, so exactly twelve paths are added whatever the
            // product.
            for (int i = 1; i < 13; i++)
            {
                string monthForDB = i.ToString();
                // Pads to two digits so file names sort and match consistently: month 3 gives
                // "03", month 12 stays "12".
                if (i < 10) monthForDB = "0" + i.ToString();

                // Three product codes get a resource-string infix between product and month; one
                // other code replaces the product with a fixed resource string and a
                // resource-string ending; all others use the plain pattern.
                if (pinZhong == StringResources.ReadString(219) ||
                    pinZhong == StringResources.ReadString(224) ||
                    pinZhong == StringResources.ReadString(229))
                {
                    filesNameList.Add(sqlitePath + "FUTURES_QH_" + smart + pinZhong + StringResources.ReadString(240) + monthForDB + ".DB");
                }
                else if (pinZhong == StringResources.ReadString(232))
                {
                    filesNameList.Add(sqlitePath + "FUTURES_QH_" + smart + StringResources.ReadString(252) + monthForDB + StringResources.ReadString(261));
                }
                else
                {
                    // For example smart "X", product "Y" and month 3 give
                    // "../../../HistoryData/FUTURES_QH_XY03.DB".
                    filesNameList.Add(sqlitePath + "FUTURES_QH_" + smart + pinZhong + monthForDB + ".DB");
                }
            }

            ExportState jqbServerQuery = new ExportState();
            jqbServerQuery.pinZhong = pinZhong;
            jqbServerQuery.jqbHistoryDayOneDictDictAll = jqbHistoryDayOneDictDictAll;
            jqbServerQuery.Window = this;

            jqbServerQuery.filesNameList = filesNameList;
            ModelCreateAndAddColumn(pinZhong, 13);

            jqbServerQuery.dateTimeStyle = comboBoxForDateTimeStyle.Text;
            // Same literal as the second column-style combo item, fixed here rather than taken
            // from comboBoxForColumnsStyle.
            jqbServerQuery.columnsStyle = "时间、开持、持差、现量、总现";
            jqbServerQuery.splitStyle = comboBoxForSplit.Text;
            jqbServerQuery.columnsContainsBool = false;


            // Each call creates and starts a fresh timer, so work proceeds through OnTick two
            // seconds after start rather than inline; index 0 is set before Start so the first
            // tick begins from the start.
            jqbServerQuery.timer = new DispatcherTimer();
            jqbServerQuery.timer.Interval = new TimeSpan(0, 0, 2);
            jqbServerQuery.index = 0;
            jqbServerQuery.timer.Tick += new EventHandler(jqbServerQuery.OnTick);
            jqbServerQuery.timer.Start();
        }

        private void JqbAppInit()
        {
            JqbXmlConfigForSVCClass.JqbXmlForSVCConfigRead(this);
            JqbDesForCheckDirectory();
            JqbReadXmlConfig.JqbConfigXmlRead(this);

            JqbZhouQiComBoBoxItemsAddForJqbServer(comboBoxForZhouQi);
            comboBoxForSource.Items.Add(StringResources.ReadString(291));
            comboBoxForSource.SelectedIndex = 0;

            // Default range covers the last 365 days up to now.
            datePickerForStart.SelectedDate = DateTime.Now.AddDays(-365);
            datePickerForEnd.SelectedDate = DateTime.Now;

            comboBoxForSplit.Items.Add(StringResources.ReadString(312));
            comboBoxForSplit.Items.Add(StringResources.ReadString(315));
            comboBoxForSplit.SelectedIndex = 0;

            JqbZhouQiComBoBoxItemsAdd(comboBoxForZhouQiForConvert);

            comboBoxForColumnsStyle.Items.Add(StringResources.ReadString(318));
            comboBoxForColumnsStyle.Items.Add("时间、开持、持差、现量、总现");
            comboBoxForColumnsStyle.Items.Add(StringResources.ReadString(335));
            comboBoxForColumnsStyle.Items.Add(StringResources.ReadString(346));
            comboBoxForColumnsStyle.SelectedIndex = 0;

            // Nine date-time styles are added in this order; index 0 is the default.
            int[] dateTimeStyleTextIds = { 357, 390, 425, 464, 493, 532, 571, 610, 645 };
            foreach (int textId in dateTimeStyleTextIds)
            {
                comboBoxForDateTimeStyle.Items.Add(StringResources.ReadString(textId));
            }
            comboBoxForDateTimeStyle.SelectedIndex = 0;

            comboBoxForDataGridShowModle.Items.Add(StringResources.ReadString(1));
            comboBoxForDataGridShowModle.Items.Add(StringResources.ReadString(22));
            comboBoxForDataGridShowModle.SelectedIndex = 0;


            dataGridForLog.ItemsSource = obrivexLogDataGridObsCollection;
        }

        private void JqbZhouQiComBoBoxItemsAddForJqbServer(ComboBox comboBoxForZhouQi)
        {
            comboBoxForZhouQi.Items.Add(StringResources.ReadString(652));
            comboBoxForZhouQi.Items.Add(StringResources.ReadString(661));
            comboBoxForZhouQi.Items.Add(StringResources.ReadString(666));
            // Index 1 is the entry read from resource 661, the same text that the 20-item list
            // below selects by default.
            comboBoxForZhouQi.SelectedIndex = 1;
        }

        private void JqbZhouQiComBoBoxItemsAdd(ComboBox comboBoxForZhouQi)
        {
            int[] zhouQiTextIds =
            {
                671, 676, 681, 688, 695, 702, 661, 709, 714, 721,
                728, 735, 740, 745, 750, 666, 755, 760, 765, 770
            };
            foreach (int textId in zhouQiTextIds)
            {
                comboBoxForZhouQi.Items.Add(StringResources.ReadString(textId));
            }
            // Index 6 in zhouQiTextIds is 661, so both period combo boxes start on the same entry.
            comboBoxForZhouQi.SelectedIndex = 6;
        }

        private static void JqbDesForCheckDirectory()
        {
            string unFormatDbPath = @"../../../HistoryData/";
            string formatDbPath = @"../../../HistoryDataFormat/";

            // Directory.CreateDirectory also creates missing parent folders, so CacheForDetail
            // would succeed even without the ProcessCache step before it.
            try
            {
                if (!Directory.Exists(unFormatDbPath))
                {
                    Directory.CreateDirectory(unFormatDbPath);
                }

                if (!Directory.Exists(formatDbPath))
                {
                    Directory.CreateDirectory(formatDbPath);
                }

                if (!Directory.Exists(@"./HistoryData/"))
                {
                    Directory.CreateDirectory(@"./HistoryData/");
                }

                if (!Directory.Exists(@"./ProcessCache/"))
                {
                    Directory.CreateDirectory(@"./ProcessCache/");
                }

                if (!Directory.Exists(@"./ProcessCache/CacheForDetail/"))
                {
                    Directory.CreateDirectory(@"./ProcessCache/CacheForDetail/");
                }
            }
            catch (Exception e)
            {
                // Any failure is only written to debug output; start-up continues and later file
                // access may then fail instead.
                System.Diagnostics.Debug.WriteLine(e.ToString());
            }
        }
    }
}
