using System;
using System.Collections.Generic;

namespace SolbeTix
{
    /// <summary>
    /// Obfuscator call proxies of ObrivexZhouQiConvertHelp: each member is the plain call it hides.
    /// </summary>
    internal static class CoreHelpers
    {
        internal static class MathMin { internal static float Invoke(float a, float b) { return Math.Min(a, b); } }
        internal static class MathMax { internal static float Invoke(float a, float b) { return Math.Max(a, b); } }
        internal static class MathFloor { internal static double Invoke(double d) { return Math.Floor(d); } }
        internal static class ObrivexGetTimeStartForZhouQi { internal static uint Invoke(uint time, uint nSecondsPerZhouQi) { return ObrivexZhouQiConvertHelp.ObrivexGetTimeStartForZhouQi(time, nSecondsPerZhouQi); } }

        internal static class NewHistoryList { internal static List<ObrivexHistory> Invoke() { return new List<ObrivexHistory>(); } }
        internal static class NewIntHistoryListDictionary { internal static Dictionary<int, List<ObrivexHistory>> Invoke() { return new Dictionary<int, List<ObrivexHistory>>(); } }
        internal static class NewIntDateCreateHelpDictionary { internal static Dictionary<int, ObrivexFenZhongDateCreateHelpClass> Invoke() { return new Dictionary<int, ObrivexFenZhongDateCreateHelpClass>(); } }
        internal static class NewFenZhongDateCreateHelp { internal static ObrivexFenZhongDateCreateHelpClass Invoke() { return new ObrivexFenZhongDateCreateHelpClass(); } }

        internal static class SetCurrentDate { internal static void Call(ObrivexFenZhongDateCreateHelpClass help, uint time) { help.SetCurrentDate(time); } }
        internal static class GetCurrentDate { internal static uint Call(ObrivexFenZhongDateCreateHelpClass help) { return help.GetCurrentDate(); } }
        internal static class HistoryListAdd { internal static void Call(List<ObrivexHistory> list, ObrivexHistory history) { list.Add(history); } }

        internal static class IntDateCreateHelpDictionaryContainsKey { internal static bool Call(Dictionary<int, ObrivexFenZhongDateCreateHelpClass> dict, int key) { return dict.ContainsKey(key); } }
        internal static class IntHistoryListDictionaryContainsKey { internal static bool Call(Dictionary<int, List<ObrivexHistory>> dict, int key) { return dict.ContainsKey(key); } }
        internal static class StringDateCreateHelpDictionaryContainsKey { internal static bool Call(Dictionary<string, ObrivexFenZhongDateCreateHelpClass> dict, string key) { return dict.ContainsKey(key); } }
        internal static class StringHistoryListDictionaryContainsKey { internal static bool Call(Dictionary<string, List<ObrivexHistory>> dict, string key) { return dict.ContainsKey(key); } }

        internal static class IntDateCreateHelpDictionaryAdd { internal static void Call(Dictionary<int, ObrivexFenZhongDateCreateHelpClass> dict, int key, ObrivexFenZhongDateCreateHelpClass value) { dict.Add(key, value); } }
        internal static class IntHistoryListDictionaryAdd { internal static void Call(Dictionary<int, List<ObrivexHistory>> dict, int key, List<ObrivexHistory> value) { dict.Add(key, value); } }
        internal static class StringDateCreateHelpDictionaryAdd { internal static void Call(Dictionary<string, ObrivexFenZhongDateCreateHelpClass> dict, string key, ObrivexFenZhongDateCreateHelpClass value) { dict.Add(key, value); } }
        internal static class StringHistoryListDictionaryAdd { internal static void Call(Dictionary<string, List<ObrivexHistory>> dict, string key, List<ObrivexHistory> value) { dict.Add(key, value); } }

        internal static class IntDateCreateHelpDictionaryItem { internal static ObrivexFenZhongDateCreateHelpClass Call(Dictionary<int, ObrivexFenZhongDateCreateHelpClass> dict, int key) { return dict[key]; } }
        internal static class IntHistoryListDictionaryItem { internal static List<ObrivexHistory> Call(Dictionary<int, List<ObrivexHistory>> dict, int key) { return dict[key]; } }
        internal static class StringDateCreateHelpDictionaryItem { internal static ObrivexFenZhongDateCreateHelpClass Call(Dictionary<string, ObrivexFenZhongDateCreateHelpClass> dict, string key) { return dict[key]; } }
        internal static class StringHistoryListDictionaryItem { internal static List<ObrivexHistory> Call(Dictionary<string, List<ObrivexHistory>> dict, string key) { return dict[key]; } }

        internal static class ConsoleWriteLine { internal static void Invoke(string text) { Console.WriteLine(text); } }
        internal static class ExceptionToString { internal static string Call(Exception e) { return e.ToString(); } }

        internal static class GetWeekStart { internal static uint Invoke(uint time) { return ObrivexZhouQiConvertHelp.GetWeekStart(time); } }
        internal static class GetWeek2Start { internal static uint Invoke(uint time) { return ObrivexZhouQiConvertHelp.GetWeek2Start(time); } }
        internal static class GetTimeMonthStartTime { internal static uint Invoke(uint time) { return ObrivexZhouQiConvertHelp.GetTimeMonthStartTime(time); } }
        internal static class GetTimeMonth2StartTime { internal static uint Invoke(uint time) { return ObrivexZhouQiConvertHelp.GetTimeMonth2StartTime(time); } }
        internal static class GetTimeMonth3StartTime { internal static uint Invoke(uint time) { return ObrivexZhouQiConvertHelp.GetTimeMonth3StartTime(time); } }
        internal static class ConvertTimeToDateTime { internal static DateTime Invoke(uint time) { return ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time); } }
        internal static class ConvertDateTimeToTime { internal static uint Invoke(DateTime dateTime) { return ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(dateTime); } }

        internal static class DateTimeYear { internal static int Invoke(ref DateTime dateTime) { return dateTime.Year; } }
        internal static class DateTimeMonth { internal static int Invoke(ref DateTime dateTime) { return dateTime.Month; } }
        internal static class DateTimeAddSeconds { internal static DateTime Invoke(ref DateTime dateTime, double seconds) { return dateTime.AddSeconds(seconds); } }
        internal static class DateTimeToLocalTime { internal static DateTime Invoke(ref DateTime dateTime) { return dateTime.ToLocalTime(); } }
        internal static class DateTimeSubtract { internal static TimeSpan Invoke(DateTime a, DateTime b) { return a - b; } }
        internal static class TimeSpanTotalSeconds { internal static double Invoke(ref TimeSpan timeSpan) { return timeSpan.TotalSeconds; } }
    }
}
