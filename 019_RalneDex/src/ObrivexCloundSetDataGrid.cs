namespace RalneDex
{
    public class ObrivexCloundSetDataGrid
    {
    }
}
