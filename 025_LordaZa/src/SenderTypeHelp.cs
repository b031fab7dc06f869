/*
 * Labels a sender key by whether it appears in the given account dictionary, returning one of two
 * fixed strings.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using SolbeTix;
using ObservableClass;
using MyLovePingZhongClass;
using GalleRix;

namespace LordaZa
{
    public class SenderTypeHelp
    {
        public const String senderTypeNotLocal = "非本地发送";
        public const String senderTypeWeiZhi = "本地未知";

        //判断发送来源
        public static string JqbGetSenderType(string keyForAccountSubDict, Dictionary<string, AccountSub> accountSubDict)//判断本地程序的账户列表中，是否有此来源
        {
            // A present key yields senderTypeNotLocal and an absent key yields senderTypeWeiZhi; a
            // null key makes ContainsKey throw.
            if (accountSubDict.ContainsKey(keyForAccountSubDict))
            {
                return senderTypeNotLocal;//来源不是“本地程序”发送

            }
            else
            {
                return senderTypeWeiZhi;//发送来源是未知
            }
        }
    }
}
