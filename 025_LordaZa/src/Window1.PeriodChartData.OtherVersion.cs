namespace LordaZa
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Linq;
    using System.ServiceModel;
    using SolbeTix;

    using ObrivexQiHuoClass;
    using System.Windows.Threading;
    using System.Windows.Interop; 
    using System.Xml.Serialization;    

    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
  /// <summary>
  /// Builds one panel's chart data for the view chosen for labelForTuXing. It picks the visible
  /// slice of the stored series, fills jqbHistoryDateOfShowForRectsDateDict for some views, and
  /// then calls JqbJiShanAndCreateBindingKXianDanYuanForInvoke to fill the ref output lists.
  /// </summary>
#if OTHER_VERSION
  private void ObrivexCreateZhouQiZhuTuAndCheckDataMul(string labelForTuXing,  ref List<List<List<float>>> quXianList,  ref List<List<float>> chuiZhiXianList,  ref List<List<float>> shuiPingXianList,  ref List<List<float>> juXingList,  ref List<List<float>> pointList, ref List<List<string>> textBlockListOut, ref List<string> debugStringOut, Boolean requestData)
    {

      try
      {
        int usrptId=ObrivexGetUsrptIdOfLabel(labelForTuXing);
        // The first entry of the label's row status names the selected view. It is compared
        // against the string table constants.
        string loginToWhichZHbutton=rowDefStatueDictOfListHelp[labelForTuXing][0];
        if(loginToWhichZHbutton==Holders.StringTable.GetConstant(79515))
  {
if(ObrivexIsShowTodayOfLabel(usrptId,labelForTuXing)){
          // Each rebuild starts from fresh per-label containers, so the conversion below never
          // appends to data left from an earlier call.
          if(jqbHistorySecond15PriceTmpDictHelp.ContainsKey(labelForTuXing))jqbHistorySecond15PriceTmpDictHelp[labelForTuXing]=new Dictionary<uint,double>(); else jqbHistorySecond15PriceTmpDictHelp.Add(labelForTuXing,new Dictionary<uint,double>());
          if(jqbHistorySecond15Dict.ContainsKey(labelForTuXing))jqbHistorySecond15Dict[labelForTuXing]=new List<ObrivexHistory>(); else jqbHistorySecond15Dict.Add(labelForTuXing,new List<ObrivexHistory>());
  // Makes sure the key exists, so the indexer on line 47 cannot throw. This also makes the
  // ContainsKey check below always true.
  if(!jqbReportForClientDictToday.ContainsKey(usrptId))jqbReportForClientDictToday.Add(usrptId,new List<ObrivexReportForClientDict>());
if(jqbReportForClientDictToday.ContainsKey(usrptId))
{ 
 
// The sort runs only when there are at least two entries and the first is older than the last. A
// list whose first entry is already the later one is left as it is.
if(jqbReportForClientDictToday[usrptId].Count>1&&jqbReportForClientDictToday[usrptId].First().mtime<jqbReportForClientDictToday[usrptId].Last().mtime)
{       
ObrivexSortCollection<ObrivexReportForClientDict>(jqbReportForClientDictToday[usrptId],0);  

}        
}
 
       ObrivexCreateTransferDataReportHistorySecond15(jqbReportForClientDictToday[usrptId],labelForTuXing,jqbHistorySecond15PriceTmpDictHelp,jqbHistorySecond15Dict,jqbPeriodForNSecondDict[labelForTuXing]);   

                                         ObrivexChkReconnectOrderCh2Data(labelForTuXing, jqbHistorySecond15Dict[labelForTuXing]);

                                       JqbJiShanAndCreateBindingKXianDanYuanForInvoke(labelForTuXing,  ref quXianList, ref chuiZhiXianList, ref shuiPingXianList,ref juXingList,ref pointList,ref textBlockListOut,ref debugStringOut);

                                       // Today's view asks the server for further data on the
                                       // label. Past days use the per-day request with the cache
                                       // key below.
                                       ObrivexSendRequestDataToServer(labelForTuXing,requestData);

} 
else {
  var nextDay15BeginTime=ObrivexGetShowDayBeginTimeOfLabel(usrptId,labelForTuXing);
 // Cache key for one instrument on one past day. It stays distinct per instrument and day only
 // while the day begin value is smaller than i100For64.
 var obrivexPeriod64For15s=usrptId*i100For64+nextDay15BeginTime;
    // Past days are fetched once and then served from jqbReportForClientDictBeforeToday. Later
    // calls for the same instrument and day never reload them here.
    if(jqbReportForClientDictBeforeToday.ContainsKey(obrivexPeriod64For15s)==false)
    {
var tempDictListHelp1=new List<ObrivexReportForClientDict>();
   // The request covers exactly one day, from the day's begin time to 86400 seconds after it.
   ObrivexGetAReportForClientDictChGetXiaZaiHavedKXuan(usrptId,nextDay15BeginTime,nextDay15BeginTime+86400u,Holders.StringTable.GetConstant(80033),tempDictListHelp1,null,null,null);
    jqbReportForClientDictBeforeToday.Add(obrivexPeriod64For15s,tempDictListHelp1); 
 }          

       if(jqbHistorySecond15PriceTmpDictHelp.ContainsKey(labelForTuXing))jqbHistorySecond15PriceTmpDictHelp[labelForTuXing]=new Dictionary<uint,double>(); else jqbHistorySecond15PriceTmpDictHelp.Add(labelForTuXing,new Dictionary<uint,double>());
       if(jqbHistorySecond15Dict.ContainsKey(labelForTuXing))jqbHistorySecond15Dict[labelForTuXing]=new List<ObrivexHistory>(); else jqbHistorySecond15Dict.Add(labelForTuXing,new List<ObrivexHistory>());
              
                        ObrivexCreateTransferDataReportHistorySecond15(jqbReportForClientDictBeforeToday[obrivexPeriod64For15s],labelForTuXing,jqbHistorySecond15PriceTmpDictHelp,jqbHistorySecond15Dict,jqbPeriodForNSecondDict[labelForTuXing]);

                                         ObrivexChkReconnectOrderCh2Data(labelForTuXing, jqbHistorySecond15Dict[labelForTuXing]);

                                       JqbJiShanAndCreateBindingKXianDanYuanForInvoke(labelForTuXing,  ref quXianList, ref chuiZhiXianList, ref shuiPingXianList,ref juXingList,ref pointList,ref textBlockListOut,ref debugStringOut);
                                       ObrivexSendRequestDataToServerCh221(usrptId,labelForTuXing, obrivexPeriod64For15s, requestData);
} 
  }
        else if(loginToWhichZHbutton==Holders.StringTable.GetConstant(26610))
  {
   // The status entry is stored as an object or string. It must convert to a boolean, or Convert
   // throws and the catch below only logs it.
   if(Convert.ToBoolean(obrivexClientStatusSaveHelpForCanvas[labelForTuXing])==true )
 {

if(            
        (jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.ContainsKey(usrptId)&&jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId].Count>1&&jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId].First().mtime<jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId].Last().mtime)
          )
          {

        ObrivexSortCollection<ObrivexHistory>(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId],0);

       } 

  Int32 usrptIdAsInt32=Convert.ToInt32(usrptId);
    List<ObrivexHistory> obrivexHistoryMinuteOneZhouQiDataDictOfListOfJiLuTianShu=new  List<ObrivexHistory>();
 
    // When the flag is true, the one-minute data for the day is chosen and requested by this
    // helper. The slicing code below is used only when the flag is false.
    ObrivexGetBestHistoryMinuteZhouQiDataOneDayHistoryTwoNewCh221(usrptId,labelForTuXing,requestData,usrptIdAsInt32,obrivexHistoryMinuteOneZhouQiDataDictOfListOfJiLuTianShu);

    ObrivexChkReconnectOrderCh2Data(labelForTuXing, obrivexHistoryMinuteOneZhouQiDataDictOfListOfJiLuTianShu);
                                       
                                       JqbJiShanAndCreateBindingKXianDanYuanForInvoke(labelForTuXing,  ref quXianList, ref chuiZhiXianList, ref shuiPingXianList,ref juXingList,ref pointList,ref textBlockListOut,ref debugStringOut);
} 
   else {
// Returns without drawing when neither one-minute list holds data. Both lists must already exist
// for usrptId, or the indexer throws.
if(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId].Count+jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count<=0) return;
var tempHistoryListStart=0;
  var  tempHistoryListOfEndCount=0;
