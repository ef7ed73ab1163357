using UnityEngine;
using System.Collections;
using Bellero;

namespace Next
{
	/// <summary>
	/// AssetBundlePreLoadに実装されているメソッドと同様な構成にしていますが、ロードした瞬間呼び出されます。
	/// ロード完了から次のシーンに遷移するまでAssetBundleのロードが必要な時に利用してください。
	/// </summary>
	public class AssetBundlePreLoader : UniqueComponent<AssetBundlePreLoader>
	{
		/// <summary>
		/// False until the manifest promise leaves the Pending state; cleared again at the start of
		/// each DownLoadAssetBundle call, so IsEndLoad reads false during a reload.
		/// </summary>
		bool isInitializedManfest = false;

		public bool IsEndLoad ()
		{
			return isInitializedManfest;
		}

		public void DownLoadAssetBundle ()
		{
			StartCoroutine (AssetBundleManifestInitializeRoutine ());
		}

		IEnumerator AssetBundleManifestInitializeRoutine ()
		{
			isInitializedManfest = false;

			var Prom = AssetBundleManifestInitializer.Initialize (this);
			while (Prom.State == PromiseStatus.Pending) {
				yield return null;
			}

			isInitializedManfest = true;
		}
	}
}
