/*
 * Coroutine that resolves a string name to a Uri, reporting through an IContinuation, with
 * optional cancellation.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace Bellero.Obmelia
{
  public interface IUrlResolver
  {
    IEnumerator Resolving(
      string name,
      IContinuation<Uri> continuation,
      ICancellation cancellation = null);
  }
}
