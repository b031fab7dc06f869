/*
 * Holds quote rows of the JqbQiHuoObservableClass type in a collection that raises change events
 * when items are added or removed.
 */
using System.Collections.ObjectModel;

namespace ObservableClass
{
    public class JqbGridViewObservableCollectionForQihuo : ObservableCollection<JqbQiHuoObservableClass>
    {
    }
   
}
