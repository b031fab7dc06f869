namespace RalneDex
{
    public class LogDataGridClass
    {
    }
}
