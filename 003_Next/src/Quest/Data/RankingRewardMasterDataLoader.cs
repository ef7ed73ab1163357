/*
 * Fetches the master data needed to show quest ranking rewards, through a chain of asynchronous
 * requests. A load starts from a ranking ID or a list of reward IDs and gets the reward rows, then
 * their rank categories and reward details. It then gets the items, equipment, characters, titles,
 * chat stamps and event points those details reference, and finally equipment options and
 * character skills. Each stage's callback fills the public lists and starts the next stage, so the
 * lists are complete only when the chain ends. Empty results at the early stages end the chain
 * through loadFinish, which hands RankingRewardDataList to the completion callback.
 */
using ObjectType = Constant.ObjectType;
using Model.Master;
using Network;
using CharacterSkill = Network.RequestHelper.Listeners.CharacterSkill;
using EquipmentOption = Network.RequestHelper.Listeners.EquipmentOption;
using QuestRankingRankCategory = Network.RequestHelper.Listeners.QuestRankingRankCategory;
using QuestRankingReward = Network.RequestHelper.Listeners.QuestRankingReward;
using QuestRankingRewardDetail = Network.RequestHelper.Listeners.QuestRankingRewardDetail;
using ChatStamp = Network.RequestHelper.Orders.ChatStamp;
using CharacterForm = Network.RequestHelper.Orders.CharacterForm;
using Equipment = Network.RequestHelper.Orders.Equipment;
using EventPoint = Network.RequestHelper.Orders.EventPoint;
using IOrder = Network.RequestHelper.Orders.IOrder;
using Item = Network.RequestHelper.Orders.Item;
using Title = Network.RequestHelper.Orders.Title;
using System;
using System.Collections.Generic;
using System.Linq;
using ConstantProperty = Tables.ConstantProperty;

namespace Next.Quest.Data {
	/// <summary>
	/// ランキング報酬マスターデータを取得するクラス
	/// </summary>
	public partial class RankingRewardMasterDataLoader {
		/// <summary>
		/// Creates a loader, stores the callback and starts from a ranking ID; the returned
		/// instance fills its lists as the requests answer.
		/// </summary>
		public static RankingRewardMasterDataLoader LoadStart(long rankingId, Action<List<QuestRankingRewardData>> onComplete) {
			RankingRewardMasterDataLoader instance = new RankingRewardMasterDataLoader();
			instance.onComplete = onComplete;
			instance.loadStart(rankingId);
			return instance;
		}

		/// <summary>
		/// Works like the other overload, but begins from known ranking reward IDs and skips the
		/// lookup by ranking.
		/// </summary>
		public static RankingRewardMasterDataLoader LoadStart(List<long> rankingRewardIdList, Action<List<QuestRankingRewardData>> onComplete) {
			RankingRewardMasterDataLoader instance = new RankingRewardMasterDataLoader();
			instance.onComplete = onComplete;
			instance.loadStart(rankingRewardIdList);
			return instance;
		}

		/// <summary>
		/// loadFinish passes this list to onComplete; the lists below hold the master rows gathered
		/// at each stage.
		/// </summary>
		public readonly List<QuestRankingRewardData> RankingRewardDataList = new List<QuestRankingRewardData>();

		public readonly List<ParsedQuestRankingReward> RankingRewardList = new List<ParsedQuestRankingReward>();

		public readonly List<ParsedQuestRankingRankCategory> RankCategoryList = new List<ParsedQuestRankingRankCategory>();

		public readonly List<ParsedQuestRankingRewardDetail> RankingRewardDetailList = new List<ParsedQuestRankingRewardDetail>();

		public readonly List<ParsedItem> ItemList = new List<ParsedItem>();

		public readonly List<ParsedEquipment> EquipmentList = new List<ParsedEquipment>();

		public readonly List<ParsedEquipmentOption> EquipmentOptionList = new List<ParsedEquipmentOption>();

		public readonly List<ParsedCharacterForm> UnitList = new List<ParsedCharacterForm>();

		public readonly List<ParsedCharacterSkill> CharacterSkillList = new List<ParsedCharacterSkill>();

		public readonly List<ParsedTitle> TitleList = new List<ParsedTitle>();

		public readonly List<ParsedChatStamp> StampList = new List<ParsedChatStamp>();

		public readonly List<ParsedEventPoint> PointList = new List<ParsedEventPoint>();

		/// <summary>
		/// LoadStart sets this before any request is sent, so a callback that finishes early still
		/// finds it.
		/// </summary>
		private Action<List<QuestRankingRewardData>> onComplete;

		public RankingRewardMasterDataLoader() {

		}

