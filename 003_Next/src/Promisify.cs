using System;
using System.Collections.Generic;
using Bellero;

namespace Next
{
    /// <summary>
    /// Turns a callback request into a promise.
    /// </summary>
    public static class Promisify
    {
        /// <summary>
        /// Sends the request at once; the promise is fulfilled with the list the request hands to
        /// its callback, and rejected when sending it throws.
        /// </summary>
        public static Promise<List<T>> Fetch<T>(Action<Action<List<T>>> request)
        {
            return new Promise<List<T>>((resolve, reject) => request(resolve));
        }
    }
}
