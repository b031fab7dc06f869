using System;
using System.Collections.Generic;

namespace ClientStatusSaveHelp
{
    /// <summary>
    /// The saved layout of the chart canvases of one chart (CanvasClientSave.xml): a value per canvas, copied from chart
    /// to chart as a whole.
    /// </summary>
    [Serializable]
    public class ClientStatusSaveHelp2 : List<double>
    {
    }
}
