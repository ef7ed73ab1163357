/*
 * Loads Unity AssetBundles named in a manifest, keeps them in a memory cache, and starts a bundle
 * only after its direct dependencies are cached. UpdateAssetBundleManifest runs the pluggable
 * updater and stores the manifest, which Load then reads for hashes and dependency names. Each
 * load becomes a ScheduleItem that moves from queued to prepared to active in the per-frame
 * Update, where the URL resolver and loader run as coroutines and a success is added to
 * memoryCache. Manifest requests and schedule items pass each result on to their observers, and
 * they count as cancelled once no observer still wants a result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Bellero.Obmelia
{
	public sealed class AssetBundleSystem : BelleroBehaviour
	{
		private AssetBundleSystem()
		{
		}

		/// <summary>
		/// Name of the manifest asset inside the manifest bundle.
		/// </summary>
		public const string MANIFEST = "AssetBundleManifest";

		public Func<string, string> NameFilter { get; set; }
		/// <summary>
		/// Every public method that takes a bundle name passes it through here, so memoryCache and
		/// schedule lookups use filtered names; with no NameFilter the name is lowercased, so
		/// "UI/Main" becomes "ui/main".
		/// </summary>
		private string FilterName(Func<string, string> nameFilter, string assetBundleName)
		{
			return (nameFilter != null)
				? nameFilter(assetBundleName)
				: assetBundleName.ToLower();
		}


		public IUrlResolver UrlResolver { get; set; }
		/// <summary>
		/// A cancellation that is already requested answers Cancel at once and starts no coroutine;
		/// otherwise the resolver's coroutine reports the Uri to the continuation.
		/// </summary>
		private void ResolveUrl(IUrlResolver urlResolver, string assetBundleName, IContinuation<Uri> continuation, ICancellation cancellation = null)
		{
			if (cancellation != null && cancellation.IsCancellationRequested)
			{
				continuation.Cancel();
				return;
			}

			StartCoroutine(urlResolver.Resolving(assetBundleName, continuation, cancellation));
		}


		public IAssetBundleLoader Loader { get; set; }
		/// <summary>
		/// Same early-cancel rule as ResolveUrl; the loader coroutine gets the hash and crc along
		/// with the url.
		/// </summary>
		private void LoadAssetBundle(IAssetBundleLoader loader, Uri url, Hash128 hash, uint crc, IContinuation<AssetBundle> continuation, ICancellation cancellation = null)
		{
			if (cancellation != null && cancellation.IsCancellationRequested)
			{
				continuation.Cancel();
				return;
			}

			StartCoroutine(loader.Loading(url, hash, crc, continuation, cancellation));
		}

		/// <summary>
		/// Passed to the updater as both its continuation and its cancellation, so one running
		/// update can serve several callers and stop once none of them still wants it.
		/// </summary>
		private sealed class AssetBundleManifestRequest : IContinuation<AssetBundleManifest>, ICancellation
		{
			public sealed class Observer
			{
				public IContinuation<AssetBundleManifest> Continuation { get; set; }
				public ICancellation Cancellation { get; set; }
			}

			/// <summary>
			/// Set only through RequestCancel, when a newer UpdateAssetBundleManifest call takes
			/// over this request's observers.
			/// </summary>
			private bool isCancellationRequested;
			public List<Observer> Observers = new List<Observer>();

			#region IContinuation<AssetBundleManifest>
			void IContinuation<AssetBundleManifest>.OnSucceeded(AssetBundleManifest result)
			{
				foreach (var observer in ActiveObservers)
				{
					observer.Continuation.OnSucceeded(result);
				}
			}
			void IContinuation<AssetBundleManifest>.OnFailed(Exception exception)
			{
				foreach (var observer in ActiveObservers)
				{
					observer.Continuation.OnFailed(exception);
				}
			}
			void IContinuation<AssetBundleManifest>.OnCancelled()
			{
				foreach (var observer in ActiveObservers)
				{
					observer.Continuation.OnCancelled();
				}
			}
			void IContinuation<AssetBundleManifest>.OnDone()
			{
				foreach (var observer in ActiveObservers)
				{
					observer.Continuation.OnDone();
				}
				// A finished request keeps no observers, so a later update does not answer them again.
				Observers.Clear();
			}
			#endregion

			#region ICancellation
			/// <summary>
			/// Example: with two observers, one whose token is requested and one with no token, the
			/// second is still active, so this returns false; if every observer has no token it
			/// returns false, because nothing could ever ask for cancellation.
			/// </summary>
			bool ICancellation.IsCancellationRequested
			{
				get
				{
					// リクエストされていればキャンセル
					if (isCancellationRequested)
					{
						return true;
					}

					// オブザーバがいない場合、キャンセル
					if (Observers == null || Observers.Count == 0)
					{
						return true;
					}

					// キャンセル可能なオブザーバがいなければキャンセルしない
					if (Observers.TrueForAll(x => x.Cancellation == null))
					{
						return false;
					}

					// アクティブなオブザーバがいなければキャンセル
					return (ActiveObservers.Count() == 0);
				}
			}
			#endregion

			/// <summary>
			/// Observers whose continuation was cleared by Update are left out, so they are never
			/// answered twice.
			/// </summary>
			IEnumerable<Observer> ActiveObservers { get { return Observers.Where(x => x.Continuation != null).Where(x => x.Cancellation == null || x.Cancellation.IsCancellationRequested == false); } }

			public Hash128 Hash { get; set; }
			public uint Crc { get; set; }

			/// <summary>
			/// Answers observers whose own token was requested; the continuation is cleared before
			/// Cancel is called on it, so ActiveObservers and later passes skip that observer.
			/// </summary>
			public void Update()
			{
				foreach (var observer in Observers.Where(x => x.Continuation != null).Where(x => x.Cancellation != null).Where(x => x.Cancellation.IsCancellationRequested))
				{
					var continuation = observer.Continuation;
					observer.Continuation = null;
					continuation.Cancel();
				}
			}

			public void RequestCancel()
			{
				isCancellationRequested = true;
			}
		}

		/// <summary>
		/// Holds the latest manifest request; a new call reads its observer list so that callers
		/// still waiting are moved to the replacement request.
		/// </summary>
		private AssetBundleManifestRequest currentAssetBundleManifestRequest;
		private AssetBundleManifest manifest;
		public IAssetBundleManifestUpdater AssetBundleManifestUpdater { get; set; }
		/// <summary>
		/// A token that is already requested gets onCancelled and then onDone, with onDone in a
		/// finally block so it runs even if onCancelled throws. Otherwise the caller becomes an
		/// observer of a fresh request, and the updater coroutine reports back through that
		/// request.
		/// </summary>
		public void UpdateAssetBundleManifest(Hash128 hash, uint crc = 0x00, Action onSucceeded = null, Action<Exception> onFailed = null, Action onCancelled = null, Action onDone = null, ICancellation cancellation = null)
		{

			// リクエストがキャンセルされたらコールバックを返す
			if (cancellation != null && cancellation.IsCancellationRequested)
			{
				try
				{
					if (onCancelled != null)
					{
						onCancelled();
					}
				}
				finally
				{
					if (onDone != null)
					{
						onDone();
					}
				}
				return;
			}



			// 更新中の AssetBundle Manifest のリクエストがあるか
			if (currentAssetBundleManifestRequest != null)
			{
				var observer = new AssetBundleManifestRequest.Observer()
				{
					Continuation = new Continuation<AssetBundleManifest>()
					{
						OnSucceeded = result =>
						{
							// The manifest is stored before onSucceeded runs, so Manifest and
							// IsReady already show the new result inside the callback.
							manifest = result;

							if (onSucceeded != null)
							{
								onSucceeded();
							}
						},
						OnFailed = onFailed,
						OnCancelled = onCancelled,
						OnDone = onDone,
					},
					Cancellation = cancellation,
				};


				// 更新中の AssetBundle Manifest のリクエストがある場合、
				// オブザーバを追加して既存のリクエストをキャンセルする
				var newRequest = new AssetBundleManifestRequest()
				{
					Hash = hash,
					Crc = crc,
				};
				// The new caller comes first, then the waiting callers are carried over; after a
				// request has finished, its list is already empty, so nothing is carried.
				newRequest.Observers.Add(observer);
				newRequest.Observers.AddRange(currentAssetBundleManifestRequest.Observers);
				currentAssetBundleManifestRequest.Observers.Clear();
				// Emptying the old list and requesting cancellation makes the old update report as
				// cancelled, and any callback it still makes reaches no one.
				currentAssetBundleManifestRequest.RequestCancel();

				currentAssetBundleManifestRequest = newRequest;


				StartCoroutine(AssetBundleManifestUpdater.Updating(newRequest.Hash, newRequest.Crc, newRequest, newRequest));
			}
			else
			{
				// 更新中の AssetBundle Manifest のリクエストがなければリクエストを作る
				currentAssetBundleManifestRequest = new AssetBundleManifestRequest()
				{
					Hash = hash,
					Crc = crc,
				};
				var observer = new AssetBundleManifestRequest.Observer()
				{
					Continuation = new Continuation<AssetBundleManifest>()
					{
						OnSucceeded = result =>
						{
							manifest = result;

							if (onSucceeded != null)
							{
								onSucceeded();
							}
						},
						OnFailed = onFailed,
						OnCancelled = onCancelled,
						OnDone = onDone,
					},
					Cancellation = cancellation,
				};
				currentAssetBundleManifestRequest.Observers.Add(observer);

				StartCoroutine(AssetBundleManifestUpdater.Updating(currentAssetBundleManifestRequest.Hash, currentAssetBundleManifestRequest.Crc, currentAssetBundleManifestRequest, currentAssetBundleManifestRequest));
			}
		}

		/// <summary>
		/// Load and IsVersionCached read this manifest for hashes and dependencies, so they depend
		/// on IsReady being true.
		/// </summary>
		public AssetBundleManifest Manifest { get { return manifest; } }
		public bool IsReady { get { return manifest != null; } }


		#region Loading
		/// <summary>
		/// Dependencies are kept with each bundle so Unload and UnloadAll can tell whether another
		/// cached bundle still relies on it.
		/// </summary>
		private sealed class CacheItem
		{
			public AssetBundle AssetBundle { get; set; }
			public Hash128 Hash { get; set; }
			public uint Crc { get; set; }
			public string[] Dependencies { get; set; }
		}
		private readonly Dictionary<string, CacheItem> memoryCache = new Dictionary<string, CacheItem>();


		/// <summary>
		/// One pending load of a bundle at one hash; callers asking for the same name and hash
		/// share it as observers, and it serves as both continuation and cancellation for
		/// LoadStart.
		/// </summary>
		private sealed class ScheduleItem : IContinuation<AssetBundle>, ICancellation
		{
			public sealed class Observer
			{
				public IContinuation<AssetBundle> Continuation { get; set; }
				public ICancellation Cancellation { get; set; }
			}

			public string AssetBundleName { get; set; }
			public Hash128 Hash { get; set; }
			public uint Crc { get; set; }
			public string[] Dependencies { get; set; }
			public readonly List<Observer> Observers = new List<Observer>();

			#region IContinuation<AssetBundle>
			void IContinuation<AssetBundle>.OnSucceeded(AssetBundle result)
			{
				foreach (var observer in ActiveObservers)
				{
					observer.Continuation.OnSucceeded(result);
				}
			}
			void IContinuation<AssetBundle>.OnFailed(Exception exception)
			{
				foreach (var observer in ActiveObservers)
				{
					observer.Continuation.OnFailed(exception);
				}
			}
			void IContinuation<AssetBundle>.OnCancelled()
			{
				foreach (var observer in ActiveObservers)
				{
					observer.Continuation.OnCancelled();
				}
			}
			void IContinuation<AssetBundle>.OnDone()
			{
				foreach (var observer in ActiveObservers)
				{
					observer.Continuation.OnDone();
				}
			}
			#endregion

			#region ICancellation
			private bool isCancellationRequested;
			bool ICancellation.IsCancellationRequested
			{
				get
				{
					// リクエストされていればキャンセル
					if (isCancellationRequested)
					{
						return true;
					}

					// オブザーバがいない場合、キャンセルするのでリクエストをキャンセル扱いにする
					if (Observers.Count == 0)
					{
						return true;
					}

					// キャンセルオブザーバがいなければキャンセルしない
					if (Observers.TrueForAll(x => x.Cancellation == null))
					{
						return false;
					}

					// アクティブなオブザーバがいなければキャンセル
					return (ActiveObservers.Count() == 0);
				}
			}
			#endregion

			IEnumerable<Observer> ActiveObservers { get { return Observers.Where(x => x.Continuation != null).Where(x => x.Cancellation == null || x.Cancellation.IsCancellationRequested == false); } }


			/// <summary>
			/// Works like the manifest request's Update: observers whose token was requested are
			/// cancelled one by one, while the load goes on for the rest.
			/// </summary>
			public void Update()
			{
				foreach (var observer in Observers.Where(x => x.Continuation != null).Where(x => x.Cancellation != null).Where(x => x.Cancellation.IsCancellationRequested))
				{
					var continuation = observer.Continuation;
					observer.Continuation = null;
					continuation.Cancel();
				}
			}

			public void RequestCancel()
			{
				isCancellationRequested = true;
			}
		}
		/// <summary>
		/// An item moves from queued to prepared on the next Update, then to active when its
		/// dependencies are cached and a worker is free, and leaves active on OnDone.
		/// </summary>
		private readonly List<ScheduleItem> activeScheduleItems = new List<ScheduleItem>();
		private readonly List<ScheduleItem> preparedScheduleItems = new List<ScheduleItem>();
		private readonly List<ScheduleItem> queuedScheduleItems = new List<ScheduleItem>();
		/// <summary>
		/// Zero or less means no limit; with WorkerCount 2 and two active items, prepared items
		/// wait until one of them finishes.
		/// </summary>
		public int WorkerCount { get; set; }


		// アクティブなリクエストが最大数に達していなければ、未開始のリクエストを開始できます。
		private bool CanStartSchedule { get { return WorkerCount <= 0 || activeScheduleItems.Count < WorkerCount; } }


		/// <summary>
		/// Dependency loads come back through this method, so their names from the manifest are
		/// filtered as well.
		/// </summary>
		public void Load(string assetBundleName, IContinuation<AssetBundle> continuation, ICancellation cancellation = null)
		{
			LoadInternal(FilterName(NameFilter, assetBundleName), continuation, cancellation);
		}

		/// <summary>
		/// A cached bundle whose hash matches is answered at once; otherwise a ScheduleItem is
		/// built, each direct dependency is requested first, and the item joins the schedule last,
		/// behind its dependencies.
		/// </summary>
		private void LoadInternal(string assetBundleName, IContinuation<AssetBundle> continuation, ICancellation cancellation = null)
		{
			// リクエストされてからキャンセル、または当初からキャンセルであってもキャンセルを表す継続を呼ぶ
			if (cancellation != null && cancellation.IsCancellationRequested)
			{
				continuation.Cancel();
				return;
			}


			// ローカルリソースの読み込みを開始し、依存関係も含めてリソースを読み込むためのリクエストを準備する


			// マニフェストから依存関係の名前とハッシュを取得する
			var manifest = this.manifest;
			// Reads the manifest field directly, so the manifest update must have succeeded before
			// any load.
			var hash = manifest.GetAssetBundleHash(assetBundleName);

			// 現状サーバーから CRC が連携されていないため、常に 0x00
			var crc = (uint)0;


			// メモリキャッシュから検索し存在していてハッシュが変更されていなければ、以下以降の読み込み処理を行わず読み込み完了を伝えて終了
			var cacheItem = FindFromCache(assetBundleName);
			// A stale cache entry, one whose hash differs from the manifest, is dropped so the
			// bundle is fetched again at the new hash.
			if (cacheItem != null)
			{
				if (hash.Equals(cacheItem.Hash))
				{
					continuation.Success(cacheItem.AssetBundle);
					return;
				}
				else
				{
					// Unload(false) keeps assets already loaded from the stale bundle; the cache
					// entry goes with it, so nothing acts on the unloaded bundle again.
					RemoveCache(assetBundleName);
				}
			}


			// マニフェストから依存ライブラリの名前を取得
			string[] dependencies = manifest.GetDirectDependencies(assetBundleName);


			var scheduleItem = new ScheduleItem()
			{
				AssetBundleName = assetBundleName,
				Hash = hash,
				Crc = crc,
				Dependencies = dependencies,
			};
			scheduleItem.Observers.Add(new ScheduleItem.Observer()
			{
				Continuation = continuation,
				Cancellation = cancellation,
			});


			// リクエストされた AssetBundle の名前とハッシュを元に依存している名前でリソース読み込みを開始する。
			foreach (var dependencyName in dependencies)
			{
				var localName = dependencyName;

				// A dependency's success needs no handler here, because UpdateSchedule starts this
				// item only once every dependency is in memoryCache; a cached dependency answers
				// at once and adds nothing to the schedule.
				Load(localName, new Continuation<AssetBundle>()
				{
					OnFailed = exception =>
					{
						// A failed dependency fails every caller of this item and takes the item
						// out of the queued and prepared lists, so it never starts.
						scheduleItem.Observers.ForEach(observer => observer.Continuation.Fail(exception));
						scheduleItem.Observers.Clear();
						queuedScheduleItems.Remove(scheduleItem);
						preparedScheduleItems.Remove(scheduleItem);
					},
					OnCancelled = () =>
					{
						scheduleItem.Observers.ForEach(observer => observer.Continuation.Cancel());
						// The item cannot start without this dependency, so it leaves the schedule
						// with no observers, and its dependencies stop protecting cached bundles.
						scheduleItem.Observers.Clear();
						queuedScheduleItems.Remove(scheduleItem);
						preparedScheduleItems.Remove(scheduleItem);
					},
				}, cancellation);
			}

			// 最後にスケジュールに入れる
			AddSchedule(scheduleItem);
		}

		/// <summary>
		/// URL resolution runs with no cancellation; only the bundle load is given the schedule
		/// item as its cancellation.
		/// </summary>
		private void LoadStart(string assetBundleName, Hash128 hash, uint crc, IContinuation<AssetBundle> continuation, ICancellation cancellation = null)
		{

			ResolveUrl(UrlResolver, assetBundleName, new Continuation<Uri>()
			{
				OnSucceeded = url =>
				{
					LoadAssetBundle(Loader, url, hash, crc, continuation, cancellation);
				},
				OnFailed = exception =>
				{
					continuation.Fail(exception);
				},
				OnCancelled = () =>
				{
					continuation.Cancel();
				},
			}, null);
		}



		/// <summary>
		/// Succeeds only for a cached bundle that no cached bundle and no live scheduled item lists
		/// as a dependency; if A depends on B, Unload("B") returns false while A is cached.
		/// </summary>
		public bool Unload(string assetBundleName)
		{
			assetBundleName = FilterName(NameFilter, assetBundleName);

			return
				IsCachedAssetBundle(assetBundleName) &&
				AllDependencies.Contains(assetBundleName) == false &&
				RemoveCache(assetBundleName);
		}


		/// <summary>
		/// Each pass frees cached bundles that nothing depends on, and that can free their
		/// dependencies for the next pass. Example: A depends on B; pass one removes A, pass two
		/// removes B, pass three finds nothing and stops. It returns false if some bundles remain,
		/// such as those a scheduled item depends on.
		/// </summary>
		public bool UnloadAll()
		{
			while (true)
			{
				var targetedAssetBundleNamesToRemove = memoryCache.Keys.Except(AllDependencies).ToArray();
				int countBefore = targetedAssetBundleNamesToRemove.Count();


				// 依存されていないものを解放する
				foreach (var assetBundleName in targetedAssetBundleNamesToRemove)
				{
					RemoveCache(assetBundleName);
				}


				// 1度も解法していなければ終了
				if (countBefore == 0)
				{
					break;
				}
			}

			// メモリキャッシュの中身が空になっていれば成功
			return memoryCache.Count == 0;
		}


		/// <summary>
		/// Marks only the first matching item that is not yet cancelled; its observers are not
		/// called here, and the loader sees the request through the item's cancellation.
		/// </summary>
		public void Cancel(string assetBundleName)
		{
			assetBundleName = FilterName(NameFilter, assetBundleName);

			var schedule = FindFromSchedule(assetBundleName);
			if (schedule != null)
			{
				schedule.RequestCancel();
			}
		}

		public void CancelAll()
		{
			foreach (var item in AllScheduleItems)
			{
				item.RequestCancel();
			}
		}



		/// <summary>
		/// Dependencies of live scheduled items count too, so a bundle needed by a load that has
		/// not started yet is not unloaded.
		/// </summary>
		private IEnumerable<string> AllDependencies { get { return AllCacheDependencies.Concat(AllScheduleDependencies); } }
		private bool IsCachedAssetBundle(string assetBundleName)
		{
			return memoryCache.ContainsKey(assetBundleName);
		}
		public bool IsMemoryCached(string assetBundleName)
		{
			return IsCachedAssetBundle(FilterName(NameFilter, assetBundleName));
		}
		public bool IsVersionCached(string assetBundleName)
		{
			var filteredName = FilterName(NameFilter, assetBundleName);
			// Asks Unity's disk cache about the bundle at the manifest's hash, so it needs a
			// loaded manifest.
			return Caching.IsVersionCached(filteredName, manifest.GetAssetBundleHash(filteredName));
		}
		/// <summary>
		/// Replacing an entry unloads the old bundle with true, which also unloads assets already
		/// loaded from it, unlike RemoveCache.
		/// </summary>
		private void AddCache(string assetBundleName, AssetBundle assetBundle, Hash128 hash, uint crc, string[] dependencies)
		{
			var cacheItem = FindFromCache(assetBundleName);
			if (cacheItem == null)
			{
				memoryCache.Add(assetBundleName, new CacheItem()
				{
					AssetBundle = assetBundle,
					Hash = hash,
					Crc = crc,
					Dependencies = dependencies,
				});
			}
			else
			{
				cacheItem.AssetBundle.Unload(true);
				cacheItem.AssetBundle = assetBundle;
				cacheItem.Hash = hash;
				cacheItem.Crc = crc;
				cacheItem.Dependencies = dependencies;
			}
		}
		/// <summary>
		/// The name must be cached, as the assertion states; Unload(false) frees the bundle but
		/// keeps assets already loaded from it.
		/// </summary>
		private bool RemoveCache(string assetBundleName)
		{
			Debug.Assert(memoryCache.ContainsKey(assetBundleName), "アセットバンドル" + assetBundleName + "がメモリキャッシュに存在しません");

			var cacheItem = memoryCache[assetBundleName];

			cacheItem.AssetBundle.Unload(false);


			return memoryCache.Remove(assetBundleName);
		}
		private CacheItem FindFromCache(string assetBundleName)
		{
			CacheItem cacheItem = null;
			return memoryCache.TryGetValue(assetBundleName, out cacheItem) ? cacheItem : null;
		}
		private IEnumerable<string> AllCacheDependencies { get { return memoryCache.Values.SelectMany(x => x.Dependencies); } }
		private IEnumerable<ScheduleItem> AllScheduleItems { get { return activeScheduleItems.Concat(preparedScheduleItems).Concat(queuedScheduleItems); } }


		private ScheduleItem FindFromSchedule(string assetBundleName)
		{
			// Searches active, then prepared, then queued items and returns the first match by
			// name that is not cancelled.
			return AllScheduleItems.FirstOrDefault(x => x.AssetBundleName == assetBundleName && ((ICancellation)x).IsCancellationRequested == false);
		}
		/// <summary>
		/// True only when a live item of the same name is scheduled at this item's hash.
		/// </summary>
		private bool IsScheduled(ScheduleItem item)
		{
			var scheduled = FindFromSchedule(item.AssetBundleName);
			return (scheduled != null && item.Hash.Equals(scheduled.Hash));
		}


		/// <summary>
		/// Items that were queued during this frame's loads wait until the next call before they
		/// can start.
		/// </summary>
		private void UpdateSchedule()
		{
			// キューに溜まっている場合、依存しているアセットバンドルが読み込まれてからスタートするため、準備用のリストに移動する
			if (queuedScheduleItems.Count > 0)
			{
				preparedScheduleItems.AddRange(queuedScheduleItems);
				queuedScheduleItems.Clear();
			}


			// スケジュールを実行できる且つ依存しているアセットバンドルが読み込まれた AssetBundleScheduleItem が準備できているならスケジュールを実行する
			while (CanStartSchedule && preparedScheduleItems.Count > 0)
			{
				// Takes the first prepared item whose direct dependencies are all cached; an item
				// with no dependencies always qualifies, since All is true for an empty array.
				var scheduleItem = preparedScheduleItems.FirstOrDefault(x => x.Dependencies.All(y => IsCachedAssetBundle(y)));

				// スケジュールが見つからない場合は終了
				if (scheduleItem == null)
				{
					break;
				}

				var assetBundleName = scheduleItem.AssetBundleName;
				var hash = scheduleItem.Hash;
				var crc = scheduleItem.Crc;

				// プリペアからランスに移動
				preparedScheduleItems.Remove(scheduleItem);
				// The item moves to active before LoadStart, so a callback made during the call
				// finds it there, and active items count against WorkerCount.
				activeScheduleItems.Add(scheduleItem);

				IContinuation<AssetBundle> scheduleContinuation = scheduleItem;
				LoadStart(assetBundleName, hash, crc, new Continuation<AssetBundle>()
				{
					OnSucceeded = result =>
					{
						// The bundle is cached before observers are told, so dependent items can
						// start on the next UpdateSchedule, and a later Load of the same bundle is
						// a cache hit.
						AddCache(scheduleItem.AssetBundleName, result, scheduleItem.Hash, scheduleItem.Crc, scheduleItem.Dependencies);
						scheduleContinuation.OnSucceeded(result);
					},
					OnFailed = exception => scheduleContinuation.OnFailed(exception),
					OnCancelled = scheduleContinuation.OnCancelled,
					OnDone = () =>
					{
						// アクティブ（読み込み中）リストからスケジュールを消す
						activeScheduleItems.Remove(scheduleItem);
						scheduleContinuation.OnDone();
					},
				}, scheduleItem);
			}
		}



		/// <summary>
		/// Same name and hash: the new callers join the scheduled item and nothing is queued. Same
		/// name with another hash: the new item takes over the old item's callers, the old item is
		/// cancelled, and the new one is queued.
		/// </summary>
		private void AddSchedule(ScheduleItem item)
		{
			var scheduled = FindFromSchedule(item.AssetBundleName);
			// スケジュール済みの同名のリクエストがあるか
			if (scheduled != null)
			{
				// ハッシュ値が同じならオブザーバを追加
				if (item.Hash.Equals(scheduled.Hash))
				{
					// The merged observers are answered by the scheduled item alone.
					scheduled.Observers.AddRange(item.Observers);
					item.Observers.Clear();
					return;
				}
				else
				{
					item.Observers.AddRange(scheduled.Observers);
					scheduled.Observers.Clear();
					scheduled.RequestCancel();
				}
			}

			queuedScheduleItems.Add(item);
		}
		/// <summary>
		/// Cancelled items are left out, so their dependencies no longer keep cached bundles from
		/// being unloaded.
		/// </summary>
		private IEnumerable<string> AllScheduleDependencies { get { return AllScheduleItems.Where(x => ((ICancellation)x).IsCancellationRequested == false).SelectMany(x => x.Dependencies); } }
		#endregion Loading


		#region Unity Callback
		/// <summary>
		/// Order matters: cancelled observers are answered first, so items with no one left report
		/// as cancelled before UpdateSchedule starts more loads.
		/// </summary>
		private void Update()
		{
			// Observers whose cancellation was requested are told so before the loads go on.
			if (currentAssetBundleManifestRequest != null)
			{
				currentAssetBundleManifestRequest.Update();
			}
			// A snapshot is used because answering a cancellation can remove items from the
			// schedule lists during the loop.
			foreach (var item in AllScheduleItems.ToArray())
			{
				item.Update();
			}
			UpdateSchedule();
		}
		#endregion
	}
}