		private void loadStart(long rankingId) {
			// A zero ID means there is no ranking, so the callback is invoked at once without a
			// request.
			if (rankingId == 0L) {
				loadFinish();
				return;
			}

			var listener = new QuestRankingReward((rankingRewardList) => {
				// If the loader has been destroyed while waiting, the chain stops here and
				// onComplete is not called.
				if (Utils.Methods.IsDestroyedObject(this)) {
					return;
				}

				if (rankingRewardList.Count == 0) {
					loadFinish();
					return;
				}

				loadStart(rankingRewardList);
			});

			// The ranking ID is sent as a one-element string list.
			RequestHelper.GetParsedQuestRankingRewardByQuestRankingId(listener, new List<string>() { rankingId.ToString() });
		}

		private void loadStart(List<long> rankingRewardIdList) {
			// A null or empty ID list ends the load immediately, just like a zero ranking ID.
			if (rankingRewardIdList == null || rankingRewardIdList.Count == 0) {
				loadFinish();
				return;
			}

			RequestHelper.GetParsedQuestRankingRewardListVer2(new QuestRankingReward((rankingRewardList) => {
				if (Utils.Methods.IsDestroyedObject(this)) {
					return;
				}

				if (rankingRewardList.Count == 0) {
					loadFinish();
					return;
				}

				loadStart(rankingRewardList);
			}), rankingRewardIdList);
		}

		/// <summary>
		/// Third stage, shared by both entry points: it records the reward rows, then requests
		/// their rank categories and then their reward details, with the detail request nested
		/// inside the category callback.
		/// </summary>
		private void loadStart(List<ParsedQuestRankingReward> rankingRewardList) {
			// ランキング報酬情報のリストをセットする
			RankingRewardList.AddRange(rankingRewardList);

			// ランキング報酬IDのリスト作成
			List<string> rankingIdList = new List<string>();
			// Detail lookups key on reward IDs as strings; for example, rewards with IDs 10 and 11
			// give ["10", "11"].
			rankingRewardList.ForEach(x => rankingIdList.Add(x.Id.ToString()));

			List<long> rankCategoryIdList = new List<long>();
			// One category ID is added per reward and duplicates are kept, so rewards 10 and 11
			// that are both in category 3 give [3, 3].
			rankingRewardList.ForEach(x => rankCategoryIdList.Add(x.QuestRankingRankCategoryId));

			RequestHelper.GetParsedQuestRankingRankCategoryListVer2(new QuestRankingRankCategory((rankCategoryList) => {
				RequestHelper.GetParsedQuestRankingRewardDetailByQuestRankingRewardId(new QuestRankingRewardDetail((rewardDetailList) => {
					if (Utils.Methods.IsDestroyedObject(this)) {
						return;
					}

					// Both lists must be non-empty; if either comes back empty, the load finishes
					// and neither list is stored.
					if (rankCategoryList.Count == 0) {
						loadFinish();
						return;
					}

					if (rewardDetailList.Count == 0) {
						loadFinish();
						return;
					}

					// ランキングカテゴリ情報のリストをセットする
					RankCategoryList.AddRange(rankCategoryList);
					// ランキング報酬詳細情報のリストをセットする
					RankingRewardDetailList.AddRange(rewardDetailList);

					loadStart();
				}), rankingIdList);
			}), rankCategoryIdList);
		}

