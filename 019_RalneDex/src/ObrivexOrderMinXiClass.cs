namespace RalneDex
{
    public class ObrivexOrderMinXiClass
    {
    }
}
