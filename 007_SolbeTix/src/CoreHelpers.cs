using System;
using System.Collections.Generic;

namespace SolbeTix
{
    /// <summary>
    /// Obfuscator call proxies of ObrivexZhouQiConvertHelp: each member is the plain call it hides.
    /// </summary>
    internal static class CoreHelpers
    {
        internal static class SupportHelper01 { internal static float Invoke(float a, float b) { return Math.Min(a, b); } }
        internal static class SupportHelper29 { internal static float Invoke(float a, float b) { return Math.Max(a, b); } }
        internal static class SupportHelper10 { internal static double Invoke(double d) { return Math.Floor(d); } }
        internal static class SupportHelper34 { internal static uint Invoke(uint time, uint nSecondsPerZhouQi) { return ObrivexZhouQiConvertHelp.ObrivexGetTimeStartForZhouQi(time, nSecondsPerZhouQi); } }

        internal static class SupportHelper17 { internal static List<ObrivexHistory> Invoke() { return new List<ObrivexHistory>(); } }
        internal static class SupportHelper19 { internal static Dictionary<int, List<ObrivexHistory>> Invoke() { return new Dictionary<int, List<ObrivexHistory>>(); } }
        internal static class SupportHelper55 { internal static Dictionary<int, ObrivexFenZhongDateCreateHelpClass> Invoke() { return new Dictionary<int, ObrivexFenZhongDateCreateHelpClass>(); } }
        internal static class SupportHelper09 { internal static ObrivexFenZhongDateCreateHelpClass Invoke() { return new ObrivexFenZhongDateCreateHelpClass(); } }

        internal static class SupportHelper22 { internal static void Call(ObrivexFenZhongDateCreateHelpClass help, uint time) { help.SetCurrentDate(time); } }
        internal static class SupportHelper38 { internal static uint Call(ObrivexFenZhongDateCreateHelpClass help) { return help.GetCurrentDate(); } }
        internal static class SupportHelper42 { internal static void Call(List<ObrivexHistory> list, ObrivexHistory history) { list.Add(history); } }

        internal static class SupportHelper52 { internal static bool Call(Dictionary<int, ObrivexFenZhongDateCreateHelpClass> dict, int key) { return dict.ContainsKey(key); } }
        internal static class SupportHelper53 { internal static bool Call(Dictionary<int, List<ObrivexHistory>> dict, int key) { return dict.ContainsKey(key); } }
        internal static class SupportHelper13 { internal static bool Call(Dictionary<string, ObrivexFenZhongDateCreateHelpClass> dict, string key) { return dict.ContainsKey(key); } }
        internal static class SupportHelper45 { internal static bool Call(Dictionary<string, List<ObrivexHistory>> dict, string key) { return dict.ContainsKey(key); } }

        internal static class Sentinel04 { internal static void Call(Dictionary<int, ObrivexFenZhongDateCreateHelpClass> dict, int key, ObrivexFenZhongDateCreateHelpClass value) { dict.Add(key, value); } }
        internal static class SupportHelper23 { internal static void Call(Dictionary<int, List<ObrivexHistory>> dict, int key, List<ObrivexHistory> value) { dict.Add(key, value); } }
        internal static class SupportHelper21 { internal static void Call(Dictionary<string, ObrivexFenZhongDateCreateHelpClass> dict, string key, ObrivexFenZhongDateCreateHelpClass value) { dict.Add(key, value); } }
        internal static class Sentinel03 { internal static void Call(Dictionary<string, List<ObrivexHistory>> dict, string key, List<ObrivexHistory> value) { dict.Add(key, value); } }

        internal static class SupportHelper70 { internal static ObrivexFenZhongDateCreateHelpClass Call(Dictionary<int, ObrivexFenZhongDateCreateHelpClass> dict, int key) { return dict[key]; } }
        internal static class SupportHelper73 { internal static List<ObrivexHistory> Call(Dictionary<int, List<ObrivexHistory>> dict, int key) { return dict[key]; } }
        internal static class SupportHelper54 { internal static ObrivexFenZhongDateCreateHelpClass Call(Dictionary<string, ObrivexFenZhongDateCreateHelpClass> dict, string key) { return dict[key]; } }
        internal static class SupportHelper62 { internal static List<ObrivexHistory> Call(Dictionary<string, List<ObrivexHistory>> dict, string key) { return dict[key]; } }

        internal static class SupportHelper43 { internal static void Invoke(string text) { Console.WriteLine(text); } }
        internal static class StringNullGuard { internal static string Call(Exception e) { return e.ToString(); } }

        internal static class Sentinel14 { internal static uint Invoke(uint time) { return ObrivexZhouQiConvertHelp.GetWeekStart(time); } }
        internal static class SupportHelper07 { internal static uint Invoke(uint time) { return ObrivexZhouQiConvertHelp.GetWeek2Start(time); } }
        internal static class SupportHelper04 { internal static uint Invoke(uint time) { return ObrivexZhouQiConvertHelp.GetTimeMonthStartTime(time); } }
        internal static class SupportHelper64 { internal static uint Invoke(uint time) { return ObrivexZhouQiConvertHelp.GetTimeMonth2StartTime(time); } }
        internal static class SupportHelper03 { internal static uint Invoke(uint time) { return ObrivexZhouQiConvertHelp.GetTimeMonth3StartTime(time); } }
        internal static class SupportHelper46 { internal static DateTime Invoke(uint time) { return ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time); } }
        internal static class SupportHelper49 { internal static uint Invoke(DateTime dateTime) { return ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(dateTime); } }

        internal static class Sentinel12 { internal static int Invoke(ref DateTime dateTime) { return dateTime.Year; } }
        internal static class SupportHelper31 { internal static int Invoke(ref DateTime dateTime) { return dateTime.Month; } }
        internal static class SupportHelper30 { internal static DateTime Invoke(ref DateTime dateTime, double seconds) { return dateTime.AddSeconds(seconds); } }
        internal static class SupportHelper25 { internal static DateTime Invoke(ref DateTime dateTime) { return dateTime.ToLocalTime(); } }
        internal static class SupportHelper56 { internal static TimeSpan Invoke(DateTime a, DateTime b) { return a - b; } }
        internal static class SupportHelper16 { internal static double Invoke(ref TimeSpan timeSpan) { return timeSpan.TotalSeconds; } }
    }
}
