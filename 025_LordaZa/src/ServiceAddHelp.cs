using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.ComponentModel;


using System.Reflection;  //for xml
using System.IO;

using CTPInterop; //for ctp
using ObservableClass;

using LordaZa.Controls.SetForStartAndDataLogin.CusterLogin;


namespace LordaZa
{
    public class ServiceAddHelp
    {
        public static ServicesAddressAddWin servicesAdd = null;

        /// <summary>
        /// Only one window exists at a time; while one is open, later calls do nothing, even if
        /// they ask for the other server kind.
        /// </summary>
        public static void Show(bool tradeBool) 
        {
            if (servicesAdd == null)
            {
                if (tradeBool)
                {
                    servicesAdd = new ServicesAddressAddWin(JqbCtpServerDict.jqbCtpServerDictForTrade, JqbCtpServerDict.companyInfoChangYongBoolListForTrade, tradeBool);
                }
                else 
                {
                    servicesAdd = new ServicesAddressAddWin(JqbCtpServerDict.obrivexCtpServerDictForMarket, JqbCtpServerDict.companyInfoChangYongBoolListForMarket, tradeBool);
                }

                // The Yes handler and Closing handler are attached after Show, on the same
                // instance stored in servicesAdd.
                servicesAdd.Show();
                servicesAdd.buttonForYes.Click += new RoutedEventHandler(buttonForYes_Click);
                servicesAdd.Closing += new CancelEventHandler(servicesAdd_Closing);
            }
        }

        static void servicesAdd_Closing(object sender, CancelEventArgs e)
        {
            // Clearing the field on Closing lets the next Show create a new window.
            servicesAdd = null;
        }

        static void buttonForYes_Click(object sender, RoutedEventArgs e)
        {
            // tradeBool from the window picks whether the trade or the market dictionary and
            // favourites list are replaced.
            if (servicesAdd.tradeBool)
            {
                JqbCtpServerDict.jqbCtpServerDictForTrade = servicesAdd.obrivexCtpServerDict;
                JqbCtpServerDict.companyInfoChangYongBoolListForTrade = ChangYongBoolListGet(servicesAdd.tradeBool);

                // Saved at once (the broker page of another version, PageOneForDataBroker, which
                // refreshed its lists here, exists nowhere; the login reads these lists).
                JqbCtpServerDict.JqbCtpServerSetValueForTradeWrite();
            }
            else
            {
                JqbCtpServerDict.obrivexCtpServerDictForMarket = servicesAdd.obrivexCtpServerDict;
                JqbCtpServerDict.companyInfoChangYongBoolListForMarket = ChangYongBoolListGet(servicesAdd.tradeBool);

                JqbCtpServerDict.JqbCtpServerSetValueForMarketWrite();
            }

            // Close raises Closing, which clears servicesAdd, so nothing may use servicesAdd after
            // this line.
            servicesAdd.Close();
        }

        //true 为交易 false为行情
        private static List<string> ChangYongBoolListGet(bool tradeBool) 
        { 
            List<string> list = new List<string>();

            foreach (BrokerInfoClass bic in servicesAdd.brokerInfoObservableColl)
            {
                //是否常用字典 即为常用
                if (bic.SelectBool)
                {
                    // Favourites are stored as the server table's key of the broker (name, gateway
                    // name and id), not as the broker object.
                    string key = ClientMethodClass.ObrivexServiceAddressClass.Key(bic.BrokerName, bic.BrokerNetName, bic.BrokerId);
                    if (!list.Contains(key))
                    {
                        list.Add(key);
                    }
                }
            }


            // With no favourites at all, every server key is treated as a favourite, so the saved
            // list is never empty.
            if (list.Count < 1)
            {
                list = servicesAdd.obrivexCtpServerDict.Keys.ToList();
            }

            return list;
        
        }

    }


#if OTHER_VERSION
    // Deprecated (已弃用) and uncalled savers of another version (README, "Left out of the build"):
    // ConfigClass, SerializeHelp and DeSerializeHelp exist nowhere.
    #region 文件存储行情 交易 以及 上次号码 已弃用

    //文件存储
    public class SetSaveHelp
    {
        //文件路径
        public static string fileName = Path.Combine(Window1.jqbAppStartPath, ConfigClass.DataSetFileName);

        //序列化
        public static void Serialize(string nameXiangMu) //已弃用
        {
            SerializeHelp.SerializeBinary(nameXiangMu, fileName);
        }
        //反序列化
        public static void DesSerialize(ref string nameForXiangMu) //已弃用
        {
            if (File.Exists(fileName))
            {
                nameForXiangMu = (DeSerializeHelp.DeSerializeBinary(nameForXiangMu, fileName)) as string;
            }
        }
    }

    //file 存储 tree 的
    public class ZhiBiaoMoXingTreeViewStatus : SetSaveHelp
    {
        /// <summary>
        /// This static field hides the base fileName; the inherited Serialize and DesSerialize
        /// still use SetSaveHelp.fileName.
        /// </summary>
        public static string fileName = Path.Combine(Window1.jqbAppStartPath, ConfigClass.DataTreeViewItemFileName);
    }

    #endregion
#endif

}
