/*
 * Copies one model's settings between two static dictionaries and the window's checkbox list and
 * rich text box, in both directions. The load method ticks each checkbox whose text is a key of
 * the model's inner dictionary and fills the text box with the model's integer tags, or with a
 * default text when it has none. The save method adds ticked checkbox texts as keys and parses the
 * text box back into tags. The checkbox labelled "分线公司" stands for the tag list rather than for a
 * key, so both methods handle it apart.
 */
using System.Windows.Controls;

namespace LordaZa
{
    public partial class Window1
    {
        /// <summary>
        /// Any exception inside the loop, such as moXingName not being a key of the outer
        /// dictionary, ends the loop, so the boxes after the failing one keep their old state.
        /// </summary>
        private static void ObrivexSelectMoXingNameToChangeCheckBoxsForInAndRichTextForlabel(string obrivexRichTextBoxForXiangGuanXingDefaultString, string moXingName)
        {
            try
            {
                for (int i_forxiangguanxing = 0; (i_forxiangguanxing < listViewForInCheckBoxs.Items.Count); i_forxiangguanxing = (i_forxiangguanxing + 1))
                {
                    CheckBox obrivexCheckBoxOne = ((CheckBox)(listViewForInCheckBoxs.Items[i_forxiangguanxing]));
                    // Only whether the key is present matters; the stored values are not read.
                    if ((jqbJiaoYiMoXingNameAndClassNameDict[moXingName].ContainsKey(obrivexCheckBoxOne.Content.ToString())))
                    {
                        ((CheckBox)(listViewForInCheckBoxs.Items[i_forxiangguanxing])).IsChecked = true;
                    }
                    else
                    {
                        ((CheckBox)(listViewForInCheckBoxs.Items[i_forxiangguanxing])).IsChecked = false;
                    }
                    // For the special box, this check overrides the tick set just above, because
                    // its state comes from the tag dictionary instead.
                    if ((obrivexCheckBoxOne.Content.ToString() == "分线公司"))
                    {
                        if ((Window1.jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict.ContainsKey(moXingName) == true))
                        {
                            ((CheckBox)(listViewForInCheckBoxs.Items[i_forxiangguanxing])).IsChecked = true;
                            richTextBoxForXiangGuanXingLabel.IsEnabled = true;
                            // Selecting all and cutting empties the box before the tags are
                            // written.
                            richTextBoxForXiangGuanXingLabel.SelectAll();
                            richTextBoxForXiangGuanXingLabel.Cut();
                            foreach (var obrivexOne in Window1.jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingName])
                            {
                                var obrivexTmpItem = obrivexOne;
                                // Each tag is followed by a slash, so tags 3 and 7 show as "3/7/".
                                // The save method splits on that slash, so this text reads back
                                // into the same list.
                                richTextBoxForXiangGuanXingLabel.AppendText((obrivexTmpItem.ToString() + "/"));
                            }
                        }
                        else
                        {
                            ((CheckBox)(listViewForInCheckBoxs.Items[i_forxiangguanxing])).IsChecked = false;
                            richTextBoxForXiangGuanXingLabel.SelectAll();
                            richTextBoxForXiangGuanXingLabel.Cut();
                            richTextBoxForXiangGuanXingLabel.AppendText(obrivexRichTextBoxForXiangGuanXingDefaultString);
                            // The box is disabled after the default text goes in, so the user
                            // cannot edit it while the model has no tag list.
                            richTextBoxForXiangGuanXingLabel.IsEnabled = false;
                        }
                    }
                }
            }
            catch (System.Exception obrivexEx)
            {
                // Errors here go only to debug output and are not shown to the user.
                System.Diagnostics.Debug.Print(System.Convert.ToString(obrivexEx));
            }
        }

