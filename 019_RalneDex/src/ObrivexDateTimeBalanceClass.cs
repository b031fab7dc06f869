namespace RalneDex
{
    public class ObrivexDateTimeBalanceClass
    {
    }
}
