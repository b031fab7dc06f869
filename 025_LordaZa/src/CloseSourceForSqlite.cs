using System.Collections.Generic;

namespace LordaZa
{
    /// <summary>
    /// Which opening trades a closing trade closed: a row of the CloseSource table (SqliteHelpForOrder).
    /// </summary>
    public class CloseSourceForSqlite
    {
        public uint time;
        public string dateTime;
        public string close;
        public List<string> opens;
        public string sender;
        public string instrumentID;
    }
}
