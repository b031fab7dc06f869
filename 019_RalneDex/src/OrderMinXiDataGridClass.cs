namespace RalneDex
{
    public class OrderMinXiDataGridClass
    {
    }
}
