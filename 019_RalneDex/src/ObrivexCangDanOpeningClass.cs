namespace RalneDex
{
    public class ObrivexCangDanOpeningClass
    {
    }
}