if(kShowLastWeiZiDictHelp[labelForTuXing]==0)
{
  // The visible bar count is kShowDanYuanNum minus kShowDanYUanNumLiuYu. With an offset of 0 the
  // window ends at the newest bar. For example, 500 bars and 200 visible give the range 300 to
  // 500. With fewer bars than that, everything is shown.
  if(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId].Count+jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count<kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu)
{
    tempHistoryListStart=0;
 tempHistoryListOfEndCount=jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId].Count+jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count;
}
else
{    
    tempHistoryListStart=jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId].Count+jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count-(kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu);
tempHistoryListOfEndCount=jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId].Count+jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count;
}
}

else if (jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId].Count+jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count+kShowLastWeiZiDictHelp[labelForTuXing]<=kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu)
{
     tempHistoryListStart=0;
 tempHistoryListOfEndCount=jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId].Count+jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count+kShowLastWeiZiDictHelp[labelForTuXing];
  
        }

else{
     // A nonzero kShowLastWeiZi shifts the window's end by that offset. For example, 500 bars, 200
     // visible and an offset of -100 give the range 200 to 400.
     tempHistoryListStart=jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId].Count+jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count+kShowLastWeiZiDictHelp[labelForTuXing]-(kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu);
 tempHistoryListOfEndCount=jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId].Count+jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count+kShowLastWeiZiDictHelp[labelForTuXing];
}
  var tempIntBeginIndexBefore=0;
    var tempIntEndIndexBefore=0;
    var tempIntBeginIndexToday=0; 
    var tempIntEndIndexToday=0;