		/// <summary>
		/// Fourth stage: sorts the reward details by object type into ID lists, then batches one
		/// order per non-empty list into a single LoadMaster request.
		/// </summary>
		private void loadStart() {
			List<string> itemIdList = new List<string>();
			List<string> equipmentIdList = new List<string>();
			List<string> unitIdList = new List<string>();
			List<string> titleIdList = new List<string>();
			List<string> stampIdList = new List<string>();
			List<string> pointIdList = new List<string>();

			foreach (var rewardDetail in RankingRewardDetailList) {
				// Types not listed here add no ID and fetch no extra data.
				switch ((ObjectType)rewardDetail.Type) {
					case ObjectType.TYPE_ITEM:
						itemIdList.Add(rewardDetail.ObjectId.ToString());
						break;

					case ObjectType.TYPE_EQUIPMENT:
						equipmentIdList.Add(rewardDetail.ObjectId.ToString());
						break;

					case ObjectType.TYPE_CHARACTER:
						unitIdList.Add(rewardDetail.ObjectId.ToString());
						break;

					case ObjectType.TYPE_TITLE:
						titleIdList.Add(rewardDetail.ObjectId.ToString());
						break;

					case ObjectType.TYPE_CHAT_STAMP:
						stampIdList.Add(rewardDetail.ObjectId.ToString());
						break;

					case ObjectType.TYPE_EVENT_POINT:
						pointIdList.Add(rewardDetail.ObjectId.ToString());
						break;
				}
			}

			// These configured item IDs are requested alongside the reward items, whatever the
			// details contain.
			itemIdList.Add(ConstantProperty.Instance.GetString("ITEM_ID_SOUL_PIECE"));
			itemIdList.Add(ConstantProperty.Instance.GetString("ITEM_ID_ARM_PIECE"));
			itemIdList.Add(ConstantProperty.Instance.GetString("ITEM_ID_ARENA_MEDAL"));
			itemIdList.Add(ConstantProperty.Instance.GetString("ITEM_ID_GOLD"));
			itemIdList.Add(ConstantProperty.Instance.GetString("ITEM_ID_CURRENCY"));
			itemIdList.Add(ConstantProperty.Instance.GetString("ITEM_ID_FRIEND_POINT"));
			itemIdList.Add(ConstantProperty.Instance.GetString("ITEM_ID_TITLE"));


			// Each order's callback appends to its own list, and only types with at least one ID
			// get an order.
			List<IOrder> orderList = new List<IOrder>();
			if (itemIdList.Count > 0) {
				orderList.Add(new Item((a) => {
					if (Utils.Methods.IsDestroyedObject(this)) {
						return;
					}
					ItemList.AddRange(a);
				}, itemIdList));
			}

			if (equipmentIdList.Count > 0) {
				orderList.Add(new Equipment((a) => {
					if (Utils.Methods.IsDestroyedObject(this)) {
						return;
					}
					EquipmentList.AddRange(a);
				}, equipmentIdList));
			}

			if (unitIdList.Count > 0) {
				orderList.Add(new CharacterForm((a) => {
					if (Utils.Methods.IsDestroyedObject(this)) {
						return;
					}
					UnitList.AddRange(a);
				}, unitIdList));
			}

			if (titleIdList.Count > 0) {
				orderList.Add(new Title((a) => {
					if (Utils.Methods.IsDestroyedObject(this)) {
						return;
					}
					TitleList.AddRange(a);
				}, titleIdList));
			}

			if (stampIdList.Count > 0) {
				orderList.Add(new ChatStamp((a) => {
					if (Utils.Methods.IsDestroyedObject(this)) {
						return;
					}
					StampList.AddRange(a);
				}, stampIdList));
			}

			if (pointIdList.Count > 0) {
				orderList.Add(new EventPoint((a) => {
					if (Utils.Methods.IsDestroyedObject(this)) {
						return;
					}
					PointList.AddRange(a);
				}, pointIdList));
			}

			// Runs after the batched orders; equipment options must be fetched here because their
			// IDs come from the EquipmentList filled above.
			RequestHelper.LoadMaster(orderList, () => {
				if (Utils.Methods.IsDestroyedObject(this)) {
					return;
				}

				// Last step, run after the option step: fetches skills for every loaded character
				// form, then calls setupRewardData.
				Action onLoaded = () => {
					if (Utils.Methods.IsDestroyedObject(this)) {
						return;
					}

					List<long> formIdList = new List<long>();
					UnitList.ForEach(x => formIdList.Add(x.Id));
					if (formIdList.Count > 0) {
						// Unlike the earlier callbacks, this one skips only the list append when
						// the loader is destroyed and still calls setupRewardData.
						RequestHelper.GetParsedCharacterSkillByCharacterFormIdVer2(new CharacterSkill((a) => {
							if (!Utils.Methods.IsDestroyedObject(this)) {
								CharacterSkillList.AddRange(a);
							}
							setupRewardData();
						}), formIdList);
					}
					else {
						setupRewardData();
					}
				};

				// 装備のオプション効果取得
				List<long> equipmentOptionIdList = new List<long>();
				// Equipment whose option ID is 0 or less has no option and is skipped.
				EquipmentList.Where(x => x.EquipmentOptionId > 0).ToList().ForEach(x => equipmentOptionIdList.Add(x.EquipmentOptionId));
				if (equipmentOptionIdList.Count > 0) {
					RequestHelper.GetParsedEquipmentOptionListVer2(new EquipmentOption((a) => {
						// As with skills, onLoaded still runs when the loader is destroyed; its
						// own check then stops the chain.
						if (!Utils.Methods.IsDestroyedObject(this)) {
							EquipmentOptionList.AddRange(a);
						}
						onLoaded();
					}), equipmentOptionIdList);
				}
				else {
					onLoaded();
				}
			});
		}

		/// <summary>
		/// If no callback was given, finishing does nothing.
		/// </summary>
		private void loadFinish() {
			if (onComplete != null) {
				onComplete(RankingRewardDataList);
			}
		}
	}
}
