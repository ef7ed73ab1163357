/*
 * Links every live instance of T into a circular, doubly linked ring through Awake and OnDestroy,
 * with First as the entry point. Each new instance is inserted just before First, which makes it
 * the tail. Subclasses must call both base methods to keep the ring intact.
 */
using UnityEngine;

namespace Next
{
    public class SharedMonoBehaviour<T> : MonoBehaviour
        where T : SharedMonoBehaviour<T>
    {
        public static T First { get; private set; }

        public T Previous { get; private set; }

        public T Next { get; private set; }


        /// <summary>
        /// These untyped wrappers let base-class code assign this by casting it to T.
        /// </summary>
        static SharedMonoBehaviour<T> first
        {
            get { return First; }
            set { First = (T)value; }
        }

        SharedMonoBehaviour<T> previous
        {
            get { return Previous; }
            set { Previous = (T)value; }
        }

        SharedMonoBehaviour<T> next
        {
            get { return Next; }
            set { Next = (T)value; }
        }

        protected virtual void Awake()
        {
            if (first == null)
            {
                first = this;
                previous = this;
                next = this;
            }
            else
            {
                next = first;
                previous = first.previous;

                first.previous.next = this;
                first.previous = this;
            }
        }
        protected virtual void OnDestroy()
        {
            if (first == this)
            {
                // When First is removed, its successor becomes First, or null if it was alone. A
                // lone node links to itself, so the two unlink lines below change nothing.
                first = next;

                if (first == this)
                    first = null;
            }

            previous.next = next;
            next.previous = previous;
        }
    }
}