// The window indexes the past-day list followed by today's list as one sequence. For example, with
// 300 past and 100 today, a window of 250 to 350 takes past items 250 to 300 and today items 0 to
// 50. All three tests run in order, so a later matching branch overrides an earlier one.
if(
tempHistoryListStart<jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count
&& 
tempHistoryListOfEndCount<=jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count
 || jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId].Count==0
) 
{
tempIntBeginIndexBefore=tempHistoryListStart;
    tempIntEndIndexBefore=tempHistoryListOfEndCount;
     tempIntBeginIndexToday=0;
     tempIntEndIndexToday=0;
}

if(
tempHistoryListStart<jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count
&& 
tempHistoryListOfEndCount>jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count
)
{
	 tempIntBeginIndexBefore=tempHistoryListStart;
     tempIntEndIndexBefore=jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count;
     tempIntBeginIndexToday=0;
     tempIntEndIndexToday=tempHistoryListOfEndCount-jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count;

 }
if(tempHistoryListStart>=jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count
&& 
tempHistoryListOfEndCount>jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count 
|| jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count==0
) 
 {
 tempIntBeginIndexBefore=0;
 tempIntEndIndexBefore=0;
     tempIntBeginIndexToday=tempHistoryListStart-jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count;
     tempIntEndIndexToday=tempHistoryListOfEndCount-jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count;
 }

      // Sized for the past-day part of the window plus one full day of one-minute bars.
      int countTotalHelp=tempIntEndIndexBefore-tempIntBeginIndexBefore+countOfOneDayMinutesOne;
    var tempQueryIddictHelp=new List<UInt32>(countTotalHelp);
                    // Cleared first so this view shows only the slice chosen below.
                    jqbHistoryDateOfShowForRectsDateDict[(labelForTuXing)].Clear();
                    // Setting Capacity lower than the list's current Count throws
                    // ArgumentOutOfRangeException, so the display list must not already hold more
                    // items than this.
                    jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Capacity=tempQueryIddictHelp.Capacity;
  for(int barIndex=tempIntBeginIndexBefore;barIndex<tempIntEndIndexBefore;barIndex++)
   {

                        // Bars are matched by mtime, and a later duplicate is skipped. Past-day
                        // bars are added first, so they win over a today bar with the same time.
                        if(tempQueryIddictHelp.Contains(jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId][barIndex].mtime)==false)
                       { 
                               jqbHistoryDateOfShowForRectsDateDict[(labelForTuXing)].Add(jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId][barIndex]) ;
                             tempQueryIddictHelp.Add(jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId][barIndex].mtime);  
                       }
                
   }
       
    for(int barIndex=tempIntBeginIndexToday;barIndex<tempIntEndIndexToday;barIndex++)
   {

                       if(tempQueryIddictHelp.Contains(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId][barIndex].mtime)==false)
                       { 
                               jqbHistoryDateOfShowForRectsDateDict[(labelForTuXing)].Add(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId][barIndex]) ;
                             tempQueryIddictHelp.Add(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId][barIndex].mtime);  
                       }
  }
    tempQueryIddictHelp.Clear();
   JqbJiShanAndCreateBindingKXianDanYuanForInvoke(labelForTuXing,  ref quXianList, ref chuiZhiXianList, ref shuiPingXianList,ref juXingList,ref pointList,ref textBlockListOut,ref debugStringOut);

}
  }
        else if(loginToWhichZHbutton==Holders.StringTable.GetConstant(79534))
  {

    // The 15-minute bars are derived from the one-minute lists, so with no one-minute data there
    // is nothing to draw.
    if(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId].Count+jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId].Count<=0) return;

       if(jqbHistoryMinute15PriceTmpDictHelp.ContainsKey(labelForTuXing))jqbHistoryMinute15PriceTmpDictHelp[labelForTuXing]=new Dictionary<uint,double>(); else jqbHistoryMinute15PriceTmpDictHelp.Add(labelForTuXing,new Dictionary<uint,double>());
       if(jqbHistoryMinute15Dict.ContainsKey(labelForTuXing))jqbHistoryMinute15Dict[labelForTuXing]=new List<ObrivexHistory>(); else jqbHistoryMinute15Dict.Add(labelForTuXing,new List<ObrivexHistory>());

