/*
 * Loads a town map object and a map container for the current time of day under a background
 * stage, and tells child handler components once both are ready. Initialize starts a coroutine
 * that destroys any previous map and loads the map object. It then waits for any container load
 * still running and loads a container for the current time type unless a time change is queued.
 * Time changes arrive through OnTownTimeStateChanged; while a container load runs, the newest one
 * is parked in nextTimeType and Update replays it on a later frame. Callbacks go through
 * WaitForLoadMapObject, which holds them until IsInitialized is true and drops them if no map
 * object was loaded.
 */
using System;
using System.Collections;

using UnityEngine;

using Bellero;

namespace Next
{
	//	スペシャルプレゼントムービー用背景
	public class SpecialPresentMapController : MonoBehaviour
	{
		// -------------------------------------------------- 
		// private 変数宣言
		// --------------------------------------------------

		[SerializeField]
		private UnityEngine.Transform backgroundStage;

		//	マップID
		private int mapId;

		//	マップの描画する時間帯設定
		private LocalData.UserData.TownTimeType timeType;

		//	次のマップの描画する時間帯設定
		private LocalData.UserData.TownTimeType? nextTimeType;

		//	マップリファレンス
		private TownMap.TownMapReference mapReference;

		//	マップコンテナ
		private TownMap.TownMapContainer mapContainer;

		//	マップコンテナロード中
		private bool isLoadingMapContainer;
		
		// -------------------------------------------------- 
		// public プロパティ
		// -------------------------------------------------- 

		// 背景マップを表示可能かどうかを返す
		public bool IsLoaded
		{
			// The map object and the container load on separate promises, so either can be present
			// without the other.
			get { return this.mapReference != null && this.mapContainer != null; }
		}

		// 内部的な初期化処理を終えたかどうかを返す。
		public bool IsInitialized
		{
			get;
			private set;
		}

		// -------------------------------------------------- 
		// private メソッド
		// -------------------------------------------------- 
		private void Update(){
			// The field is cleared before the call; if a load is still running,
			// OnTownTimeStateChanged parks the value again and it is retried on the next frame.
			if (nextTimeType.HasValue) {
				var next = nextTimeType.Value;
				nextTimeType = null;
				OnTownTimeStateChanged(next);
			}
		}

		//	破棄時
		private void OnDestroy()
		{
			// Unity's bool conversion treats a destroyed reference as false as well as a null one.
			if (this.mapReference) {
				TownMap.TownMapControllerExtensions.DestroyInstanceMaterial (this.mapReference.NearViewRenderer);
				TownMap.TownMapControllerExtensions.DestroyInstanceMaterial (this.mapReference.MiddleViewRenderer);
				TownMap.TownMapControllerExtensions.DestroyInstanceMaterial (this.mapReference.FarViewRenderer);
			}
		}
		
		//	マップ初期化処理
		public void Initialize(int id)
		{
			// Instantiate 済みの子孫があれば、Destroy する
			this.StartCoroutine(this.InitializeRoutine(id));
		}

		IEnumerator InitializeRoutine(int id)
		{
			// Cleared first so that callbacks queued through WaitForLoadMapObject keep waiting
			// until this run finishes.
			this.IsInitialized = false;
			
			// Any map from an earlier Initialize call is destroyed and forgotten before the new
			// load starts.
			if (this.mapReference != null)
			{
				UnityEngine.Object.Destroy(this.mapReference.gameObject);
				this.mapReference = null;
			}
			
			if (this.mapContainer != null)
			{
				UnityEngine.Object.Destroy(this.mapContainer.gameObject);
				this.mapContainer = null;
			}
			
			// Set before loading: LoadMapContainer compares the id it captured against mapId and
			// destroys containers that arrive for an older map.
			mapId = id;
			
			var mapReferenceHandle = this.LoadMapObject(mapId);
			while (mapReferenceHandle.State == Bellero.PromiseStatus.Pending) {
				yield return null;
			}
			
			// A container load already running, including one for a previous map id, must finish
			// first, since LoadMapContainer rejects a second concurrent load.
			while ( this.isLoadingMapContainer ){
				yield return null;
			}

			// A queued time change will be loaded by Update, and a container delivered by the wait
			// above is already in place, so either case skips this load.
			if (!this.nextTimeType.HasValue && this.mapContainer == null) {
				var loadContainer = LoadMapContainer (mapId, this.timeType);
				while (loadContainer.State == Bellero.PromiseStatus.Pending) {
					yield return null;
				}
			}

			// MapObject の初期化処理
			if(mapReferenceHandle.State == Bellero.PromiseStatus.Fulfilled){
				// The coroutine started here reaches its first check while IsInitialized is still
				// false, yields, and runs the callback on a later frame after the next line sets
				// it.
				this.WaitForLoadMapObject(() =>{
					this.OnTownMapInitialized();
				});
			}
			// Set even when a load failed, so waiting callbacks are released; they then return
			// early because mapReference is null.
			this.IsInitialized = true;
		}
		
