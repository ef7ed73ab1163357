/*
 * Resolves an asset request by loading its asset bundle and then the bundle's first asset. All of
 * this runs in a coroutine on Takamagahara.belleroBehaviour, so Send returns before resolve or
 * reject runs. The coroutine waits for the manifest, then for Load's continuation to report done.
 * It checks cancellation after the bundle load and again after the asset load.
 */
using System;
using System.Collections;
using Bellero.Obmelia.Requirements;

using UnityEngine;

namespace Bellero.Obmelia.Defaults
{
    /// <summary>
    /// Sends requests for an asset held in an asset bundle: loads the bundle through
    /// Takamagahara.assetBundles (dependencies first) and hands on its first asset. A cancelled
    /// request is rejected with AssetRequestCanceledException.
    /// </summary>
    public sealed class AssetRequestSender : IAssetRequestSender
    {
        public void Send<TAsset>(IAssetRequest request, Action<TAsset> resolve, Action<Exception> reject) where TAsset : UnityEngine.Object
        {
            // A request that does not implement IIncludedInAssetBundle is rejected at once, and no
            // coroutine is started.
            var included = request as IIncludedInAssetBundle;
            if (included == null)
            {
                reject(new NotSupportedException("The request names no asset bundle."));
                return;
            }
            Takamagahara.belleroBehaviour.StartCoroutine(Loading(included.AssetBundleName, request.Cancellation, resolve, reject));
        }

        private static IEnumerator Loading<TAsset>(string assetBundleName, ICancellation cancellation, Action<TAsset> resolve, Action<Exception> reject) where TAsset : UnityEngine.Object
        {
            // Loading reads the manifest, so it waits until the manifest is in (Load reports a
            // cancellation before it reads the manifest).
            while (!Takamagahara.assetBundles.IsReady && (cancellation == null || !cancellation.IsCancellationRequested))
            {
                yield return null;
            }

            AssetBundle assetBundle = null;
            Exception error = null;
            // The continuation's callbacks only set these flags; the coroutine reads them once
            // OnDone has fired.
            bool cancelled = false;
            bool done = false;
            Takamagahara.assetBundles.Load(assetBundleName, new Continuation<AssetBundle>
            {
                OnSucceeded = result => assetBundle = result,
                OnFailed = exception => error = exception,
                OnCancelled = () => cancelled = true,
                OnDone = () => done = true,
            }, cancellation);
            while (!done)
            {
                yield return null;
            }

            // Cancellation is checked before the null bundle, so a cancelled load is rejected as a
            // cancellation rather than as a failure.
            if (cancelled)
            {
                reject(new AssetRequestCanceledException(assetBundleName));
                yield break;
            }
            if (assetBundle == null)
            {
                // A failed load that reported no exception is still rejected, with a
                // NullReferenceException naming the bundle.
                reject(error ?? new NullReferenceException(assetBundleName));
                yield break;
            }

            // Only the first name that GetAllAssetNames returns is loaded.
            AssetBundleRequest request = assetBundle.LoadAssetAsync<TAsset>(assetBundle.GetAllAssetNames()[0]);
            yield return request;

            // If cancellation was requested during the asset load, the loaded asset is dropped.
            if (cancellation != null && cancellation.IsCancellationRequested)
            {
                reject(new AssetRequestCanceledException(assetBundleName));
                yield break;
            }
            // An asset that is not a TAsset becomes null through the as cast and is rejected.
            var asset = request.asset as TAsset;
            if (asset == null)
            {
                reject(new NullReferenceException(assetBundleName));
            }
            else
            {
                resolve(asset);
            }
        }
    }
}