// Rebuilds the 15-minute series for this label from today's and earlier one-minute bars, using the
// period stored for the label.
ObrivexCalcMinuteDataAndPriceTmpData(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[usrptId],jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[usrptId],labelForTuXing,jqbHistoryMinute15PriceTmpDictHelp,jqbHistoryMinute15Dict,obrivexPeriodforMinuteMulDict[labelForTuXing]);

    // Cleared first so this view shows only the slice chosen below.
    jqbHistoryDateOfShowForRectsDateDict[(labelForTuXing)].Clear();
       
var tempHistoryListStart=0;
  var  tempHistoryListOfEndCount=0;
 var jiacangDouHistoryCount=jqbHistoryMinute15Dict[labelForTuXing].Count;
if(kShowLastWeiZiDictHelp[labelForTuXing]==0)
{
  if(jiacangDouHistoryCount<kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu)
{
    tempHistoryListStart=0;
 tempHistoryListOfEndCount=jiacangDouHistoryCount;
}
else
{    
    tempHistoryListStart=jiacangDouHistoryCount-(kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu);
tempHistoryListOfEndCount=jiacangDouHistoryCount;
}
}
else  if(jiacangDouHistoryCount+kShowLastWeiZiDictHelp[labelForTuXing]==kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu)
{

        tempHistoryListStart=0;
 tempHistoryListOfEndCount=kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu;

}
else{
     tempHistoryListStart=jiacangDouHistoryCount+kShowLastWeiZiDictHelp[labelForTuXing]-(kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu);
 tempHistoryListOfEndCount=jiacangDouHistoryCount+kShowLastWeiZiDictHelp[labelForTuXing];
}

