/*
 * Handles the sharing settings panel of the main window. Two radio-button handlers enable or
 * disable groups of controls according to the checked button's Tag. The start button saves the
 * chosen state, calls JqbStartSever and the database or cloud client setup that matches the
 * checked options, reloads the status and closes the window. Two static reflection helpers write
 * static fields by name and log any failure instead of throwing. Two more launch
 * JqbProxyServiceToDB.exe hidden from the application start folder.
 */
using ClientMethodClass;
using CTPInterop;
using SolbeTix;
using ZendeVo;
using ZenraRel;
using ObrivexOrder;
using ObrivexQiHuoClass;
using LorvaRia;
using ObservableClass;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;

namespace RalneDex
{
    public partial class MainWindow : Window, Service3ForSubDataBase.IMySubscriptionService3Callback
    {

        /// <summary>
        /// Finds the type by name in the given assembly and writes a public static field, since
        /// SetValue gets a null target. A missing type or field makes a lookup return null, so the
        /// exception is caught and logged and nothing is set.
        /// </summary>
        private static void SetValue(Assembly assembly, string typeName, string fieldName, object value)
        {
            try
            {
                assembly.GetType(typeName).GetField(fieldName).SetValue(null, value);
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }

        }

        /// <summary>
        /// Finds the field on the runtime type of obj rather than by name, and still writes it as
        /// static with a null target. A missing or instance field ends in a logged exception.
        /// </summary>
        private static void SetValue(object obj, string typeName, string fieldName, object value)
        {
            try
            {
                obj.GetType().GetField(fieldName).SetValue(null, value);
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }
        /// <summary>
        /// Tag "1" disables the range, start-mode and time-switch groups and the password box, and
        /// Tag "3" enables them. Any other Tag, or a sender that is not a RadioButton, changes
        /// nothing.
        /// </summary>
        private void radioButtonForGongXiangNo_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                RadioButton radioButton = sender as RadioButton;
                if (radioButton != null)
                {
                    if (radioButton.Tag != null)
                    {
                        switch (radioButton.Tag.ToString())
                        {
                            case "1":
                                groupBoxForShiYongFanWei.IsEnabled = false;
                                groupBoxForStartFangShi.IsEnabled = false;
                                groupBoxForTimeQieHuan.IsEnabled = false;
                                passwordBoxForGongXiang.IsEnabled = false;
                                // The null check lets this run even when the cloud provider group
                                // box has not been assigned.
                                if (groupBoxForCloundTiGongZheSet != null)
                                {
                                    groupBoxForCloundTiGongZheSet.IsEnabled = false;
                                }
                                break;
                            case "3":
                                groupBoxForShiYongFanWei.IsEnabled = true;
                                groupBoxForStartFangShi.IsEnabled = true;
                                groupBoxForTimeQieHuan.IsEnabled = true;
                                passwordBoxForGongXiang.IsEnabled = true;
                                // The cloud provider group is re-enabled only when the cloud-free
                                // option is also checked, so turning sharing on keeps that
                                // separate choice.
                                if (radioButtonForCloundFree.IsChecked == true && groupBoxForCloundTiGongZheSet != null)
                                {
                                    groupBoxForCloundTiGongZheSet.IsEnabled = true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Tags "1" and "2" both disable the cloud provider group, and only Tag "3" enables it.
        /// </summary>
        private void radioButtonForBenDiGongXiang_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                RadioButton radioButton = sender as RadioButton;
                if (radioButton != null)
                {
                    if (radioButton.Tag != null)
                    {
                        switch (radioButton.Tag.ToString())
                        {
                            case "1":
                                groupBoxForCloundTiGongZheSet.IsEnabled = false;
                                break;
                            case "2":
                                groupBoxForCloundTiGongZheSet.IsEnabled = false;
                                break;
                            case "3":
                                groupBoxForCloundTiGongZheSet.IsEnabled = true;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// With no-sharing checked, only the state is saved and the window stays open. Otherwise
        /// the server is started, clients are set up and the window closes.
        /// </summary>
        private void buttonForStartYingYong_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Activate();
                if (radioButtonForGongXiangNo.IsChecked == true)
                {
                    CloundGongXiangStatusSaveTpl();
                }
                else
                {
                    // Both branches call the same save method, so the auto option makes no
                    // difference at this step.
                    if (radioButtonForAuto.IsChecked == true)
                    {
                        CloundGongXiangStatusSaveTpl();
                    }
                    else
                    {
                        CloundGongXiangStatusSaveTpl();
                    }
                    JqbStartSever();
                    // Blocks the UI thread for 200 ms between starting the server and setting up
                    // the clients.
                    Thread.Sleep(200);
                    if (radioButtonForBenDiGongXiang.IsChecked == true)
                    {
                        ClientForDataBaseInit();
                    }
                    if (radioButtonForCloundFree.IsChecked == true)
                    {
                        ObrivexClondTiGongClientInit();
                    }
                    CloundGongXiangStatusLoad();
                    // The flag is set before Close so that it is already true when closing begins,
                    // and the 5 s sleep blocks the UI before that.
                    exitForYingYongBoo = true;
                    Thread.Sleep(5000);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Process.Start returns without waiting, so the /Install run may still be going when this
        /// method returns.
        /// </summary>
        private static void AdminRunProgramSerAndRegAdd()
        {
            ProcessStartInfo info = new ProcessStartInfo(System.IO.Path.Combine(obrivexAppStartPath, @"JqbProxyServiceToDB.exe"), "/Install");
            info.WindowStyle = ProcessWindowStyle.Hidden;
            Process.Start(info);
        }

        /// <summary>
        /// Same launch as above with /Uninstall, also not awaited.
        /// </summary>
        private static void AdminRunProgramSerAndRegDel()
        {
            ProcessStartInfo info = new ProcessStartInfo(System.IO.Path.Combine(obrivexAppStartPath, @"JqbProxyServiceToDB.exe"), "/Uninstall");
            info.WindowStyle = ProcessWindowStyle.Hidden;
            Process.Start(info);
        }
    }
}
