/*
 * Partial of the main WPF window that also implements the IMySubscriptionService3Callback service
 * callback. Selecting an entry in comboBoxForEa parses it into CurrentWorkKey, which the refresh
 * methods and the title builder read. The event handlers then show, hide, check and enable the
 * cloud and sharing radio buttons and group boxes. Some handlers lock certain choices, and later
 * handlers release them.
 */
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel; // 引用
using System.Windows.Threading;
using System.Timers;
using Visifire.Charts; // 引用
using System.Collections.ObjectModel;
using System.Windows.Xps.Packaging;
using Microsoft.Win32;
using ObrivexQiHuoClass;
using SolbeTix;
using ZendeVo;
using ZenraRel;
using System.Windows.Xps.Serialization;
using System.Xml.Serialization;
using RalneDex.Service3ForSubDataBase;


namespace RalneDex
{
    public partial class MainWindow : Window,
        RalneDex.Service3ForSubDataBase.IMySubscriptionService3Callback
    {
        bool 报告窗体加载完成 = false;

        public MainWindow()
        {
            // Loads the XAML-defined controls; it must run before any method here touches a named
            // control.
            InitializeComponent();
        }

        void viewClientCloundRight()
        {
            // A work key whose SUB_DWU equals clsConstClient.Const_SubDataNameWu always gets free
            // cloud and sharing-yes, with the provider group visible, whatever the other-client
            // count is.
            if (CurrentWorkKey.SUB_DWU == clsConstClient.Const_SubDataNameWu)
            {
                radioButtonForCloundFree.IsChecked = true;
                radioButtonGongXiangYes.IsChecked = true;

                groupBoxForCloundTiGongZheSet.Visibility = System.Windows.Visibility.Visible;

            }
            else
            {
                // With otherClientsCount at 3 the provider group is shown and sharing-yes is
                // checked and enabled. At 0 the group collapses and sharing-yes is unchecked and
                // disabled.
                if (ZendeVo.JqbTrans2Str.otherClientsCount > 0)
                {
                    groupBoxForCloundTiGongZheSet.Visibility = System.Windows.Visibility.Visible;
                    radioButtonGongXiangYes.IsChecked = true;
                    radioButtonGongXiangYes.IsEnabled = true;
                }
                else
                {
                    groupBoxForCloundTiGongZheSet.Visibility = System.Windows.Visibility.Collapsed;
                    radioButtonGongXiangYes.IsEnabled = false;
                    radioButtonGongXiangYes.IsChecked = false;

                }


                //共享设置是否可用
                if (CurrentWorkKey == null || string.IsNullOrEmpty(CurrentWorkKey.SUB_DWU))
                {
                    radioButtonForCloundFree.IsChecked = true;

                }
                else
                {
                    radioButtonForCloundFree.IsChecked = true;

                }
            }
        }
        private void comboBoxForEa_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The key is replaced first, so viewClientCloundRight below reads the newly selected
            // entry.
            CurrentWorkKey = SolbeTix.JqbTrans2Str.strQueYiMa2Object((string)this.comboBoxForEa.SelectedValue);

            // When 客服务数据库名集 is null the method returns before the cloud controls refresh, though
            // CurrentWorkKey has already changed.
            if (null == clsConstClient.client.客服务数据库名集) return;

            System.Collections.ObjectModel.Collection<string> c;
            c = clsConstClient.client.客服务数据库名集.SubDataName;

            int? dictKeyCount = clsConstClient.client.客服务数据库名集.SubDataNameCount;

            viewClientCloundRight();

        }
        private void viewWindowTitle()
        {
                      
            // For example, TASK_NAME "A", PRODUCT "B", TYPE "C", WORK_ID "1", SUB_DWU "X" and
            // version "1.0" give the login-title constant followed by "A.B.C.1 客户端.X.[v1.0]".
            this.Title = clsConst.Const_QiHuoWindowLoginTitle + "" +
                CurrentWorkKey.TASK_NAME + "." +
                CurrentWorkKey.PRODUCT + "." +
                CurrentWorkKey.TYPE + "." +
                CurrentWorkKey.WORK_ID + "" + " 客户端" + "." + CurrentWorkKey.SUB_DWU + ".[v" + "" + WFGExpert8Lib.GetAssemblyHelp.GetVersion()+"]";
        }
        private void viewClientLeftUI()
        {
            // A null key leaves every left-side control as it was.
            if (CurrentWorkKey == null)
            {
                return;
            }

            groupBoxForTimeQieHuan.IsEnabled = false;

            // Sharing-no is reset to checked and enabled. radioButtonForBenDiGongXiang is then
            // enabled only while radioButtonGongXiangYes is still checked.
            radioButtonForGongXiangNo.IsChecked = true;
            radioButtonForGongXiangNo.IsEnabled = true;
            groupBoxForTimeQieHuan.IsEnabled = false;

            if (radioButtonGongXiangYes.IsChecked == true)
            {
                radioButtonForBenDiGongXiang.IsEnabled = true;
            }
            else
            {
                radioButtonForBenDiGongXiang.IsEnabled = false;
            }
        }

