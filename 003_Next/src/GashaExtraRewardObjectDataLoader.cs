/*
 * Collects the master data needed to display a gacha's guaranteed-reward entries, then reports
 * back once all of it has arrived. LoadObjectData creates a loader, stores the callback and reward
 * list, and LoadStart sends one request per object category. Each listener callback stores its
 * list and bumps a shared counter through CompleteGetMasterData. Two callbacks chain further
 * requests: equipment results trigger an equipment-option request, and character-form results
 * trigger a character-skill request. The completion callback runs once seven results have been
 * counted, so the public lists are only complete from that point on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model.Master;

namespace Next
{
	/// <summary>
	/// ガチャ確定枠アニメーション用
	/// </summary>
	public class GashaExtraRewardObjectDataLoader : Network.IGetParsedItemListListener,
		Network.IGetParsedEquipmentListListener,
		Network.IGetParsedCharacterFormListListener,
		Network.IGetParsedTitleListListener,
		Network.IGetParsedChatStampListListener,
		Network.IGetParsedEventPointListListener,
		Network.IGetParsedEquipmentOptionListListener,
		Network.IGetParsedCharacterSkillListListener
	{
		public List<ParsedItem> ItemList { get; private set; }
		public List<ParsedEquipment> EquipmentList { get; private set; }
		public List<ParsedEquipmentOption> EquipmentOptionList { get; private set; }
		public List<ParsedCharacterForm> UnitList { get; private set; }
		public List<ParsedCharacterSkill> CharacterSkillList { get; private set; }
		public List<ParsedTitle> TitleList { get; private set; }
		public List<ParsedChatStamp> StampList { get; private set; }
		public List<ParsedEventPoint> PointList { get; private set; }
		
		public List<Model.GashaExtraRewardData> GashaExtraRewardList {get;private set;}
		
		/// <summary>
		/// Set by LoadObjectData before any request is sent, so CompleteGetMasterData can invoke it
		/// without a null check.
		/// </summary>
		private Action<GashaExtraRewardObjectDataLoader> onComplete { get; set; }
		
		/// <summary>
		/// Counts finished results; shared by every listener callback.
		/// </summary>
		int getCount;

		/// <summary>
		/// One count each for items, equipment options (or equipment when there are none),
		/// character forms, character skills, titles, stamps and event points.
		/// </summary>
		private readonly int GetDataTypeNum = 7;
		
		/// <summary>
		/// Set the callback and reward list before LoadStart, because a response could arrive while
		/// the requests are still being issued.
		/// </summary>
		public static GashaExtraRewardObjectDataLoader LoadObjectData(List<Model.GashaExtraRewardData> extraRewardList, Action<GashaExtraRewardObjectDataLoader> complete)
		{
			var loader = new GashaExtraRewardObjectDataLoader();
			loader.onComplete = complete;
			loader.GashaExtraRewardList = extraRewardList;
			loader.LoadStart(extraRewardList);
			return loader;
		}
		
		private void LoadStart(List<Model.GashaExtraRewardData> extraRewardList)
		{
			var itemIdList = new List<string>();
			var equipIdList = new List<string>();
			var unitIdList = new List<string>();
			var titleIdList = new List<string>();
			var stampIdList = new List<string>();
			var pointIdList = new List<string>();
			// Entries whose type matches none of these cases are skipped and fetch nothing.
			foreach (var data in extraRewardList)
			{
				switch ((Constant.ObjectType)data.Type)
				{
					case Constant.ObjectType.TYPE_ITEM:
						itemIdList.Add(data.ObjectId.ToString());
						break;
					case Constant.ObjectType.TYPE_EQUIPMENT:
						equipIdList.Add(data.ObjectId.ToString());
						break;
					case Constant.ObjectType.TYPE_CHARACTER:
						unitIdList.Add(data.ObjectId.ToString());
						break;
					case Constant.ObjectType.TYPE_CHAT_STAMP:
						stampIdList.Add(data.ObjectId.ToString());
						break;
					case Constant.ObjectType.TYPE_TITLE:
						titleIdList.Add(data.ObjectId.ToString());
						break;
					case Constant.ObjectType.TYPE_EVENT_POINT:
						pointIdList.Add(data.ObjectId.ToString());
						break;
				}
			}
			// Seven fixed item ids are always appended, so the item request is never empty even
			// when no reward is an item.
			itemIdList.Add(Tables.ConstantProperty.Instance.GetString("ITEM_ID_SOUL_PIECE"));// 転生
			itemIdList.Add(Tables.ConstantProperty.Instance.GetString("ITEM_ID_ARM_PIECE"));//武器
			itemIdList.Add(Tables.ConstantProperty.Instance.GetString("ITEM_ID_ARENA_MEDAL"));
			itemIdList.Add(Tables.ConstantProperty.Instance.GetString("ITEM_ID_GOLD"));
			itemIdList.Add(Tables.ConstantProperty.Instance.GetString("ITEM_ID_CURRENCY"));
			itemIdList.Add(Tables.ConstantProperty.Instance.GetString("ITEM_ID_FRIEND_POINT"));
			itemIdList.Add(Tables.ConstantProperty.Instance.GetString("ITEM_ID_TITLE"));
			// Requests go out even for empty id lists, because every category must call back once
			// for the counter to reach seven.
			Network.RequestHelper.GetParsedItemList(this, itemIdList);
			Network.RequestHelper.GetParsedEquipmentList(this, equipIdList);
			Network.RequestHelper.GetParsedCharacterFormList(this, unitIdList);
			Network.RequestHelper.GetParsedTitleList(this, titleIdList);
			Network.RequestHelper.GetParsedChatStampList(this, stampIdList);
			Network.RequestHelper.GetParsedEventPointList(this, pointIdList);
		}
		
		public void OnGetParsedItemList(List<Model.Master.ParsedItem> list)
		{
			ItemList = list;
			CompleteGetMasterData();
		}

		public void OnGetParsedEquipmentList(List<Model.Master.ParsedEquipment> list)
		{
			EquipmentList = list;
			// An option id of 0 means the equipment has no option.
			var EquipmentOptionIDList = new List<string>();
			foreach (var equipment in list)
			{
				if (equipment.EquipmentOptionId != 0)
				{
					EquipmentOptionIDList.Add(equipment.EquipmentOptionId.ToString());
				}
			}

			// Without any option ids, the equipment step counts itself as done and leaves an empty
			// option list rather than null.
			if (EquipmentOptionIDList.Count > 0)
			{
				Network.RequestHelper.GetParsedEquipmentOptionList(this, EquipmentOptionIDList);
			}
			else
			{
				EquipmentOptionList = new List<ParsedEquipmentOption>();
				CompleteGetMasterData();
			}
		}

		public void OnGetParsedEquipmentOptionList(List<ParsedEquipmentOption> list)
		{
			EquipmentOptionList = list;
			CompleteGetMasterData();
		}

		public void OnGetParsedCharacterFormList(List<Model.Master.ParsedCharacterForm> list)
		{
			var characterFormIdList = new List<string>();
			UnitList = list;
			// Counted here before the skill request is sent; the skill callback supplies the
			// separate count.
			CompleteGetMasterData();
			foreach (var character in list)
			{
				characterFormIdList.Add(character.Id.ToString());
			}
			// Picks the user-character ids of the player's skills that have a special skill id and
			// category 3.
			var specialHartySkillUserCharacterIdList = UniqueComponent<gv>.Instance.UserData.SkillList
				.Where(skill => skill.SpecialSkillId != 0 && skill.SkillCategory == 3)
				.Select(skill => skill.UserCharacterId)
				.ToList();
			var characterIdList = new List<string>();

			// For each owned character, one master character id is added per matching skill entry.
			// For example, two such skills on user character 5, whose CharacterId is 100, add
			// "100" twice.
			UniqueComponent<gv>.Instance.UserData.CharacterList.ForEach(character =>
				{
					characterIdList.AddRange(
						specialHartySkillUserCharacterIdList
						.Where(specialSkill => specialSkill == character.Id)
						.Select(_ => character.CharacterId.ToString()));
				});
			Network.RequestHelper.GetParsedCharacterSkillList(this, characterFormIdList, characterIdList);
		}

		public void OnGetParsedCharacterSkillList(List<Model.Master.ParsedCharacterSkill> list)
		{
			CharacterSkillList = list;
			CompleteGetMasterData();
		}

		public void OnGetParsedTitleList(List<Model.Master.ParsedTitle> list)
		{
			TitleList = list;
			CompleteGetMasterData();
		}

		public void OnGetParsedChatStampList(List<Model.Master.ParsedChatStamp> list)
		{
			StampList = list;
			CompleteGetMasterData();
		}

		public void OnGetParsedEventPointList(List<Model.Master.ParsedEventPoint> list)
		{
			PointList = list;
			CompleteGetMasterData();
		}

		/// <summary>
		/// The callback fires only when the count reaches seven, whatever order the responses come
		/// back in.
		/// </summary>
		private void CompleteGetMasterData()
		{
			getCount++;
			if(getCount >= GetDataTypeNum)
			{
				onComplete(this);
			}
		}
	}
}