        /// <summary>
        /// Writes the ticked state back for moXingNameString. The model must already be a key of
        /// the outer dictionary before an ordinary box is ticked, or the indexing below throws.
        /// </summary>
        internal static void ObrivexAddMoXingForXiangGuanXingSelect(string moXingNameString)
        {
            try
            {
                for (int i_forxiangguanxing = 0; (i_forxiangguanxing < listViewForInCheckBoxs.Items.Count); i_forxiangguanxing = (i_forxiangguanxing + 1))
                {
                    CheckBox obrivexCheckBoxOne = ((CheckBox)(listViewForInCheckBoxs.Items[i_forxiangguanxing]));
                    if ((obrivexCheckBoxOne.IsChecked.HasValue && (obrivexCheckBoxOne.IsChecked.Value == true)))
                    {
                        if ((obrivexCheckBoxOne.Content.ToString() != "分线公司"))
                        {
                            // Keys are only added, each with an empty value. A key that is already
                            // there stays even when its box is unticked.
                            if ((Window1.jqbJiaoYiMoXingNameAndClassNameDict[moXingNameString].ContainsKey(obrivexCheckBoxOne.Content.ToString()) == false))
                            {
                                Window1.jqbJiaoYiMoXingNameAndClassNameDict[moXingNameString].Add(obrivexCheckBoxOne.Content.ToString(), "");
                            }
                        }
                        else
                        {
                            richTextBoxForXiangGuanXingLabel.SelectAll();
                            System.String obrivexXiangGuanXingLabelString = richTextBoxForXiangGuanXingLabel.Selection.Text;
                            // Line breaks also split, so tags on separate lines and a trailing
                            // line break still parse. RemoveEmptyEntries drops the gaps left by
                            // doubled or trailing slashes.
                            System.Char[] obrivexXiangGuanXingLabelSplitChar = new System.Char[] { '/', '\r', '\n' };
                            System.String[] obrivexXiangGuanXingLabeArray = obrivexXiangGuanXingLabelString.Split(obrivexXiangGuanXingLabelSplitChar, System.StringSplitOptions.RemoveEmptyEntries);
                            System.Collections.Generic.List<int> obrivexXiangGuanXingLabelList = new System.Collections.Generic.List<int>();

                            for (int obrivexI = default(int); (obrivexI < System.Linq.Enumerable.Count(obrivexXiangGuanXingLabeArray)); obrivexI = (obrivexI + 1))
                            {
                                // Convert.ToInt32 throws on any non-numeric or out-of-range tag.
                                // The catch below then ends the whole loop and shows the error, so
                                // checkboxes after this one are not saved.
                                int obrivexOne = System.Convert.ToInt32(obrivexXiangGuanXingLabeArray[obrivexI]);
                                // Zero and negative values are skipped, and repeats are kept once
                                // in first-seen order: "3/7/3/0" gives 3, 7.
                                if (((obrivexOne > 0) && (obrivexXiangGuanXingLabelList.Contains(obrivexOne) == false)))
                                {
                                    obrivexXiangGuanXingLabelList.Add(obrivexOne);
                                }
                            }

                            if ((Window1.jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict.ContainsKey(moXingNameString) == false))
                            {
                                Window1.jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict.Add(moXingNameString, new System.Collections.Generic.List<int>());
                            }
                            else
                            {
                                // Tags stored before are dropped, so saving again neither
                                // repeats them nor keeps ones the user deleted.
                                Window1.jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingNameString].Clear();
                            }
                            if ((obrivexXiangGuanXingLabelList.Count > 0))
                            {
                                foreach (var obrivexOne in obrivexXiangGuanXingLabelList)
                                {
                                    // Tags are written in place of the old list, in typed order.
                                    Window1.jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingNameString].Add(obrivexOne);
                                }
                            }
                            else
                            {
                                // With no usable tag, the list gets these two fixed values instead
                                // of staying empty.
                                Window1.jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingNameString].Add(990001);
                                Window1.jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingNameString].Add(999001);
                            }
                        }
                    }
                    else if (((obrivexCheckBoxOne.Content.ToString() == "分线公司") && Window1.jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict.ContainsKey(moXingNameString)))
                    {
                        // Unticking the special box removes the model's whole tag entry. The load
                        // method then shows the default text and disables the box.
                        Window1.jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict.Remove(moXingNameString);
                    }
                }
            }
            catch (System.Exception obrivexEx)
            {
                // Unlike the load method, this method shows failures to the user in a message box.
                ObrivexMessageBox.Show(obrivexEx.Message);
            }
        }
    }
}
