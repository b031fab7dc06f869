/*
 * The window lets the user view, add, delete and import broker server entries, held in a
 * dictionary whose key is built from a broker name, a gateway name and a broker id and whose value
 * is a list of addresses. The constructor copies the incoming dictionary, builds one grid row per
 * key and binds eight text boxes to eight IpInfo items. Selecting a row fills the edit boxes from
 * the dictionary. Both the add button and the file import go through ServerDictAddOrUpdate, which
 * either replaces an existing key's addresses or inserts a new key at a given index into both the
 * dictionary and the grid collection. Since rows are located by a key's position among the
 * dictionary keys, that lookup depends on the grid rows and dictionary keys staying in the same
 * order.
 */
using ObservableClass;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using ClientMethodClass;
namespace LordaZa
{
    /// <summary>
    /// ServicesAddressAddWin.xaml 的交互逻辑
    /// </summary>
    public partial class ServicesAddressAddWin : Window
    {
        #region 服务器地址添加窗口
        /// <summary>
        /// Number of address slots; the constructor binds indexes 0 to 7 to fixed text boxes, so a
        /// value below 8 throws there, and addresses past this count are never shown.
        /// </summary>
        private int countOfIp = 8;
        public Dictionary<string, List<string>> obrivexCtpServerDict;
        public ObservableCollection<BrokerInfoClass> brokerInfoObservableColl;
        public ObservableCollection<IpInfo> ipInfoObservablecoll;
        public bool tradeBool;
		public ServicesAddressAddWin(Dictionary<string, List<string>> obrivexCtpServerDictIn, List<string> companyInfoChangYongBoolList, bool tradeBoolIn)
        {
            InitializeComponent();
            // A new dictionary gets a separate key set, so adding or removing keys here leaves the
            // caller's dictionary unchanged, but the address lists are the same List objects as
            // the caller's.
            this.obrivexCtpServerDict = new Dictionary<string,List<string>>(obrivexCtpServerDictIn);
            brokerInfoObservableColl = new ObservableCollection<BrokerInfoClass>();
            dataGrid.ItemsSource = brokerInfoObservableColl;
            foreach (KeyValuePair<string, List<string>> temeTreeNode in obrivexCtpServerDict)
            {
                string tempName = temeTreeNode.Key;
                BrokerInfoClass tempBrokerInfoClass = new BrokerInfoClass();
                // A row starts checked only when its key appears in the passed list.
                if (companyInfoChangYongBoolList.Contains(tempName))
                {
                    tempBrokerInfoClass.SelectBool = true;
                }
                else
                {
                    tempBrokerInfoClass.SelectBool = false;
                }
                string brokerName = "";
                string netName = "";
                int brokerId = 0;
                // The three parts are filled through ref parameters from the dictionary key, so
                // each row shows name, gateway and id instead of the raw key.
                ClientMethodClass.ObrivexServiceAddressClass.GetBrokerNameAndId(tempName,ref brokerName,ref netName,ref brokerId);
                tempBrokerInfoClass.BrokerName = brokerName;
                tempBrokerInfoClass.BrokerId = brokerId;
                tempBrokerInfoClass.BrokerNetName = netName;
                brokerInfoObservableColl.Add(tempBrokerInfoClass);
            }
            #region 服务器地址栏
            ipInfoObservablecoll = new ObservableCollection<IpInfo>();
            // One IpInfo per slot; each text box binds to a fixed index, so box 1 is always index
            // 0.
            for (int i = 0; i < countOfIp; i++)
            {
                ipInfoObservablecoll.Add(new IpInfo());
            }
            textBoxS1.DataContext = ipInfoObservablecoll[0];
            textBoxS2.DataContext = ipInfoObservablecoll[1];
            textBoxS3.DataContext = ipInfoObservablecoll[2];
            textBoxS4.DataContext = ipInfoObservablecoll[3];
            textBoxS5.DataContext = ipInfoObservablecoll[4];
            textBoxS6.DataContext = ipInfoObservablecoll[5];
            textBoxS7.DataContext = ipInfoObservablecoll[6];
            textBoxS8.DataContext = ipInfoObservablecoll[7];
            #endregion
            this.tradeBool = tradeBoolIn;
            // The title gets one of two prefixes depending on the mode flag, which also picks the
            // common list and the imported dictionary later.
            if (this.tradeBool)
            {
                this.Title = Lang.getWord(22407) + this.Title;
            }

            else
            {
                this.Title = Lang.getWord(22412) + this.Title;
            }
        }
        #endregion

