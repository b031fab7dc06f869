/*
 * Copies per-key market data held in dictionaries of lists into a MATLAB session's base workspace,
 * one numeric matrix per dictionary key. Each method locks the dictionary it is given, walks its
 * entries, turns each list element into one row of a double matrix, and passes the matrix to
 * matlab.PutWorkspaceData. The variable name is a prefix from
 * ObrivexMoXingNamezhiLeiXingInFuncDict followed by the key. A boolean argument chooses between
 * sending every key and sending only the keys related to a model name, plus the caller's own
 * label. The matlab object and obrivexJiaoYiMoXingNamAndXiangGuanXingLabelDict are Window1 fields
 * shared with the rest of the partial class, and any exception ends the transfer and is shown in a
 * message box.
 */
namespace QuoteWpfClient
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.ServiceModel.Dispatcher;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Forms.Integration;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using AvalonDock;
    using ObrivexAdmin;
    using SolbeTix;
    using ZendeVo;
    using ObrivexOrder;
    using ObservableClass;
    using QuoteWpfClient.nph.tws;
    using System.Windows.Forms;
    using ChinaStock;
    using ClassOpCalPriceMehod;
    using ClassOpCalMethod;
    using StrtctForOpCalMethod;
    using JbqToMatlab;
    using Basic_Data;
    using ClientMethodClass;
    using Interact;
    using ErrorFuc;
    using Report;
    using SingleLine;
    using SR010101;
    using SR090101;
    using SR090401;
    using SR090601;
    using SRAL06;
    using SROperatePf;
    using R090121;
    using MatlabUyInterface;
    using System.Windows.Markup;

    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region 将报价发给MATLAB..

        /// <summary>
        /// Builds a count-by-4 matrix per key from ObrivexReportForClientDict items, with columns
        /// mtime, mfNewPrice, mfVolume and mfAmount in that order, and stores it under baoJiX
        /// followed by the key. For example, key 7 holding a list of 3 items becomes a 3x4 matrix
        /// whose name is the baoJiX prefix with 7 appended. label and moXingName are read only when
        /// xiangGuanXingBool is true.
        /// </summary>
        private void ObrivexAddReportTodToMatlab(int label, string moXingName, bool xiangGuanXingBool, Dictionary<int, List<ObrivexReportForClientDict>> obrivexReportForClientDictTmp)
        {
            // An exception from any step, including the MATLAB call, stops the loop at that key.
            // Matrices already written for earlier keys stay in the workspace, so a failure can
            // leave a partial export.
            try
            {
                // The lock only excludes other code that locks this same dictionary instance, and
                // it is held across every MATLAB call in the loop. Code that fills the lists must
                // lock the same object for the rows read here to be consistent.
                lock (obrivexReportForClientDictTmp)
                {
                    // With false, every key in the dictionary is exported, whatever label and
                    // moXingName are.
                    if (xiangGuanXingBool == false)  //向前取值;
                    {
                        foreach (var outerKey in obrivexReportForClientDictTmp)
                        {
                            // An empty list gives a 0x4 matrix, and that matrix is still passed to
                            // PutWorkspaceData.
                            int count = outerKey.Value.Count();

                            double[,] innArrayTmp = new double[count, 4];
                            // Row i mirrors list element i, so row order follows list order. The
                            // switch on j fixes which field lands in which column, so reordering
                            // its cases changes the column layout seen in MATLAB.
                            for (int i = 0; i < count; i++)
                            {
                                for (int j = 0; j < 4; j++)
                                {
                                    switch (j)
                                    {
                                        case 0:
                                            innArrayTmp[i, j] = (double)outerKey.Value[i].mtime;
                                            break;
                                        case 1:
                                            innArrayTmp[i, j] = (double)outerKey.Value[i].mfNewPrice;
                                            break;
                                        case 2:
                                            innArrayTmp[i, j] = (double)outerKey.Value[i].mfVolume;
                                            break;
                                        case 3:
                                            innArrayTmp[i, j] = (double)outerKey.Value[i].mfAmount;
                                            break;
                                    }
                                }
                            }

                            // The int key is appended in decimal form, so each key maps to its own
                            // variable name. A later call with the same key targets the same name
                            // again.
                            string comandStrTmp = ObrivexMoXingNamezhiLeiXingInFuncDict.baoJiX + outerKey.Key;  //4路报价数组;

                            // "base" selects MATLAB's top-level workspace, so the matrix becomes
                            // available there under comandStrTmp.
                            matlab.PutWorkspaceData(comandStrTmp, "base", (object)innArrayTmp);



                        }

                    }



                    else  //根据情况进行向后取值;
                    {
                        // In this branch only related keys are sent; every other key's variable is
                        // left untouched by this call.
                        foreach (var outerKey in obrivexReportForClientDictTmp)
                        {
                            // The indexer throws KeyNotFoundException on the first key when
                            // moXingName has no entry, and the catch turns that into a message
                            // box. A key passes if the model's related-label collection contains
                            // it or if it equals label, so label is sent even when it is absent
                            // from that collection. For example, label 3 with related labels {5,
                            // 8} exports keys 3, 5 and 8 when the dictionary holds them.
                            if (obrivexJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingName].Contains(outerKey.Key) || outerKey.Key == label)
                            {
                                int count = outerKey.Value.Count();

                                double[,] innArrayTmp = new double[count, 4];
                                for (int i = 0; i < count; i++)
                                {
                                    for (int j = 0; j < 4; j++)
                                    {
                                        switch (j)
                                        {
                                            case 0:
                                                innArrayTmp[i, j] = (double)outerKey.Value[i].mtime;
                                                break;
                                            case 1:
                                                innArrayTmp[i, j] = (double)outerKey.Value[i].mfNewPrice;
                                                break;
                                            case 2:
                                                innArrayTmp[i, j] = (double)outerKey.Value[i].mfVolume;
                                                break;
                                            case 3:
                                                innArrayTmp[i, j] = (double)outerKey.Value[i].mfAmount;
                                                break;
                                        }
                                    }
                                }


                                // The name is built the same way as in the forward branch, so both
                                // branches write the same variable for a given key.
                                string comandStrTmp = ObrivexMoXingNamezhiLeiXingInFuncDict.baoJiX + outerKey.Key;  //4路报价数组;

                                matlab.PutWorkspaceData(comandStrTmp, "base", (object)innArrayTmp);
                            }
                        }
                    }








                }


            }
            catch (Exception e)
            {



                // The full exception text is shown to the user and the exception is not rethrown,
                // so the caller cannot tell whether every key was exported.
                System.Windows.MessageBox.Show(e.ToString());
            }





        }


        #endregion


        #region 将周期数据发给MATLAB


        /// <summary>
        /// Follows the same pattern for bar data. Each ObrivexHistory element becomes a row of
        /// seven columns: mtime, mfOpen, mfHigh, mfLow, mfClose, mfVolume and mfAmount. dataLeiXing
        /// chooses the variable-name prefix; for example, key 4 with 10 bars under "周" becomes a
        /// 10x7 matrix named zhouX followed by 4.
        /// </summary>
        private void ObrivexAddZhouQiDataToMatlab(int label, string moXingName, bool xiangGuanXingBool, Dictionary<int, List<ObrivexHistory>> obrivexZhouQiDictTmp, string dataLeiXing)
        {
            try
            {

                // This is the same lock rule as the quote export: it is held for the whole walk,
                // including the MATLAB calls, and only excludes code locking this dictionary.
                lock (obrivexZhouQiDictTmp)
                {
                    if (xiangGuanXingBool == false)  //向前取值;
                    {
                        foreach (var outerKey in obrivexZhouQiDictTmp)
                        {
                            int count = outerKey.Value.Count();

                            // The width 7 matches the seven switch cases, with j running from 0 to
                            // 6. Adding a field needs a new column count and a new case together.
                            double[,] innArrayTmp = new double[count, 7];
                            for (int i = 0; i < count; i++)
                            {
                                for (int j = 0; j < 7; j++)
                                {
                                    switch (j)
                                    {
                                        case 0:
                                            innArrayTmp[i, j] = (double)outerKey.Value[i].mtime;
                                            break;
                                        case 1:
                                            innArrayTmp[i, j] = (double)outerKey.Value[i].mfOpen;
                                            break;
                                        case 2:
                                            innArrayTmp[i, j] = (double)outerKey.Value[i].mfHigh;
                                            break;
                                        case 3:
                                            innArrayTmp[i, j] = (double)outerKey.Value[i].mfLow;
                                            break;
                                        case 4:
                                            innArrayTmp[i, j] = (double)outerKey.Value[i].mfClose;
                                            break;
                                        case 5:
                                            innArrayTmp[i, j] = (double)outerKey.Value[i].mfVolume;
                                            break;
                                        case 6:
                                            innArrayTmp[i, j] = (double)outerKey.Value[i].mfAmount;
                                            break;

                                    }

                                }

                            }

                            // The name is computed per key, because the key is part of it.
                            string comandStrTmp = "";

                            // The comparison is an exact string match against the literals "日",
                            // "周", "多日" and "月", which map to the prefixes riX, zhouX, duoRiX and
                            // yueX respectively.
                            switch (dataLeiXing)
                            {
                                case "日":
                                    {
                                        comandStrTmp = ObrivexMoXingNamezhiLeiXingInFuncDict.riX + outerKey.Key;
                                        break;
                                    }
                                case "周":
                                    {
                                        comandStrTmp = ObrivexMoXingNamezhiLeiXingInFuncDict.zhouX + outerKey.Key;
                                        break;
                                    }
                                case "多日":
                                    {
                                        comandStrTmp = ObrivexMoXingNamezhiLeiXingInFuncDict.duoRiX + outerKey.Key;
                                        break;
                                    }
                                case "月":
                                    {
                                        comandStrTmp = ObrivexMoXingNamezhiLeiXingInFuncDict.yueX + outerKey.Key;
                                        break;
                                    }

                            }


                            // One variable is written per key, each call placing a full matrix
                            // rebuilt from the current list.
                            matlab.PutWorkspaceData(comandStrTmp, "base", (object)innArrayTmp);

                        }

                    }



                    else  //根据情况进行向后取值;
                    {
                        // Only keys related to moXingName, or equal to label, are exported here.
                        foreach (var outerKey in obrivexZhouQiDictTmp)
                        {
                            // The filter uses the same model-to-labels dictionary as the quote
                            // export, so both exports pick the same keys for a given model and
                            // label. A missing moXingName throws on the first key and is caught
                            // below.
                            if (obrivexJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingName].Contains(outerKey.Key) || outerKey.Key == label)
                            {
                                int count = outerKey.Value.Count();

                                // Rows are built exactly as in the forward branch, one per
                                // ObrivexHistory element in list order.
                                double[,] innArrayTmp = new double[count, 7];
                                for (int i = 0; i < count; i++)
                                {
                                    for (int j = 0; j < 7; j++)
                                    {
                                        switch (j)
                                        {
                                            case 0:
                                                innArrayTmp[i, j] = (double)outerKey.Value[i].mtime;
                                                break;
                                            case 1:
                                                innArrayTmp[i, j] = (double)outerKey.Value[i].mfOpen;
                                                break;
                                            case 2:
                                                innArrayTmp[i, j] = (double)outerKey.Value[i].mfHigh;
                                                break;
                                            case 3:
                                                innArrayTmp[i, j] = (double)outerKey.Value[i].mfLow;
                                                break;
                                            case 4:
                                                innArrayTmp[i, j] = (double)outerKey.Value[i].mfClose;
                                                break;
                                            case 5:
                                                innArrayTmp[i, j] = (double)outerKey.Value[i].mfVolume;
                                                break;
                                            case 6:
                                                innArrayTmp[i, j] = (double)outerKey.Value[i].mfAmount;
                                                break;

                                        }

                                    }

                                }

                                string comandStrTmp = "";

                                // This is the same four-way prefix choice as the forward branch,
                                // keyed on the literal value of dataLeiXing.
                                switch (dataLeiXing)
                                {
                                    case "日":
                                        {
                                            comandStrTmp = ObrivexMoXingNamezhiLeiXingInFuncDict.riX + outerKey.Key;
                                            break;
                                        }
                                    case "周":
                                        {
                                            comandStrTmp = ObrivexMoXingNamezhiLeiXingInFuncDict.zhouX + outerKey.Key;
                                            break;
                                        }
                                    case "多日":
                                        {
                                            comandStrTmp = ObrivexMoXingNamezhiLeiXingInFuncDict.duoRiX + outerKey.Key;
                                            break;
                                        }
                                    case "月":
                                        {
                                            comandStrTmp = ObrivexMoXingNamezhiLeiXingInFuncDict.yueX + outerKey.Key;
                                            break;
                                        }
                                }

                                // The matrix goes to the base workspace under the chosen prefix
                                // plus the key, replacing the variable on repeated calls for that
                                // key.
                                matlab.PutWorkspaceData(comandStrTmp, "base", (object)innArrayTmp);

                            }
                        }
                    }



                }


            }
            catch (Exception e)
            {
                // As in the quote export, the error is only displayed, and variables written for
                // earlier keys remain in MATLAB.
                System.Windows.MessageBox.Show(e.ToString());
            }




        }







        #endregion


    }
}
