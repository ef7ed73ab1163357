/*
 * Adds Action-based Then and Catch overloads on top of Promise<T>.Then. Each one checks its
 * arguments and then chains a single Then call. Fulfilment handlers run a side effect and pass the
 * same value on. Rejection handlers either run a side effect and keep the promise rejected, or map
 * the reason to a value or a promise to recover.
 */
using System;

namespace Bellero {
    public static class PromiseExtensions {
        public static Promise<T> Then<T>(this Promise<T> promise, Action<T> onFulfilled, Action<Exception> onRejected) {
            if (promise == null) {
                throw new ArgumentNullException("promise");
            }

            if (onFulfilled == null) {
                throw new ArgumentNullException("onFulfilled");
            }

            if (onRejected == null) {
                throw new ArgumentNullException("onRejected");
            }

            return promise.Then<T>(result => {
                onFulfilled(result);
                // Returning result keeps the fulfilled value unchanged for the next link.
                return result;
            }, reason => {
                onRejected(reason);
                // Returning a rejected promise with the same reason keeps the chain rejected, so
                // later Catch handlers still see it.
                return Promise.Reject<T>(reason);
            });
        }

        public static Promise<T> Then<T>(this Promise<T> promise, Action<T> onFulfilled) {
            if (promise == null) {
                throw new ArgumentNullException("promise");
            }

            if (onFulfilled == null) {
                throw new ArgumentNullException("onFulfilled");
            }

            return promise.Then<T>(result => {
                onFulfilled(result);
                return result;
            });
        }

        public static Promise<T> Catch<T>(this Promise<T> promise, Action<Exception> onRejected) {
            if (promise == null) {
                throw new ArgumentNullException("promise");
            }

            if (onRejected == null) {
                throw new ArgumentNullException("onRejected");
            }

            // Fulfilled values pass through untouched; only the rejection path runs the handler.
            return promise.Then<T>(result => result, reason => {
                onRejected(reason);
                return Promise.Reject<T>(reason);
            });
        }

        public static Promise<T> Catch<T>(this Promise<T> promise, Func<Exception, Promise<T>> onRejected) {
            if (promise == null) {
                throw new ArgumentNullException("promise");
            }

            if (onRejected == null) {
                throw new ArgumentNullException("onRejected");
            }

            // The handler's promise replaces the rejected one, so it can recover or reject again.
            return promise.Then<T>(result => result, onRejected);
        }

        public static Promise<T> Catch<T>(this Promise<T> promise, Func<Exception, T> onRejected) {
            if (promise == null) {
                throw new ArgumentNullException("promise");
            }

            if (onRejected == null) {
                throw new ArgumentNullException("onRejected");
            }

            // The handler's value becomes the fulfilled result, turning a rejection into success.
            return promise.Then<T>(result => result, onRejected);
        }
    }
}
