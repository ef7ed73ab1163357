/*
 * Applies the home entry reply to shared state. It saves the check-info number locally and sets
 * the global counters and flags. It updates wp, dp and their maxima on the first entries of the
 * user parameter lists. It replaces town finds and openable treasures on the extra user data and
 * builds the achievement group info. Only the quest reward rankings and the gift box flag stay on
 * the response itself.
 */
#pragma warning disable 0414
#pragma warning restore 0114
using Network;
using System.Collections.Generic;
using Utils;
using UnityEngine;
using ModelsUtil;

namespace Network
{
	public class HomeEnterResponse : ResponseBase
	{
		public const string CheckInfoNoKeyName = "CheckInfoNo";

		public string CheckInfoNo;
		public bool IsGiftBoxActive;
		/// <summary>The quest rankings whose rewards wait to be shown; null when the reply has none.</summary>
		public List<long> QuestRewardRankingList;

		public HomeEnterResponse() { }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// Stored under CheckInfoNoKeyName with an empty-string default, so it can be read back
			// by that constant.
			LocalSaveData.Instance.SetValue(CheckInfoNoKeyName, ModelsHelper.OptionallyGetValue<string>(response, "check_info_no", string.Empty, true));
			gv.Instance.WhatsNewCount = ModelsHelper.OptionallyGetValue<long>(response, "whats_new_count", 0L, true);
			gv.Instance.GiftBoxCount = ModelsHelper.OptionallyGetValue<long>(response, "gift_box_count", 0L, true);
			gv.Instance.FriendApplyCount = ModelsHelper.OptionallyGetValue<long>(response, "friend_apply_count", 0L, true);
			gv.Instance.HelpRequestCount = ModelsHelper.OptionallyGetValue<long>(response, "help_request_count", 0L, true);
			// Each of these flags is true only for exactly 1, so 0, a missing key or 2 all give
			// false.
			gv.Instance.IsNewTitle = ModelsHelper.OptionallyGetValue<long>(response, "is_new_title", 0L, true) == 1;
			gv.Instance.IsNewAchievement = ModelsHelper.OptionallyGetValue<long>(response, "is_new_achievement", 0L, true) == 1;
			gv.Instance.IsGettableArenaRankingReward = ModelsHelper.OptionallyGetValue<long>(response, "gettable_arena_ranking_reward_flg", 0L, true) == 1;
			gv.Instance.ApologyCount = ModelsHelper.OptionallyGetValue<long>(response, "apology_count", 0L, true);

			gv.Instance.UserData.GetParameterList(
				(parameterList) =>
				{
					// Only the first entry is updated, so the list handed to this callback needs
					// at least one element.
					parameterList[0]
						.SetWp(ModelsHelper.OptionallyGetValue<long>(response, "wp", 0L, true))
						.SetWpUpdateDate(ModelsHelper.OptionallyGetValue<string>(response, "wp_update_date", string.Empty, true))
						.SetDp(ModelsHelper.OptionallyGetValue<long>(response, "dp", 0L, true))
						.SetDpUpdateDate(ModelsHelper.OptionallyGetValue<string>(response, "dp_update_date", string.Empty, true));

				})
				.GetMaxValueList(
				(maxParameterList) =>
				{
					maxParameterList[0]
						.SetMaxDp(ModelsHelper.OptionallyGetValue<long>(response, "max_dp", 0L, true))
						.SetMaxWp(ModelsHelper.OptionallyGetValue<long>(response, "max_wp", 0L, true));
				});

			gv.Instance.ExtraUserData
				.OptionallySetTownFindList(Utils.ModelUserMethods.ParseToList<Model.TownFind>("town_find", response, d => Model.TownFind.createTownFind(d)))
				.SetOpenablaTreasureList(Utils.ModelUserMethods.ParseToList<Model.User.Item>("item", response, d => new Model.User.Item(d)));

			gv.Instance.HomeEnterAchievementGroupInfo = new HomeEnterAchievementGroupInfo(response);
			// Each element's quest_ranking_id goes through Convert.ToInt64, so the string "12"
			// becomes 12 and a non-numeric string throws.
			QuestRewardRankingList = Utils.ModelUserMethods.ParseToList<long>("quest_reward_ranking_list", response, a => System.Convert.ToInt64(ModelsHelper.TryGetValue<string, object>(a, "quest_ranking_id")));

			// This is derived from the gift box count assigned above, so it must stay after that
			// assignment. A count of 0 gives false; any other count, negative included, gives
			// true.
			IsGiftBoxActive = !(gv.Instance.GiftBoxCount == 0);
			complete();
		}
		#endregion
	}
}
