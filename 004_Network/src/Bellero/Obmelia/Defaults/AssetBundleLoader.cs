/*
 * Coroutine loader that downloads an AssetBundle with WWW, without Unity's cache. The interface
 * method drops hash and crc. With a cancellation, the routine polls it before starting and on
 * every frame while downloading. Without one, it yields the WWW so Unity resumes the routine when
 * the download finishes. The outcome goes to the continuation as Success with the bundle, Fail
 * with the WWW error text, or Cancel.
 */
using System;
using System.Collections;

using UnityEngine;

namespace Bellero.Obmelia.Defaults
{
    public sealed class AssetBundleLoader : IAssetBundleLoader
    {
        IEnumerator IAssetBundleLoader.Loading(Uri url, Hash128 hash, uint crc, IContinuation<AssetBundle> continuation, ICancellation cancellation)
        {
            return Loading(url, continuation, cancellation);
        }

        public static IEnumerator Loading(Uri url, IContinuation<AssetBundle> continuation, ICancellation cancellation = null)
        {
            // A request made before the download starts ends the routine with OnCancelled and
            // OnDone, and no WWW is created.
            if (cancellation != null && cancellation.IsCancellationRequested)
            {
                continuation.Cancel();
                yield break;
            }

            using (var www = new WWW(url.AbsoluteUri))
            {
                if (cancellation != null)
                {
                    // Polling a frame at a time lets a request made mid-download stop the
                    // transfer. Yielding the WWW directly cannot be interrupted this way.
                    while (!www.isDone)
                    {
                        if (cancellation.IsCancellationRequested)
                        {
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
