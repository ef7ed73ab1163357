using Bellero;
using UnityEngine;

namespace Next
{
	public static class AssetBundleManifestInitializer
	{
		/// <summary>
		/// Fetches the asset bundle manifest again (Takamagahara.assetBundles); fulfilled with it,
		/// rejected when it cannot be fetched or the requester is destroyed first.
		/// </summary>
		public static Promise<AssetBundleManifest> Initialize(MonoBehaviour requester)
		{
			return new Promise<AssetBundleManifest>((resolve, reject) => Takamagahara.assetBundles.UpdateAssetBundleManifest(new Hash128(),
				onSucceeded: () => resolve(Takamagahara.assetBundles.Manifest),
				onFailed: reject,
				onCancelled: () => reject(new AssetRequestCanceledException()),
				cancellation: AssetRequestOptions.Requestor(requester.gameObject)));
		}
	}
}
