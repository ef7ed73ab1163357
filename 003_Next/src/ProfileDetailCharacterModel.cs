/*
 * Loads and shows one character model for the profile detail view. SetCharacterInfo stores the
 * character's data. SetShowFlag(true) starts LoadDetailCharacter, either at once or through
 * DownLoadCtrl's loader queue followed by a queued wait that holds the queue until the load ends.
 * SetShowFlag(false) destroys the model unless a load is running. The load coroutine rechecks
 * activeFlag after each wait and destroys its own work if the model was hidden. busyFlag marks a
 * running load and loadedFlag a finished one, and Idle and PlayMotion read them.
 */
using UnityEngine;
using System.Collections;

namespace Next
{
	public class ProfileDetailCharacterModel : TownCharacterModelBase
	{
		//モデル生成.
		[SerializeField]private DownloadControl		DownLoadCtrl;
		/// <summary>
		/// Cloned on every load; the clone becomes customCharaLoader.
		/// </summary>
		[SerializeField]protected Next.Character.CharacterLoader PrefCustomCharaLoader;
		/// <summary>
		/// When set, the model loads through LoadAsync and its animation is paused once ready.
		/// </summary>
		[SerializeField]private bool 				captureTarget;				// 撮影用

		//制御フラグ
		private bool								busyFlag;
		
		//プロフィール用
		private string								uniqId;
		/// <summary>
		/// Cast to BaseModelType when choosing the animator controller.
		/// </summary>
		private int									sex;
		/// <summary>
		/// The value 3 skips the loader queue.
		/// </summary>
		private byte								characterType;
		/// <summary>
		/// Used as the animator controller ID.
		/// </summary>
		private int									personalityId;
		
		//入力情報
		private Next.Character.Information custom_charInfo = new Next.Character.Information();
		/// <summary>
		/// Set by LoadDetailCharacter and cleared by DestroyCustomCharacter.
		/// </summary>
		private Next.Character.CharacterLoader customCharaLoader;
		/// <summary>
		/// Kept so that showing again during a load can stop the earlier coroutine.
		/// </summary>
		private Coroutine							loadCoroutine;
		
		
		
		//=============================================================================
		// モノビヘイビア処理
		//=============================================================================
		
		//=============================================================================
		/**
		 * @brief	awake.
		 * 			初期化
		 * @param -.
		 * @return -.
		 */
		private void Awake()
		{
			// Starts disabled; SetShowFlag turns the component on and off together with
			// visibility.
			enabled = false;
		}
		
		//=============================================================================
		/**
		 * @brief	update.
		 * 			更新
		 * @param -.
		 * @return -.
		 */
		protected override void Update()
		{
		}

		//=============================================================================
		// 公開処理
		//=============================================================================

		//=============================================================================
		/**
		 * @brief	プロフィール用キャラクター初期化
		 * 			キャラクター生成パラメータの設定
		 * @param -.
		 * @return -.
		 */
		public override void SetCharacterInfo(TownCharacterBaseControl parentControl, TownCharacterData townCharacterData)
		{
			// Only stores data; nothing loads until SetShowFlag(true).
			this.parentControl = parentControl;

			uniqId = townCharacterData.UniqId;
			sex = townCharacterData.Sex;
			characterType = townCharacterData.Type;
			personalityId = townCharacterData.Motion;
			custom_charInfo = townCharacterData.CustomCharInfo;
		}
		
		//=============================================================================
		/**
		 * @brief	モデルフラグの設定
		 * @param flag	モデル可視フラグ.
		 * @return -.
		 */
		public override void SetShowFlag(bool flag)
		{
			// Repeated calls with the same flag do nothing.
			bool changedFlag = (activeFlag != flag);
			activeFlag = flag;
			
			if(changedFlag)
			{
				enabled = flag;
				if(flag)
				{
					if(modelObject == null)
					{
						// A load still running from an earlier show is stopped and its partial
						// object destroyed before a new one starts.
						if (busyFlag)
						{
							if (loadCoroutine != null)
							{
								StopCoroutine(loadCoroutine);
								loadCoroutine = null;
							}
							DestroyCustomCharacter();
						}
						
						busyFlag = true;
						loadedFlag = false;

						// NPCs, and the character whose uniqId equals LocalData's
						// StagnationUniqID, start loading at once; other characters wait their
						// turn in the queue.
						if(characterType == 3)
						{
							//NPC
							CreateCustomCharacter();
						}
						else
						{
							//キャラクター生成
							if (uniqId.Equals(LocalData.data.StagnationUniqID))
							{
								CreateCustomCharacter();
							}
							else
							{
								DownLoadCtrl.DetailCharacterLoader.SetCharacterLoaderQueue(CreateCustomCharacter);
							}
							// Queued after the load so the queue stays held until
							// LoadedCustomCharacterWait reports the load finished, failed or
							// hidden; NPC loads queue no wait.
							DownLoadCtrl.DetailCharacterLoader.SetCharacterLoaderQueue(LoadedCustomCharacterWait);
						}
					}
				}
				else
				{
					// While a load runs, the coroutine destroys the model itself once it sees
					// activeFlag false.
					if(busyFlag == false)
					{
						DestroyCustomCharacter();
					}
				}
			}
		}
		
