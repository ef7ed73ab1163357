/*
 * Makes an IDisposable from an Action. Empty wraps null, so disposing it does nothing.
 */
using System;

namespace Bellero.Kuzuryu.Disposables
{
    public static class Disposable
    {
        private static readonly IDisposable empty = Create(null);

        public static IDisposable Empty
        {
            get { return empty; }
        }

        public static IDisposable Create(Action dispose)
        {
            return new AnonymousDisposable(dispose);
        }

        private sealed class AnonymousDisposable : IDisposable
        {
            private Action dispose;

            public AnonymousDisposable(Action dispose)
            {
                this.dispose = dispose;
            }

            public void Dispose()
            {
                // The action runs once, and clearing it makes later Dispose calls do nothing. If
                // the action throws, the field is not cleared, so a later Dispose runs it again.
                if (dispose != null)
                {
                    dispose();
                    dispose = null;
                }
            }
        }
    }
}
