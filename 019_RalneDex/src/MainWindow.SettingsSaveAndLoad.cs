/*
 * Saves and loads the parameter set of the model held in obrivexZhiBiaoMoXingInfoForYouHua as JSON
 * under ServerWeb3/zhibiaojson/, through four button handlers of the main window. Two handlers
 * write that same object under different key and file names, and the other two read
 * jqbZhiBiaoMoXingInfo00.json back. The load handler checks the file against the in-memory model
 * before it copies each parameter's current value into both the model and the grid collection. The
 * view handler rebuilds the grid rows straight from the file. Each handler passes any exception to
 * ClientMethodClass for display, so no exception leaves the event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ObservableClass;
using SolbeTix;
using ZenraRel;
using ClientMethodClass;
using ZendeVo;
using System.Collections.Concurrent;
using ObrivexQiHuoClass;
using ObrivexOrder;
using System.Net.NetworkInformation;
using LorvaRia;
using Visifire.Charts;
namespace RalneDex
{
    public partial class MainWindow : Window, Service3ForSubDataBase.IMySubscriptionService3Callback
    {

        /// <summary>
        /// Writes the in-memory model to jqbZhiBiaoMoXingInfo00.json under the key
        /// jqbZhiBiaoMoXingINfo, which is the file both load handlers below read.
        /// </summary>
        private void buttonForSaveSet_Click(object sender, RoutedEventArgs e)
        {

            try
            {

                // This relative path is resolved against the working directory, while the save
                // below combines it with obrivexAppStartPath. The two point to the same folder only
                // when the process starts in the application folder.
                string dirStrXmlBit = "ServerWeb3/zhibiaojson/";
                if (!Directory.Exists(dirStrXmlBit))
                {
                    Directory.CreateDirectory(dirStrXmlBit);
                }
                ClientMethodClass.ClientMethodClass.SetAllWndsCanAndShow(this);


                // The cast selects the compile-time type handed to SaveDataToJsonFile. The key and
                // file name must match those passed to LoadFileFromJsonClass, including the
                // differing capitalisation of INfo and Info.
                ClientMethodClass.ClientMethodClass.SaveDataToJsonFile(@"jqbZhiBiaoMoXingINfo", @"jqbZhiBiaoMoXingInfo00.json", (SolbeTix.ObrivexZhiBiaoMoXingInfoClass)obrivexZhiBiaoMoXingInfoForYouHua, System.IO.Path.Combine(obrivexAppStartPath, @"ServerWeb3/zhibiaojson/"));
            }
            catch (Exception ex)
            {
                ClientMethodClass.ClientMethodClass.ShowExceptionHandled(ClientMethodClass.ClientMethodClass.GetExceptionHandled(ex));
            }

        }

        /// <summary>
        /// Saves the same model object as the handler above, but under the key
        /// jqbZhiBiaoMoXingYouHua and the file jqbZhiBiaoMoXingYouHua00.json, so the two files can
        /// hold different snapshots.
        /// </summary>
        private void buttonForSaveYouHua_Click(object sender, RoutedEventArgs e)
        {
            try
            {


                // This is the same relative-folder step as in the save-set handler above.
                string dirStrXmlBit = "ServerWeb3/zhibiaojson/";
                if (!Directory.Exists(dirStrXmlBit))
                {
                    Directory.CreateDirectory(dirStrXmlBit);
                }
                ClientMethodClass.ClientMethodClass.SetAllWndsCanAndShow(this);



                ClientMethodClass.ClientMethodClass.SaveDataToJsonFile(@"jqbZhiBiaoMoXingYouHua", @"jqbZhiBiaoMoXingYouHua00.json", obrivexZhiBiaoMoXingInfoForYouHua, System.IO.Path.Combine(obrivexAppStartPath, @"ServerWeb3/zhibiaojson/"));
            }
            catch (Exception ex)
            {
                ClientMethodClass.ClientMethodClass.ShowExceptionHandled(ClientMethodClass.ClientMethodClass.GetExceptionHandled(ex));
            }

        }

        /// <summary>
        /// Loads jqbZhiBiaoMoXingInfo00.json and applies its current values only when the file
        /// describes the same model shape as obrivexZhiBiaoMoXingInfoForYouHua. At the first
        /// mismatch it shows a message titled with the returned string and returns before anything
        /// is changed.
        /// </summary>
        private void buttonForLoadSet_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                string dirStrXmlBit = "ServerWeb3/zhibiaojson/";
                if (!Directory.Exists(dirStrXmlBit))
                {
                    Directory.CreateDirectory(dirStrXmlBit);
                }



                object dynamicL = new object();
                // dynamicL is filled through ref, and the returned string is used only as the
                // title of the mismatch messages.
                string tempStr = ClientMethodClass.ClientMethodClass.LoadFileFromJsonClass(@"jqbZhiBiaoMoXingINfo", @"jqbZhiBiaoMoXingInfo00.json", ref dynamicL, System.IO.Path.Combine(obrivexAppStartPath, @"ServerWeb3/zhibiaojson/"));
                // If the file does not yield an ObrivexZhiBiaoMoXingInfoClass, the as cast gives
                // null and the next member access throws into the catch below.
                SolbeTix.ObrivexZhiBiaoMoXingInfoClass jqbZhiBiaoMoXingInfo = dynamicL as SolbeTix.ObrivexZhiBiaoMoXingInfoClass;
                if (jqbZhiBiaoMoXingInfo.className != obrivexZhiBiaoMoXingInfoForYouHua.className)
                {
                    ClientMethodClass.ClientMethodClass.ShowMessage(ClientMethodClass.ClientMethodClass.GetTitleAndContent(tempStr, "优化类，与设置类不符！"));
                    return;
                }
                if (jqbZhiBiaoMoXingInfo.nameSpace != obrivexZhiBiaoMoXingInfoForYouHua.nameSpace)
                {
                    ClientMethodClass.ClientMethodClass.ShowMessage(ClientMethodClass.ClientMethodClass.GetTitleAndContent(tempStr, "命令空间，不符！"));
                    return;
                }
                // Equal counts alone don't prove equal sets. With current parameters A and B and
                // file parameters A and C, this check passes, but the loop below stops at C.
                if (jqbZhiBiaoMoXingInfo.canShuDict.Count != obrivexZhiBiaoMoXingInfoForYouHua.canShuDict.Count)
                {
                    ClientMethodClass.ClientMethodClass.ShowMessage(ClientMethodClass.ClientMethodClass.GetTitleAndContent(tempStr, "参数个数，不符！"));
                    return;
                }
                foreach (var zhiBiaoMXSXTemp in jqbZhiBiaoMoXingInfo.canShuDict.Values.ToList())
                {
                    if (!obrivexZhiBiaoMoXingInfoForYouHua.canShuDict.ContainsKey(zhiBiaoMXSXTemp.name))
                    {
                        ClientMethodClass.ClientMethodClass.ShowMessage(ClientMethodClass.ClientMethodClass.GetTitleAndContent(tempStr, "参数名称，不符！"));
                        return;
                    }

                }
                // This reverse pass catches names that exist only in memory. It also requires each
                // shared parameter to have the same type string, and the type message shows both
                // types.
                foreach (var zhiBiaoMXSXTemp in obrivexZhiBiaoMoXingInfoForYouHua.canShuDict.Values.ToList())
                {
                    if (!jqbZhiBiaoMoXingInfo.canShuDict.ContainsKey(zhiBiaoMXSXTemp.name))
                    {
                        ClientMethodClass.ClientMethodClass.ShowMessage(ClientMethodClass.ClientMethodClass.GetTitleAndContent(tempStr, "参数名称，不符！"));
                        return;
                    }
                    if (jqbZhiBiaoMoXingInfo.canShuDict[zhiBiaoMXSXTemp.name].type != zhiBiaoMXSXTemp.type)
                    {
                        ClientMethodClass.ClientMethodClass.ShowMessage(jqbZhiBiaoMoXingInfo.canShuDict[zhiBiaoMXSXTemp.name].type + "类型2：" + zhiBiaoMXSXTemp.type + "类型，不符！");
                        return;
                    }

                }
                // Both the grid rows and the model receive the file's valueCurrent, which keeps
                // the grid and obrivexZhiBiaoMoXingInfoForYouHua in step. Rows whose Name is not a
                // parameter key in the file keep their value.
                for (int ind = 0; ind < jqbZhiBiaoMoXingDataGridObervalCollection.Count; ind++)
                {
                    ZhiBiaoMoXingShuXingDataGridClassForTest zhiBiaoMoXingShuXingDataGridClass = jqbZhiBiaoMoXingDataGridObervalCollection[ind];
                    if (jqbZhiBiaoMoXingInfo.canShuDict.ContainsKey(zhiBiaoMoXingShuXingDataGridClass.Name))
                    {
                        jqbZhiBiaoMoXingDataGridObervalCollection[ind].ValueCurrent = jqbZhiBiaoMoXingInfo.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].valueCurrent;
                    }
                    if (obrivexZhiBiaoMoXingInfoForYouHua.canShuDict.ContainsKey(zhiBiaoMoXingShuXingDataGridClass.Name))
                    {
                        obrivexZhiBiaoMoXingInfoForYouHua.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].valueCurrent = jqbZhiBiaoMoXingInfo.canShuDict[zhiBiaoMoXingShuXingDataGridClass.Name].valueCurrent;
                    }
                }
            }
            catch (Exception ex)
            {
                ClientMethodClass.ClientMethodClass.ShowExceptionHandled(ClientMethodClass.ClientMethodClass.GetExceptionHandled(ex));
            }
        }

        /// <summary>
        /// Rebuilds the grid rows directly from jqbZhiBiaoMoXingInfo00.json. Unlike the load
        /// handler, it skips the shape checks and leaves obrivexZhiBiaoMoXingInfoForYouHua
        /// untouched.
        /// </summary>
        private void buttonForCanShuSetView_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                ClientMethodClass.ClientMethodClass.HaveItemAndSelect(comboBoxForEa, "comboBoxForEa");



                string dirStrXmlBit = "ServerWeb3/zhibiaojson/";
                if (!Directory.Exists(dirStrXmlBit))
                {
                    Directory.CreateDirectory(dirStrXmlBit);
                }


                object dynamicL = new object();
                string tempStr = ClientMethodClass.ClientMethodClass.LoadFileFromJsonClass(@"jqbZhiBiaoMoXingINfo", @"jqbZhiBiaoMoXingInfo00.json", ref dynamicL, System.IO.Path.Combine(obrivexAppStartPath, @"ServerWeb3/zhibiaojson/"));
                // The same as cast applies here, so a file of another type throws on the first use
                // of canShuDict and ends in the catch below.
                SolbeTix.ObrivexZhiBiaoMoXingInfoClass jqbZhiBiaoMoXingInfo = dynamicL as SolbeTix.ObrivexZhiBiaoMoXingInfoClass;

                // Clearing first makes the index ind of each newly added row equal its position in
                // listTemp, which the indexed assignments below rely on.
                jqbZhiBiaoMoXingDataGridObervalCollection.Clear();
                // Rows follow the enumeration order of the dictionary's values.
                List<SolbeTix.CanShu> listTemp = jqbZhiBiaoMoXingInfo.canShuDict.Values.ToList();
                for (int ind = 0; ind < listTemp.Count; ind++)
                {
                    jqbZhiBiaoMoXingDataGridObervalCollection.Add(new ZhiBiaoMoXingShuXingDataGridClassForTest());
                    jqbZhiBiaoMoXingDataGridObervalCollection[ind].Name = listTemp[ind].name;
                    jqbZhiBiaoMoXingDataGridObervalCollection[ind].CanShuLeiXing = listTemp[ind].type;
                    jqbZhiBiaoMoXingDataGridObervalCollection[ind].ValueDefaul = listTemp[ind].valueDefaul;
                    jqbZhiBiaoMoXingDataGridObervalCollection[ind].ValueCurrent = listTemp[ind].valueCurrent;
                }

                // Columns are built from the same loaded model only after all rows exist, and
                // labelForSum is cleared afterwards.
                ClientMethodClass.ClientMethodClass.AddColumnDatagrid(this, jqbZhiBiaoMoXingInfo);

                ClientMethodClass.ClientMethodClass.CleanLable(labelForSum, "labelForSum");
            }
            catch (Exception ex)
            {
                ClientMethodClass.ClientMethodClass.ShowExceptionHandled(ClientMethodClass.ClientMethodClass.GetExceptionHandled(ex));
            }


        }





    }
}
