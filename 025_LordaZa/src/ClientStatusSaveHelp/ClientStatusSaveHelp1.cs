using System;
using System.Collections.Generic;

namespace ClientStatusSaveHelp
{
    /// <summary>
    /// The saved layout of the quote grid of one key (RowDefForDataGridStatusManage.xml): its column widths and the
    /// margin of the grid's border.
    /// </summary>
    [Serializable]
    public class ClientStatusSaveHelp1
    {
        public List<int> columnWidth = new List<int>();
        public double GridBorderMargin;
    }
}
