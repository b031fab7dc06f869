/*
 * Fills a data grid with server rows for a market's companies and finds a server row again later.
 * SetItemsSource loads ping results if none are loaded yet, then builds a new static collection
 * and binds it to the grid. Each row gets its broker name, net name and id from CompanyInfoHelp,
 * plus the address list and any ping value. ServerSelectIndexGet reads that static collection, so
 * SetItemsSource must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using ObservableClass;

namespace LordaZa
{
    class ServerHelpClass
    {
        /// <summary>
        /// Replaced on each SetItemsSource call and shared by all static methods here.
        /// </summary>
        public static ObservableCollection<ServerSelectDataGridClass> serverSelectObsCol;

        public static void SetItemsSource(DataGrid dataGrid, List<string> companyInfoChangYongBoolListForMarket, Dictionary<string, List<string>> obrivexCtpServerDictForMarket)
        {
            try
            {

                // Ping results are read from storage only when the dictionary is empty.
                if (PingResultReadAndWriteHelp.pingResultDict.Count < 1)
                {
                    PingResultReadAndWriteHelp.Read();
                }

                serverSelectObsCol = new ObservableCollection<ServerSelectDataGridClass>();
                // The grid is bound before rows are added, so each Add shows up through the
                // observable collection.
                dataGrid.ItemsSource = serverSelectObsCol;

                foreach (string companyName in companyInfoChangYongBoolListForMarket)
                {
                    // Companies with no server entry for this market get no row.
                    if (obrivexCtpServerDictForMarket.ContainsKey(companyName))
                    {
                         ServerSelectDataGridClass serverSelectDataGridClass = new ServerSelectDataGridClass();

                         string jpNameTemp = "";
                         string qhlairuNameTemp = "";

                         Int32 brokerIdTemp = 0 ;
                         // The broker name, net name and id come back through the ref parameters.
                         CompanyInfoHelp.BrokerNameAndNetAndIdGet(companyName , ref jpNameTemp, ref qhlairuNameTemp,ref brokerIdTemp);

                         serverSelectDataGridClass.companyName = jpNameTemp;
                         serverSelectDataGridClass.netName = qhlairuNameTemp;
                         serverSelectDataGridClass.brokerId = brokerIdTemp;
                         

                         serverSelectDataGridClass.ipPortList = obrivexCtpServerDictForMarket[companyName];

                         // 999999 is the ms value for a company with no ping result and sorts it
                         // behind measured ones.
                         serverSelectDataGridClass.avgMs = 999999;

                         // The ping dictionary is keyed by the incoming company name, not by the
                         // broker name from CompanyInfoHelp.
                         if (PingResultReadAndWriteHelp.pingResultDict.ContainsKey(companyName))
                         {
                             serverSelectDataGridClass.avgMs = Convert.ToInt32(PingResultReadAndWriteHelp.pingResultDict[companyName].pingValue);
                             serverSelectDataGridClass.avgDouble = Convert.ToDouble(PingResultReadAndWriteHelp.pingResultDict[companyName].pingValue);

                         }

                         serverSelectObsCol.Add(serverSelectDataGridClass);
                    }
                }



            }

            catch (Exception ex)
            {
                // Any error is logged and swallowed, so the grid may keep only the rows added
                // before it.
                LogHelp.LogError(ex.ToString());
            }

        }



        public static ServerSelectDataGridClass ServerSelectedGet(DataGrid dataGrid)
        {
            Int32 selectedIndex = dataGrid.SelectedIndex;
            // Returns null when nothing is selected or the index is out of range.
            if (selectedIndex > -1 && selectedIndex < dataGrid.Items.Count) { return dataGrid.SelectedItem as ServerSelectDataGridClass; }
            else { return null; }
        }

        /// <summary>
        /// A row matches only when company name, net name and broker id are all equal.
        /// </summary>
        public static void ServerSelectIndexGet(DataGrid dataGrid, String companyNameIn, String netNameIn, Int32 brokerIdIn)
        {
            Int32 countInt = serverSelectObsCol.Count;
            for (Int32 i = 0; i < countInt; i++)
            {
                ServerSelectDataGridClass serverSelectDataGridClass = serverSelectObsCol[i];
                if (serverSelectDataGridClass.companyName == companyNameIn && serverSelectDataGridClass.netName == netNameIn && serverSelectDataGridClass.brokerId == brokerIdIn)
                {
                    dataGrid.SelectedIndex = i;
                    // A match past index 15 is moved to the top and selected there, so it stays
                    // visible at the start of the list.
                    if (i > 15)
                    {
                        serverSelectObsCol.RemoveAt(i);
                        serverSelectObsCol.Insert(0, serverSelectDataGridClass);
                        dataGrid.SelectedIndex = 0;
                    }
                    return;
                }




            }


            // With no match, the first row is selected, or nothing if the grid is empty.
            if (dataGrid.Items.Count > 0)
            {
                 dataGrid.SelectedIndex = 0;
            }

            else
            {
                dataGrid.SelectedIndex = -1;
            }


        }



    }
}