		// IsInitialized = true 時に呼ばれる
		void OnTownMapInitialized()
		{
			foreach (var component in this.GetComponentsInChildren<TownMap.ITownMapInitializedHandler>())
				component.OnTownMapInitialized(this.mapReference, this.mapContainer);
		}
		
		// TownState.TimeType が変更された時に呼ばれる。
		public void OnTownTimeStateChanged(LocalData.UserData.TownTimeType nextTimeType)
		{
			// The same time type is skipped only once a container exists, so the first request
			// still loads one.
			if ( this.mapContainer != null && nextTimeType == this.timeType){
				return;
			}
			// Only the latest request is kept; earlier parked values are overwritten.
			if ( isLoadingMapContainer ) {
				this.nextTimeType = nextTimeType;
				return;
			}

			// timeType is updated before the load, so a later request for the same type returns at
			// the first check once the container is in.
			this.timeType = nextTimeType;

			this.LoadMapContainer(mapId, timeType);
		}
		
		//	マップのコンテナロード処理
		Bellero.Promise<GameObject> LoadMapContainer(int id, LocalData.UserData.TownTimeType type)
		{
			// A second load while one runs is rejected with a null reason, and nothing is loaded.
			if ( this.isLoadingMapContainer == true )
				return Bellero.Promise.Reject<GameObject>(null);			
			// The flag is raised before the asynchronous loader starts and is cleared in both
			// branches of the last Then.
			this.isLoadingMapContainer = true;
			return TownMap.TownMapObjectLoader.LoadMapContainer(id, type, this.gameObject)
				.Then(container =>{
						//	コンポーネントが削除されているかどうかをチェックする。
						//	実は途中でキャンセルされててコンポーネントが削除されていたら、もう処理しない
						if ( this != null ) {
							// If Initialize switched to another map while this load ran, the
							// container belongs to the old id and is destroyed instead of shown.
							if ( id == this.mapId )
								this.OnMapContainerLoaded(container);
							else
								UnityEngine.Object.Destroy(container);
						}
						return container;
					})
				.Then(result =>{
						// Cleared on fulfilment and on rejection alike, so a failed load does not
						// block later ones.
						this.isLoadingMapContainer = false;
						return result;
					}, reason =>{
						this.isLoadingMapContainer = false;
						return Bellero.Promise.Reject<GameObject>(reason);
					});
		}
		
		// TownMapContainer がロードされた直後に呼ばれる
		void OnMapContainerLoaded(GameObject container)
		{
			// Parenting with worldPositionStays false keeps the container's local transform
			// relative to the stage.
			container.transform.SetParent(this.backgroundStage, false);
			
			// The previous container is kept so the time-changed handlers fire only on a
			// replacement; the first container goes through OnTownMapInitialized instead.
			var oldMapContainer = this.mapContainer;
			
			this.mapContainer = container.GetComponent<TownMap.TownMapContainer>();
			var hasOldMapContainer = oldMapContainer != null;
			
			if (hasOldMapContainer)
			{
				this.WaitForLoadMapObject(() =>
				{
					foreach (var component in this.GetComponentsInChildren<TownMap.ITownTimeTypeChangedHandler>())
						component.OnTownTimeTypeChanged(this.mapReference, this.mapContainer);
				});
				// The old container stays for 12 seconds next to the new one before it is
				// destroyed.
				UnityEngine.Object.Destroy(oldMapContainer.gameObject, 12);
			}
		}

		//	マップリファレンスのロード処理
		Bellero.Promise<GameObject> LoadMapObject(int id)
		{
			// Map object loads are not guarded by isLoadingMapContainer and can overlap with
			// container loads.
			return TownMap.TownMapObjectLoader.LoadMapObject(id, this.gameObject)
				.Then(obj =>{
						//	コンポーネントが削除されているかどうかをチェックする。
						//	実は途中でキャンセルされててコンポーネントが削除されていたら、もう処理しない
						if ( this != null )
							this.OnMapObjectLoaded(obj);
						return obj;
					});
		}

		//	読み込みが完了したら次に進む処理
		public void WaitForLoadMapObject(Action resolve)
		{
			this.StartCoroutine(this.WaitForLoadMapObjectRoutine(resolve));
		}

		IEnumerator WaitForLoadMapObjectRoutine(Action resolve)
		{
			// Polls once per frame, so a callback queued before any Initialize run completes waits
			// until one does.
			while (this.IsInitialized == false)
				yield return null;

			// If no map object was loaded, the callback is dropped without being called.
			if ( this.mapReference == null )
				yield break;

			if (resolve != null)
				resolve();
		}
		
		// town_map_XXXX が Load された時に呼ばれる
		void OnMapObjectLoaded(GameObject obj)
		{
			obj.transform.SetParent(this.backgroundStage, false);
			
			this.mapReference = obj.GetComponent<TownMap.TownMapReference>();
			
			obj.SetActive(true);
		}
	}
}
