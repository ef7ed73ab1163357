using System;
using System.Collections;

using Bellero;
using Bellero.Obmelia.Defaults;
using UnityEngine;

namespace Boot
{
	/// <summary>
	/// Boot step: points the asset bundle system at GameConfig.Asset_Bundle_Url and fetches its
	/// manifest, so that bundles can be loaded once the boot is done. A manifest that cannot be
	/// fetched is logged and the boot goes on (the system then stays not ready).
	/// </summary>
	public class AssetBundleInitializer : MonoBehaviour, Booter.IInitializerForOnlyOnce
	{
		public IEnumerator ProcessingAtOnlyOnce(Booter Booter)
		{
			Takamagahara.assetBundles.Initialize(new Uri(GameConfig.Asset_Bundle_Url), GameConfig.AssetBundleManifestName);
			bool finished = false;
			Takamagahara.assetBundles.UpdateAssetBundleManifest(new Hash128(),
				onSucceeded: () => finished = true,
				onFailed: exception => {
					Debug.LogError("The asset bundle manifest could not be loaded: " + exception.Message);
					finished = true;
				},
				onCancelled: () => finished = true);
			while(!finished) {
				yield return null;
			}
		}
	}
}