        #region 关闭
        private void buttonForEsc_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        private void Window_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }
        #endregion
        #region 内容显示
        private void dataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, for example right after a row is
            // removed, so the guard skips that case.
            if (dataGrid.SelectedIndex > -1 && dataGrid.SelectedIndex < dataGrid.Items.Count)
            {
                var tempDataGridItem = brokerInfoObservableColl[dataGrid.SelectedIndex];
                textBoxForBrokerName.Text = tempDataGridItem.BrokerName;
                textBoxNetName.Text = tempDataGridItem.BrokerNetName;
                textBoxBrokerId.Text = tempDataGridItem.BrokerId.ToString();
                string key = ClientMethodClass.ObrivexServiceAddressClass.Key(tempDataGridItem.BrokerName, tempDataGridItem.BrokerNetName, tempDataGridItem.BrokerId);
                // Assumes Key rebuilds exactly this row's dictionary key; if it does not, the
                // indexer throws KeyNotFoundException.
                List<string> tempList = obrivexCtpServerDict[key];
                // All slots are blanked first, so a broker with 2 addresses shown after one with 5
                // leaves slots 3 to 5 empty instead of showing stale values.
                for (int i = 0; i < countOfIp; i++)
                {
                    ipInfoObservablecoll[i].SumStringAddress = "";
                }
                for (int i = 0; i < tempList.Count; i++)
                {
                    // Addresses beyond the slot count are skipped; with 10 addresses only the
                    // first 8 are shown.
                    if (i < countOfIp)
                    {
                        ipInfoObservablecoll[i].SumStringAddress = tempList[i];
                    }
                }
            }
        }
        /// <summary>
        /// Only the edit boxes are cleared; the dictionary and the grid rows stay as they are.
        /// </summary>
        private void buttonForClear_Click(object sender, RoutedEventArgs e)
        {
            textBoxForBrokerName.Text = "";
            textBoxNetName.Text = "";
            textBoxBrokerId.Text = "";
            textBoxS1.Text = "";
            textBoxS2.Text = "";
            textBoxS3.Text = "";
            textBoxS4.Text = "";
            textBoxS5.Text = "";
            textBoxS6.Text = "";
            textBoxS7.Text = "";
            textBoxS8.Text = "";
        }
        private void buttonForDel_Click(object sender, RoutedEventArgs e)
        {
            if (dataGrid.SelectedIndex > -1 && dataGrid.SelectedIndex < dataGrid.Items.Count)
            {
                var tempDataGridItem = brokerInfoObservableColl[dataGrid.SelectedIndex];
                string key = ClientMethodClass.ObrivexServiceAddressClass.Key(tempDataGridItem.BrokerName, tempDataGridItem.BrokerNetName, tempDataGridItem.BrokerId);
                // Keys in the common list for the current mode are protected from deletion.
                List<string> tempList = ClientMethodClass.ObrivexCompanyInfoClass.GetChangYongList(tradeBool);
                if (!tempList.Contains(key))
                {
                    // The row is removed even if the dictionary no longer holds its key.
                    if (obrivexCtpServerDict.ContainsKey(key))
                    {
                        obrivexCtpServerDict.Remove(key);
                    }
                    brokerInfoObservableColl.RemoveAt(dataGrid.SelectedIndex);
                }
                else
                {
                    ObrivexMessageBox.ShowTiShiBox(Lang.getWord(21940), Lang.getWord(21955));//常用服务器里面的内容无法删除
                }
            }
        }
        private void buttonForAdd_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in order and stop at the first empty field; only the first address box is
            // required.
            if (tool.cStringBlank(textBoxForBrokerName.Text))
            {
                ObrivexMessageBox.ShowTiShiBox(Lang.getWord(22044), Lang.getWord(22065));//经纪公司名称不能为空
                return;
            }
            if (tool.cStringBlank(textBoxNetName.Text))
            {
                ObrivexMessageBox.ShowTiShiBox(Lang.getWord(22044), Lang.getWord(22084));//网关名称不能为空
                return;
            }
            if (tool.cStringBlank(textBoxBrokerId.Text))
            {
                ObrivexMessageBox.ShowTiShiBox(Lang.getWord(22044), Lang.getWord(22101));//经纪公司代码不能为空
                return;
            }
            if (tool.cStringBlank(textBoxS1.Text))
            {
                ObrivexMessageBox.ShowTiShiBox(Lang.getWord(22044), Lang.getWord(22118));//至少需要一个通讯网址
                return;
            }
            string brokerName = textBoxForBrokerName.Text;
            string netName = textBoxNetName.Text;
            int brokerId = tool.cIntParseForYunSuan(textBoxBrokerId.Text);
            List<string> ListForUri = this.AddressListGetFromTextBox();
            // Manual adds go to index 0, the top of the grid, without touching the common marking
            // of other rows.
            ServerDictAddOrUpdate(brokerName, netName, brokerId, ListForUri, false, 0);
        }
        /// <summary>
        /// Adds a new key at indexForInsert in both the dictionary and the grid, or, for an
        /// existing key, replaces its address list and, when changYongSetBool is set, checks the
        /// matching row.
        /// </summary>
        private void ServerDictAddOrUpdate(string brokerName, string netName, int brokerId, List<string> addressList, bool changYongSetBool, int indexForInsert)
        {
            string key = ClientMethodClass.ObrivexServiceAddressClass.Key(brokerName, netName, brokerId);
            if (obrivexCtpServerDict.ContainsKey(key))
            {
                // Only the address list changes; the grid row keeps its name, gateway and id.
                obrivexCtpServerDict[key] = addressList;
                if (changYongSetBool)
                {
                    //在下面是否存在。
                    var k = obrivexCtpServerDict.Keys.ToList().IndexOf(key);
                    if (k > -1 && k < brokerInfoObservableColl.Count)
                    {
                        brokerInfoObservableColl[k].SelectBool = true;
                    }

                }
                // After an update the user is still shown this message, and the method returns
                // without inserting a row.
                ObrivexMessageBox.ShowTiShiBox(Lang.getWord(22141), Lang.getWord(22160));//该经纪公司在服务器监控里面已经添加，不需要重复添加
                return;
            }
            // The returned dictionary replaces the field.
            obrivexCtpServerDict = ClientMethodClass.JqbDictHelp.Insert<string, List<string>>(obrivexCtpServerDict, key, addressList, indexForInsert);
            BrokerInfoClass tempBrokerInfoClass = new BrokerInfoClass();
            tempBrokerInfoClass.SelectBool = true;
            tempBrokerInfoClass.BrokerName = brokerName;
            tempBrokerInfoClass.BrokerId = brokerId;
            tempBrokerInfoClass.BrokerNetName = netName;
            // Inserting at the same index as the dictionary keeps the two orders aligned.
            brokerInfoObservableColl.Insert(indexForInsert, tempBrokerInfoClass);
            ObrivexMessageBox.ShowTiShiBox(Lang.getWord(22171), Lang.getWord(22190));//添加经纪公司成功！重启服务器监控程序后生效
        }
        #endregion

        #region 输入内容
        /// <summary>
        /// Reads the bound IpInfo values instead of the boxes and drops blank ones while keeping
        /// their order; if boxes 1 and 3 are filled, the result has two elements.
        /// </summary>
        public List<string> IpListGetFromTextBox()
        {
            List<string> ListForReturn = new List<string>();
            foreach (IpInfo TempIpInfo in ipInfoObservablecoll)
            {
                if (!tool.cStringBlank(TempIpInfo.SumStringAddress))
                {
                    ListForReturn.Add(TempIpInfo.SumStringAddress);
                }
            }
            return ListForReturn;
        }
        public List<string> AddressListGetFromTextBox()
        {
            // Blank-free slot values are passed through GetAddressListFromNormalEditString before
            // being stored.
            return ObrivexServiceAddressClass.GetAddressListFromNormalEditString(IpListGetFromTextBox());
        }
        #endregion

        #region 全选或者取消全选或者读取常用列表
        private void buttonForSelectAll_Click(object sender, RoutedEventArgs e)
        {
            foreach (BrokerInfoClass tempBrokerInfoClass in brokerInfoObservableColl)
            {
                tempBrokerInfoClass.SelectBool = true;
            }
        }
        private void buttonForSelectAllNot_Click(object sender, RoutedEventArgs e)
        {
            foreach (BrokerInfoClass tempBrokerInfoClass in brokerInfoObservableColl)
            {
                tempBrokerInfoClass.SelectBool = false;
            }
        }
        private void buttonForRead_Click(object sender, RoutedEventArgs e)
        {
            // An empty path, from a cancel or an error, leaves both dictionaries empty, so the
            // loop below does nothing.
            string strForFile = OpenFile();
            Dictionary<string, List<string>> dict_sinatest = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> dict_simulate = new Dictionary<string, List<string>>();
            if (!tool.cStringBlank(strForFile))
            {
                ObrivexServiceAddressClass.SetServicesAddressFormFile(strForFile, dict_sinatest, dict_simulate);
            }
            Dictionary<string, List<string>> DictForChange = new Dictionary<string, List<string>>();
            // The mode flag decides which of the two parsed dictionaries is imported.
            if (tradeBool)
            {
                DictForChange = dict_sinatest;
            }
            else
            {
                DictForChange = dict_simulate;
            }
            // Each imported entry gets the next index, so three new entries land at positions 0, 1
            // and 2 in file order above the existing rows, each marked as common and each followed
            // by a message box.
            int forIndex = 0;
            foreach (var item in DictForChange)
            {
                string brokerName = "";
                string netName = "";
                int brokerId = 0;
                ClientMethodClass.ObrivexServiceAddressClass.GetBrokerNameAndId(item.Key, ref brokerName, ref netName, ref brokerId);
                List<string> tempAddressList = ObrivexServiceAddressClass.GetAddressListFromNormalEditString(item.Value);
                ServerDictAddOrUpdate(brokerName, netName, brokerId, tempAddressList, true, forIndex);
                forIndex++;
            }
        }
        /// <summary>
        /// Returns the chosen path, or an empty string on cancel or on any exception, which is
        /// written to the console.
        /// </summary>
        public static string OpenFile()
        {
            try
            {
                Microsoft.Win32.OpenFileDialog openFileDialog1 = new Microsoft.Win32.OpenFileDialog();
                openFileDialog1.FileName = "";
                openFileDialog1.Filter = Lang.getWord(22201);
                openFileDialog1.Title = Lang.getWord(22210);
                // ShowDialog returns a nullable bool; only true counts as a choice.
                bool? temeBool = openFileDialog1.ShowDialog();
                if (temeBool == true)
                {
                    return openFileDialog1.FileName;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return "";
        }
        #endregion
    }
}
