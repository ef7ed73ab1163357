/*
 * Turns the master rows the loader already holds into one QuestRankingRewardData per reward,
 * appended to RankingRewardDataList, and then calls loadFinish. createDetail chooses the master
 * list to search from the detail's Type. itemOf turns an ITEM_ID_ constant into its item row. A
 * missing master row leaves that field null and the Name empty.
 */
using System.Linq;
using Model.Master;
using ObjectType = Constant.ObjectType;
using ConstantProperty = Tables.ConstantProperty;

namespace Next.Quest.Data {
	public partial class RankingRewardMasterDataLoader {
		/// <summary>
		/// Puts the loaded rows together: one QuestRankingRewardData a reward (best ranks first),
		/// with its rank category and its details, each with the master row of what it gives. Gold,
		/// currency, friend points, arena medals, soul and arm pieces and titles are named by their
		/// item rows (the ITEM_ID_ constants); a title also by its title row.
		/// </summary>
		private void setupRewardData() {
			// OrderBy is ascending and stable, so the lowest TopRankNo comes first and rewards
			// with equal numbers keep their list order.
			foreach (var reward in RankingRewardList.OrderBy(x => x.TopRankNo)) {
				var data = new QuestRankingRewardData();
				data.Reward = reward;
				// RankCategory stays null when no category row has this id.
				data.RankCategory = RankCategoryList.FirstOrDefault(x => x.Id == reward.QuestRankingRankCategoryId);
				// A reward with no matching detail rows keeps an empty DetailList.
				foreach (var rewardDetail in RankingRewardDetailList.Where(x => x.QuestRankingRewardId == reward.Id)) {
					data.DetailList.Add(createDetail(rewardDetail));
				}
				RankingRewardDataList.Add(data);
			}
			loadFinish();
		}

		private QuestRankingRewardData.Detail createDetail(ParsedQuestRankingRewardDetail rewardDetail) {
			var detail = new QuestRankingRewardData.Detail();
			detail.RewardDetail = rewardDetail;
			var objectId = rewardDetail.ObjectId;
			// A Type that no case names skips to the end with Item null, so its Name is empty.
			switch ((ObjectType)rewardDetail.Type) {
				case ObjectType.TYPE_ITEM:
					detail.Item = ItemList.FirstOrDefault(x => x.Id == objectId);
					break;
				case ObjectType.TYPE_EQUIPMENT:
					detail.Equipment = EquipmentList.FirstOrDefault(x => x.Id == objectId);
					// The option is looked up through the equipment row, so it is read only when
					// that row was found.
					if (detail.Equipment != null) {
						detail.EquipmentOption = EquipmentOptionList.FirstOrDefault(x => x.Id == detail.Equipment.EquipmentOptionId);
					}
					detail.Name = detail.Equipment == null ? string.Empty : detail.Equipment.Name;
					return detail;
				case ObjectType.TYPE_CHARACTER:
					detail.CharacterForm = UnitList.FirstOrDefault(x => x.Id == objectId);
					if (detail.CharacterForm != null) {
						// When no form row matches, CharacterSkillList stays null rather than
						// becoming an empty list.
						detail.CharacterSkillList = CharacterSkillList.Where(x => x.CharacterFormId == objectId).ToList();
					}
					detail.Name = detail.CharacterForm == null ? string.Empty : detail.CharacterForm.Name;
					return detail;
				// A title sets Item to the title item but returns early, so Name comes from the
				// title row, not the item row.
				case ObjectType.TYPE_TITLE:
					detail.Title = TitleList.FirstOrDefault(x => x.Id == objectId);
					detail.Item = itemOf("ITEM_ID_TITLE");
					detail.Name = detail.Title == null ? string.Empty : detail.Title.Name;
					return detail;
				case ObjectType.TYPE_CHAT_STAMP:
					detail.ChatStamp = StampList.FirstOrDefault(x => x.Id == objectId);
					detail.Name = detail.ChatStamp == null ? string.Empty : detail.ChatStamp.Name;
					return detail;
				case ObjectType.TYPE_EVENT_POINT:
					detail.EventPoint = PointList.FirstOrDefault(x => x.Id == objectId);
					detail.Name = detail.EventPoint == null ? string.Empty : detail.EventPoint.Name;
					return detail;
				// These cases break rather than return, so the Name set after the switch comes
				// from the constant's item row.
				case ObjectType.TYPE_GOLD: detail.Item = itemOf("ITEM_ID_GOLD"); break;
				case ObjectType.TYPE_CURRENCY: detail.Item = itemOf("ITEM_ID_CURRENCY"); break;
				case ObjectType.TYPE_FRIEND_POINT: detail.Item = itemOf("ITEM_ID_FRIEND_POINT"); break;
				case ObjectType.TYPE_ARENA_MEDAL: detail.Item = itemOf("ITEM_ID_ARENA_MEDAL"); break;
				case ObjectType.TYPE_SOUL_PIECE: detail.Item = itemOf("ITEM_ID_SOUL_PIECE"); break;
				case ObjectType.TYPE_ARM_PIECE: detail.Item = itemOf("ITEM_ID_ARM_PIECE"); break;
			}
			detail.Name = detail.Item == null ? string.Empty : detail.Item.Name;
			return detail;
		}

		private ParsedItem itemOf(string constantName) {
			// When no item row has this constant's id, the result is null and the detail's Name is
			// empty.
			var itemId = ConstantProperty.Instance.GetInt64(constantName);
			return ItemList.FirstOrDefault(x => x.Id == itemId);
		}
	}
}
