/*
 * Fills each extra-reward slot by its index in the list. The thumbnail setter is chosen by the
 * reward's object type, and its object is looked up by id in the window's master lists. Then the
 * special-skill mark is set, the names are updated, the popup opens and the get effect plays.
 */
using System.Collections.Generic;
using Model;

namespace Next
{
	public partial class UIGashaExtraRewardWindow
	{
		/// <summary>
		/// Shows each extra reward in its slot (the thumbnail of what it gives, found in the loaded
		/// master lists, with the special-skill mark for a unit or equipment that has one) and its
		/// name, then opens with the get effect.
		/// </summary>
		public void UpdateReward(List<GashaExtraRewardData> list)
		{
			for (int i = 0; i < list.Count; ++i)
			{
				var data = list[i];
				gashaExtra.SetData(i, data);
				// Stays false for every type but equipment and character, so the other slots get
				// their mark switched off.
				bool hasSpecialSkill = false;
				switch ((Constant.ObjectType)data.Type)
				{
					case Constant.ObjectType.TYPE_ITEM: gashaExtra.SetItemData(i, ItemList.Find(x => x.Id == data.ObjectId)); break;
					case Constant.ObjectType.TYPE_GOLD: gashaExtra.SetMoneyData(i); break;
					case Constant.ObjectType.TYPE_CURRENCY: gashaExtra.SetCoinData(i); break;
					case Constant.ObjectType.TYPE_FRIEND_POINT: gashaExtra.SetFrienPointData(i); break;
					case Constant.ObjectType.TYPE_ARENA_MEDAL: gashaExtra.SetArenaMedalData(i); break;
					case Constant.ObjectType.TYPE_SOUL_PIECE: gashaExtra.SetSoulPieceData(i); break;
					case Constant.ObjectType.TYPE_ARM_PIECE: gashaExtra.SetArmPieceData(i); break;
					case Constant.ObjectType.TYPE_TITLE: gashaExtra.SetTitleData(i, TitleList.Find(x => x.Id == data.ObjectId)); break;
					case Constant.ObjectType.TYPE_CHAT_STAMP: gashaExtra.SetStampData(i, StampList.Find(x => x.Id == data.ObjectId)); break;
					case Constant.ObjectType.TYPE_EVENT_POINT: gashaExtra.SetEventPointData(i, PointList.Find(x => x.Id == data.ObjectId)); break;
					case Constant.ObjectType.TYPE_EQUIPMENT:
					{
						var equipment = EquipmentList.Find(x => x.Id == data.ObjectId);
						gashaExtra.SetEquipmentData(i, equipment);
						// The mark shows when the equipment's option row has a nonzero special
						// skill id.
						hasSpecialSkill = EquipmentOptionList.Exists(x => x.Id == equipment.EquipmentOptionId && x.SpecialSkillId != 0);
						break;
					}
					case Constant.ObjectType.TYPE_CHARACTER:
					{
						var unit = UnitList.Find(x => x.Id == data.ObjectId);
						gashaExtra.SetUnitData(i, unit);
						// A unit counts when any skill row names its form or its character with a
						// nonzero special skill id, so one form's special skill marks every form
						// of that character.
						hasSpecialSkill = CharacterSkillList.Exists(x => (x.CharacterFormId == unit.Id || x.CharacterId == unit.CharacterId) && x.SpecialSkillId != 0);
						break;
					}
				}
				gashaExtra.SetSpecialSkillIconState(i, hasSpecialSkill);
			}
			gashaExtra.UpdateRewardName();
			PopupOpen();
			createGetEffect();
		}
	}
}
