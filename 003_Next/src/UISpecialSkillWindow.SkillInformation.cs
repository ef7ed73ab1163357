namespace Next
{
	public partial class UISpecialSkillWindow
	{
		/// <summary>
		/// Fills the window: name, caption, level (blinking with MAX at the max level), the special
		/// skill badge and its period (indefinite when permanent).
		/// </summary>
		private void SetSkillInformation(string name, string caption, long level, long max, string start, string end, bool permanent, bool isSpecial, bool tapScreen)
		{
			skillName.text = name;
			skillCaption.text = caption;
			skillLevel.text = Localization.Get("Label_Org_LevelEN") + level;
			bool isMax = max > 0 && level == max;
			if (maxLevelTwincleSprite != null) maxLevelTwincleSprite.SetActive(isMax);
			if (skillTwncle != null)
			{
				skillTwncle.setBlinkObject(skillLevel.gameObject, maxLevelTwincleSprite);
				skillTwncle.bTwincling = isMax;
			}
			if (specialSkillBatch != null) specialSkillBatch.SetActive(isSpecial);
			if (!isSpecial) skillExpirationDate.text = string.Empty;
			else if (permanent) skillExpirationDate.text = Localization.Get("Label_Popup_SpecialSkill_Indefinitely");
			else skillExpirationDate.text = start + " - " + end;
			if (this.tapScreen != null) this.tapScreen.SetActive(tapScreen);
		}
	}
}
