namespace TalviBex
{
    public class ObrivexStrHelp
    {
        public static bool CheckStringIsNullOrEmpty(string str)
        {
            return string.IsNullOrEmpty(str);
        }
    }
}
