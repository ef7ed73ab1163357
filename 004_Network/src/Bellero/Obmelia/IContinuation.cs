/*
 * Callback sink for an asynchronous operation, covering success with a result, failure,
 * cancellation and done.
 */
using System;


namespace Bellero.Obmelia
{
  public interface IContinuation<T>
  {
    void OnSucceeded(T result);
    void OnFailed(Exception exception);
    void OnCancelled();
    void OnDone();
  }
}
