/*
 * Holds the achievement group data for entering the home screen. Two long flags are read from the
 * dictionary and cast to enums, and both default to Hide (0). The group list is built from the
 * "achievement_group" key through the model factory.
 */
using System;
using System.Collections.Generic;
using Utils;
using ModelsUtil;

namespace Network
{
	public class HomeEnterAchievementGroupInfo
	{
		public ButtonState AchievementGroupFlg;
		public EffectState ShowEffectFlg;// ホーム画面出現時演出
		public List<Model.AchievementGroup> AchievementGroup;

		public enum ButtonState : long{
			Hide = 0,
			Show = 1,
		}

		public enum EffectState : long{
			Hide = 0,
			Show = 1,
		}

		public HomeEnterAchievementGroupInfo() {
		}

		public HomeEnterAchievementGroupInfo(Dictionary<string,object> Param) {
			Parse (Param);
		}

		/// <summary>
		/// Returns this so a call can be chained. A flag value other than 0 or 1 still casts, but
		/// to an enum value with no name.
		/// </summary>
		public HomeEnterAchievementGroupInfo Parse (Dictionary<string,object> Param) {
			AchievementGroupFlg = (ButtonState)ModelsUtil.ModelsHelper.OptionallyGetValue<System.Int64>((IDictionary<string,object>)Param,"achievement_group_flg", 0 , false);
			ShowEffectFlg = (EffectState)ModelsUtil.ModelsHelper.OptionallyGetValue<System.Int64>((IDictionary<string,object>)Param, "show_effect_flg", 0, false);
			AchievementGroup = ModelUserMethods.ParseToList <Model.AchievementGroup>("achievement_group",Param,a=>{ return Model.AchievementGroup.createAchievementGroup (a);});
			return this;
		}
	}
}
