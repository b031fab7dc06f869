namespace DorbeVel
{
    public static class ClassCompareHelp
    {
        public static uint JqbGetSmallOne(uint a, uint b)
        {
            return a < b ? a : b;
        }
    }
}
