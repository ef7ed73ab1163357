/*
 * Sends an IAssetRequest; a typed Unity object goes to resolve, or an Exception goes to reject.
 */
using System;

namespace Bellero.Obmelia
{
  public interface IAssetRequestSender
  {
    void Send<TAsset>(
      IAssetRequest request,
      Action<TAsset> resolve,
      Action<Exception> reject) where TAsset : UnityEngine.Object;
  }
}
