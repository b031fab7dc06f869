/*
 * Pairs a list of keys with an ObservableCollection of values kept at matching indexes, so the key
 * at position i belongs to the value at position i and anything bound to the collection sees each
 * add, insert, replace or remove. Every lookup is a linear Contains or IndexOf scan over the key
 * list. The pairing holds only while changes go through these methods, since both lists are public
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace LordaZa
{
    public class ObrivexObserDictHelp<T, V>
    {
        public List<T> key;
        public ObservableCollection<V> observableCollection;
        public ObrivexObserDictHelp()
        {
            key = new List<T>();
            observableCollection = new ObservableCollection<V>();
        }


        public bool Contains(T t)
        {
            return key.Contains(t) ? true : false;
        }
        /// <summary>
        /// A key already present is ignored together with its value; otherwise the pair is appended
        /// to the end of both lists.
        /// </summary>
        public void Add(T t, V v)
        {
            if (!key.Contains(t))
            {
                key.Add(t);
                observableCollection.Add(v);
            }
        }
        /// <summary>
        /// The index must lie between 0 and the key count; List.Insert throws before the collection
        /// is touched when it does not.
        /// </summary>
        public void Insert(int index, T t, V v)
        {
            if (!key.Contains(t))
            {
                key.Insert(index, t);
                observableCollection.Insert(index, v);
            }

        }
        public void Update(T t, V v)
        {
            if (key.Contains(t))
            {
                int index = key.IndexOf(t);
                if (observableCollection.Count > index)
                {
                    observableCollection[index] = v;
                }
            }
        }
        public void AddOrUpdate(T t, V v)
        {
            if (!key.Contains(t))
            {
                Add(t, v);
            }
            else
            {
                Update(t, v);
            }

        }
        public void InsertOrUpdate(int index, T t, V v)
        {
            if (!key.Contains(t))
            {
                Insert(index, t, v);
            }
            else
            {
                Update(t, v);
            }
        }
        /// <summary>
        /// When the key is absent, v keeps whatever the caller passed in, which then acts as the
        /// default.
        /// </summary>
        public void GetValue(T t, ref V v)
        {
            if (key.Contains(t))
            {
                int index = key.IndexOf(t);
                if (observableCollection.Count > index)
                {
                    v = observableCollection[index];
                }
            }

        }
        public void Remove(T t)
        {
            if (key.Contains(t))
            {
                int index = key.IndexOf(t);
                if (observableCollection.Count > index)
                {
                    key.RemoveAt(index);
                    observableCollection.RemoveAt(index);
                }

            }
        }
        public void Clear()
        {
            observableCollection.Clear();
            key.Clear();
        }
    }
}
