/*
 * Rebuilds the quest's drop list under the reward grid: old icons go, then each entry from
 * createQuestDropInfoList gets an icon cloned from refRewardIcon, filled by its object type, with
 * its "Dropped" mark following IsDroped. A separate handler sets the first-clear unit's
 * special-skill mark from a skill list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	public partial class UIRewardList
	{
		/// <summary>
		/// Lays out what the quest may drop (createQuestDropInfoList), an icon each under the reward
		/// grid, with its "Dropped" mark shown for what the user has already dropped.
		/// </summary>
		private void UpdateQuestDropItemList(List<Model.Master.ParsedDropDischargeGroup> dropDischargeList, List<Model.Master.ParsedBattlePrizeDetail> battlePrizeDetailList, List<Model.QuestState.QuestScene.DropInfo> dropInfoList)
		{
			// Clearing first keeps a repeated call from stacking new icons on top of the earlier
			// list.
			base.destroyAllChilds(rewardGrid.gameObject);
			foreach (var info in createQuestDropInfoList(dropDischargeList, battlePrizeDetailList, dropInfoList))
			{
				var iconObject = NGUITools.AddChild(rewardGrid.gameObject, refRewardIcon);
				var icon = iconObject.GetComponent<UIGiftIcon>() ?? iconObject.AddComponent<UIGiftIcon>();
				// Item, equipment, unit, stamp, title and event point entries look up their master
				// by ObjectId, while the currency-like types need none. A type with no case here
				// is left unset by this switch.
				switch ((Constant.ObjectType)info.Type)
				{
					case Constant.ObjectType.TYPE_ITEM: icon.SetItemData(itemList.Find(x => x.Id == info.ObjectId)); break;
					case Constant.ObjectType.TYPE_EQUIPMENT: icon.SetEquipmentData(equipmentList.Find(x => x.Id == info.ObjectId)); break;
					case Constant.ObjectType.TYPE_CHARACTER: icon.SetUnitData(unitList.Find(x => x.Id == info.ObjectId)); break;
					case Constant.ObjectType.TYPE_CHAT_STAMP: icon.SetStampData(stampList.Find(x => x.Id == info.ObjectId)); break;
					case Constant.ObjectType.TYPE_TITLE: icon.SetTitleData(titleList.Find(x => x.Id == info.ObjectId)); break;
					case Constant.ObjectType.TYPE_EVENT_POINT: icon.SetEventPointData(pointList.Find(x => x.Id == info.ObjectId)); break;
					case Constant.ObjectType.TYPE_CURRENCY: icon.SetCoinData(); break;
					case Constant.ObjectType.TYPE_FRIEND_POINT: icon.SetFriendPointData(); break;
					case Constant.ObjectType.TYPE_ARENA_MEDAL: icon.SetArenaMedalData(); break;
					case Constant.ObjectType.TYPE_SOUL_PIECE: icon.SetSoulPieceData(); break;
					case Constant.ObjectType.TYPE_ARM_PIECE: icon.SetArmPieceData(); break;
				}
				var mark = iconObject.transform.Find("Dropped");
				// The mark is looked up by name among the icon's direct children. When there is
				// none, an empty child named "Dropped" is added, so the toggle below always has a
				// target.
				if (mark == null)
				{
					mark = NGUITools.AddChild(iconObject, null).transform;
					mark.name = "Dropped";
				}
				mark.gameObject.SetActive(info.IsDroped);
			}
			// The grid layout is recomputed once, after all icons are in.
			rewardGrid.Reposition();
		}

		/// <summary>The first-clear reward is a unit: its special-skill mark shows when one of its skills is special.</summary>
		public void OnGetParsedCharacterSkillList(List<Model.Master.ParsedCharacterSkill> list)
		{
			// An empty list has no match, so the mark is hidden.
			firstRewardSpecialSkillIcon.SetActive(list.Exists(x => x.SpecialSkillId != 0));
		}
	}
}
