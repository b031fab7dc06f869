using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Collections;
using System.Windows.Interop;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.Diagnostics;


using SolbeTix;
using LordaZa.Controls;
using ObrivexQiHuoClass;
using ClientStatusSaveHelp;

using ObservableClass;
using LorvaRia;
using ClientMethodClass;
using ZendeVo;
using AvalonDock;
using SelvoLin;
using System.ServiceModel.Description;
using Microsoft.Win32;
using System.IO.Compression;
using System.Xml.Serialization;
using System.Diagnostics.Eventing.Reader;
using System.Net.Sockets;
using MyLovePingZhongClass;

using ObrivexOrder;
using System.ServiceModel.Dispatcher;

using CTPInterop;

namespace LordaZa
{
    public partial class Window1 : CustomWindow
        , PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback
        , Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback
        , Service3ForQiHuo.IMySubscriptionService3Callback
        , IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// 还原当前商品的客户端状态
        /// </summary>
        private void ObrivexRestoreRowDefStatusDict()
        {
            #region 20130617 注释 代码工作20130617.txt
            try
            {
                // Only the KeyFuOne entry is removed first, so other keys are kept and the
                // ContainsKey test below is always false.
                Window1.rowDefStatueDictOfListHelp.Remove(KeyFuOne);
                if (!Window1.rowDefStatueDictOfListHelp.ContainsKey(KeyFuOne))
                {
                    Window1.rowDefStatueDictOfListHelp.Add(KeyFuOne, new List<string>(2));
                }
                // Cleared again so the four default entries are the only ones, in this order, even
                // if the list factory returns a non-empty list.
                Window1.rowDefStatueDictOfListHelp[KeyFuOne].Clear();
                Window1.rowDefStatueDictOfListHelp[KeyFuOne].Add("商品列表");
                Window1.rowDefStatueDictOfListHelp[KeyFuOne].Add("玻璃报价");
                Window1.rowDefStatueDictOfListHelp[KeyFuOne].Add("油菜籽报价");
                Window1.rowDefStatueDictOfListHelp[KeyFuOne].Add("焦煤报价");

                // Creates the canvas state entry only when missing, so an existing entry keeps its
                // settings. (The restore flag of another version, IsRestoreGridCanvatClientState, is
                // read nowhere, and ClientStatusSaveHelp2 holds only the canvas values.)
                if (!this.obrivexClientStatusSaveHelpForCanvas .ContainsKey(KeyFuOne))
                {
                    this.obrivexClientStatusSaveHelpForCanvas.Add(KeyFuOne, new ClientStatusSaveHelp2());
                }

                MessageBox.Show("初始化网格状态");
            }
            catch (Exception exy)
            {
                ObrivexMessageBox.Show(exy.ToString());
            } 
            #endregion
        }

        private void MenuItemHuiFuToStartStatus_Click_1(object sender, RoutedEventArgs e)
        {
            #region 有window 打开否
            try
            {
                bool b = false;
                // Scans every open document; one matching title is enough to ask before restoring.
                foreach (var item in this.jqbDockManager.Documents)
                {
                    if (item.Title.Contains("AvalonDockTestFor"))
                    {
                        b = true;
                    }
                }
                if (b)
                {

                    string titleStr = "即兴点击【恢复初始状态】";
                    string zhuArgument = "需关闭以下文档";
                    MessageBoxButton button3 = MessageBoxButton.OKCancel;
                    // The first argument is the message text and the second is the caption, so
                    // titleStr is shown in the body.
                    var result = MessageBox.Show(titleStr, zhuArgument, button3, MessageBoxImage.Warning);
                    switch (result)
                    {
                        case MessageBoxResult.OK:
                            // The restore runs the same on OK as in the no-match branch (the
                            // documents' row indexes another version gathered here were never used).
                            this.ObrivexClientStatueRestoreMethod();

                            break;
                        // Cancel and any other result leave the layout untouched.
                        case MessageBoxResult.Cancel:
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    this.ObrivexClientStatueRestoreMethod();
                }
            }
            catch (Exception exty)
            {
                ObrivexMessageBox.Show(exty.ToString());
            } 
            #endregion
        }
        private void ObrivexClientStatueRestoreMethod()
        {
            #region 恢复初始化的 2013-08-07 08:09:45.写
            try
            {
                // The grid's row layout is restored before the margin is set, so the 200 margin is
                // the last value written for KeyFuOne.
                this.ObrivexRestoreRowDefStatusDict();
                // Adds the state entry only if missing, so the margin assignment below never hits
                // a missing key.
                if (!this.obrivexClientStatusSaveHelp1.ContainsKey(KeyFuOne))
                {
                    this.obrivexClientStatusSaveHelp1.Add(KeyFuOne, new ClientStatusSaveHelp1());
                }
                this.obrivexClientStatusSaveHelp1[KeyFuOne].GridBorderMargin = 200;

                int count = myLovePingZhongDict.Count;
                MessageBox.Show(count.ToString());
                MessageBox.Show("恢复默认状态");
            }
            catch (Exception exy)
            {
                ObrivexMessageBox.Show(exy.ToString());
            } 
            #endregion
        }

        #region MenuItem_ClickForHelpLunTan,MenuItem_ClickForHelpOnLine,MenuItem_ClickForHelpVideo
        private void MenuItem_ClickForHelpLunTan(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start("iexplore.exe", "http://www.quotes-portal.example/forum/thread-4-1-1.html");
            }
            catch (Exception exy)
            {
                ObrivexMessageBox.Show(exy.ToString());
            }
        }

