/*
 * Holds report rows in a collection that raises change events when items are added or removed.
 */
using System.Collections.ObjectModel;

namespace ObservableClass
{
    public class JqbGridViewObservableCollection : ObservableCollection<JqbReportObservableClass>
    {
    }
}
