/*
 * Handles the reply to playing a gasha retry. Besides the retry count, the retry history id and
 * the discharge list, it reads the same sections as the decide-retry reply: new characters,
 * equipment and skills, the item list, currency and point counts, gift box count, history, review
 * leading entries and extra rewards. The acquisitions and balances are then merged into the shared
 * user data and the open quest scenes are merged, with complete running last.
 */
using Model;
using System.Collections.Generic;
using Utils;
using static Model.User;
using Item = Model.User.Item;

namespace Network
{
	public class GashaPlayRetryResponse : ResponseBase
	{
		/// <summary>
		/// Read from "retry_count" with 0 passed as the default; it is only stored for the caller.
		/// </summary>
		private long retryCount;

		/// <summary>
		/// Read from "user_retry_gasha_history_id"; only stored for the caller.
		/// </summary>
		private long userRetryGashaHistoryId;

		private List<GashaDischarge> gashaDischargeList;

		private AcquiredEquipmentData newEquipments;

		private AcquiredCharacterData newCharacters;

		private List<Skill> skillList;

		private long currencyCount;

		/// <summary>
		/// Value of "point_count", which success passes to SetFriendPoint.
		/// </summary>
		private long pointCount;

		private List<Item> item;

		/// <summary>
		/// Only stored; success does not merge it into the user data.
		/// </summary>
		private long giftBoxCount;

		private List<GashaHistory> gashaHistory;

		private List<OpenQuestScene> openQuestList;

		private List<ReviewLeading> reviewLeadingList;

		private List<GashaExtraRewardData> gashaExtraRewardList;

		public long RetryCount
		{
			get
			{
				return retryCount;
			}
		}

		public long UserRetryGashaHistoryId
		{
			get
			{
				return userRetryGashaHistoryId;
			}
		}

		public List<GashaDischarge> GashaDischargeList
		{
			get
			{
				return gashaDischargeList;
			}
		}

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

		public GashaPlayRetryResponse() : base()
		{
		}

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			retryCount = ModelsUtil.ModelsHelper.OptionallyGetValue<long>(response, "retry_count", (long)0, true);
			userRetryGashaHistoryId = ModelsUtil.ModelsHelper.OptionallyGetValue<long>(response, "user_retry_gasha_history_id", (long)0, true);
			// Unlike the other lists, each "gasha_discharge" entry is built with the
			// GashaDischarge constructor rather than a static create method.
			List<GashaDischarge> gashaDischarges = Utils.ModelUserMethods.ParseToList<GashaDischarge>("gasha_discharge", response, (Dictionary<string, object> a) => new GashaDischarge(a));
			this.gashaDischargeList = gashaDischarges;
			// The acquisition helpers supply the EnumerateAdded sequences that the merge below
			// uses for characters, forms and equipment.
			newEquipments = new AcquiredEquipmentData("new_equipments", response);
			newCharacters = new AcquiredCharacterData("new_characters", response);
			// Skills come from the "new_skills" key.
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
			// Discharges, history, review leading entries and extra rewards stay on this object
			// only.
			this.gashaExtraRewardList = Utils.ModelUserMethods.ParseToList<GashaExtraRewardData>("gasha_extra_reward", response, (Dictionary<string, object> a) => GashaExtraRewardData.createGashaExtraRewardData(a));
			// Each helper takes the previous helper's result as its first argument, so they run
			// innermost first. The order is characters, character forms, equipment and the item
			// list, then point_count as friend points, currency_count as currency, and then the
			// new skills.
			ModelUtilsExtensionMethodsAtGeneratedCode.MergeSkill(ModelUtilsExtensionMethodsAtGeneratedCode.SetCurrency(ModelUtilsExtensionMethodsAtGeneratedCode.SetFriendPoint(ModelUtilsExtensionMethodsAtGeneratedCode.OptionallySetItemList(ModelUtilsExtensionMethodsAtGeneratedCode.MergeEquipment(ModelUtilsExtensionMethodsAtGeneratedCode.MergeCharacterForm(ModelUtilsExtensionMethodsAtGeneratedCode.MergeCharacter(UniqueComponent<gv>.Instance.UserData, this.newCharacters.EnumerateAddedUserCharacters()), this.newCharacters.EnumerateAddedUserCharacterForms()), this.newEquipments.EnumerateAddedUserEquipments()), item), pointCount), currencyCount), this.skillList);
			// Open quest scenes are merged after the user data and before complete, so the
			// callback sees both updates.
			UniqueComponent<gv>.Instance.MergeOpenQuestScene(openQuestList);
			complete();
		}
	}
}