        private void radioButtonForGongXiangNo_Checked(object sender, RoutedEventArgs e)
        {
            groupBoxForTimeQieHuan.IsEnabled = false;
            // Choosing sharing-no disables time switching and falls back to local sharing and free
            // cloud.
            radioButtonForBenDiGongXiang.IsChecked = true;

            radioButtonForCloundFree.IsChecked = true;

        }

        private void radioButtonForBenDiGongXiang_Checked(object sender, RoutedEventArgs e)
        {
            radioButtonGongXiangYes.IsEnabled = true;
            radioButtonForGongXiangNo.IsEnabled = true;


            // The time combo box follows the state of radioButtonGongXiangYes at the moment this
            // handler fires. It is enabled only if sharing-yes is checked.
            if (radioButtonGongXiangYes.IsChecked == true)
            {
                comboBoxForTimeQieHuan.IsEnabled = true;
            }
            else
            {
                comboBoxForTimeQieHuan.IsEnabled = false;
            }
        }

        private void checkBoxForCloundSiYou_Checked(object sender, RoutedEventArgs e)
        {
            // Checking checkBoxForCloundSiYou locks the choices. Free cloud and sharing-yes become
            // checked but disabled, and sharing-no is disabled, so the user cannot change them.
            groupBoxForCloundTiGongZheSet.Visibility = Visibility.Visible;

            radioButtonForCloundFree.IsChecked = true;

            radioButtonForCloundFree.IsEnabled = false;

            groupBoxForTimeQieHuan.IsEnabled = false;

            radioButtonForGongXiangNo.IsEnabled = false;
            radioButtonGongXiangYes.IsChecked = true;
            radioButtonGongXiangYes.IsEnabled = false;

        }

        private void checkBoxForCloundSiYou_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking reverses that lock. It hides the provider group, re-enables all three
            // radio buttons, and selects free cloud and sharing-no.
            groupBoxForCloundTiGongZheSet.Visibility = Visibility.Collapsed;
            radioButtonForCloundFree.IsEnabled = true;
            radioButtonForCloundFree.IsChecked = true;
            radioButtonForGongXiangNo.IsEnabled = true;
            radioButtonForGongXiangNo.IsChecked = true;
            radioButtonGongXiangYes.IsEnabled = true;

        }

        private void checkBoxForCloundGongYou_Checked(object sender, RoutedEventArgs e)
        {
            // Checking checkBoxForCloundGongYou only selects free cloud; its Unchecked handler
            // leaves every control unchanged.
            radioButtonForCloundFree.IsChecked = true;

        }

        private void checkBoxForCloundGongYou_Unchecked(object sender, RoutedEventArgs e)
        {

        }









    }
}