        private void MenuItem_ClickForHelpOnLine(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("http://www.quotes-portal.example/webgjqh") { UseShellExecute = true });
            }
            catch (Exception exy)
            {
                ObrivexMessageBox.Show(exy.ToString());
            }
        }
        private void MenuItem_ClickForHelpVideo(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("http://www.quotes-portal.example/webgjqh/about.shtml") { UseShellExecute = true });
            }
            catch (Exception exy)
            {
                ObrivexMessageBox.Show(exy.ToString());
            }
        }
        #endregion
        /// <summary>
        /// 帮助菜单 MenuItem_ClickForOpenChm
        /// </summary>
        private void MenuItem_ClickForOpenChm(object sender, RoutedEventArgs e)
        {
            this.ObrivexHelpChmOpen();
        }
        private void ObrivexHelpChmOpen()
        {
            #region ObrivexHelpChmOpen
            try
            {
                // Checks the help file first so a missing file gives a message instead of an
                // exception from the process start.
                if (File.Exists(helpChm))
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(helpChm) { UseShellExecute = true });
                }
                else
                {
                    MessageBox.Show("路径不存在!");
                }
            }
            catch (Exception exy)
            {
                ObrivexMessageBox.Show(exy.ToString());
            } 
            #endregion
        }

        private void MenuItem_ClickForNewsClient(object sender, RoutedEventArgs e)
        {
            ObrivexOpenNewsClient();
        }

        /// <summary>
        /// 关于窗体，只能打开一次
        /// </summary>
        private void MenuItem_ClickForHelpBanQuan(object sender, RoutedEventArgs e)
        {
            try
            {
                // The about window is only created while no instance exists; Unloaded clears the
                // field so it can be opened again later.
                if (about == null)
                {
                    about = new LordaZa.Controls.About();
                    about.Unloaded += new RoutedEventHandler(about_Unloaded);
                    about.Show();
                }
            }
            catch (Exception exy)
            {
                ObrivexMessageBox.Show(exy.ToString());
            }
        }

        private void about_Unloaded(object sender, RoutedEventArgs e)
        {
            about = null;
        }

        #region  打开文件，和打开保存文件的方法
#if OTHER_VERSION
        // Uncalled piece of another version (README, "Left out of the build"): Obrivex_Hashtable and
        // Obrivex_Common exist nowhere.
        private void ObrivexGetHistoryDataForMinuteOneHashTable(string fileName, ref Dictionary<int, List<ObrivexHistory>> obrivexMinuteOneDictTmp, Dictionary<int, MyLovePingZhong> myLovePingZhongDict)
        {
            #region 获取数据
            try
            {
                // The synchronized wrapper is replaced by whatever ObrivexHashtableLoad returns,
                // so thread safety depends on that return value.
                Hashtable ht1 = Hashtable.Synchronized(new Hashtable());
                ht1 = (Hashtable)Obrivex_Hashtable.ObrivexHashtableLoad(ht1, fileName);
                Dictionary<int, byte[]> dictTemp2 = new Dictionary<int, byte[]>();
                foreach (var item in myLovePingZhongDict)
                {
                    int goodsID = item.Key;
                    // Only goods present in both the favourites dictionary and the loaded file are
                    // copied; goods missing from the file are skipped silently.
                    if (ht1.Contains(goodsID))
                        dictTemp2.Add(goodsID, (byte[])ht1[goodsID]);
                }
                foreach (var item in dictTemp2)
                {
                    int goodsID = item.Key;
                    // Entries already in the target dictionary are kept, so data loaded earlier
                    // wins over the file for the same goods ID.
                    if (!obrivexMinuteOneDictTmp.ContainsKey(goodsID))
                    {
                        // Each byte array is deserialized only here, after filtering, so goods
                        // that are not favourites are never deserialized.
                        obrivexMinuteOneDictTmp.Add(goodsID, Obrivex_Common.ByteToObject1((byte[])item.Value));
                    }
                }
            }
            catch (Exception exy)
            {
                ObrivexMessageBox.Show(exy.ToString());
            }
            #endregion
        } 
