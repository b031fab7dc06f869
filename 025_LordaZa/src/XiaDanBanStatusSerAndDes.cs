/*
 * Saves and restores the order panel's check boxes, style flag and offset texts as one serialized
 * string list in a file. StatusSave writes nine values in a fixed order, and StatusSet reads them
 * back by the same index positions. When no file exists, StatusSet checks all boxes and clears the
 * offsets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace LordaZa
{
    class XiaDanBanStatusSerAndDes
    {
        /// <summary>
        /// Computed once, from the folder of the executing assembly, when the type is first used.
        /// </summary>
        private static string fileNameFullPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "");

        public static void StatusSet(XiaDanBan xiaDanBan)
        {
            // With no saved file, defaults are applied and styleForJingJian is left unchanged.
            if (!File.Exists(fileNameFullPath))
            {
                xiaDanBan.checkBoxForBuySellPrice.IsChecked = true;
                xiaDanBan.checkBoxForPianYi.IsChecked = true;
                xiaDanBan.checkBoxForSl.IsChecked = true;
                xiaDanBan.checkBoxForTr.IsChecked = true;
                xiaDanBan.checkBoxForConfirm.IsChecked = true;
                xiaDanBan.doubleUpDownForOffsetPrice.Text = "";
                xiaDanBan.doubleUpDownForOffsetTr.Text = "";
                xiaDanBan.doubleUpDownForOffsetSl.Text = "";
                return;
            }

            List<string> statusList = new List<string>();
            statusList = (List<string>)Ser.DesStringList(statusList, fileNameFullPath);

            // Fewer than nine saved entries leaves every control untouched.
            if (statusList.Count > 8)
            {
                // Boolean.Parse throws if a saved entry is not "True" or "False".
                xiaDanBan.styleForJingJian = Boolean.Parse(statusList[0]);
                xiaDanBan.checkBoxForBuySellPrice.IsChecked = Boolean.Parse(statusList[1]);
                xiaDanBan.checkBoxForPianYi.IsChecked = Boolean.Parse(statusList[2]);
                xiaDanBan.checkBoxForSl.IsChecked = Boolean.Parse(statusList[3]);
                xiaDanBan.checkBoxForTr.IsChecked = Boolean.Parse(statusList[4]);
                xiaDanBan.checkBoxForConfirm.IsChecked = Boolean.Parse(statusList[5]);
                xiaDanBan.doubleUpDownForOffsetPrice.Text = statusList[6];
                xiaDanBan.doubleUpDownForOffsetTr.Text = statusList[7];
                xiaDanBan.doubleUpDownForOffsetSl.Text = statusList[8];

                // StyleChange runs only when the restored style flag is false.
                if (!xiaDanBan.styleForJingJian)
                {
                    xiaDanBan.StyleChange();
                }
            }
        }

        /// <summary>
        /// The order of these Adds must match the indices read in StatusSet, so both methods change
        /// together.
        /// </summary>
        public static void StatusSave(XiaDanBan xiaDanBan)
        {
            if (xiaDanBan != null)
            {
                List<string> statusList = new List<string>();
                statusList.Add(xiaDanBan.styleForJingJian.ToString());
                statusList.Add(xiaDanBan.checkBoxForBuySellPrice.IsChecked.ToString());
                statusList.Add(xiaDanBan.checkBoxForPianYi.IsChecked.ToString());
                statusList.Add(xiaDanBan.checkBoxForSl.IsChecked.ToString());
                statusList.Add(xiaDanBan.checkBoxForTr.IsChecked.ToString());
                statusList.Add(xiaDanBan.checkBoxForConfirm.IsChecked.ToString());
                statusList.Add(xiaDanBan.doubleUpDownForOffsetPrice.Text);
                statusList.Add(xiaDanBan.doubleUpDownForOffsetTr.Text);
                statusList.Add(xiaDanBan.doubleUpDownForOffsetSl.Text);

                Ser.SerStringList(statusList, fileNameFullPath);
            }
        }
    }
}
