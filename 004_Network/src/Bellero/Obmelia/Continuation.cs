using System;

namespace Bellero.Obmelia
{
    /// <summary>
    /// Continuation whose four callbacks are settable delegates. A callback left unset is skipped
    /// without error.
    /// </summary>
    public sealed class Continuation<T> : IContinuation<T>
    {
        /// <summary>
        /// The interface is implemented explicitly because a class cannot have a method and a
        /// property with the same name. Calls made through IContinuation&lt;T&gt; reach these
        /// methods, which invoke the properties below.
        /// </summary>
        void IContinuation<T>.OnSucceeded(T result)
        {
            if (OnSucceeded != null)
            {
                OnSucceeded(result);
            }
        }

        void IContinuation<T>.OnFailed(Exception exception)
        {
            if (OnFailed != null)
            {
                OnFailed(exception);
            }
        }

        void IContinuation<T>.OnCancelled()
        {
            if (OnCancelled != null)
            {
                OnCancelled();
            }
        }

        void IContinuation<T>.OnDone()
        {
            if (OnDone != null)
            {
                OnDone();
            }
        }

        /// <summary>
        /// Setting this replaces the previous handler, so it holds only one delegate unless the
        /// caller combines several.
        /// </summary>
        public Action<T> OnSucceeded { get; set; }

        public Action<Exception> OnFailed { get; set; }

        public Action OnCancelled { get; set; }

        public Action OnDone { get; set; }
    }
}
