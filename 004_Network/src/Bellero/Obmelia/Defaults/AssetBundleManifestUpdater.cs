using System;
using System.Collections;

using UnityEngine;

namespace Bellero.Obmelia.Defaults
{
    /// <summary>
    /// Gets the AssetBundleManifest in three steps. UrlResolver turns the manifest bundle's name
    /// into an address, Loader downloads that bundle, and the manifest asset is then loaded from
    /// it. Each inner coroutine is driven by hand inside this one, and a local Continuation
    /// collects its result. UrlResolver and Loader must be set before Updating runs. The bundle is
    /// unloaded on every exit after it has been loaded.
    /// </summary>
    public sealed class AssetBundleManifestUpdater : IAssetBundleManifestUpdater
    {
        public IUrlResolver UrlResolver { get; set; }

        public IAssetBundleLoader Loader { get; set; }

        /// <summary>
        /// This is the bundle name passed to UrlResolver, set once in the constructor.
        /// </summary>
        private readonly string assetBundleManifestName;

        public AssetBundleManifestUpdater(string assetBundleManifestName)
        {
            this.assetBundleManifestName = assetBundleManifestName;
        }

        IEnumerator IAssetBundleManifestUpdater.Updating(Hash128 hash, uint crc, IContinuation<AssetBundleManifest> continuation, ICancellation cancellation)
        {
            Uri url = null;
            // Failure and cancellation from the resolver go straight to the caller's OnFailed and
            // OnCancelled; OnDone follows when the routine stops. Success only records the address.
            IEnumerator resolving = UrlResolver.Resolving(assetBundleManifestName, new Continuation<Uri>
            {
                OnSucceeded = result =>
                {
                    url = result;
                },
                OnFailed = continuation.OnFailed,
                OnCancelled = continuation.OnCancelled,
            }, cancellation);
            // Stepping the inner routine with MoveNext and yielding its Current runs it inside
            // this coroutine without a separate StartCoroutine. Unity still waits on whatever it
            // yields, such as a WWW or null.
            try
            {
                while (resolving.MoveNext())
                {
                    yield return resolving.Current;
                }
            }
            finally
            {
                var disposable = resolving as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            // A request made during resolving stops the routine here, before any download begins.
            if (cancellation != null && cancellation.IsCancellationRequested)
            {
                continuation.Cancel();
                yield break;
            }

            // No address means the resolver reported failure or cancellation, or reported nothing.
            // The routine stops with OnDone.
            if (url == null)
            {
                continuation.OnDone();
                yield break;
            }

            AssetBundle bundle = null;
            IEnumerator loading = Loader.Loading(url, hash, crc, new Continuation<AssetBundle>
            {
                OnSucceeded = result =>
                {
                    bundle = result;
                },
                OnFailed = continuation.OnFailed,
                OnCancelled = continuation.OnCancelled,
            }, cancellation);
            try
            {
                while (loading.MoveNext())
                {
                    yield return loading.Current;
                }
            }
            finally
            {
                var disposable = loading as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            // Same rule as above: a null bundle ends the routine with OnDone.
            if (bundle == null)
            {
                continuation.OnDone();
                yield break;
            }

            // The try/finally unloads the bundle whether the routine ends in success, failure,
            // cancellation or an exception.
            try
            {
                AssetBundleRequest request = bundle.LoadAssetAsync(AssetBundleSystem.MANIFEST);
                if (cancellation != null)
                {
                    // This polls the request each frame so that a cancellation can end the wait
                    // early. The bundle is still unloaded by the finally.
                    while (!request.isDone)
                    {
                        if (cancellation.IsCancellationRequested)
                        {
                            continuation.Cancel();
                            yield break;
                        }
                        yield return null;
                    }
                }
                else
                {
                    yield return request;
                }

                // The as cast yields null both when the asset is missing and when it is not an
                // AssetBundleManifest, and either case becomes Fail.
                var manifest = request.asset as AssetBundleManifest;
                if (manifest != null)
                {
                    continuation.Success(manifest);
                }
                else
                {
                    continuation.Fail(new Exception(string.Format("Could not load '{0}' AssetBundleManifest.", bundle.name)));
                }
            }
            finally
            {
                // Unload(false) frees the bundle's data but leaves the objects already loaded from
                // it, so the manifest passed to Success stays usable.
                bundle.Unload(false);
            }
        }
    }
}
