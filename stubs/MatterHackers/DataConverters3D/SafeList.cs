// Stand-in for MatterHackers.DataConverters3D.SafeList (outside library, not served by any
// registry): a list that can be enumerated while it changes and tells when it has changed.
using System;
using System.Collections;
using System.Collections.Generic;

namespace MatterHackers.DataConverters3D
{
    public class SafeList<T> : IEnumerable<T>
    {
        private readonly List<T> items = new List<T>();
        private readonly object locker = new object();

        public event EventHandler ItemsModified;

        public int Count
        {
            get { lock (locker) return items.Count; }
        }

        public void Add(T item)
        {
            lock (locker) items.Add(item);
            ItemsModified?.Invoke(this, EventArgs.Empty);
        }

        public bool Remove(T item)
        {
            bool removed;
            lock (locker) removed = items.Remove(item);
            if (removed)
            {
                ItemsModified?.Invoke(this, EventArgs.Empty);
            }
            return removed;
        }

        public void Clear()
        {
            lock (locker) items.Clear();
            ItemsModified?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Changes the list in one step (the action gets the list itself), raising ItemsModified once.
        /// </summary>
        public void Modify(Action<List<T>> action)
        {
            lock (locker) action(items);
            ItemsModified?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Puts the items in another order. The items stay the same, so ItemsModified is not raised.
        /// </summary>
        public void Sort(Comparison<T> comparison)
        {
            lock (locker) items.Sort(comparison);
        }

        /// <summary>
        /// Enumerates a copy, so the list may change meanwhile.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            List<T> copy;
            lock (locker) copy = new List<T>(items);
            return copy.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