#endif
        #endregion

        #region ...

        /// <summary>
        /// Return a path selected by OpenFileDialog
        /// </summary>
        /// <returns></returns>
        private static string OpenFile()
        {
            try
            {
                OpenFileDialog openFileDlg = new OpenFileDialog();
                openFileDlg.Title = "";
                openFileDlg.Filter = "Xmlsave Documents (AvalonDock1.xml)|*.xml";
                openFileDlg.DefaultExt = ".xml";

                bool? result = openFileDlg.ShowDialog();
                // ShowDialog returns null or false when the dialog is closed without a choice;
                // both give an empty string.
                if (result != null && result == true)
                    return openFileDlg.FileName;
            }
            catch (Exception exy)
            {
                ObrivexMessageBox.Show(exy.ToString());
            }
            // An empty string is the "no file" result for cancel and for any exception caught
            // above.
            return "";
        }

        /// <summary>
        /// Show a SaveFileDialog for the layout file
        /// </summary>
        private void SaveDocument()
        {
            try
            {
                SaveFileDialog saveFileDlg = new SaveFileDialog();
                saveFileDlg.Title = "保存解仓布局文件";
                saveFileDlg.Filter = "Xmlsave Documents (AvalonDock1.xml)|*.xml";
                saveFileDlg.DefaultExt = ".xml";
                bool? result = saveFileDlg.ShowDialog();
                if (result != null && result == true)
                {
                    // The chosen path is read into a local only; nothing is written to it here.
                    string fileName = saveFileDlg.FileName;
                }
            }
            catch (Exception exy)
            {
                ObrivexMessageBox.Show(exy.ToString());
            }
        } 
        #endregion

        /// <summary>
        /// 按所选秒数设置当前周期
        /// </summary>
        private void Button_ClickForZhouQi15Miao(object sender, RoutedEventArgs e)
        {
            try
            {
                // Starts as a bare object so that a sender that is neither Button nor MenuItem
                // falls into the cast below.
                object secondTemp = new object();
                //按钮点击
                Button btnObj = sender as Button;
                if (btnObj != null)
                    secondTemp = btnObj.Tag;
                MenuItem mItem = sender as MenuItem;
                if (mItem != null)
                    secondTemp = mItem.Tag;

                // Tag is cast to string, so a non-null Tag that is not a string throws and the
                // period is left unchanged; a null Tag converts to 0 and falls through to the
                // combo box value.
                int parsedValue = Convert.ToInt32((string)secondTemp);
                // A Tag below 1 means "use the combo box": the period is then read from
                // comboBoxForSecMul, and values that parse below 1 stop here without touching
                // second15.
                if (parsedValue < 1)
                {
                    // The selected value is parsed as a double and truncated, so "2.9" gives 2 and
                    // "0.5" gives 0, which is rejected below.
                    int selectedSecond = (int)Convert.ToDouble(this.comboBoxForSecMul.SelectedValue.ToString());
                    if (selectedSecond < 1)
                    {
                        MessageBox.Show("参数不正确，无法更新50素组");
                        return;
                    }
                    second15 = selectedSecond;
                }
                else
                {
                    second15 = parsedValue;
                }

                this.statusBarLabelForDongTaiZiXun.Content = "从" + second15 + "秒开始在100秒终止，间隔1毫秒添加一次，" + DateTime.Now;
                this.ObrivexZhouQiTuDrawForSecond15(second15);
            }
            catch (Exception exy)
            {
                ObrivexMessageBox.Show(exy.ToString());
            } 
        }
        /// <summary>
        /// 周期图画
        /// </summary>
        /// <param name="secondThis"></param>
        private void ObrivexZhouQiTuDrawForSecond15(int secondThis)
        {
            AvalonDock.DocumentContent documentContentTemp;
            string listStr;
            // The active chart document and its key come back through out parameters; every later
            // step uses that key (the same steps as JqbZhouQiTuDrawForDayOne).
            Holders.JqbGetDocTmpIsActiveForZhouQiQieHuan.GetDocAndLabel(this, out documentContentTemp, out listStr);
            int index = Holders.JqbGetLabelFromLabelTuXing.GetCount(this, listStr);

            // Indexes rowDefStatueDictOfListHelp by listStr without a key check, so the document
            // key must already be present or this throws and the redraw below never runs.
            Window1.rowDefStatueDictOfListHelp[listStr][0] = "0";

            //用以示周期的改变
            if (this.jqbPeriodForNSecondDict.ContainsKey(listStr))
            {
                this.jqbPeriodForNSecondDict[listStr] = secondThis;
            }
            // The indexer adds or overwrites the flag, so this line never throws on a new key.
            this.rowDefStatusEveryChangeddICTBool[listStr] = true;
            // The title is rebuilt from the product description on each period change.
            documentContentTemp.Title = "当前周期：" + Holders.LabelText.Format(listStr);
            Holders.JqbTuXinMarginSetForToZhouQi.Refresh(this, listStr);
            Holders.CreateContextMenuForTuXinOnCanvas.Update(this, listStr, false);
            // The chart redraw runs last so it sees the updated period and status text.
            Holders.InitZhouQiTu.Draw(this, documentContentTemp, index, listStr, true);
        }
        private void Button_ClickForZhouQiMinuteone(object sender, RoutedEventArgs e)
        {
            this.JqbZhouQiTuDrawForMinOne();
        }
    }
}
