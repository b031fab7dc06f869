using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Threading;

namespace RalneDex
{
    /// <summary>
    /// Members the window's partials call and no file holds: status text, log lines, the product
    /// confirmation, the parameter grid written back to the model, and the channel watch timers.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>The optimisation status line (below the tabs).</summary>
        internal System.Windows.Controls.TextBox youHuaStatusBasBox;

        /// <summary>The status text beside the progress bar.</summary>
        public string QuXianLabelContentStateText
        {
            get { return Dispatcher.Invoke(() => Convert.ToString(labelForJinDu.Content)); }
            set { Dispatcher.Invoke(() => labelForJinDu.Content = value); }
        }

        /// <summary>A line of text in the log grid.</summary>
        private void ObrivexInformAdd(string text)
        {
            JqbLogInsertDispatcher(new LogDataGridClass { time = DateTime.Now.ToString(), message = text });
        }

        private void ButtonEnableInvoke(bool enabled)
        {
            Dispatcher.Invoke(() => buttonForStart.IsEnabled = enabled);
        }

        private void InitMuBiaoCombox()
        {
            comboBoxForMuBiao.Items.Clear();
        }

        /// <summary>The product is confirmed: the box shows "code name", the label the name.</summary>
        private void JqbQueRenButton_Click_For_Input(int label)
        {
            string name = obrivexReportStuctsAllNewestDictionary.ContainsKey(label)
                ? obrivexReportStuctsAllNewestDictionary[label].mszName
                : JqbGetNameForQihuoNameNeiWaiPan(label);
            comboBoxForShangPing.insertText = true;
            comboBoxForShangPing.textBox.Text = label + " " + name;
            labelForShangPing.Content = name;
        }

        /// <summary>The edited parameter grid is written back into the model being optimised.</summary>
        private void JqbZhiBiaoMoXingInfoForYouHuaGridToDict()
        {
            foreach (var row in jqbZhiBiaoMoXingDataGridObervalCollection)
            {
                SolbeTix.CanShuForYouHua canShu;
                if (obrivexZhiBiaoMoXingInfoForYouHua.canShuDict.TryGetValue(row.Name, out canShu))
                {
                    canShu.checkedBool = row.CheckedBool.ToString();
                    canShu.valueCurrent = row.ValueCurrent;
                    canShu.valueDown = row.ValueDown;
                    canShu.valueUp = row.ValueUp;
                    canShu.valueBuChang = row.ValueBuChang;
                    canShu.count = row.Count;
                }
            }
        }

        /// <summary>A faulted subscription channel is built again, once; the timer then stops.</summary>
        private void timerForSubDataBaseCheckFaulted_Tick(object sender, EventArgs e)
        {
            if (clientForSubDataBase.State == System.ServiceModel.CommunicationState.Faulted)
            {
                ((DispatcherTimer)sender).Stop();
                ClientForDataBaseInit();
            }
        }

        /// <summary>A faulted task-queue channel is built again, once; the timer then stops.</summary>
        private void timerForCheckFaulted_Tick(object sender, EventArgs e)
        {
            if (clientForCloundTaskReq.State == System.ServiceModel.CommunicationState.Faulted)
            {
                ((DispatcherTimer)sender).Stop();
                JqbClientForCloundTaskReqReconnect();
            }
        }

        private void JqbClientForCloundTaskReqReconnect()
        {
            clientForCloundTaskReq.Abort();
            ObrivexCloundTaskReqClientInit();
        }

        /// <summary>A faulted cloud-manager channel is built again, once; the timer then stops.</summary>
        private void timerForCloundClient_checkFaulted_Tick(object sender, EventArgs e)
        {
            if (clientForCloundTiGong.State == System.ServiceModel.CommunicationState.Faulted)
            {
                ((DispatcherTimer)sender).Stop();
                clientForCloundTiGong.Abort();
                ObrivexClondTiGongClientInit();
            }
        }

        /// <summary>The saved newest quotes of the stocks (a binary file), or the given dictionary when there is none.</summary>
        private static Dictionary<int, SolbeTix.ObrivexReport> DesReportInfoStuctObjByBinaryName(Dictionary<int, SolbeTix.ObrivexReport> dict, string fileName)
        {
            return DesObjByBinaryName(dict, fileName);
        }

        /// <summary>The saved newest quotes of the futures (a binary file), or the given dictionary when there is none.</summary>
        private static Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> DesQihuoInfoStuctObjByBinaryName(Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> dict, string fileName)
        {
            return DesObjByBinaryName(dict, fileName);
        }

        private static T DesObjByBinaryName<T>(T obj, string fileName)
        {
            if (!File.Exists(fileName))
            {
                return obj;
            }
            using (FileStream stream = File.OpenRead(fileName))
            {
                return (T)new BinaryFormatter().Deserialize(stream);
            }
        }

        private void RefreshWeiTuoDataGrid()
        {
            dataGridForChengJiaoMinXi.Items.Refresh();
        }
    }
}
