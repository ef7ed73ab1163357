/*
 * Loads the lobby background model when the object starts and places it at the local origin of an
 * anchor. The fetch is asynchronous: on success the loaded object is instantiated under the
 * anchor, and any failure is passed to BattleStartup.OnError.
 */
using System.Collections;
using Bellero;
using UnityEngine;

namespace Next {
	/// <summary>
	/// マルチバトルロビー用の初期化処理
	/// </summary>
	public class MultiBattleLobbyInitializer : MonoBehaviour {
		[SerializeField] private GameObject refBackgroundAnchor;

		private static readonly string bgModelPath = "Background/Loby/mdl_bg_loby_000";

		void Start()
		{
			StartCoroutine( InitializeBackground() );
		}

		/// <summary>
		/// 背景表示の初期化
		/// </summary>
		private IEnumerator InitializeBackground()
		{
			// The coroutine only starts the fetch and ends at once; it does not wait for the load
			// to finish.
			LoadBackground( bgModelPath, OnLoadedModel );

			yield break;
		}

		/// <summary>
		/// 背景モデルのロードを終えた時の処理
		/// </summary>
		/// <param name="LoadedObject">Loaded object.</param>
		private void OnLoadedModel( GameObject LoadedObject )
		{
			GameObject model = PrefabFactory.create( LoadedObject, LoadedObject.name, refBackgroundAnchor, true );

			model.transform.localPosition = Vector3.zero;
		}

		public void LoadBackground(string Path, System.Action<GameObject> OnLoaded)
		{			
			var request = new AssetRequest() {
				AssetBundleName = Path
			};
			Bellero.Takamagahara.assets.Fetch<GameObject>(request)
				.Then(bg => {
					OnLoaded(bg);
				}).Catch(e => {
					BattleStartup.OnError(e);					
				});
		}
	}
}
