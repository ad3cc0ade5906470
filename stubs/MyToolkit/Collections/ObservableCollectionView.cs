// Stand-in for MyToolkit: MyToolkit.Collections.ObservableCollectionView<T>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace MyToolkit.Collections
{
    /// <summary>
    /// A read-only, filtered and ordered list over Items. It is rebuilt on Refresh(), when Filter,
    /// Order or Ascending change, and when Items changes while both IsTracking and
    /// TrackCollectionChanges are true (turning either back on rebuilds it once). Each rebuild
    /// raises a Reset.
    /// </summary>
    public class ObservableCollectionView<T> : IList<T>, IList, INotifyCollectionChanged, IDisposable
    {
        private readonly List<T> view = new List<T>();
        private Func<T, bool> filter;
        private Func<T, object> order;
        private bool ascending = true;
        private bool isTracking = true;
        private bool trackCollectionChanges = true;
        private bool isDisposed;

        public ObservableCollectionView()
            : this(new ObservableCollection<T>())
        {
        }

        /// <summary>
        /// An ObservableCollection is used as Items itself; any other list is copied into a new one.
        /// </summary>
        public ObservableCollectionView(IList<T> items)
        {
            Items = items as ObservableCollection<T> ?? new ObservableCollection<T>(items);
            Items.CollectionChanged += OnItemsCollectionChanged;
            Rebuild();
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public ObservableCollection<T> Items { get; private set; }

        /// <summary>
        /// Items for which it returns false are left out; null keeps every item.
        /// </summary>
        public Func<T, bool> Filter
        {
            get { return filter; }
            set
            {
                filter = value;
                Refresh();
            }
        }

        /// <summary>
        /// The sort key; null keeps the order of Items.
        /// </summary>
        public Func<T, object> Order
        {
            get { return order; }
            set
            {
                order = value;
                Refresh();
            }
        }

        public bool Ascending
        {
            get { return ascending; }
            set
            {
                ascending = value;
                Refresh();
            }
        }

        public bool IsTracking
        {
            get { return isTracking; }
            set
            {
                isTracking = value;
                if (IsFollowingItems)
                {
                    Refresh();
                }
            }
        }

        public bool TrackCollectionChanges
        {
            get { return trackCollectionChanges; }
            set
            {
                trackCollectionChanges = value;
                if (IsFollowingItems)
                {
                    Refresh();
                }
            }
        }

        public int Count
        {
            get { return view.Count; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        public T this[int index]
        {
            get { return view[index]; }
            set { throw ReadOnly(); }
        }

        private bool IsFollowingItems
        {
            get { return isTracking && trackCollectionChanges && !isDisposed; }
        }

        public void Refresh()
        {
            Rebuild();
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Stops following Items.
        /// </summary>
        public void Dispose()
        {
            if (!isDisposed)
            {
                isDisposed = true;
                Items.CollectionChanged -= OnItemsCollectionChanged;
            }
        }

        public int IndexOf(T item)
        {
            return view.IndexOf(item);
        }

        public bool Contains(T item)
        {
            return view.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            view.CopyTo(array, arrayIndex);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return view.GetEnumerator();
        }

        void ICollection<T>.Add(T item)
        {
            throw ReadOnly();
        }

        void ICollection<T>.Clear()
        {
            throw ReadOnly();
        }

        bool ICollection<T>.Remove(T item)
        {
            throw ReadOnly();
        }

        void IList<T>.Insert(int index, T item)
        {
            throw ReadOnly();
        }

        void IList<T>.RemoveAt(int index)
        {
            throw ReadOnly();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        // The non-generic IList lets WPF bind to the view as an indexed list.
        bool IList.IsFixedSize
        {
            get { return false; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return view; }
        }

        object IList.this[int index]
        {
            get { return view[index]; }
            set { throw ReadOnly(); }
        }

        int IList.Add(object value)
        {
            throw ReadOnly();
        }

        void IList.Clear()
        {
            throw ReadOnly();
        }

        bool IList.Contains(object value)
        {
            return ((IList)view).Contains(value);
        }

        int IList.IndexOf(object value)
        {
            return ((IList)view).IndexOf(value);
        }

        void IList.Insert(int index, object value)
        {
            throw ReadOnly();
        }

        void IList.Remove(object value)
        {
            throw ReadOnly();
        }

        void IList.RemoveAt(int index)
        {
            throw ReadOnly();
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)view).CopyTo(array, index);
        }

        private void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsFollowingItems)
            {
                Refresh();
            }
        }

        private void Rebuild()
        {
            IEnumerable<T> items = Items;
            if (filter != null)
            {
                items = items.Where(filter);
            }

            if (order != null)
            {
                items = ascending ? items.OrderBy(order) : items.OrderByDescending(order);
            }

            var result = items.ToList();
            view.Clear();
            view.AddRange(result);
        }

        private static NotSupportedException ReadOnly()
        {
            return new NotSupportedException("The view is read-only; change Items instead.");
        }
    }
}
