/*
 * Composing a TComposable returns an IDisposable handle that the caller holds for that
 * composition.
 */
using System;


namespace Bellero
{
  public interface IComposable<TComposable>
  {
    IDisposable Compose(TComposable composable);
  }
}
