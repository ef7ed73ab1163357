/*
 * Ways to finish a continuation with one outcome and then OnDone.
 */
using System;

namespace Bellero.Obmelia
{
    public static class ContinuationExtensions
    {
        public static void Success<T>(this IContinuation<T> continuation, T result)
        {
            // OnDone sits in finally, so it still runs when the outcome callback throws. The
            // exception then propagates after OnDone returns.
            try
            {
                continuation.OnSucceeded(result);
            }
            finally
            {
                continuation.OnDone();
            }
        }

        public static void Fail<T>(this IContinuation<T> continuation, Exception exception)
        {
            try
            {
                continuation.OnFailed(exception);
            }
            finally
            {
                continuation.OnDone();
            }
        }

        public static void Cancel<T>(this IContinuation<T> continuation)
        {
            try
            {
                continuation.OnCancelled();
            }
            finally
            {
                continuation.OnDone();
            }
        }
    }
}
