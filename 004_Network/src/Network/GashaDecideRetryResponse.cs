/*
 * Handles the reply that confirms a retried gasha result. It stores the new characters, equipment,
 * skills, items, counters, history, review leading entries and extra rewards for the caller. It
 * then merges the acquisitions and balances into the shared user data and merges the open quest
 * scenes, calling complete only after both updates.
 */
using Model;
using static Model.User;
using Item = Model.User.Item;
using System.Collections.Generic;
using Utils;

namespace Network
{
	public class GashaDecideRetryResponse : ResponseBase
	{
		private AcquiredEquipmentData newEquipments;

		private AcquiredCharacterData newCharacters;

		private List<Skill> skillList;

		private long currencyCount;

		/// <summary>
		/// Read from "point_count"; success passes this value to SetFriendPoint.
		/// </summary>
		private long pointCount;

		private List<Item> item;

		/// <summary>
		/// Only stored for the caller; success does not write it into the user data.
		/// </summary>
		private long giftBoxCount;

		private List<GashaHistory> gashaHistory;

		private List<OpenQuestScene> openQuestList;

		private List<ReviewLeading> reviewLeadingList;

		private List<GashaExtraRewardData> gashaExtraRewardList;

		public AcquiredEquipmentData NewEquipments
		{
			get
			{
				return newEquipments;
			}
		}

		public AcquiredCharacterData NewCharacters
		{
			get
			{
				return newCharacters;
			}
		}

		public List<Skill> SkillList
		{
			get
			{
				return skillList;
			}
		}

		public long CurrencyCount
		{
			get
			{
				return currencyCount;
			}
		}

		public long PointCount
		{
			get
			{
				return pointCount;
			}
		}

		public List<Item> Item
		{
			get
			{
				return item;
			}
		}

		public long GiftBoxCount
		{
			get
			{
				return giftBoxCount;
			}
		}

		public List<GashaHistory> GashaHistory
		{
			get
			{
				return gashaHistory;
			}
		}

		public List<OpenQuestScene> OpenQuestList
		{
			get
			{
				return openQuestList;
			}
		}

		public List<ReviewLeading> ReviewLeadingList
		{
			get
			{
				return reviewLeadingList;
			}
		}

		public List<GashaExtraRewardData> GashaExtraRewardList
		{
			get
			{
				return gashaExtraRewardList;
			}
		}

        public GashaDecideRetryResponse() : base()
		{
		}

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// These acquisition helpers supply the EnumerateAdded sequences that the merge below
			// uses for characters, forms and equipment.
			newEquipments = new AcquiredEquipmentData("new_equipments", response);
			newCharacters = new AcquiredCharacterData("new_characters", response);
			// New skills come from the "new_skills" key, not "skill".
			skillList = Utils.ModelUserMethods.ParseToSkillList("new_skills", response);
			currencyCount = ModelsUtil.ModelsHelper.OptionallyGetValue<long>(response, "currency_count", (long)0, true);
			pointCount = ModelsUtil.ModelsHelper.OptionallyGetValue<long>(response, "point_count", (long)0, true);
			item = Utils.ModelUserMethods.ParseToItemList("item", response);
			giftBoxCount = ModelsUtil.ModelsHelper.OptionallyGetValue<long>(response, "gift_box_count", (long)0, true);
			List<GashaHistory> gashaHistories = Utils.ModelUserMethods.ParseToList<GashaHistory>("gasha_history", response, (Dictionary<string, object> a) => Model.GashaHistory.createGashaHistory(a));
			this.gashaHistory = gashaHistories;
			List<OpenQuestScene> openQuestScenes = Utils.ModelUserMethods.ParseToList<OpenQuestScene>("open_quest_scene_list", response, (Dictionary<string, object> param) => OpenQuestScene.createOpenQuestScene(param));
			this.openQuestList = openQuestScenes;
			List<ReviewLeading> reviewLeadings = Utils.ModelUserMethods.ParseToList<ReviewLeading>("review_leading", response, (Dictionary<string, object> a) => ReviewLeading.createReviewLeading(a));
			this.reviewLeadingList = reviewLeadings;
			// History, review leading entries and extra rewards are kept only on this object; none
			// of them is merged into the user data.
			this.gashaExtraRewardList = Utils.ModelUserMethods.ParseToList<GashaExtraRewardData>("gasha_extra_reward", response, (Dictionary<string, object> a) => GashaExtraRewardData.createGashaExtraRewardData(a));
			// The chain applies innermost first: added characters, their forms, added equipment,
			// then the item list via OptionallySetItemList. After that, point_count is set as the
			// friend point, currency_count as currency, and finally the new skills are merged.
			ModelUtilsExtensionMethodsAtGeneratedCode.MergeSkill(ModelUtilsExtensionMethodsAtGeneratedCode.SetCurrency(ModelUtilsExtensionMethodsAtGeneratedCode.SetFriendPoint(ModelUtilsExtensionMethodsAtGeneratedCode.OptionallySetItemList(ModelUtilsExtensionMethodsAtGeneratedCode.MergeEquipment(ModelUtilsExtensionMethodsAtGeneratedCode.MergeCharacterForm(ModelUtilsExtensionMethodsAtGeneratedCode.MergeCharacter(UniqueComponent<gv>.Instance.UserData, this.newCharacters.EnumerateAddedUserCharacters()), this.newCharacters.EnumerateAddedUserCharacterForms()), this.newEquipments.EnumerateAddedUserEquipments()), item), pointCount), currencyCount), this.skillList);
			// Quest scenes are merged after the user data update and before complete, so the
			// callback sees both.
			UniqueComponent<gv>.Instance.MergeOpenQuestScene(openQuestList);
			complete();
		}
	}
}
