using System.Collections.Generic;

namespace LordaZa
{
    /// <summary>
    /// The contracts traded from the order panel in this run, each once, in the order first traded.
    /// </summary>
    public class StrListJqbModelByQiHuoPinZhong
    {
        public static List<string> strList = new List<string>();

        public static void ForAdd1(string heYueId)
        {
            lock (strList)
            {
                if (!strList.Contains(heYueId))
                {
                    strList.Add(heYueId);
                }
            }
        }
    }
}
