namespace LordaZa
{
    /// <summary>
    /// One CTP login session (front and session id) of a user: a row of the AccountSub table (SqliteHelpForOrder).
    /// </summary>
    public class AccountSub
    {
        public uint time;
        public string dateTime;
        public string userName;
        public long frontId;
        public long sessionId;
    }
}
