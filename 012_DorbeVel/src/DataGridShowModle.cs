/*
 * Labels for the choices of how many rows the data grid shows.
 */
namespace DorbeVel
{
    /// <summary>
    /// 显示的datagrid的模型数据
    /// </summary>
   public class DataGridShowModle
    {
        public const string startAndEnd1000 = "只显示头尾分别1K条";
        public const string all = "全部";
    }
}