		//=============================================================================
		/**
		 * @brief	再生アニメーション指定
		 * @param act	アニメーション指定ID.
		 * @return -.
		 */
		public override void PlayMotion(TownCharacterAnimation.AnimationName act)
		{
			// ロード完了していなければ処理しない
			if (loadedFlag == false)
			{
				return;
			}

			townCharacterAnimation.SetMotion(act);
		}
		
		//=============================================================================
		/**
		 * @brief	生成完了待ち
		 * @param -.
		 * @return true:busy.
		 */
		public bool LoadedCustomCharacterWait()
		{
			// Returning false releases the queue; hiding the model during a load, or a failed load, also releases it.
			if(loadedFlag || activeFlag == false || busyFlag == false)
			{
				return false;
			}
			return true;
		}
		
		//=============================================================================
		// 非公開処理
		//=============================================================================
		
		//=============================================================================
		/**
		 * @brief	キャラクター破棄
		 * @param -.
		 * @return -.
		 */
		void DestroyCustomCharacter()
		{
			// All state fields are reset, so the next show starts a new load.
			if(customCharaLoader != null)
			{
				GameObject.Destroy(customCharaLoader.gameObject);
				customCharaLoader = null;
			}
			
			loadedFlag = false;
			modelObject = null;
			busyFlag = false;
		}
		
		//=============================================================================
		/**
		 * @brief	汎用キャラクター生成
		 * @param -.
		 * @return true:busy.
		 */
		private bool CreateCustomCharacter()
		{
			// Returns false so the queue moves on right after the coroutine starts; the separately
			// queued wait holds it until the load ends.
			loadCoroutine = StartCoroutine(LoadDetailCharacter());
			return false;
		}
		//=============================================================================
		/**
		 * @brief	カスタムキャラクター生成処理
		 * @param -.
		 * @return -.
		 */
		private IEnumerator LoadDetailCharacter()
		{
			if(activeFlag == false)
			{
				//非アクティブ
				DestroyCustomCharacter();
				yield break;
			}

			//キャラクター生成
			GameObject go = GameObject.Instantiate(PrefCustomCharaLoader.gameObject) as GameObject;
			NGUITools.SetChildLayer(transform, gameObject.layer);
			TownUtility.ChangeParent(go.transform, transform);
			customCharaLoader = go.GetComponent<Next.Character.CharacterLoader>();
			
			RuntimeAnimatorController animController = null;


			//アニメーションの設定を持ってくる
			var fetchController = Next.Character.AnimationLoader.LoadAnimatorController(
				new Next.Character.AnimationInformation.Controller(){ Category = Constant.Character.AnimationCategory.Customize, BaseType = (Constant.BaseModelType)sex, WeaponType = custom_charInfo.WeaponType, ID = personalityId }).
				Then(controller => { return animController = controller; } );


			//キャラの生成。撮影用ならLoadAsync、それ以外はダミーオブジェクト付きで読み込みます。
			if (captureTarget)
			{
				customCharaLoader.LoadAsync(custom_charInfo);
			}
			else
			{
				customCharaLoader.LoadWithDummyObject(custom_charInfo, fetchController);
			}

			while(customCharaLoader.IsDone == false)
			{
				yield return null;
			}
			if(activeFlag == false)
			{
				//非アクティブ
				DestroyCustomCharacter();
				yield break;
			}

			// A failed generation clears busyFlag without setting loadedFlag, so the queue is
			// released, PlayMotion stays off and no model is kept.
			if(customCharaLoader.Generator.GeneratedCharacter == null)
			{
				busyFlag = false;
				yield break;
			}


			// Applied again so the newly generated objects take this object's layer too.
			NGUITools.SetChildLayer(transform, gameObject.layer);
			modelObject = customCharaLoader.Generator.GeneratedCharacter;
			modelObject.transform.localScale = Vector3.one;
			
			//アニメーション設定
			ActionAnimCtrl animCtrl = modelObject.GetComponent<ActionAnimCtrl>();
			// PlayMotion drives the model through townCharacterAnimation, which gets the model's
			// animator here.
			townCharacterAnimation.Initialize(animCtrl.MyAnimator);
			animCtrl.Controller = animController;
			animCtrl.enabled = false;
			
			// Waits one frame, then checks again whether the model was hidden meanwhile, before
			// marking it loaded.
			yield return null;
			
			if(activeFlag == false)
			{
				//非アクティブ
				DestroyCustomCharacter();
				yield break;
			}
			
			loadedFlag = true;
			busyFlag = false;

			if (captureTarget)
			{
				//Updateが回りだしてアニメーションが始まってしまう前に、止めます。
				animCtrl.Pause();
			}

			yield break;
		}
		
		//=============================================================================
		/**
		 * @brief	生成途中がどうかを調べる.
		 * @param -.
		 * @return true:idle.
		 */
		public override bool Idle ()
		{
			// False from SetShowFlag(true) until the load ends, fails or is cancelled.
			return busyFlag == false;
		}
	}
}
