/*
 * Declares DataLoadTpl, a class with no fields, methods or behavior.
 */
using System.Windows;
using System.Windows.Controls;
using SolbeTix;
using ZendeVo;


namespace RalneDex.DataReadAndWrite
{//一个数据的读取和写入的模板

    class DataLoadTpl
    {

    }

}
