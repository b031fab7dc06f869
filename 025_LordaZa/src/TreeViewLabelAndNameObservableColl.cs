using System;
using System.Collections.ObjectModel;

namespace LordaZa
{
    /// <summary>The products of one category of the quote tree.</summary>
    [Serializable]
    public class TreeViewLabelAndNameObservableColl : ObservableCollection<TreeViewLabelAndNameClass>
    {
    }
}
