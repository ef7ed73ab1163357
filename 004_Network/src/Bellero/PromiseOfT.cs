/*
 * Promise chaining works like this: each Then builds a new Promise<U> whose executor subscribes to
 * this promise. When this one settles, the matching handler runs, and an adapter chosen by the
 * handler's return type settles the new promise. A plain value is resolved, while a returned
 * Promise or IThenable is subscribed to and followed. Handlers run synchronously, in the order
 * they were added, on whatever call settles the promise.
 */
using System;
using System.Collections.Generic;

namespace Bellero {
    /// <summary>
    /// A result that settles once, as fulfilled with a value or rejected with an exception. The
    /// executor runs at once; handlers given to Then run when it settles (at once if it already
    /// has), and an exception thrown by the executor or a handler rejects the promise it feeds.
    /// A handler that returns a promise is followed, so the chain settles with that promise.
    /// </summary>
    public sealed class Promise<T> : IThenable<T> {
        private PromiseStatus state = PromiseStatus.Pending;
        private T result;
        private Exception reason;
        /// <summary>
        /// Handlers waiting while the promise is pending; emptied when it settles.
        /// </summary>
        private readonly List<Action> handlers = new List<Action>();

        public Promise(Action<Action<T>, Action<Exception>> executor) {
            try {
                // Settle ignores later calls, so an executor that fulfils and then throws stays
                // fulfilled.
                executor(Fulfill, Reject);
            } catch (Exception exception) {
                Reject(exception);
            }
        }

        /// <summary>
        /// Adapts an IThenable by giving it callbacks that forward to this promise's resolve and
        /// reject; the values those callbacks return are not used.
        /// </summary>
        public Promise(IThenable<T> thenable) : this((resolve, reject) => thenable.Then<T>(result => {
            resolve(result);
            return result;
        }, reason => {
            reject(reason);
            return default(T);
        })) {
        }

        public PromiseStatus State {
            get { return state; }
        }

        private void Fulfill(T value) {
            Settle(PromiseStatus.Fulfilled, value, null);
        }

        private void Reject(Exception exception) {
            Settle(PromiseStatus.Rejected, default(T), exception);
        }

        private void Settle(PromiseStatus status, T value, Exception exception) {
            // Only the first call settles; later ones are ignored.
            if (state != PromiseStatus.Pending) {
                return;
            }
            state = status;
            result = value;
            reason = exception;
            // The copy and clear happen before any handler runs, so each queued handler runs once.
            // A handler that subscribes during the loop runs at once, since state is no longer
            // Pending.
            Action[] waiting = handlers.ToArray();
            handlers.Clear();
            foreach (Action handler in waiting) {
                handler();
            }
        }

        private void Subscribe(Action<T> onFulfilled, Action<Exception> onRejected) {
            Action handler = () => {
                if (state == PromiseStatus.Fulfilled) {
                    onFulfilled(result);
                } else {
                    onRejected(reason);
                }
            };
            // Once settled, a new subscriber runs immediately instead of being queued.
            if (state == PromiseStatus.Pending) {
                handlers.Add(handler);
            } else {
                handler();
            }
        }

        private Promise<U> Chain<U>(Action<T, Action<U>, Action<Exception>> onFulfilled, Action<Exception, Action<U>, Action<Exception>> onRejected) {
            // A handler that throws rejects the chained promise through the catch below.
            return new Promise<U>((resolve, reject) => Subscribe(value => {
                try {
                    onFulfilled(value, resolve, reject);
                } catch (Exception exception) {
                    reject(exception);
                }
            }, exception => {
                try {
                    if (onRejected == null) {
                        // No handler: the rejection passes on unchanged.
                        reject(exception);
                    } else {
                        onRejected(exception, resolve, reject);
                    }
                } catch (Exception thrown) {
                    reject(thrown);
                }
            }));
        }

        private static Action<TIn, Action<U>, Action<Exception>> ToValue<TIn, U>(Func<TIn, U> handler) {
            if (handler == null) {
                return null;
            }
            // Example: Then(x => x + 1) on a promise fulfilled with 2 gives a promise fulfilled
            // with 3.
            return (value, resolve, reject) => resolve(handler(value));
        }

        private static Action<TIn, Action<U>, Action<Exception>> ToPromise<TIn, U>(Func<TIn, Promise<U>> handler) {
            if (handler == null) {
                return null;
            }
            // The chained promise settles as the returned promise does. A handler that returns
            // null throws here, and Chain turns that into a rejection.
            return (value, resolve, reject) => handler(value).Subscribe(resolve, reject);
        }

        private static Action<TIn, Action<U>, Action<Exception>> ToThenable<TIn, U>(Func<TIn, IThenable<U>> handler) {
            if (handler == null) {
                return null;
            }
            // The returned IThenable is wrapped in a Promise<U> by the adapting constructor, then
            // followed like a promise.
            return (value, resolve, reject) => new Promise<U>(handler(value)).Subscribe(resolve, reject);
        }

        public Promise<U> Then<U>(Func<T, Promise<U>> onFulfilled, Func<Exception, Promise<U>> onRejected) {
            return Chain(ToPromise(onFulfilled), ToPromise(onRejected));
        }

        public Promise<U> Then<U>(Func<T, Promise<U>> onFulfilled, Func<Exception, U> onRejected = null) {
            return Chain(ToPromise(onFulfilled), ToValue(onRejected));
        }

        public Promise<U> Then<U>(Func<T, U> onFulfilled, Func<Exception, Promise<U>> onRejected) {
            return Chain(ToValue(onFulfilled), ToPromise(onRejected));
        }

        /// <summary>
        /// Without onRejected, a rejection passes through to the chained promise unchanged.
        /// </summary>
        public Promise<U> Then<U>(Func<T, U> onFulfilled, Func<Exception, U> onRejected = null) {
            return Chain(ToValue(onFulfilled), ToValue(onRejected));
        }

        /// <summary>
        /// The interface forms accept IThenable handlers and return the same Promise&lt;U&gt;,
        /// typed as IThenable&lt;U&gt;.
        /// </summary>
        IThenable<U> IThenable<T>.Then<U>(Func<T, IThenable<U>> onFulfilled, Func<Exception, IThenable<U>> onRejected) {
            return Chain(ToThenable(onFulfilled), ToThenable(onRejected));
        }

        IThenable<U> IThenable<T>.Then<U>(Func<T, IThenable<U>> onFulfilled, Func<Exception, U> onRejected) {
            return Chain(ToThenable(onFulfilled), ToValue(onRejected));
        }

        IThenable<U> IThenable<T>.Then<U>(Func<T, U> onFulfilled, Func<Exception, IThenable<U>> onRejected) {
            return Chain(ToValue(onFulfilled), ToThenable(onRejected));
        }

        IThenable<U> IThenable<T>.Then<U>(Func<T, U> onFulfilled, Func<Exception, U> onRejected) {
            return Chain(ToValue(onFulfilled), ToValue(onRejected));
        }
    }
}
