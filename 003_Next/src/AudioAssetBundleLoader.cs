/*
 * Loads an asset of type T by bundle name through Takamagahara.assets.Fetch and reports the
 * outcome to the caller's continuation. On success the promise calls OnSucceeded and then OnDone.
 * On error it calls OnCancelled for an AssetRequestCanceledException and OnFailed for anything
 * else, then OnDone. Loading is a coroutine that yields once per frame while the promise is
 * pending.
 */
using System.Collections;
using Bellero;
using Bellero.Obmelia;
using Bellero.Kuzuryu;
using BRASALIO.Sound;

namespace Next
{
    /// <summary>
    /// 音声リソース管理補助クラス
    /// </summary>
    public sealed class AudioAssetBundleLoader<T>
        : IAssetBundleLoader<T>
        where T : UnityEngine.Object
    {
        IEnumerator IAssetBundleLoader<T>.Loading(string assetBundleName, IContinuation<T> continuation, ICancellation cancellation)
        {
            // When the caller passes no cancellation, the request is cancelled while navigation
            // reports that assets are unloading.
            var _cancellation = cancellation ?? AssetRequestOptions.Requestor(() => Next.Navigation.Navigation.IsAssetUnloading);
            var fetcher = Takamagahara.assets.Fetch<T>(new AssetRequest
            {
                AssetBundleName = assetBundleName,
                Cancellation = _cancellation,
            })
            .Then(result =>
            {
                continuation.OnSucceeded(result);
                continuation.OnDone();
                return result;
            })
            .Catch(error =>
            {
                if (error is AssetRequestCanceledException)
                {
                    continuation.OnCancelled();
                }
                else
                {
                    continuation.OnFailed(error);
                }
                continuation.OnDone();
            });

            while (fetcher.State == PromiseStatus.Pending)
            {
                yield return null;
            }
        }
    }
}
