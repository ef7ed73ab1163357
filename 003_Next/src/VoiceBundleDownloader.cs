/*
 * Downloads and checks the asset bundles whose paths contain voice_. IsDownloaded asks Unity's
 * cache whether every such bundle in the manifest is cached at its manifest hash. LoadAsync drives
 * a BundleDownloader step by step, optionally dropping the real-time data connection for the
 * duration and reconnecting afterwards. Callers run LoadAsync as a coroutine, and its last yielded
 * value is the list of downloaded bundle names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Bellero;
using UnityEngine;
using Bellero.Kuzuryu;
using Bellero.Kuzuryu.Disposables;
using Bellero.Obmelia;

namespace Next
{
    /// <summary>
    /// ボイスアセットバンドルのダウンロードを行うクラス
    /// </summary>
    public sealed class VoiceBundleDownloader
    {
        /// <summary>
        /// A plain substring match, so any bundle path that contains voice_ anywhere is treated as
        /// a voice bundle.
        /// </summary>
        private static readonly string VoiceBundleFilter = "voice_";

        private BundleDownloader downloader;

        /// <summary>
        /// BundleDownloader
        /// 
        /// 注意: LoadAsync中だった場合、挙動が変わる場合があるので
        ///       関数の仕様を熟読して使用すること
        /// </summary>
        public BundleDownloader Downloader { get { return downloader; } }

        public VoiceBundleDownloader()
        {
            downloader = new BundleDownloader();
        }

        /// <summary>
        /// Static and independent of any download in progress; a manifest with no voice bundles
        /// returns true.
        /// </summary>
        public static bool IsDownloaded()
        {
            var manifest = Takamagahara.assetBundles.Manifest;
            foreach (var path in manifest.GetAllAssetBundles())
            {
                if (!path.Contains(VoiceBundleFilter))
                {
                    continue;
                }
                if (!Caching.IsVersionCached(path, manifest.GetAssetBundleHash(path)))
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsLoaded()
        {
            return Downloader.IsLoaded(path => path.Contains(VoiceBundleFilter));
        }

        /// <summary>
        /// ボイスのアセットバンドルのダウンロードを行います。
        /// 処理実行中は ハウジングとの通信を停止させるので注意してください
        /// 
        /// 戻り値にダウンロードされたAssetBundle名のリストが返ってきます
        /// その他の仕様に関しては BundleDownloader.LoadAsyncを参照してください
        /// </summary>
        /// <param name="fetcher">fetcher</param>
        /// <param name="maxLoadingCount">ダウンロードの最大並列数</param>
        /// <param name="townDisconnection">ハウジングとの通信を停止させるなら true</param>
        /// <param name="onFaild">失敗時のイベント</param>
        public IEnumerator<IEnumerable<string>> LoadAsync(GameObject fetcher, int maxLoadingCount = 1, bool townDisconnection = true, Action<Exception> onFaild = null)
        {
            IEnumerable<string> result = null;

            Action dispose = null;
            // The reconnect action is built only when disconnecting, so the connection is touched
            // only when townDisconnection is true.
            if(townDisconnection)
            {
                Singleton<RealTimeDataControl, RealTimeDataControl.Traits>.Instance.Disconnect();
                dispose = () => Singleton<RealTimeDataControl, RealTimeDataControl.Traits>.Instance.Connect(0L, 0f);
            }
            
            // When dispose is set, it runs on any exit from this block: normal completion, the
            // exception below, the early break, or disposal of the enumerator.
            using (Disposable.Create(dispose))
            {
                downloader.MaxLoadingCount = maxLoadingCount;
                
                var routine = downloader.LoadAsync(fetcher,
                    path => path.Contains(VoiceBundleFilter),
                    new Continuation<IEnumerable<string>>
                    {
                        OnSucceeded = list => result = list,
                        OnFailed = onFaild,
                    });

                // Advances the inner routine once per frame and ignores what it yields. If the
                // fetcher object is destroyed, the method stops without yielding a result.
                while (routine.MoveNext())
                {
                    yield return null;
                    if (fetcher == null) yield break;
                }
                // Ending the routine without Complete throws, so the cleanup and result below are
                // reached only after a completed download.
                if (!downloader.Complete) throw new InvalidOperationException();
            }

            // Waits for UnloadUnusedAssets to finish before handing back the result.
            var unload = Resources.UnloadUnusedAssets();
            while (!unload.isDone)
            {
                yield return null;
            }

            // result stays null if OnSucceeded was never called.
            yield return result;
        }
    }

}
