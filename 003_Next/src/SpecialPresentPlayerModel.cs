/*
 * Loads the player's own character model for the special present scene and reports the outcome
 * through the two callbacks given to CreateModel. CreateModel adds a CreatePlayerCharacterInfo
 * component, which calls back OnGetPlayerCharacterInformation or the error method. The success
 * path loads a SpecialPresent animator controller for the base model type, then loads the
 * character from the pool or by download. It binds the controller to the character's Animator,
 * moves the character onto this model's layer with a reset local transform, and looks up its head
 * bone. Failures along the chain end in Failed, which logs a warning and calls the failure
 * callback.
 */
using System;
using System.Linq;

using UnityEngine;

using static Constant;
using Bellero;
using Next.Character;

namespace Next
{
	public class SpecialPresentPlayerModel : MonoBehaviour, ICreatePlayerCharacterInfo
	{
		[SerializeField] CreatePersonModel createPersonModel = null;

		//	ロードしたキャラクタオブジェクト
		GameObject characterObject = null;

		//	<SUMMARY>
		//	キャラクタアニメーション制御
		//	</SUMMARY>
		public SpecialPresentAnimation AnimationControl { get; private set; }

		//	<SUMMARY>
		//	ロードしたキャラクタのアニメーター
		//	</SUMMARY>
		public Animator SpecialPresentAnimator { get; private set; }
		
		//	<SUMMARY>
		//	ロードしたキャラクタのベースモデルタイプ
		//	</SUMMARY>
		public BaseModelType BaseType { get; private set; }
		
		//	<SUMMARY>
		//	ロードしたキャラクタの体格タイプ
		//	</SUMMARY>
		public Constant.Character.BodySize BodySize { get; private set; }
		
		//	<SUMMARY>
		//	ロードしたキャラクタの頭トランスフォーム
		//	</SUMMARY>
		public Transform HeadTransform { get; private set; }
		
		//	メモ：ロード成功時、失敗時のアクション
		Action succeed;
		Action failed;

		//	<SUMMARY>
		//	キャラクタロード処理
		//	</SUMMARY>
		public void CreateModel(Action onSuccess, Action onFailed)
		{
			// The result arrives asynchronously, so the callbacks are stored in fields; a second
			// call overwrites them and adds another info component.
			this.succeed = onSuccess;
			this.failed = onFailed;
			
			var createInfo = this.gameObject.AddComponent<CreatePlayerCharacterInfo>();
			createInfo.CreateInfo(this);
		}

		//	<SUMMARY>
		//	キャラクタ情報取得完了
		//	</SUMMARY>
		public void OnGetPlayerCharacterInformation(CreatePlayerCharacterInfo.Info info)
		{
			info.characterInfo.WeaponModelID = -1;
			info.characterInfo.WeaponSecondModelID = -1;
			
			this.BaseType = info.characterInfo.BaseType;
			this.BodySize = info.characterInfo.BodySize;
			
			(Next.Character.AnimationLoader.LoadAnimatorController(new Character.AnimationInformation.Controller{
				Category = Constant.Character.AnimationCategory.SpecialPresent,
				BaseType = info.characterInfo.BaseType
			}).Then(animator =>
			{
				info.characterInfo.IsPooling = true;
				var loader = this.createPersonModel.gameObject.RequireComponent<Character.CharacterLoader>();
				(loader.LoadFromPoolOrDownload(info.characterInfo)
				 .Then(character => {
					this.characterObject = character;

					// Succeed runs before layer and transform setup; if it finds no Animator it
					// calls Failed and the code below is skipped.
					this.SpecialPresentAnimator = null;
					this.Succeed(animator);
					if (this.SpecialPresentAnimator == null)
						return character;
					var layer = this.createPersonModel.gameObject.layer;
					// The whole character hierarchy takes the layer of the createPersonModel
					// object, so it renders with whatever camera draws that layer.
					NGUITools.SetChildLayer(character.transform, layer);
					character.transform.localPosition = Vector3.zero;
					character.transform.localRotation = Quaternion.identity;
					character.SetActive(true);
		 
		 			// The head is found by bone name; FirstOrDefault leaves it null if no bone
		 			// matches, and base types other than Man and Woman keep the earlier value.
		 			var parts = this.characterObject.GetComponentsInChildren<Transform>();
		 			switch(this.BaseType){
		 			case Constant.BaseModelType.Man:
		 				this.HeadTransform = parts.FirstOrDefault(x => x.gameObject.name == "00T0 Head");
		 			break;
		 			case Constant.BaseModelType.Woman:
		 				this.HeadTransform = parts.FirstOrDefault(x => x.gameObject.name == "01T0 Head");
					break;
					 }
					// The success callback runs only after the animator is bound, the layer and
					// transform are set and the head search is done.
					if (this.succeed != null)
						this.succeed();

					return character;
				}
				)).Catch((Exception e) => this.Failed());

				// The inner load has its own Catch, so its failures reach Failed there; the outer
				// Catch covers a failed animator controller load or an exception in this callback.
				return animator;
			})).Catch((Exception e) => this.Failed());
		}
		
		//	<SUMMARY>
		//	キャラクタ情報取得失敗
		//	</SUMMARY>
		public void OnGetPlayerCharacterInformationError( long unitId )
		{
			this.Failed();
		}

		//	<SUMMARY>
		//	キャラクタを無効にする
		//	</SUMMARY>
		public void DisableCharacter()
		{
			if (this.characterObject == null)
				return;
			
			// Fades the character out over 0.5 seconds and then only deactivates it; the object is
			// kept, and nothing happens if no character was loaded.
			this.StartCoroutine(Next.Character.MaterialFade.CharacterFadeOutRoutine(this.characterObject, () =>
			{
				this.characterObject.SetActive(false);
			}, 0.5f));
		}

		//	<SUMMARY>
		//	ロード成功
		//	</SUMMARY>
		void Succeed(RuntimeAnimatorController runtimeAnimatorController)
		{
			// An Animator on the root wins; otherwise a child Animator, inactive ones included, is
			// used only if it is the single one, so zero or two or more children count as failure.
			Animator animator = this.characterObject.GetComponent<Animator>();
			if (animator == null)
			{
				var components = this.characterObject.GetComponentsInChildren<Animator>(true);
				if (components != null && components.Length == 1)
					animator = components[0];
			}
			
			if (animator == null)
			{
				this.Failed();
				return;
			}

			{
				this.AnimationControl = new SpecialPresentAnimation();
				this.AnimationControl.Initialize(animator);
				
				this.SpecialPresentAnimator = animator;
				this.SpecialPresentAnimator.runtimeAnimatorController = runtimeAnimatorController;
			}
		}
		
		//	<SUMMARY>
		//	ロード失敗
		//	</SUMMARY>
		void Failed()
		{
			Debug.LogWarning("[Hearty] CreateCharacter Failed.");
			
			if (this.failed != null)
				this.failed();
		}
	}
}
