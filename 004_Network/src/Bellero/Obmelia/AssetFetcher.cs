/*
 * Turns a callback-style asset send into a Promise that is resolved or rejected by the sender's
 * callbacks.
 */
using UnityEngine;
using Bellero;

namespace Bellero.Obmelia
{
	/// <summary>
	/// Asset fetcher.
	/// </summary>
	public sealed class AssetFetcher : BelleroBehaviour
	{
        AssetFetcher() {}

        public IAssetRequestSender RequestSender { get; set; }
		
        public Promise<TAsset> Fetch<TAsset>(IAssetRequest request, IAssetRequestSender requestSender) where TAsset : Object {
            return new Promise<TAsset>((resolve, reject) => {
                requestSender.Send<TAsset>(request, resolve, reject);
            });
        }

        public Promise<TAsset> Fetch<TAsset>(IAssetRequest request) where TAsset : Object {
            // Uses the RequestSender property, so it must be assigned before this overload is
            // called.
            return Fetch<TAsset>(request, this.RequestSender);
		}
	}
}
