/*
 * Fetches the drop chance rows of all the quest's scenes in one query and turns them into drop
 * groups. It then asks the master data only for the object kinds those groups contain. When
 * characters are among them, it fetches their skills before reporting. Control runs
 * LoadObjectData, then the database callback, then LoadMasters, then the LoadMaster callback, then
 * the optional skill request, then onComplete. LoadObjectData returns the loader before its lists
 * are filled, so they should be read only from onComplete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model.Master;
using Network;
using UnityLibs;
using Orders = Network.RequestHelper.Orders;

namespace Next
{
	/// <summary>
	/// Loads what the reward list of a quest shows: what its scenes may drop (their drop chance
	/// rows, as drop groups), what the user has dropped in them (none for a guest), and the master
	/// rows naming those things. The loader goes to onComplete once everything is there.
	/// </summary>
	public class RewardObjectDataLoader
	{
		public List<ParsedDropDischargeGroup> DropDischargeGroupList { get; private set; }
		public List<ParsedBattlePrizeDetail> BattlePrizeDetailList { get; private set; }
		public List<Model.QuestState.QuestScene.DropInfo> DropInfoList { get; private set; }
		public List<ParsedItem> ItemList { get; private set; }
		public List<ParsedEquipment> EquipmentList { get; private set; }
		public List<ParsedCharacterForm> UnitList { get; private set; }
		public List<ParsedCharacterSkill> CharacterSkillList { get; private set; }
		public List<ParsedTitle> TitleList { get; private set; }
		public List<ParsedChatStamp> StampList { get; private set; }
		public List<ParsedEventPoint> PointList { get; private set; }

		public static RewardObjectDataLoader LoadObjectData(Model.QuestState state, bool isGuest, Action<RewardObjectDataLoader> onComplete)
		{
			var loader = new RewardObjectDataLoader();
			loader.BattlePrizeDetailList = new List<ParsedBattlePrizeDetail>();
			// Guests get an empty list; other users get every scene's drop infos flattened in
			// scene order.
			loader.DropInfoList = isGuest ? new List<Model.QuestState.QuestScene.DropInfo>() : state.QuestSceneList.SelectMany(x => x.DropInfoList).ToList();
			// One Eq condition per scene id, joined by Or, lets a single query cover all scenes;
			// for example, scenes 10 and 11 give quest_scene_id 10 or quest_scene_id 11.
			var conditions = state.QuestSceneList.Select(x => new Column("quest_scene_id", x.QuestSceneId.ToString(), Column.ConditionType.Eq, Column.ConjuctionType.Or)).ToArray();
			Database.Instance.getList<Model.Master.QuestSceneDropChance>(rows =>
			{
				// Rows with a nonzero DeleteFlg are left out, but repeated objects are kept here
				// because IdsOf removes them later.
				loader.DropDischargeGroupList = rows.Select(x => new ParsedQuestSceneDropChance(x)).Where(x => x.DeleteFlg == 0)
					.Select(x => new ParsedDropDischargeGroup { Type = x.Type, ObjectId = x.ObjectId })
					.ToList();
				loader.LoadMasters(onComplete);
			}, conditions);
			return loader;
		}

		private List<long> IdsOf(Constant.ObjectType type)
		{
			// Distinct makes an object dropped in several scenes requested once; for example, item
			// ids 5, 5 and 7 give 5 and 7.
			return DropDischargeGroupList.Where(x => x.Type == (long)type).Select(x => x.ObjectId).Distinct().ToList();
		}

		private void LoadMasters(Action<RewardObjectDataLoader> onComplete)
		{
			// The lists are created before the orders are built, because each order's callback
			// appends into them with AddRange.
			ItemList = new List<ParsedItem>();
			EquipmentList = new List<ParsedEquipment>();
			UnitList = new List<ParsedCharacterForm>();
			CharacterSkillList = new List<ParsedCharacterSkill>();
			TitleList = new List<ParsedTitle>();
			StampList = new List<ParsedChatStamp>();
			PointList = new List<ParsedEventPoint>();
			var orders = new List<Orders.IOrder>();
			// An order without ids would ask for every row, so only kinds that drop are asked for.
			Action<Constant.ObjectType, Func<List<long>, Orders.IOrder>> ask = (type, order) =>
			{
				var ids = IdsOf(type);
				if (ids.Count > 0)
				{
					orders.Add(order(ids));
				}
			};
			ask(Constant.ObjectType.TYPE_ITEM, ids => new Orders.Item(ItemList.AddRange, ids));
			ask(Constant.ObjectType.TYPE_EQUIPMENT, ids => new Orders.Equipment(EquipmentList.AddRange, ids));
			ask(Constant.ObjectType.TYPE_CHARACTER, ids => new Orders.CharacterForm(UnitList.AddRange, ids));
			ask(Constant.ObjectType.TYPE_TITLE, ids => new Orders.Title(TitleList.AddRange, ids));
			ask(Constant.ObjectType.TYPE_CHAT_STAMP, ids => new Orders.ChatStamp(StampList.AddRange, ids));
			ask(Constant.ObjectType.TYPE_EVENT_POINT, ids => new Orders.EventPoint(PointList.AddRange, ids));
			RequestHelper.LoadMaster(orders, () =>
			{
				// With no characters among the rewards, the skill request is skipped and
				// completion is reported at once.
				if (UnitList.Count == 0)
				{
					onComplete(this);
					return;
				}
				// Skills are looked up by character form id, so this request can run only after
				// the character order has filled UnitList.
				RequestHelper.GetParsedCharacterSkillByCharacterFormIdVer2(new RequestHelper.Listeners.CharacterSkill(skills =>
				{
					CharacterSkillList.AddRange(skills);
					onComplete(this);
				}), UnitList.Select(x => x.Id));
			});
		}
	}
}
