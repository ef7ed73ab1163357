using System;
using System.Collections;

using UnityEngine;

namespace Bellero.Obmelia.Defaults
{
    public sealed class CachedAssetBundleLoader : IAssetBundleLoader
    {
        IEnumerator IAssetBundleLoader.Loading(Uri url, Hash128 hash, uint crc, IContinuation<AssetBundle> continuation, ICancellation cancellation)
        {
            return Loading(url, hash, crc, continuation, cancellation);
        }

        private static IEnumerator Loading(Uri url, Hash128 hash, uint crc, IContinuation<AssetBundle> continuation, ICancellation cancellation = null)
        {
            // The routine waits until Caching.ready is true. Cancellation is not checked during
            // this wait, so a request made now takes effect only once the cache is ready.
            while (!Caching.ready)
            {
                yield return null;
            }

            if (cancellation != null && cancellation.IsCancellationRequested)
            {
                continuation.Cancel();
                yield break;
            }

            // Unity returns the cached copy when one matches hash, and otherwise downloads the
            // bundle and stores it under that hash.
            using (var www = WWW.LoadFromCacheOrDownload(url.AbsoluteUri, hash, crc))
            {
                if (cancellation != null)
                {
                    while (!www.isDone)
                    {
                        if (cancellation.IsCancellationRequested)
                        {
                            // Disposing the WWW here aborts the transfer before OnCancelled and
                            // OnDone are sent.
                            www.Dispose();
                            continuation.Cancel();
                            yield break;
                        }
                        yield return null;
                    }
                }
                else
                {
                    yield return www;
                }

                if (string.IsNullOrEmpty(www.error))
                {
                    continuation.Success(www.assetBundle);
                }
                else
                {
                    continuation.Fail(new Exception(www.error));
                }
            }
        }
    }
}
