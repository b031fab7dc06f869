namespace TalviBex
{
    public class ObrivexHelpForString
    {
        /// <summary>
        /// The text as the log may show it: its first character, the rest masked.
        /// </summary>
        public static string ProceeForSHow(string str)
        {
            return str.Substring(0, 1) + new string('*', str.Length - 1);
        }
    }
}
