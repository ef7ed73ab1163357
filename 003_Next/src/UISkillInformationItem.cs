/*
 * Fills a skill row with a category sprite, name, caption, level label and special-skill badge,
 * and decides where the skill-detail button appears. The button setup runs lazily from Update and
 * SetInfo, guarded by a flag that OnDisable, OnDestroy and SetInfo reset. In a horizontally moving
 * parent scroll view, setup subscribes to drag and centering events, and cacheClear removes them
 * again. These events fade the detail button out while scrolling and back in when scrolling stops.
 * A click on the button runs the stored onClick action.
 */
using System;
using UnityEngine;

namespace Next
{
	public partial class UISkillInformationItem : MonoBehaviour
	{
		[SerializeField] private    UISprite                        skillCategorySprite;
		[SerializeField] private    UISkillInformationItem.SkillInformation skillInfo;
		[SerializeField] private    UISpecialSkillBatch             specialSkillBatch;
		[SerializeField] private    TwincleLabel                    twincleLabel;
		[SerializeField] private    UIButton                        SkillDetailButton;
		[SerializeField] private    UIButton                        SkillDetailUnderButton;
		[SerializeField] private    UITweener                       detailButtonTween;

		//!< スキル
		private     Model.Master.ParsedCharacterSkill               characterSkillMaster;
		private     Model.Master.ParsedSkill                        skillMaster;
		private     Model.Master.ParsedSkill                        specialSkillMaster;
		private     Model.Master.ParsedEquipmentOption              equipmentOptionMaster;
		private     Action                                          onClick;                  //!< スキル詳細を開く処理
		private     UIScrollView								    scrollView;					//!< 水平/垂直切り替えを行うscrollView
		private     bool										    initializedDetailButton;	//!< 初期化済みフラグ
        private     Constant.SkillCategory skillCategory;

		#region property 
		[HideInInspector] public DetailPositionType DetailButtonPosition { get; set; }			//!< スキル詳細ボタンの表示位置

        /// <summary>
        /// Level from the last SetInfo, passed on to the detail window.
        /// </summary>
        private long Skilllevel { get; set; }
		#endregion

        public void Update()
        {
            updateSkillDetailButton();
        }

		public void OnDisable()
		{
			// フラグをリセットする
			cacheClear();
		}

		public void OnDestroy()
		{
			// フラグをリセットする
			cacheClear();
		}

        #region publicメソッド
        public void SetSkillCategory(Constant.SkillCategory category)
        {
            skillCategory = category;
            skillCategorySprite.spriteName = MenuHelper.GetSpriteNameSkillCategory(skillCategory);
        }

		public void ResetInformation()
		{
			// Level 0 keeps the level label empty.
			SetInfo(Localization.Get("Label_Org_None"), string.Empty, 0);
		}

        //!< 点滅設定
        public void setTwincleLabel(bool isTwincle)
        {
            twincleLabel.bTwincling = isTwincle;
        }

		public void SetInfo(string skillName, string skillCaption, long level, bool bChangeColor = false)
		{
			// スキル詳細ボタンの初期化 ※遅延実行MonoBehaviour対策
			updateSkillDetailButton();
			// cacheClear runs after the setup and resets the flag, so the next Update repeats the
			// setup.
			cacheClear();

			// NGUI reads a bracketed hex value at the start of text as a colour tag, so the name
			// and level are tinted only when bChangeColor is set.
			string color = bChangeColor ? "[00B050]" : string.Empty;

			Skilllevel = level;

			// 特別なスキルの表示設定
			if (specialSkillBatch != null)
			{
				// The character-skill master takes precedence over the equipment option. With
				// neither set, the badge is hidden.
				if (characterSkillMaster != null)
				{
					specialSkillBatch.SetData(characterSkillMaster);
				}
				else if (equipmentOptionMaster != null)
				{
					specialSkillBatch.SetData(equipmentOptionMaster);
				}
				else
				{
					specialSkillBatch.SetActive(false);
				}
			}

			bool Levelflag = string.IsNullOrEmpty(skillName) == false;
			// スキルの情報表示設定
			skillInfo.skillLabel.text		= color + skillName;
			skillInfo.skillCaptionLabel.text= skillCaption;
			// Level text appears only when level is above 0 and the name is non-empty, e.g. a
			// named skill at level 3 gets the localized Lv format with 3.
			skillInfo.skillLevelLabel.text	= level > 0 && Levelflag? color + Localization.Format("Label_MenuCommon_Lv", level) : string.Empty;
			SkillCaptionLengthChecker.LengthController(skillInfo.skillCaptionLabel);
		}

		public void SetInfo(Model.Master.ParsedCharacterSkill characterSkillMaster, Model.Master.ParsedSkill skillMaster, Model.Master.ParsedSkill specialSkillMaster, Model.User.Skill userSkill, bool bChange = false, long MaxLevel = 0)
		{
			// Passes a null character form to the fuller overload; the cast selects that overload.
			SetInfo(characterSkillMaster, skillMaster, specialSkillMaster, (Model.Master.ParsedCharacterForm)null, userSkill, bChange, MaxLevel);
		}

