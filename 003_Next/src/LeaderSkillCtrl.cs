/*
 * Fills a skill panel's sprite and labels, and starts twncle twinkling when the skill is at max
 * and its level text has something after the last ']'.
 */
using System;
using UnityEngine;

namespace Next
{
	public class LeaderSkillCtrl : MonoBehaviour
	{
		[SerializeField]
		private UISprite sprSkillType;

		[SerializeField]
		private UILabel lblSkillName;

		[SerializeField]
		private UILabel  lblSkillCaption;

		[SerializeField]
		private UILabel  lblSkillLevel;

		[SerializeField]
		private TwincleLabel twncle;

		public void setSkillType (int n)
		{
			// D2 pads to two digits, so 3 gives suffix 03.
			sprSkillType.spriteName = "A_UI_Cmn_AbilityType_" + n.ToString ("D2");
		}

		public void setInfo (string sklname, string sklcap, string level, bool bMax)
		{
			lblSkillName.text = sklname;
			lblSkillCaption.text = sklcap;
			lblSkillLevel.text = level;

			// With no ']', LastIndexOf returns -1, so the whole level string is kept.
			string lvnum = level.Substring (level.LastIndexOf (']') + 1);

			// The flag is only ever set here, never cleared.
			if (bMax && lvnum != string.Empty) {
				twncle.bTwincling = true;
			}
		}
	}

}
