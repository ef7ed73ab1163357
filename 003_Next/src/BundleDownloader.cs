using System;
using System.Collections.Generic;
using System.Linq;
using Bellero;
using Bellero.Obmelia;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Downloads the asset bundles of the manifest that a filter picks (into the cache), at most
	/// MaxLoadingCount at once; Complete once they all have loaded.
	/// </summary>
	public class BundleDownloader
	{
		public int MaxLoadingCount { get; set; } = 1;

		public bool Complete { get; private set; }

		private static IEnumerable<string> Pick(Func<string, bool> filter)
		{
			return Takamagahara.assetBundles.Manifest.GetAllAssetBundles().Where(filter);
		}

		/// <summary>Every picked bundle is in the cache.</summary>
		public bool IsLoaded(Func<string, bool> filter)
		{
			return Pick(filter).All(Takamagahara.assetBundles.IsVersionCached);
		}

		/// <summary>
		/// Loads the picked bundles; the continuation gets their names, or the first failure. It
		/// stops when fetcher is destroyed.
		/// </summary>
		public IEnumerator<object> LoadAsync(GameObject fetcher, Func<string, bool> filter, IContinuation<IEnumerable<string>> continuation)
		{
			Complete = false;
			var pending = new Queue<string>(Pick(filter));
			var names = pending.ToList();
			int loading = 0;
			Exception failure = null;
			while ((pending.Count > 0 || loading > 0) && failure == null)
			{
				while (pending.Count > 0 && loading < MaxLoadingCount)
				{
					loading++;
					Takamagahara.assetBundles.Load(pending.Dequeue(), new Continuation<AssetBundle>
					{
						OnSucceeded = bundle => loading--,
						OnFailed = error => failure = error,
					});
				}
				yield return null;
				if (fetcher == null)
				{
					yield break;
				}
			}
			if (failure != null)
			{
				continuation.OnFailed(failure);
				yield break;
			}
			Complete = true;
			continuation.OnSucceeded(names);
		}
	}
}
