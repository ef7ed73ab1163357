/*
 * Static factories for Promise<T> that wrap a value, promise or thenable, build a rejected
 * promise, and combine several promises with All and Race. Each combinator returns a new promise
 * whose executor subscribes to every input through Then and settles the outer promise from those
 * callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bellero {
    public static class Promise {
        public static Promise<T> Resolve<T>(T result) {
            return new Promise<T>((resolve, reject) => resolve(result));
        }

        public static Promise<T> Resolve<T>(Promise<T> promise) {
            // Returns the same instance rather than wrapping it.
            return promise;
        }

        public static Promise<T> Resolve<T>(IThenable<T> thenable) {
            return new Promise<T>(thenable);
        }

        public static Promise<T> Reject<T>(Exception reason) {
            return new Promise<T>((resolve, reject) => reject(reason));
        }

        public static Promise<IEnumerable<T>> All<T>(IEnumerable<Promise<T>> promises) {
            if (promises == null) {
                throw new ArgumentNullException("promises");
            }

            return new Promise<IEnumerable<T>>((resolve, reject) => {
                int total = promises.Count(), done = 0;
                T[] results = new T[total];
                // An empty input resolves at once with an empty array, because no callback would
                // ever fire.
                if (total == 0) {
                    resolve(results);
                }
                int i = 0;
                foreach (Promise<T> promise in promises) {
                    // Copying the counter per iteration lets each callback fill the slot matching
                    // input order, e.g. the second promise writes results[1] whichever input
                    // settles first.
                    int index = i++;
                    promise.Then<T>(result => {
                        results[index] = result;
                        // Resolves only when done reaches total, after every input has fulfilled.
                        if (++done == total) {
                            resolve(results);
                        }
                        return default(T);
                    }, reason => {
                        // Any single rejection is passed straight to the outer reject.
                        reject(reason);
                        return default(T);
                    });
                }
            });
        }

        public static Promise<IEnumerable<T>> All<T>(params Promise<T>[] promises) {
            if (promises == null) {
                throw new ArgumentNullException("promises");
            }

            // The null check above keeps AsEnumerable from being called on null.
            return All(promises.AsEnumerable());
        }

        public static Promise<T> Race<T>(IEnumerable<Promise<T>> promises) {
            if (promises == null) {
                throw new ArgumentNullException("promises");
            }

            return new Promise<T>((resolve, reject) => {
                // With no inputs, neither resolve nor reject is ever called here.
                foreach (Promise<T> promise in promises) {
                    // Each input forwards its result or reason to the outer resolve or reject.
                    promise.Then<T>(result => {
                        resolve(result);
                        return default(T);
                    }, reason => {
                        reject(reason);
                        return default(T);
                    });
                }
            });
        }

        public static Promise<T> Race<T>(params Promise<T>[] promises) {
            if (promises == null) {
                throw new ArgumentNullException("promises");
            }

            return Race(promises.AsEnumerable());
        }
    }
}