		#endregion

        bool isHearty()
        {
            return skillCategory == Constant.SkillCategory.Haty;
        }

		#region privateメソッド
		/// <summary>
		/// 親ScrollView情報を取得する
		/// </summary>
		private void cacheScrollView()
		{
			if (scrollView == null)
			{
				scrollView = GetComponentInParent<UIScrollView>();
			}

			if (!isHorizontalScroll())
			{
				return;
			}

			// 水平方向の場合ドラッグに無効化設定
			scrollView.onDragStarted += onScroll;
			scrollView.onDragFinished += onStoppedScroll;

			if (scrollView.centerOnChild != null)
			{
				// 中央objに吸着した場合はこちらで無効化を行う
				scrollView.centerOnChild.onCenter += onCenter;
				scrollView.centerOnChild.onFinished += onStoppedScroll;
			}
		}

		/// <summary>
		/// キャッシュ情報をクリアする
		/// </summary>
		private void cacheClear()
		{
			initializedDetailButton = false;

			if (!isHorizontalScroll())
			{
				return;
			}

			// 水平方向の場合ドラッグに無効化設定解除
			scrollView.onDragStarted -= onScroll;
			scrollView.onDragFinished -= onStoppedScroll;

			if (scrollView.centerOnChild != null)
			{
				scrollView.centerOnChild.onCenter -= onCenter;
				scrollView.centerOnChild.onFinished -= onStoppedScroll;
			}
		}

		/// <summary>
		/// 水平方向にスクロールしているかどうか
		/// </summary>
		private bool isHorizontalScroll()
		{
			// Returns false before a scroll view is found, so cacheClear then unsubscribes
			// nothing.
			return scrollView != null && scrollView.movement == UIScrollView.Movement.Horizontal;
		}

		private void updateSkillDetailButton()
		{
			if (SkillDetailButton == null)
			{
				// 過去との互換性を保つ為、ボタン情報が設定されていない場合は何もしない
				return;
			}

			if (initializedDetailButton)
			{
				//　既に初期化済み
				return;
			}

			cacheScrollView();
			DetailPositionType positionType = DetailButtonPosition;

			// Resolution order: None when isDispDetail is false; otherwise Default becomes Under
			// in horizontal views and Normal in the rest. Any other value passes through
			// unchanged.
			if(!isDispDetail())
			{
				positionType = DetailPositionType.None;
			}
			else if (positionType == DetailPositionType.Default)
			{
				// Default指定の場合は、水平垂直で処理を切り替え
				positionType = isHorizontalScroll() ? DetailPositionType.Under : DetailPositionType.Normal;
			}

			// スクロールの移動方向によって非活性にするボタンを設定
			SkillDetailButton.gameObject.SetActive(positionType == DetailPositionType.Normal);
			// At most one of the two buttons ends up active, and None hides both.
			SkillDetailUnderButton.gameObject.SetActive(positionType == DetailPositionType.Under);

			initializedDetailButton = true;
		}

		/// <summary>
		/// スキルボタン用:スクロール開始時
		/// </summary>
		public void onScroll()
		{
			// 水平方向にスクロールする時は詳細ボタンを非表示
			if (detailButtonTween.amountPerDelta >= 0f)
				detailButtonTween.Toggle();
		}

		/// <summary>
		/// スキルボタン用:中央objに吸着した時
		/// </summary>
		public void onCenter(GameObject centeredObject)
		{
			onScroll();
		}

		/// <summary>
		/// スキルボタン用:スクロール停止時
		/// </summary>
		public void onStoppedScroll()
		{
			// 詳細ボタンを活性に戻す
			if (detailButtonTween.amountPerDelta < 0f)
				detailButtonTween.Toggle();
		}

		/// <summary>
		/// 詳細ボタン用
		/// </summary>
		public void onClickSkillDetailButton()
		{
			if (onClick != null)
				onClick();			
		}
		#endregion

		#region

		void OpenCharacterSkillDetail()
		{
			// Requires UISpecialSkillWindow.Setup to have run, because Instance is assigned there.
			UISpecialSkillWindow.Instance.Open(skillMaster,characterSkillMaster,Skilllevel,specialSkillMaster);
		}
		void OpenEquipmentOptionDetail()
		{
			// Passing the equipment option selects the Open overload that always shows the
			// Equipment category.
			UISpecialSkillWindow.Instance.Open(skillMaster,equipmentOptionMaster,Skilllevel,specialSkillMaster);
		}

		#endregion

		[Serializable]
		public class SkillInformation
		{
			#region public
			public	UIWidget	self;
			public	UILabel		skillLabel;
			public	UILabel		skillCaptionLabel;
			public	UILabel		skillLevelLabel;
			#endregion
		}

		#region enum
		public enum DetailPositionType
		{
			Default,	//!< 機能デフォルト
			Normal,		//!< 通常表示
			Under,		//!< 下部表示
			None,		//!< 表示無し
		}
		#endregion
	}
}
