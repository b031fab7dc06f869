using AvalonDock;
using SolbeTix;
using ZendeVo;
using ObrivexOrder;
using ObrivexQiHuoClass;
using LorvaRia;
using GalleRix;
using LordaZa.IbLoginSer4;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
using LordaZa.Service3ForQiHuo;
using LordaZa.Service3ForZhuanFaSbujectClient;
using SelvoLin;
using MyLovePingZhongClass;
using ObservableClass;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Xml.Serialization;

namespace LordaZa
{
	public partial class Window1 : CustomWindow, IbLoginSer4.IMySubscriptionServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IPublisherServiceCallback, IComponentConnector, IStyleConnector
	{
#if OTHER_VERSION
		// Uncalled pieces of another version (README, "Left out of the build"): their helpers
		// (obrivexBanKuaiFeiLeiDictCSK, ie_HuoQiHuoDaiMa, jqbzhibiaonameCSK, obrivexLabelButtonShowAddDel,
		// obrivexSaveAllMyLovePinZhongToJsonfile) exist nowhere, and the product codes are unreadable.
		/// <summary>
		/// Brings the favourites in line with the three data settings, then saves them. With a
		/// setting on, its fixed labels are added; with it off, every favourite in that group's
		/// label range is removed. Any exception is logged, and nothing is saved.
		/// </summary>
		private void ObrivexZhiShuLabelBaoLiuLovePinZhongAndRemoveNotNeedSmartData()
		{
			try
			{
				uint num = obrivexBanKuaiFeiLeiDictCSK.ObrivexGetUint32TimeNow();
				// Add and remove both index "40004" directly, so this list must exist before
				// either runs.
				if (!obrivexBanKuaiFeiLeiDictClient.ContainsKey("40004"))
				{
					obrivexBanKuaiFeiLeiDictClient["40004"] = new List<int>();
				}
				if (jqbSetForDataGuPiaoBool)
				{
					List<int> list = new List<int>();
					list.Add(990001);
					list.Add(999001);
					foreach (int item in list)
					{
						ObrivexMyLoveDictAndBankKuaiDictAddLabel(num, item);
					}
				}
				else
				{
					List<int> stockIndexLabelsToRemove = new List<int>();
					// Keys are copied to a list and removed in a second pass, because removing
					// from myLovePingZhongDict while enumerating it would throw.
					using (List<int>.Enumerator enumerator = myLovePingZhongDict.Keys.ToList().GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							int label = enumerator.Current;
							// Every label from 990000 upward is treated as belonging to the
							// stock-index group, not only the two labels added above.
							if (label >= 990000)
							{
								stockIndexLabelsToRemove.Add(label);
							}
						}
					}
					foreach (int label in stockIndexLabelsToRemove)
					{
						ObrivexMyLoveDictAndBanKuaiDictRemoveLabel(label);
					}
				}
				if (jqbSetForDataQiHuoBool)
				{
					List<string> futuresCodes = new List<string>();
					futuresCodes.Add("\u6664IF\u30fb");
					futuresCodes.Add("\u6669\u30fbIH");
					futuresCodes.Add("\u666eIC\u30fb");
					futuresCodes.Add("\u6673\u30fbIN");
					futuresCodes.Add("\u6678\u30fbTF");
					futuresCodes.Add("\u667dT\u30fb");
					futuresCodes.Add("\u6682\u30fbAU");
					futuresCodes.Add("\u6685\u30fbAG");
					List<string> codesToAdd = futuresCodes;
					// Codes already among the favourites are skipped, so re-running this with the
					// setting on adds nothing twice.
					List<string> loveDaiMaList = ie_HuoQiHuoDaiMa(myLovePingZhongDict.Keys.ToList(), false);
					foreach (string code in codesToAdd)
					{
						if (!loveDaiMaList.Contains(code))
						{
							// The label added is the UTF-16 code of the first character of the
							// code string (26212 to 26245, inside the futures range removed
							// below), so the string and the label refer to the same
							// instrument only through that character.
							int labelToAddForHuoQiHuoDaiMa = code[0];
							ObrivexMyLoveDictAndBankKuaiDictAddLabel(num, labelToAddForHuoQiHuoDaiMa);
						}
					}
				}
				else
				{
					List<int> futuresLabelsToRemove = new List<int>();
					using (List<int>.Enumerator enumerator2 = myLovePingZhongDict.Keys.ToList().GetEnumerator())
					{
						while (enumerator2.MoveNext())
						{
							int label = enumerator2.Current;
							// Futures labels are taken as 26200 to 26249 inclusive.
							if (label >= 26200 && label <= 26249)
							{
								futuresLabelsToRemove.Add(label);
							}
						}
					}
					foreach (int label in futuresLabelsToRemove)
					{
						ObrivexMyLoveDictAndBanKuaiDictRemoveLabel(label);
					}
				}
				if (jqbSetForDataIbBool)
				{
					List<int> ibLabels = new List<int>();
					ibLabels.Add(840000);
					foreach (int ibLabel in ibLabels)
					{
						ObrivexMyLoveDictAndBankKuaiDictAddLabel(num, ibLabel);
					}
				}
				else
				{
					List<int> ibLabelsToRemove = new List<int>();
					using (List<int>.Enumerator enumerator3 = myLovePingZhongDict.Keys.ToList().GetEnumerator())
					{
						while (enumerator3.MoveNext())
						{
							int label = enumerator3.Current;
							if (jqbzhibiaonameCSK.ObrivexLabelIsMingCangOrShanGuLabel(label))
							{
								ibLabelsToRemove.Add(label);
							}
						}
					}
					foreach (int label in ibLabelsToRemove)
					{
						ObrivexMyLoveDictAndBanKuaiDictRemoveLabel(label);
					}
				}
				// The whole key set is saved, including any removals done earlier in this run.
				obrivexSaveAllMyLovePinZhongToJsonfile(myLovePingZhongDict.Keys.ToList<int>());
			}
			catch (Exception ex)
			{
				CJqbErrorLog.SaveErrorLog(ex.ToString());
			}
		}

