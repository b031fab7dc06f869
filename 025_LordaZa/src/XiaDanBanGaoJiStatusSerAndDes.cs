/*
 * Saves and restores the state of the order window's check boxes and offset fields as a 13-entry
 * string list, kept in a file under the Config folder of the application base directory.
 * StatusSave writes the values in a fixed order and StatusSet reads them back by index, so the two
 * methods must keep the same order. When no file exists, StatusSet applies built-in defaults
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.IO;

namespace LordaZa
{
    class XiaDanBanGaoJiStatusSerAndDes
    {
        /// <summary>
        /// Fixed path shared by both methods, resolved once from the application base directory.
        /// </summary>
        static string fileNameFullPath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Config//XiaDanBanGaoJiStatus12.txt");

        public static void StatusSet(XiaDanBanGaoJiWin xiaDanBanGaoJi)
        {
            // With no saved file, every check box is ticked. The three instant-execution offsets
            // are set to 0, 10 and 100, and the modify-position pair to 10 and 100.
            if (!File.Exists(fileNameFullPath))
            {
                xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForBuySellPrice.IsChecked = true;
                xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForPianYi.IsChecked = true;
                xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForSl.IsChecked = true;
                xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForTr.IsChecked = true;

                xiaDanBanGaoJi.checkBoxForConfirm.IsChecked = true;

                xiaDanBanGaoJi.xiaDanBanInstantExecution.doubleUpDownForOffsetPrice.Value = "0";
                xiaDanBanGaoJi.xiaDanBanInstantExecution.doubleUpDownForOffsetTr.Value = "10";
                xiaDanBanGaoJi.xiaDanBanInstantExecution.doubleUpDownForOffsetSl.Value = "100";

                xiaDanBanGaoJi.checkBoxForCloseAfterSend.IsChecked = true;
                xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForSlTiao.IsChecked = true;
                xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForTrTiao.IsChecked = true;

                xiaDanBanGaoJi.xiaDanBanModifyPosition.doubleUpDownForOffsetTr.Value = "10";
                xiaDanBanGaoJi.xiaDanBanModifyPosition.doubleUpDownForOffsetSl.Value = "100";
            }
            else
            {
                List<string> strList = new List<string>();
                // The list read from the file replaces the empty one. The cast expects a
                // List<string> back.
                strList = (List<string>)Ser.DesStringList(strList, fileNameFullPath);

                // Needs at least 13 entries, indexes 0 to 12; a shorter list leaves every control
                // unchanged. bool.Parse accepts only true/false text, ignoring case and
                // surrounding spaces, and throws on anything else, which this method does not
                // catch.
                if (strList.Count > 12)
                {
                    xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForBuySellPrice.IsChecked = bool.Parse(strList[0]);
                    xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForPianYi.IsChecked = bool.Parse(strList[1]);
                    xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForSl.IsChecked = bool.Parse(strList[2]);
                    xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForTr.IsChecked = bool.Parse(strList[3]);

                    xiaDanBanGaoJi.checkBoxForConfirm.IsChecked = bool.Parse(strList[4]);

                    // Offset entries are assigned as the raw stored strings, with no parsing here.
                    xiaDanBanGaoJi.xiaDanBanInstantExecution.doubleUpDownForOffsetPrice.Value = strList[5];
                    xiaDanBanGaoJi.xiaDanBanInstantExecution.doubleUpDownForOffsetTr.Value = strList[6];
                    xiaDanBanGaoJi.xiaDanBanInstantExecution.doubleUpDownForOffsetSl.Value = strList[7];

                    xiaDanBanGaoJi.checkBoxForCloseAfterSend.IsChecked = bool.Parse(strList[8]);
                    xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForSlTiao.IsChecked = bool.Parse(strList[9]);
                    xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForTrTiao.IsChecked = bool.Parse(strList[10]);

                    xiaDanBanGaoJi.xiaDanBanModifyPosition.doubleUpDownForOffsetTr.Value = strList[11];
                    xiaDanBanGaoJi.xiaDanBanModifyPosition.doubleUpDownForOffsetSl.Value = strList[12];
                }
            }
        }

        public static void StatusSave(XiaDanBanGaoJiWin xiaDanBanGaoJi)
        {
            // A null window writes nothing, so any existing file is left as it is.
            if (xiaDanBanGaoJi != null)
            {
                List<string> strListForFileSave = new List<string>();

                // The order here must match the indexes in StatusSet: four instant-execution
                // boxes, the confirm box, three offsets, three more boxes, then the two
                // modify-position offsets. A ticked or cleared box writes "True" or "False", which
                // bool.Parse reads back.
                strListForFileSave.Add(xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForBuySellPrice.IsChecked.ToString());
                strListForFileSave.Add(xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForPianYi.IsChecked.ToString());
                strListForFileSave.Add(xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForSl.IsChecked.ToString());
                strListForFileSave.Add(xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForTr.IsChecked.ToString());

                strListForFileSave.Add(xiaDanBanGaoJi.checkBoxForConfirm.IsChecked.ToString());

                strListForFileSave.Add(xiaDanBanGaoJi.xiaDanBanInstantExecution.doubleUpDownForOffsetPrice.Value);
                strListForFileSave.Add(xiaDanBanGaoJi.xiaDanBanInstantExecution.doubleUpDownForOffsetTr.Value);
                strListForFileSave.Add(xiaDanBanGaoJi.xiaDanBanInstantExecution.doubleUpDownForOffsetSl.Value);

                strListForFileSave.Add(xiaDanBanGaoJi.checkBoxForCloseAfterSend.IsChecked.ToString());
                strListForFileSave.Add(xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForSlTiao.IsChecked.ToString());
                strListForFileSave.Add(xiaDanBanGaoJi.xiaDanBanInstantExecution.checkBoxForTrTiao.IsChecked.ToString());

                strListForFileSave.Add(xiaDanBanGaoJi.xiaDanBanModifyPosition.doubleUpDownForOffsetTr.Value);
                strListForFileSave.Add(xiaDanBanGaoJi.xiaDanBanModifyPosition.doubleUpDownForOffsetSl.Value);

                // This is the same list under another name, not a copy, and it is passed to Ser to
                // be written to fileNameFullPath.
                List<string> strListForSerDes = strListForFileSave;
                Ser.SerStringList(strListForSerDes, fileNameFullPath);
            }
        }
    }
}
