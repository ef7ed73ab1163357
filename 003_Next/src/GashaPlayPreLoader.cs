/*
 * Works through newly acquired entries one at a time, preloading each character and its customize
 * animator controller. The coroutine hands a character to characterLoad, waits until a callback
 * sets done, then advances preloadIndex.
 */
using UnityEngine;
using Bellero;
using Bellero.Yatagarasu;
using System.Collections;

namespace Next {
	/// <summary>
	/// キャラクターとアニメーションコントローラーのデータを先読みする.
	/// </summary>
	public class GashaPlayPreLoader : MyMonoBehaviour {

		public bool BeCancel { get; set; }

		void Start() {
			PreloadStart();
		}

		public void PreloadStart() {
			// With no data nothing starts, and IsPreloaded reports every index ready.
			if(gv.Instance.NewAcquiredData == null) return;
			isFinish = false;
			StartCoroutine(preloadRoutine());
		}

		int preloadIndex;

		/// <summary>
		/// 指定されたインデックスの読み込みがロード済みか
		/// </summary>
		public bool IsPreloaded(int index) {
			if(gv.Instance.NewAcquiredData == null) return true;
			// Entries of every kind are counted, so after two entries indices 0 and 1 report true.
			return index < preloadIndex;
		}

		bool done;

		bool isFinish;

		IEnumerator preloadRoutine() {
			foreach(var e in gv.Instance.NewAcquiredData.EnumerateAddedDatas()) {
				if(!e.HasEquipment() && e.HasCharacterForm()) {
					// Reset per character; success and error callbacks both set it, so the wait
					// always ends.
					done = false;
					var userForm = (Model.User.CharacterForm) e;
					CharacterCreateInfo.Instance.CreateCharacterInformation(userForm.CharacterFormId, info => characterLoad(info));
					while(!done) {
						yield return null;
					}
				}
				preloadIndex++;
				// Checked after the counter moves, so the current entry still counts as loaded.
				if(BeCancel) break;
			}
			isFinish = true;
		}

		void characterLoad(Character.Information cinfo) {
			Character.PreLoader.PreLoadingCharacter(this, cinfo, true)
				.Then(loaded => {
					var info = new Character.AnimationInformation.Controller {
						Category = Constant.Character.AnimationCategory.Customize,
						BaseType = cinfo.BaseType,
						WeaponType = cinfo.WeaponType,
					};
				
					// A controller already in memory cache is not loaded again.
					if(Takamagahara.assetBundles.IsMemoryCached(info.GetPath())) {
						//既にメモリキャッシュにあったら次へ
						done = true;
					} else {
						Character.AnimationLoader.LoadAnimatorController(info).Then(controller => done = true)
							.Catch(ex => {
								//エラーでも次へ
								done = true;
							});
					}

					return loaded;
				})
				.Catch(e => {
					//エラーでも次へ
					done = true;
				});
		}
		
	}
}
