/*
 * Promise-style chaining: each Then takes a fulfillment handler and a rejection handler. Either
 * handler may return a plain U or another IThenable<U>, and the four overloads cover each pairing.
 * onRejected may be omitted only where it returns a plain U.
 */
using System;


namespace Bellero
{
  public interface IThenable<T>
  {    
    IThenable<U> Then<U>(
      Func<T, IThenable<U>> onFulfilled,
      Func<Exception, IThenable<U>> onRejected);

    IThenable<U> Then<U>(
      Func<T, IThenable<U>> onFulfilled,
      Func<Exception, U> onRejected = null);

    IThenable<U> Then<U>(
      Func<T, U> onFulfilled,
      Func<Exception, IThenable<U>> onRejected);

    IThenable<U> Then<U>(
      Func<T, U> onFulfilled,
      Func<Exception, U> onRejected = null);
  }
}
