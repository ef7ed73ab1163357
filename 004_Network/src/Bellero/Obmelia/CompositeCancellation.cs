/*
 * Cancellation made of other cancellations that reports a request only when every member reports
 * one. It also works as a mutable list of those members through ICollection.
 */
using System.Collections;
using System.Collections.Generic;

namespace Bellero.Obmelia
{
    public sealed class CompositeCancellation : ICollection<ICancellation>, ICancellation
    {
        private readonly List<ICancellation> items = new List<ICancellation>();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)items).GetEnumerator();
        }

        public bool IsCancellationRequested
        {
            get
            {
                // An empty composite counts as cancelled. Example: with two members where only one
                // is requested, TrueForAll returns false. With both requested it returns true.
                return items.Count <= 0 || items.TrueForAll(x => x.IsCancellationRequested);
            }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public bool IsReadOnly
        {
            // The check is forwarded to List<T>, whose ICollection<T>.IsReadOnly is false, so
            // members can always be added and removed.
            get { return ((ICollection<ICancellation>)items).IsReadOnly; }
        }

        /// <summary>
        /// Members are not checked for duplicates or null, and the order of Add is kept.
        /// </summary>
        public void Add(ICancellation item)
        {
            items.Add(item);
        }

        public void Clear()
        {
            items.Clear();
        }

        public bool Contains(ICancellation item)
        {
            return items.Contains(item);
        }

        public void CopyTo(ICancellation[] array, int arrayIndex)
        {
            items.CopyTo(array, arrayIndex);
        }

        public bool Remove(ICancellation item)
        {
            return items.Remove(item);
        }

        public IEnumerator<ICancellation> GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
