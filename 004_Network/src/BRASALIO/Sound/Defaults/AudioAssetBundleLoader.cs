/*
 * Loads an asset bundle by name through Takamagahara.assetBundles, then loads the bundle's first
 * asset as the requested type and reports the result to the caller's continuation. The interface
 * method only forwards to a private static coroutine, which runs in two stages. In the first stage
 * it yields each frame until the bundle loader's OnDone sets a flag; a failed or cancelled bundle
 * load is reported to the caller inside those callbacks. In the second stage it loads the asset
 * asynchronously and, when a cancellation object is given, checks it each frame. Each outcome
 * reported to the caller is followed by OnDone.
 */
using System.Collections;
using Bellero;
using Bellero.Obmelia;
using UnityEngine;

namespace BRASALIO.Sound.Defaults
{
    public sealed class AudioAssetBundleLoader<T> : IAssetBundleLoader<T> 
        where T : Object 
    {
        /// <see cref="IAssetBundleLoader{T}"/>
        IEnumerator IAssetBundleLoader<T>.Loading( string assetBundleName, IContinuation<T> continuation,
                                                   ICancellation cancellation )
        {
            // Loading is an iterator, so nothing runs, not even the bundle load, until the caller
            // steps the returned enumerator, normally as a Unity coroutine.
            return Loading<T>( assetBundleName, continuation, cancellation );
        }

        private static IEnumerator Loading<TAsset>( string assetBundleName, IContinuation<TAsset> continuation,
                                                    ICancellation cancellation )
            where TAsset : Object
        {
            // Only the bundle continuation's OnDone sets this flag, and the wait loop below polls
            // it.
            bool loaded = false;

            AssetBundle assetBundle = null;
            // The lambdas capture the locals assetBundle and loaded. Failure and cancellation are
            // passed to the caller's continuation here, so the code after the wait only has to
            // handle success.
            Takamagahara.assetBundles.Load( assetBundleName,
                                            new Continuation<AssetBundle>
                                            {
                                                OnSucceeded =
                                                    result => assetBundle = result,
                                                OnFailed =
                                                    error =>
                                                    {
                                                        continuation.OnFailed( error );
                                                        continuation.OnDone();
                                                    },
                                                OnCancelled = () =>
                                                              {
                                                                  continuation.OnCancelled();
                                                                  continuation.OnDone();
                                                              },
                                                OnDone = () => loaded = true,
                                            }, null );

            // Yields one frame per pass. If the bundle loader never calls OnDone, the coroutine
            // waits here indefinitely.
            while ( loaded == false )
            {
                yield return null;
            }

            // A null bundle means failure or cancellation, which were already reported, or a
            // success with a null result. In each case the coroutine ends with no further
            // callbacks.
            if ( assetBundle == null )
            {
                yield break;
            }

            // 音源ファイルの容量が大きく、かなり時間がかかるので中止できるように対応する
            string assetName = assetBundle.GetAllAssetNames()[ 0 ];
            // The bundle must hold at least one asset, because indexing an empty name array
            // throws. Only the first listed name is loaded.
            AssetBundleRequest request = assetBundle.LoadAssetAsync<TAsset>( assetName );
            // With no cancellation object, the request is yielded directly and Unity resumes the
            // coroutine once it completes.
            if ( cancellation != null )
            {
                // Checks for a cancel request before each one-frame wait, so a request is noticed
                // within one frame.
                while ( request.isDone == false )
                {
                    // キャンセル処理
                    if ( cancellation.IsCancellationRequested )
                    {
                        // loadAssetの中止を暗黙的に行わないといけないので、ここでyield returnを行い、
                        // 中断処理を抜けないようにしてキャンセルの挙動に入る
                        yield return request;

                        // The request has finished by this point, but cancellation is reported
                        // instead of the loaded asset.
                        continuation.OnCancelled();
                        continuation.OnDone();
                        yield break;
                    }

                    yield return null;
                }
            }
            else
            {
                yield return request;
            }

            // Request終了したのでAsset取得
            if ( request != null )
            {
                // Both branches above leave the request complete, so asset can be read without
                // blocking.
                var asset = request.asset;
                if ( asset != null )
                {
                    // LoadAssetAsync<TAsset> loads by type, so the cast matches whenever asset is
                    // not null.
                    continuation.OnSucceeded( (TAsset)asset );
                    continuation.OnDone();

                    yield break;
                }
            }

            // Reached when no asset of type TAsset was found under the first name. This is
            // reported as a NullReferenceException, followed by OnDone.
            continuation.OnFailed( new System.NullReferenceException() );
            continuation.OnDone();
        }
    }
}
