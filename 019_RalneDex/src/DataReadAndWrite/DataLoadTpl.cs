using System.Windows;
using System.Windows.Controls;
using ReportToMoXing;
using ObrivexDataStruct.DataShow;
using SolbeTix;
using ObrivexDataStruct;
using ZendeVo;


namespace RalneDex.DataReadAndWrite
{//一个数据的读取和写入的模板

    /// <summary>
    /// Empty template class with no members.
    /// </summary>
    class DataLoadTpl
    {

    }

}
