/*
 * Moves daily futures bar records older than the first day of the current month one year back out
 * of an in-memory dictionary and saves them as packed bytes. The old records are first collected
 * for each outer key and deleted from the caller's dictionary. They are then grouped by a day
 * value rebuilt from each record's mtime. Each group is deduplicated by mtime, sorted ascending,
 * serialized into one byte array, tagged with a long label and passed to the insert helper, one
 * group per call.
 */
using SolbeTix;
using ObrivexQiHuoClass;
using ObrivexTimeDllJustBefore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LorvaRia
{
    public class ObrivexClientQiHuoToBytesHelp
    {
        public ObrivexClientQiHuoToBytesHelp()
        {
        }

        /// <summary>
        /// 将交易日报价K线数据插入数据库
        /// </summary>
        /// <param name="obrivexHistoryDayOneZhouQiDateDictOfList"></param>
        /// <param name="obrivexSqlLeixin"></param>
        public static void ObrivexClientDayOneToSql(
        Dictionary<int, Dictionary<uint, ObrivexQiHuoDayClass>> obrivexHistoryDayOneZhouQiDateDictOfList
            , int obrivexSqlLeixin)
        {

            //先把交易数据转换为临时dict
            //取一年前当月1日之前的数据
            Dictionary<int, List<ObrivexQiHuoDayClass>> qihuoDictOfList
                = new Dictionary<int, List<ObrivexQiHuoDayClass>>();

            int lastYear = DateTime.Now.Year - 1;
            // The cutoff for a call made in month M of year Y is day 1 of M in Y-1, so records
            // dated on or after that day stay in memory.
            uint ultk = ObrivexTimeCon.ObrivexGetDayUint(new DateTime(lastYear, DateTime.Now.Month, 1, 0, 0, 0));
            foreach (var pair in obrivexHistoryDayOneZhouQiDateDictOfList)
            {
                List<ObrivexQiHuoDayClass> obrivexQihuoList = new List<ObrivexQiHuoDayClass>();

                foreach (var qihuo in pair.Value.Values)
                {
                    if (qihuo.mtime < ultk)
                    {
                        obrivexQihuoList.Add(qihuo);
                      
                    }
                }

                // Old records are collected first and removed in this separate loop because
                // removing from a Dictionary while enumerating its Values throws
                // InvalidOperationException.
                foreach (ObrivexQiHuoDayClass qihuo in obrivexQihuoList)
                {
                    // This edits the caller's inner dictionary in place, so after the call it
                    // keeps only records at or after the cutoff.
                    obrivexHistoryDayOneZhouQiDateDictOfList[pair.Key].Remove(qihuo.mtime);//去除原来的
                }


                // A key with no old records still gets an empty list, which later yields no groups
                // and no insert.
                qihuoDictOfList[pair.Key] = obrivexQihuoList;
            }

            string obrivexStringSz = "QiHuoDayTable";

            foreach (var pair in qihuoDictOfList)
            {
                Dictionary<uint, List<ObrivexQiHuoDayClass>> obrivexQiHuoDaySzDictTradeBytes =
                    new Dictionary<uint, List<ObrivexQiHuoDayClass>>();
                foreach (ObrivexQiHuoDayClass qihuo in pair.Value)
                {
                    //转换为uint类型的年月，后来使用字节转换传入更小的数据，割肉年月+交易日
                    uint obrivexMfromMuTradeday = ObrivexTimeCon.ObrivexGetDayUint(ObrivexTimeCon.ObrivexGetDayuintToDate(qihuo.mtime));


                    if (!obrivexQiHuoDaySzDictTradeBytes.ContainsKey(obrivexMfromMuTradeday))
                    {
                        obrivexQiHuoDaySzDictTradeBytes[obrivexMfromMuTradeday] = new List<ObrivexQiHuoDayClass>();
                        obrivexQiHuoDaySzDictTradeBytes[obrivexMfromMuTradeday].Add(qihuo);
                    }
                    else
                    {
                        obrivexQiHuoDaySzDictTradeBytes[obrivexMfromMuTradeday].Add(qihuo);
                    }
                }

                foreach (var pair02 in obrivexQiHuoDaySzDictTradeBytes)
                {
                    List<ObrivexBytesSzForSaveClass> obrivexResultReal = new List<ObrivexBytesSzForSaveClass>();

                    Dictionary<uint, ObrivexQiHuoDayClass> qihuoTimeDict = new Dictionary<uint, ObrivexQiHuoDayClass>();
                    foreach (ObrivexQiHuoDayClass qihuo in pair02.Value)
                    {
                        // Keying by mtime keeps one record per timestamp, and a later duplicate
                        // overwrites an earlier one.
                        qihuoTimeDict[qihuo.mtime] = qihuo;
                    }

                    //按时间排序
                    List<ObrivexQiHuoDayClass> qihuoSortedList = new List<ObrivexQiHuoDayClass>();
                    foreach (var pair03 in qihuoTimeDict.OrderBy(
                        (pair2) =>
                        {
                            return pair2.Key;
                        })
                        )
                    {
                        qihuoSortedList.Add(pair03.Value);
                    }

                    ObrivexBytesSzForSaveClass obrivexResultRealFromTmp = new ObrivexBytesSzForSaveClass();
                    // The outer key is shifted ten decimal digits left. A uint group key is at
                    // most 4294967295, which has ten digits, so the two parts never overlap; for
                    // example, key 3 with group key 5 gives 30000000005.
                    obrivexResultRealFromTmp.labelTime = pair.Key * 10000000000L
                       + pair02.Key;

                    List<byte> obrivexDaySzTmp = new List<byte>();
                    foreach (ObrivexQiHuoDayClass qihuo in qihuoSortedList)
                    {
                        obrivexDaySzTmp.AddRange(qihuo.ObrivexDayFromQiHuoToBytes());
                    }
                    obrivexResultRealFromTmp.bytesSz = obrivexDaySzTmp.ToArray();
                    obrivexResultReal.Add(obrivexResultRealFromTmp);

                    // Each call receives a list of exactly one item, so every group is inserted
                    // separately into QiHuoDayTable with the caller's type value passed through
                    // unchanged.
                    ObrivexClientInsertBytesAndGetBytesHelpClass.
                          velverelFromLabelToInsertBytesAndGetBytes(
                         obrivexResultReal,
                         obrivexStringSz,
                         obrivexSqlLeixin);
                }
            }
        }
    }


}
