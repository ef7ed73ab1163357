/*
 * Popup showing one skill's details. Setup publishes the window through the static Instance, which
 * rows such as UISkillInformationItem use to open it. Both Open overloads choose the category
 * sprite and take name and caption from the special skill when one is given, otherwise from the
 * base skill. They read the special period and permanent flag from the equipment option or
 * character skill. Everything then goes to SetSkillInformation, after which the scroll view is
 * reset and the popup opens.
 */
using UnityEngine;

namespace Next
{
	public partial class UISpecialSkillWindow : UIPopupBase
	{
		#region property
		public	static	UISpecialSkillWindow	Instance		{ get; private set; }
		#endregion

		#region inspecter
		[SerializeField]	private	UILabel							skillName;
		[SerializeField]	private	UILabel							skillLevel;
		[SerializeField]	private	UILabel							skillCaption;
		[SerializeField]	private	UILabel							skillExpirationDate;
		[SerializeField]	private	UISprite						skillCategorySprite;
		[SerializeField]	private	GameObject						specialSkillBatch;
		[SerializeField] 	private GameObject 							maxLevelTwincleSprite;
		[SerializeField] 	private TwincleLabel 						skillTwncle;
		
		[SerializeField]	private UIGrid								viewGrid;
		[SerializeField]	private UIScrollView						scrollView;

		[SerializeField]	private GameObject							tapScreen;
		#endregion

		#region field
		private		Model.Master.ParsedSkill							masterSkill;
		#endregion
		
		#region unity
		public override void Setup()
		{
			// Instance stays null until this runs.
			Instance = this;
		}
		#endregion

		#region public
		public void Open(Model.Master.ParsedSkill skill,Model.Master.ParsedEquipmentOption equipmentOption,long skillLevel,Model.Master.ParsedSkill specialSkill = null,bool tapScreen = false)
		{
			SetSkillCategory(Constant.SkillCategory.Equipment);
			string name = MenuHelper.GetSkillName(specialSkill != null ? specialSkill : skill);
			string caption = MenuHelper.GetSkillCaption(specialSkill != null ? specialSkill : skill);
			long level = skillLevel;
			// The maximum level always comes from the base skill, even when a special skill
			// supplies the name.
			long max = skill.MaxLevel;
			string start = equipmentOption.SpecialStartDate;
			string end = equipmentOption.SpecialEndDate;
			bool permanent = equipmentOption.PermanentSpecialSkillFlg != 0;

			SetSkillInformation(name, caption, level,max, start, end, permanent,specialSkill != null,tapScreen);
			SetScrollView();

			PopupOpen();
		}
		public void Open(Model.Master.ParsedSkill skill,Model.Master.ParsedCharacterSkill characterSkill,long skillLevel,Model.Master.ParsedSkill specialSkill = null,bool tapScreen = false) {
			// Category and leader-flag pairs map to sprites: 0 and 0 Active, 1 and 1 Leader, 1 and
			// 0 Support, 3 and 0 Haty. Any other pair leaves the sprite from the previous opening.
			if(skill.Category == 0 && characterSkill.LeaderSkillFlg == 0)
			{
				SetSkillCategory(Constant.SkillCategory.Active);
			}
			else if(skill.Category == 1 && characterSkill.LeaderSkillFlg == 1)
			{
				SetSkillCategory(Constant.SkillCategory.Leader);
			}
			else if(skill.Category == 1 && characterSkill.LeaderSkillFlg == 0)
			{
				SetSkillCategory(Constant.SkillCategory.Support);
			}
			else if(skill.Category == 3 && characterSkill.LeaderSkillFlg == 0)
			{
				SetSkillCategory(Constant.SkillCategory.Haty);
			}
			string name = MenuHelper.GetSkillName(specialSkill != null ? specialSkill : skill);
			string caption = MenuHelper.GetSkillCaption(specialSkill != null ? specialSkill : skill);
			long level = skillLevel;
			long max = skill.MaxLevel;
			string start = characterSkill.SpecialStartDate;
			string end = characterSkill.SpecialEndDate;
			bool permanent = characterSkill.PermanentSpecialSkillFlg != 0;
			
			SetSkillInformation(name, caption, level,max, start, end, permanent,specialSkill != null,tapScreen);
			SetScrollView();

			PopupOpen();
		}
		#endregion

		#region private
		private void SetScrollView()
		{
			// The callback is set before the reposition request, so once the grid is laid out the
			// view returns to its start and the scroll bars are refreshed.
			viewGrid.onReposition = () => {
				scrollView.ResetPosition();
				scrollView.SetDragAmount(0.0f, 0.0f, false);
				scrollView.UpdateScrollbars(true);
			};
			viewGrid.repositionNow = true;

		}

		private void SetSkillCategory(Constant.SkillCategory category)
        {
            skillCategorySprite.spriteName = MenuHelper.GetSpriteNameSkillCategory(category);
        }



		public void OnClickClose()
		{
			PopupClose();
		}

		public override void OnBackButtonPressed() {
			OnClickClose();
		}

		#endregion
	}
}
