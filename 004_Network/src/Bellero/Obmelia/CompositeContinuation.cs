/*
 * Continuation that passes each callback on to every member it holds, in the order the members
 * were added. It also works as a mutable list of those members through ICollection.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Bellero.Obmelia
{
    public sealed class CompositeContinuation<T> : ICollection<IContinuation<T>>, IContinuation<T>
    {
        private readonly List<IContinuation<T>> items = new List<IContinuation<T>>();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)items).GetEnumerator();
        }

        public void OnSucceeded(T result)
        {
            // Members are called one after another, so if one throws, the members after it do not
            // get the call. Used with ContinuationExtensions.Success, every member gets
            // OnSucceeded before any member gets OnDone, because the two are fanned out
            // separately.
            items.ForEach(x => x.OnSucceeded(result));
        }

        public void OnFailed(Exception exception)
        {
            items.ForEach(x => x.OnFailed(exception));
        }

        public void OnCancelled()
        {
            items.ForEach(x => x.OnCancelled());
        }

        /// <summary>
        /// OnDone is forwarded on its own and does not trigger any outcome callback.
        /// </summary>
        public void OnDone()
        {
            items.ForEach(x => x.OnDone());
        }

        public int Count
        {
            get { return items.Count; }
        }

        public bool IsReadOnly
        {
            get { return ((ICollection<IContinuation<T>>)items).IsReadOnly; }
        }

        public void Add(IContinuation<T> item)
        {
            items.Add(item);
        }

        public void Clear()
        {
            items.Clear();
        }

        public bool Contains(IContinuation<T> item)
        {
            return items.Contains(item);
        }

        public void CopyTo(IContinuation<T>[] array, int arrayIndex)
        {
            items.CopyTo(array, arrayIndex);
        }

        public bool Remove(IContinuation<T> item)
        {
            return items.Remove(item);
        }

        public IEnumerator<IContinuation<T>> GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
