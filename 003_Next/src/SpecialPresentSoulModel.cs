/*
 * Loads a unit's character model by unit id for the special present scene and reports the outcome
 * through the callbacks given to CreateModel. A CreateUnitCharacterInfo component fetches the
 * unit's data and calls OnGetCharacterInformation or the error method. The animator controller is
 * chosen by base type, weapon type and personality id, and its promise is handed to
 * LoadWithDummyObject together with the character info. On success the controller is bound to the
 * character's Animator, the character is moved onto this model's layer, a trigger capsule is added
 * and the head bone is looked up. Any failure ends in Failed.
 */
using System;
using System.Linq;

using UnityEngine;

using static Constant;
using Bellero;
using Next.Character;


namespace Next
{
	public class SpecialPresentSoulModel : MonoBehaviour, ICreateUnitCharacterInfo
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
		public Animator CharacterAnimator { get; private set; }
		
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
		
		//	<SUMMARY>
		//	キャラクタコライダー
		//	</SUMMARY>
		public CapsuleCollider CharacterCollider { get; private set; }
		
		//	メモ：ロード成功時、失敗時のアクション
		Action succeed;
		Action failed;
		
		//	<SUMMARY>
		//	キャラクタロード処理
		//	</SUMMARY>
		public void CreateModel(long unitId, Action onSuccess, Action onFailed)
		{
			this.succeed = onSuccess;
			this.failed = onFailed;
			
			var createInfo = this.gameObject.AddComponent<CreateUnitCharacterInfo>();
			createInfo.CreateInfo(this, unitId);
		}
		
		//	<SUMMARY>
		//	キャラクタ情報取得完了
		//	</SUMMARY>
		public void OnGetCharacterInformation(CreateUnitCharacterInfo.Info info)
		{
			info.characterInfo.WeaponModelID = -1;
			
			this.BaseType = info.characterInfo.BaseType;
			this.BodySize = info.characterInfo.BodySize;

			// Filled by the Then below; OnSucceeded reads whatever it holds at that moment, which
			// is null if the controller has not resolved.
			RuntimeAnimatorController controller = null;
			
			// int.Parse throws on a non-numeric PersonalityId, and that exception leaves this
			// method directly instead of reaching Failed.
			var animatorHandle = Next.Character.AnimationLoader.LoadAnimatorController(new Character.AnimationInformation.Controller{
				Category = Constant.Character.AnimationCategory.SpecialPresent,
				BaseType = info.characterInfo.BaseType,
				WeaponType = info.characterInfo.WeaponType,
				ID = int.Parse( info.masterCharacter.PersonalityId )
			}).Then(ctrl => controller = ctrl);
			var loader = createPersonModel.gameObject.RequireComponent<Next.Character.CharacterLoader>();
			loader.LoadWithDummyObject(info.characterInfo, animatorHandle, new Next.Character.LoadingContinuation {
				OnSucceeded = character =>
				{
					this.characterObject = character;
					
					// Cleared so that a failure inside Succeed, which has already called Failed,
					// stops the setup below.
					this.CharacterAnimator = null;
					this.Succeed(controller);
					if (this.CharacterAnimator == null)
						return;
					var layer = this.createPersonModel.gameObject.layer;
					NGUITools.SetChildLayer(character.transform, layer);
					character.transform.localPosition = Vector3.zero;
					character.transform.localRotation = Quaternion.identity;
					character.SetActive(true);

					// A trigger capsule is added on each success: centre 0.8 up with height 2
					// spans y from -0.2 to 1.8 in the character's local space, with radius 0.2.
					this.CharacterCollider = character.AddComponent<CapsuleCollider>();
					this.CharacterCollider.isTrigger = true;
					this.CharacterCollider.center = new Vector3(0, 0.8f, 0);
					this.CharacterCollider.radius = 0.2f;
					this.CharacterCollider.height = 2;
					
						// Head lookup by bone name; it stays null if the bone is missing or the
						// base type is neither Man nor Woman.
						var parts = this.characterObject.GetComponentsInChildren<Transform>();
						switch(this.BaseType)
						{
						case Constant.BaseModelType.Man:
							this.HeadTransform = parts.FirstOrDefault(x => x.gameObject.name == "00T0 Head");
							break;
						case Constant.BaseModelType.Woman:
							this.HeadTransform = parts.FirstOrDefault(x => x.gameObject.name == "01T0 Head");
							break;
						}
					if (this.succeed != null)
						this.succeed();
				},
				OnFailed = e => this.Failed()
			});
		}
		
		//	<SUMMARY>
		//	キャラクタ情報取得失敗
		//	</SUMMARY>
		public void OnGetCharacterInformationError(long unitId)
		{
			this.Failed();
		}
		

		//	<SUMMARY>
		//	ロード成功
		//	</SUMMARY>
		void Succeed(RuntimeAnimatorController runtimeAnimatorController)
		{
			// Same rule as the root-or-single-child Animator search: zero or several child
			// Animators mean failure.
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
				
				this.CharacterAnimator = animator;
				this.CharacterAnimator.runtimeAnimatorController = runtimeAnimatorController;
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
