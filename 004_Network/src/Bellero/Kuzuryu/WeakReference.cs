namespace Bellero.Kuzuryu
{
    /// <summary>
    /// A weak reference of a given type: IsAlive while its target lives (a destroyed Unity object
    /// counts as dead).
    /// </summary>
    public class WeakReference<T> where T : class
    {
        private readonly System.WeakReference reference;

        public WeakReference(T target)
        {
            reference = new System.WeakReference(target);
        }

        public bool IsAlive
        {
            get { return reference.Target != null && !Utils.Methods.IsDestroyedObject(reference.Target); }
        }

        public T Target
        {
            get { return reference.Target as T; }
            set { reference.Target = value; }
        }
    }
}