// An offset that points past the newest bar is clamped to the bar count.
if(tempHistoryListOfEndCount>jiacangDouHistoryCount)
{
    tempHistoryListOfEndCount=jiacangDouHistoryCount;
}
// A window wider than the data would start below 0, so it is clamped.
if(tempHistoryListStart<0){
    tempHistoryListStart=0;
}


for(int barIndex=tempHistoryListStart;barIndex<tempHistoryListOfEndCount;barIndex++)
   {
                jqbHistoryDateOfShowForRectsDateDict[(labelForTuXing)].Add(jqbHistoryMinute15Dict[labelForTuXing][barIndex]) ;
   }


        JqbJiShanAndCreateBindingKXianDanYuanForInvoke(labelForTuXing,  ref quXianList, ref chuiZhiXianList, ref shuiPingXianList,ref juXingList,ref pointList,ref textBlockListOut,ref debugStringOut);

  }
        else if(loginToWhichZHbutton==Holders.StringTable.GetConstant(2696))
  {

List<uint> queryIddictHelp=new List<uint>();
    int humDataCount=0;
    // Stock and futures daily bars live in separate dictionaries, keyed by time.
    if(ObrivexIsThisUsrptIdOfStock(usrptId))
    {
       humDataCount=jqbHistoryDayOneDictForGuPiao[usrptId].Count; 
         queryIddictHelp=jqbHistoryDayOneDictForGuPiao[usrptId].Keys.ToList();
    }
  else
  {
      humDataCount=jqbHistoryDayOneDictForQihuo[usrptId].Count;
        queryIddictHelp=jqbHistoryDayOneDictForQihuo[usrptId].Keys.ToList();
  }
    if(humDataCount<=0) return; 
    var tempHistoryListStart=0;
  var  tempHistoryListOfEndCount=0;
if(kShowLastWeiZiDictHelp[labelForTuXing]==0)
{
  if(humDataCount<kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu)
{
    tempHistoryListStart=0;
 tempHistoryListOfEndCount=humDataCount;
    // More daily bars are requested only when the unshifted view is not yet filled by the stored
    // data.
    ObrivexGetBestMyHistoryDayZhouQiData(usrptId,labelForTuXing,requestData,queryIddictHelp);
}
else
{    
    tempHistoryListStart=humDataCount-(kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu);
tempHistoryListOfEndCount=humDataCount;
}
}

else  if(humDataCount+kShowLastWeiZiDictHelp[labelForTuXing]==kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu)
{

        tempHistoryListStart=0;
 tempHistoryListOfEndCount=kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu;

}
else{
     tempHistoryListStart=humDataCount+kShowLastWeiZiDictHelp[labelForTuXing]-(kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu);
 tempHistoryListOfEndCount=humDataCount+kShowLastWeiZiDictHelp[labelForTuXing];
}

if(tempHistoryListOfEndCount>humDataCount)
{
    tempHistoryListOfEndCount=humDataCount;
}
if(tempHistoryListStart<0)
tempHistoryListStart=0;

// Cleared first so this view shows only the slice chosen below.
jqbHistoryDateOfShowForRectsDateDict[(labelForTuXing)].Clear();
List<ObrivexHistory> allHistoryDataList;
if(ObrivexIsThisUsrptIdOfStock(usrptId))
{
  // Values are read by position. This lines up with the Keys list taken above only while the
  // dictionary is not changed between the two reads.
  allHistoryDataList=jqbHistoryDayOneDictForGuPiao[usrptId].Values.ToList(); 
}
else
{
  allHistoryDataList=ObrivexDealObrivexQiHuoClassListToObrivexHistoryList(jqbHistoryDayOneDictForQihuo[usrptId].Values.ToList()); 
}
   for(int barIndex=tempHistoryListStart;barIndex<tempHistoryListOfEndCount;barIndex++)
   {
                    jqbHistoryDateOfShowForRectsDateDict[(labelForTuXing)].Add(allHistoryDataList[barIndex])  ;
  }

JqbJiShanAndCreateBindingKXianDanYuanForInvoke(labelForTuXing,  ref quXianList, ref chuiZhiXianList, ref shuiPingXianList,ref juXingList,ref pointList,ref textBlockListOut,ref debugStringOut);

  }
        else if(loginToWhichZHbutton==Holders.StringTable.GetConstant(80020))
  {

     // The weekly series is keyed by instrument, not by label, so panels showing the same
     // instrument share it and rebuild it.
     if(obrivexHistoryDay7Dict.ContainsKey(usrptId))obrivexHistoryDay7Dict[usrptId]=new List<ObrivexHistory>(); else obrivexHistoryDay7Dict.Add(usrptId,new List<ObrivexHistory>());
     if(obrivexHistoryDay7PriceTmpDictHelp.ContainsKey(usrptId))obrivexHistoryDay7PriceTmpDictHelp[usrptId]=new Dictionary<uint,double>(); else obrivexHistoryDay7PriceTmpDictHelp.Add(usrptId,new Dictionary<uint,double>());
                                    
     ObrivexCreateTransferDataReportHistoryDay7(usrptId,obrivexHistoryDay7PriceTmpDictHelp,obrivexHistoryDay7Dict,obrivexPeriodForDayMulDict[labelForTuXing]);
                                       
    jqbHistoryDateOfShowForRectsDateDict[(labelForTuXing)].Clear();                                      
var countOfDay7HistoryData=0;

    var  tempHistoryListStart=0;
  var  tempHistoryListOfEndCount=0;
   countOfDay7HistoryData=obrivexHistoryDay7Dict[usrptId].Count;
   // With no weekly bars the slice stays empty, but the chart is still redrawn.
   if(countOfDay7HistoryData>0)
   {
   if(kShowLastWeiZiDictHelp[labelForTuXing]==0)
   {
      if(countOfDay7HistoryData<kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu)
{
    tempHistoryListStart=0;
 tempHistoryListOfEndCount=countOfDay7HistoryData;
}
else
{    
    tempHistoryListStart=countOfDay7HistoryData-(kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu);
tempHistoryListOfEndCount=countOfDay7HistoryData;
}
}
else  if(countOfDay7HistoryData+kShowLastWeiZiDictHelp[labelForTuXing]==kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu)
{

        tempHistoryListStart=0;
 tempHistoryListOfEndCount=kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu;

}
else{
     tempHistoryListStart=countOfDay7HistoryData+kShowLastWeiZiDictHelp[labelForTuXing]-(kShowDanYuanNumDictHelp[labelForTuXing]-kShowDanYUanNumLiuYu);
 tempHistoryListOfEndCount=countOfDay7HistoryData+kShowLastWeiZiDictHelp[labelForTuXing];
}

if(tempHistoryListOfEndCount>countOfDay7HistoryData)
{
    tempHistoryListOfEndCount=countOfDay7HistoryData;
}
if(tempHistoryListStart<0)
tempHistoryListStart=0;

 for(int barIndex=tempHistoryListStart;barIndex<tempHistoryListOfEndCount;barIndex++)
    {
       jqbHistoryDateOfShowForRectsDateDict[(labelForTuXing)].Add(obrivexHistoryDay7Dict[usrptId][barIndex]) ;
   }

        JqbJiShanAndCreateBindingKXianDanYuanForInvoke(labelForTuXing,  ref quXianList, ref chuiZhiXianList, ref shuiPingXianList,ref juXingList,ref pointList,ref textBlockListOut,ref debugStringOut);
}

  }

}
catch (Exception innerExpro)
{
    // Any exception is logged and swallowed, so the caller gets no error. The ref lists may be
    // left partly filled or untouched.
    LogHelperAddLog(innerExpro.ToString());
} 
}
#endif

    }
}