		/// <summary>
		/// Adding is idempotent. A new favourite gets the same time as both choice and creation
		/// time, and the label button is refreshed only when the label is new. The label is also
		/// appended to the "40004" list and the display list if it is missing there.
		/// </summary>
		private void ObrivexMyLoveDictAndBankKuaiDictAddLabel(uint obrivexTimeNow, int label)
		{
			try
			{
				if (!myLovePingZhongDict.ContainsKey(label))
				{
					myLovePingZhongDict[label] = new MyLovePingZhong();
					myLovePingZhongDict[label].ObrivexChoiceTime = obrivexTimeNow;
					myLovePingZhongDict[label].ObrivexCreateTime = obrivexTimeNow;
					obrivexLabelButtonShowAddDel(label);
				}
				if (!obrivexBanKuaiFeiLeiDictClient["40004"].Contains(label))
				{
					obrivexBanKuaiFeiLeiDictClient["40004"].Add(label);
				}
				if (!jqbLabelListForShowTmp.Contains(label))
				{
					jqbLabelListForShowTmp.Add(label);
				}
			}
			catch (Exception ex)
			{
				CJqbErrorLog.SaveErrorLog(ex.ToString());
			}
		}

#endif
		/// <summary>
		/// Removes the label from every sector list, from the favourites and from the display list.
		/// A label that is absent anywhere is skipped there without error.
		/// </summary>
		private void ObrivexMyLoveDictAndBanKuaiDictRemoveLabel(int labelToRemove)
		{
			try
			{
				// Only the inner lists are changed during enumeration, never the dictionary's
				// keys, so enumerating the dictionary directly stays valid.
				using (Dictionary<string, List<int>>.Enumerator enumerator = obrivexBanKuaiFeiLeiDictClient.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						KeyValuePair<string, List<int>> current = enumerator.Current;
						if (current.Value.Contains(labelToRemove))
						{
							obrivexBanKuaiFeiLeiDictClient[current.Key].Remove(labelToRemove);
						}
					}
				}
				if (myLovePingZhongDict.ContainsKey(labelToRemove))
				{
					myLovePingZhongDict.Remove(labelToRemove);
				}
				if (jqbLabelListForShowTmp.Contains(labelToRemove))
				{
					jqbLabelListForShowTmp.Remove(labelToRemove);
				}
			}
			catch (Exception ex)
			{
				CJqbErrorLog.SaveErrorLog(ex.ToString());
			}
		}

		/// <summary>
		/// Label 0 is never kept, either as a favourite or in any sector list.
		/// </summary>
		internal void ObrivexLabelCheck()
		{
			try
			{
				using (Dictionary<string, List<int>>.Enumerator enumerator = obrivexBanKuaiFeiLeiDictClient.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						KeyValuePair<string, List<int>> current = enumerator.Current;
						if (current.Value.Contains(0))
						{
							obrivexBanKuaiFeiLeiDictClient[current.Key].Remove(0);
						}
					}
				}
				if (myLovePingZhongDict.ContainsKey(0))
				{
					myLovePingZhongDict.Remove(0);
				}
			}
			catch (Exception ex)
			{
				CJqbErrorLog.SaveErrorLog(ex.ToString());
			}
		}

		/// <summary>
		/// Drops cached history and report data for labels that are no longer favourites, so call
		/// it after the favourites have changed.
		/// </summary>
		private void ObrivexCheckLabelInHisDataDictRemoveNotLoveLabel()
		{
			try
			{
				// Each of these calls takes the dictionary by ref, so the helper may replace the
				// field.
				ClientMethodClass.JqbDictHelp.JqbHistoryDataDictRemoveNotLove<int, List<ObrivexHistory>, MyLovePingZhong>(ref jqbHistoryMinuteOneZhouQiDataDictOfListOfToday, myLovePingZhongDict);
				ClientMethodClass.JqbDictHelp.JqbHistoryDataDictRemoveNotLove<int, List<ObrivexHistory>, MyLovePingZhong>(ref jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday, myLovePingZhongDict);
				ClientMethodClass.JqbDictHelp.JqbHistoryDataDictRemoveNotLove<int, List<ObrivexReportForClientDict>, MyLovePingZhong>(ref jqbReportForClientDictToday, myLovePingZhongDict);
				ClientMethodClass.JqbDictHelp.JqbHistoryDataDictRemoveNotLove<int, Dictionary<uint, ObrivexHistory>, MyLovePingZhong>(ref jqbHistoryDayOneDictForGuPiao, myLovePingZhongDict);
				ClientMethodClass.JqbDictHelp.JqbHistoryDataDictRemoveNotLove<int, Dictionary<uint, ObrivexQiHuoDayClass>, MyLovePingZhong>(ref jqbHistoryDayOneDictForQihuo, myLovePingZhongDict);
				// The earlier days' quotes are keyed by label * i100For64 + bar index, so a key's
				// label is the key divided by i100For64. Keys are collected first and removed after
				// the loop, because removing while enumerating the dictionary would throw.
				List<long> keysBeforeToday = new List<long>();
				foreach (long compositeKey in jqbReportForClientDictBeforeToday.Keys)
				{
					int key = (int)(compositeKey / i100For64);
					if (!myLovePingZhongDict.ContainsKey(key))
					{
						keysBeforeToday.Add(compositeKey);
					}
				}
				foreach (long compositeKey in keysBeforeToday)
				{
					jqbReportForClientDictBeforeToday.Remove(compositeKey);
				}
				List<int> list;
				list = new List<int>();
				using (Dictionary<int, ObrivexReport>.Enumerator enumerator2 = jqbReportStuctsAllNewestDictionary.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						KeyValuePair<int, ObrivexReport> current = enumerator2.Current;
						// Only foreign labels (840000..879999, the IB feed's) are evicted; other
						// labels stay cached even when they are not favourites.
						if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsWaiPanPinZhongBool(current.Key) && !myLovePingZhongDict.ContainsKey(current.Key))
						{
							list.Add(current.Key);
						}
					}
				}
				foreach (int staleLabel in list)
				{
					if (jqbReportStuctsAllNewestDictionary.ContainsKey(staleLabel))
					{
						jqbReportStuctsAllNewestDictionary.Remove(staleLabel);
					}
				}
				list = new List<int>();
				using (Dictionary<int, ObrivexQiHuo>.Enumerator enumerator3 = jqbQihuoAllNewestDict.GetEnumerator())
				{
					while (enumerator3.MoveNext())
					{
						KeyValuePair<int, ObrivexQiHuo> current = enumerator3.Current;
						if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsWaiPanPinZhongBool(current.Key) && !myLovePingZhongDict.ContainsKey(current.Key))
						{
							list.Add(current.Key);
						}
					}
				}
				foreach (int staleLabel in list)
				{
					if (jqbQihuoAllNewestDict.ContainsKey(staleLabel))
					{
						jqbQihuoAllNewestDict.Remove(staleLabel);
					}
				}
			}
			catch (Exception ex)
			{
				CJqbErrorLog.SaveErrorLog(ex.ToString());
			}
		}
	}
}
