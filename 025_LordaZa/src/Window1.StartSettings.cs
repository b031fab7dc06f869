using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using LordaZa.Controls.SetForStart;
using System.Collections.Generic;
using RenveNix;
using ZendeVo;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        public bool jqbSetForTradeQiHuoBool = false;
        public bool jqbSetForTradeGuPiaoBool = false;
        public bool jqbSetForTradeIbBool = false;
        public bool jqbSetForDataQiHuoBool = false;
        public bool jqbSetForDataGuPiaoBool = false;
        public bool jqbSetForDataIbBool = false;


        public string setForStartTradeAndDataCheckBoxFullName = null;

        JqbSetForStart setForStart = null;

        /// <summary>
        /// 通过回传的情况，重新设置系统的状态。
        /// </summary>
        private void JqbApplyForStartTradeAndDataCheckBox()
        {
            try
            {
                // The dialog is closed first, and only after that are its choices saved.
                Close_setForStart_NoEvent();
                Close_setForStart_ResetEvent();


                string fullName = setForStartTradeAndDataCheckBoxFullName;
                List<string> listStr = new List<string>();
                // The six entries are written in a fixed order: trade futures, stocks, broker,
                // then data futures, stocks, broker. The loader reads them by index and the
                // defaults are written in this same order, so all three lists must change
                // together.
                listStr.Add(JqbBool.JqbTrueString(ref jqbSetForTradeQiHuoBool));
                listStr.Add(JqbBool.JqbTrueString(ref jqbSetForTradeGuPiaoBool));
                listStr.Add(JqbBool.JqbTrueString(ref jqbSetForTradeIbBool));
                listStr.Add(JqbBool.JqbTrueString(ref jqbSetForDataQiHuoBool));
                listStr.Add(JqbBool.JqbTrueString(ref jqbSetForDataGuPiaoBool));
                listStr.Add(JqbBool.JqbTrueString(ref jqbSetForDataIbBool));

                Ser.SerStringList(listStr, fullName);
            }
            catch (Exception ex)
            {
                // Failures are only logged, never rethrown, so the caller carries on with whatever
                // flags were set before the error.
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// 反序列化上次的保存，并且初始化相应的状态。
        /// </summary>
        private void SetForStartTradeAndDataDeSer()
        {
            try
            {
                if (!string.IsNullOrEmpty(setForStartTradeAndDataCheckBoxFullName))
                {
                    List<string> listStr = (List<string>)Ser.DesStringList(new List<string>(), setForStartTradeAndDataCheckBoxFullName);
                    // A file with fewer than six entries is ignored as a whole, and the flags keep
                    // their current values. Extra entries beyond the sixth are never read.
                    if (listStr.Count > 5)
                    {
                        // The indexes follow the save order: 0 to 2 are the trade flags and 3 to 5
                        // are the data flags.
                        jqbSetForTradeQiHuoBool = JqbBool.JqbStringIsTrue(listStr[0]);
                        jqbSetForTradeGuPiaoBool = JqbBool.JqbStringIsTrue(listStr[1]);
                        jqbSetForTradeIbBool = JqbBool.JqbStringIsTrue(listStr[2]);
                        jqbSetForDataQiHuoBool = JqbBool.JqbStringIsTrue(listStr[3]);
                        jqbSetForDataGuPiaoBool = JqbBool.JqbStringIsTrue(listStr[4]);
                        jqbSetForDataIbBool = JqbBool.JqbStringIsTrue(listStr[5]);
                    }
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        private void JqbSetForStartTradeAndDataInit(bool shouDongStartBool)
        {
            try
            {
                // Any file named by this string constant is deleted on every init, before the
                // settings are written or the dialog is opened.
                string oldSettingsFile = Holders.StringTable.GetConstant(279);
                if (!string.IsNullOrEmpty(oldSettingsFile) && System.IO.File.Exists(oldSettingsFile))
                {
                    System.IO.File.Delete(oldSettingsFile);
                }

                if (string.IsNullOrEmpty(setForStartTradeAndDataCheckBoxFullName))
                {
                    string fullName = setForStartTradeAndDataCheckBoxFullName;
                    List<string> listStr = new List<string>();
                    // These defaults, futures trade and data on and everything else off, must
                    // match the values that ResetStartCheckBoxs puts back.
                    bool tradeQiHuoDefault = true;
                    listStr.Add(JqbBool.JqbTrueString(ref tradeQiHuoDefault));
                    bool tradeGuPiaoDefault = false;
                    listStr.Add(JqbBool.JqbTrueString(ref tradeGuPiaoDefault));
                    bool tradeIbDefault = false;
                    listStr.Add(JqbBool.JqbTrueString(ref tradeIbDefault));
                    bool dataQiHuoDefault = true;
                    listStr.Add(JqbBool.JqbTrueString(ref dataQiHuoDefault));
                    bool dataGuPiaoDefault = false;
                    listStr.Add(JqbBool.JqbTrueString(ref dataGuPiaoDefault));
                    bool dataIbDefault = false;
                    listStr.Add(JqbBool.JqbTrueString(ref dataIbDefault));

                    Ser.SerStringList(listStr, fullName);
                }
                else
                {
                    // The dialog opens only on a manual start, and only when none is open yet, so
                    // repeated calls never stack a second dialog or attach its handlers twice.
                    if (shouDongStartBool && setForStart == null) //在不存在的情况下
                    {
                        JqbMinStartSetForOpen(this);

                        setForStart = JqbSetForStartOpen();
                        setForStart.YesEvent += setForStart_YesEvent;
                        setForStart.NoEvent += setForStart_NoEvent;

                        setForStart.ResetEvent += setForStart_ResetEvent;

                        // Unloaded is hooked so the dialog's closing can be handled outside the
                        // Yes, No and Reset buttons.
                        setForStart.Unloaded += setForStart_Unloaded;
                        // 两个CTP行情通道的登录行
                        ObrivexCtpServerDictGet();
                        ObrivexCtpSubSetInit();


                        // The check boxes start from the in-memory flags, so
                        // SetForStartTradeAndDataDeSer must run first if the saved state is to
                        // show.
                        setForStart.checkBoxForQiHuoTrade.IsChecked = jqbSetForTradeQiHuoBool;
                        setForStart.checkBoxForGuPiaoTrade.IsChecked = jqbSetForTradeGuPiaoBool;
                        setForStart.checkBoxForIbTrade.IsChecked = jqbSetForTradeIbBool;
                        setForStart.checkBoxForQiHuoData.IsChecked = jqbSetForDataQiHuoBool;
                        setForStart.checkBoxForGuPiaoData.IsChecked = jqbSetForDataGuPiaoBool;
                        setForStart.checkBoxForIbData.IsChecked = jqbSetForDataIbBool;

                        // Other child windows are closed so that only this dialog stays in front.
                        JqbCloseAllChildWindowExceptSetForStart(setForStart);

                        //假如没设定行情服务器，则自启动一个窗口
                        JqbShowSetWindowIfNotHaveDataBaseSet(this);
                    }
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Copies the dialog's check boxes into the six flags. They are start settings: the window
        /// reads them when it starts (SetForStartTradeAndDataDeSer), so a change takes effect at the
        /// next start (the switching methods of another version, JqbShouDongSetFor*, exist nowhere).
        /// </summary>
        private void BuJiUpdateAndSetStatusBools()
        {
            try
            {
                // IsChecked is a nullable bool, so each box is passed through JqbTrueNull instead
                // of being read directly.
                if (JqbBool.JqbTrueNull(setForStart.checkBoxForQiHuoTrade.IsChecked))
                {
                    jqbSetForTradeQiHuoBool = true;
                }
                else
                {
                    jqbSetForTradeQiHuoBool = false;
                }
                if (JqbBool.JqbTrueNull(setForStart.checkBoxForQiHuoData.IsChecked))
                {
                    jqbSetForDataQiHuoBool = true;
                }
                else
                {
                    jqbSetForDataQiHuoBool = false;
                }

                if (JqbBool.JqbTrueNull(setForStart.checkBoxForGuPiaoTrade.IsChecked))
                {
                    jqbSetForTradeGuPiaoBool = true;
                }
                else
                {
                    jqbSetForTradeGuPiaoBool = false;
                }

                if (JqbBool.JqbTrueNull(setForStart.checkBoxForGuPiaoData.IsChecked))
                {
                    jqbSetForDataGuPiaoBool = true;
                }
                else
                {
                    jqbSetForDataGuPiaoBool = false;
                }

                if (JqbBool.JqbTrueNull(setForStart.checkBoxForIbTrade.IsChecked))
                {
                    jqbSetForTradeIbBool = true;
                }
                else
                {
                    jqbSetForTradeIbBool = false;
                }

                if (JqbBool.JqbTrueNull(setForStart.checkBoxForIbData.IsChecked))
                {
                    jqbSetForDataIbBool = true;
                }
                else
                {
                    jqbSetForDataIbBool = false;
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// 重置一下各个复选框状态。
        /// </summary>
        private void ResetStartCheckBoxs()
        {
            try
            {
                // These values are the same defaults that are written when no settings file name
                // is set.
                setForStart.checkBoxForQiHuoTrade.IsChecked = true;
                setForStart.checkBoxForQiHuoData.IsChecked = true;

                setForStart.checkBoxForGuPiaoTrade.IsChecked = false;
                setForStart.checkBoxForGuPiaoData.IsChecked = false;

                setForStart.checkBoxForIbTrade.IsChecked = false;
                setForStart.checkBoxForIbData.IsChecked = false;
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

#if OTHER_VERSION
        // Uncalled pieces of another version (README, "Left out of the build"): JqbSetForTu,
        // mOpenDataServerFirstBool and the JqbRightPanKouXinxiCreateMul* builders exist nowhere.
        /// <summary>
        /// When a chart is opened for a market whose data flag is off, the data server is marked to
        /// open first. The box is also ticked in the dialog if one is open. The flag itself is left
        /// unchanged here.
        /// </summary>
        private void JqbSetForStartShowForOpenKTu(int label)
        {
            try
            {
                // Each market is checked on its own. Only the branch that matches the label can
                // run.
                if (label == JqbSetForTu.JqbGuPiao)
                {
                    if (!jqbSetForDataGuPiaoBool)
                    {
                        mOpenDataServerFirstBool = true;

                        // The dialog may not exist, because it is created only on a manual start.
                        if (setForStart != null)
                        {
                            setForStart.checkBoxForGuPiaoData.IsChecked = true;
                        }
                    }
                }

                if (label == JqbSetForTu.ObrivexQiHuo)
                {
                    if (!jqbSetForDataQiHuoBool)
                    {
                        mOpenDataServerFirstBool = true;

                        if (setForStart != null)
                        {
                            setForStart.checkBoxForQiHuoData.IsChecked = true;
                        }
                    }
                }

                if (label == JqbSetForTu.JqbIb)
                {
                    if (!jqbSetForDataIbBool)
                    {
                        mOpenDataServerFirstBool = true;

                        if (setForStart != null)
                        {
                            setForStart.checkBoxForIbData.IsChecked = true;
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
        /// Builds the right-hand quote panel for a chart, choosing the builder by market label.
        /// </summary>
        private void JqbRightPanKouXinxiCreateMul(int label, string labelForTuXing, Grid gridForFenShiRight)
        {
            try
            {
                if (JqbIsDataBool(label))
                {
                    if (label == JqbSetForTu.JqbGuPiao)
                    {
                        JqbRightPanKouXinxiCreateMulGuPiao(this, label, labelForTuXing, gridForFenShiRight);
                    }
                    else
                    {
                        JqbRightPanKouXinxiCreateMulIb(this, label, labelForTuXing, gridForFenShiRight);
                    }
                }
                else
                {
                    // This runs for every label outside the data branch, before the label-specific
                    // builder.
                    JqbRightPanKouXinxiCreateMulQiHuo(this, label);

                    if (label == JqbSetForTu.JqbTrue6998)
                    {
                        JqbRightPanKouXinxiCreateMulTrue6998(this, label, labelForTuXing, gridForFenShiRight);
                    }
                    else
                    {
                        JqbRightPanKouXinxiCreateMulOther(this, label, labelForTuXing, gridForFenShiRight);
                    }
                    // Focus handlers are attached only in this branch.
                    JqbFocusSetHandler(this, label);
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }
#endif
    }
}
