using System;
using System.Collections.Generic;
using Model;
using ModelsUtil;
using static Model.User;
using Item = Model.User.Item;
using Character = Model.User.Character;
using Utils;

namespace Network
{
	public class ArenaBattleEndBattleResponse : ResponseBase
	{
		/// <summary>
		/// Gets the parameter list.
		/// </summary>
		public List<Parameter> ParameterList { get; private set; }
		/// <summary>
		/// Gets the max value list.
		/// </summary>
		public List<MaxValue> MaxValueList { get; private set; }
		/// <summary>
		/// Gets the gold.
		/// </summary>
		public long Gold { get; private set; }
		/// <summary>
		/// Gets the user currency.
		/// </summary>
		public long UserCurrency { get; private set; }
		/// <summary>
		/// Gets the item count.
		/// </summary>
		public long ItemCount { get; private set; }
		/// <summary>
		/// Gets the equipment count.
		/// </summary>
		public long EquipmentCount { get; private set; }
		/// <summary>
		/// Gets the character form count.
		/// </summary>
		public long CharacterFormCount { get; private set; }
		/// <summary>
		/// Gets the item list.
		/// </summary>
		public List<Item> ItemList { get; private set; }
		/// <summary>
		/// Gets the equipment list.
		/// </summary>
		public List<Equipment> EquipmentList { get; private set; }
		/// <summary>
		/// Gets the character list.
		/// </summary>
		public List<Character> CharacterList { get; private set; }
		/// <summary>
		/// Gets the character form list.
		/// </summary>
		public List<CharacterForm> CharacterFormList { get; private set; }
		/// <summary>
		/// Gets the party character data.
		/// </summary>
		public PartyCharacterData PartyCharacterData { get; private set; }
		/// <summary>
		/// Gets the drain tree list.
		/// </summary>
		public List<DrainTree> DrainTreeList { get; private set; }
		/// <summary>
		/// Gets the arena score list.
		/// </summary>
		public List<ArenaScore> ArenaScoreList { get; private set; }
		/// <summary>
		/// Gets the arena season group score list.
		/// </summary>
		public List<ArenaScore> ArenaSeasonGroupScoreList { get; private set; }
		/// <summary>
		/// Gets the skill list.
		/// </summary>
		public List<Skill> SkillList { get; private set; }
		/// <summary>
		/// Gets the npc encount flg.
		/// </summary>
		public long NpcEncountFlg { get; private set; }
		/// <summary>
		/// Gets the total ranking order change flg.
		/// </summary>
		public long TotalRankingOrderChangeFlg { get; private set; }
		/// <summary>
		/// Gets the class ranking order change flg.
		/// </summary>
		public long ClassRankingOrderChangeFlg { get; private set; }
		/// <summary>
		/// Gets the arena rank class change flg.
		/// </summary>
		public long ArenaRankClassChangeFlg { get; private set; }
		/// <summary>
		/// Gets the arena all ranking.
		/// </summary>
		public ArenaRanking ArenaAllRanking { get; private set; }
		/// <summary>
		/// Gets the arena class ranking.
		/// </summary>
		public ArenaRanking ArenaClassRanking { get; private set; }
		/// <summary>
		/// Gets the truncation flg.
		/// </summary>
		public long TruncationFlg { get; private set; }
		/// <summary>
		/// Gets the truncation list.
		/// </summary>
		public List<Truncation> TruncationList { get; private set; }
		/// <summary>
		/// Gets the send gift box flg.
		/// </summary>
		public long SendGiftBoxFlg { get; private set; }
		/// <summary>
		/// Gets the send gift box list.
		/// </summary>
		public List<GiftBox> SendGiftBoxList { get; private set; }

		/// <summary>
		/// Success the specified complete and response.
		/// </summary>
		/// <param name="complete">Complete.</param>
		/// <param name="response">Response.</param>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// ステータスの取得
			ParameterList = ModelUserMethods.ParseToParameterList("parameter", response);
			// Scalar counts go through Convert.ToInt64, so the server may send them as any numeric
			// type or numeric string.
			MaxValueList = ModelUserMethods.ParseToMaxValueList("max_value", response);
			Gold = Convert.ToInt64(ModelsHelper.TryGetValue(response, "gold"));
			UserCurrency = Convert.ToInt64(ModelsHelper.TryGetValue(response, "user_currency"));
			ItemCount = Convert.ToInt64(ModelsHelper.TryGetValue(response, "item_count"));
			EquipmentCount = Convert.ToInt64(ModelsHelper.TryGetValue(response, "equipment_count"));
			CharacterFormCount = Convert.ToInt64(ModelsHelper.TryGetValue(response, "character_form_count"));
			ItemList = ModelUserMethods.ParseToItemList("item", response);
			EquipmentList = ModelUserMethods.ParseToEquipmentList("equipment", response);
			// レスポンスからキャラクター情報を取得
			PartyCharacterData = new PartyCharacterData("character", response);
			// Characters and forms are copied out of the PartyCharacterData into new lists, so
			// later changes to these lists do not touch it.
			CharacterList = new List<Character>(PartyCharacterData.EnumerateUserCharacters());
			CharacterFormList = new List<CharacterForm>(PartyCharacterData.EnumerateUserCharacterForms());
			DrainTreeList = ModelUserMethods.ParseToDrainTreeList("drain_tree", response);
			ArenaScoreList = ModelUserMethods.ParseToArenaScoreList("arena_score", response);
			SkillList = ModelUserMethods.ParseToSkillList("skill", response);

			NpcEncountFlg = Convert.ToInt64(ModelsHelper.TryGetValue(response, "npc_encount_flg"));
			TotalRankingOrderChangeFlg = Convert.ToInt64(ModelsHelper.TryGetValue(response, "total_ranking_order_change_flg"));
			ClassRankingOrderChangeFlg = Convert.ToInt64(ModelsHelper.TryGetValue(response, "class_ranking_order_change_flg"));
			ArenaRankClassChangeFlg = Convert.ToInt64(ModelsHelper.TryGetValue(response, "arena_rank_class_change_flg"));
			// Only the first entry of each ranking list is used; null means the key was absent,
			// not a list, or empty.
			ArenaAllRanking = GetArenaRanking(response, "arena_ranking");
			ArenaClassRanking = GetArenaRanking(response, "rank_ranking");

			ArenaSeasonGroupScoreList = ModelUserMethods.ParseToArenaScoreList("arena_season_group_score", response);

			// 獲得判定
			TruncationFlg = response.OptionallyGetValue<long>("truncation_flg", 0, true);
			TruncationList = ModelUserMethods.ParseToList<Truncation>("truncation_list", response, a => Truncation.createTruncation(a));

			//プレゼントボックスに入ったかどうか
			SendGiftBoxFlg = response.OptionallyGetValue<long>("gift_box_flg", 0, true);
			SendGiftBoxList = ModelUserMethods.ParseToList<GiftBox>("gift_box_list", response, a => GiftBox.createGiftBox(a));

			// ユーザーデータの更新
			UniqueComponent<gv>.Instance.UserData
				.SetParameterList(ParameterList)
				.SetMaxValueList(MaxValueList)
				.SetGold(Gold)
				.MergeItem(ItemList)
				.MergeEquipment(EquipmentList)
				.MergeCharacter(CharacterList)
				.MergeCharacterForm(CharacterFormList)
				.MergeDrainTree(DrainTreeList)
				.MergeSkill(SkillList)
				.SetArenaScoreList(ArenaScoreList)
				.SetCurrency (UserCurrency);

			// Both values come from the first entry of "arena_quest". With no quest the encounter
			// info becomes null and the quest id becomes 0, clearing any earlier encounter.
			UniqueComponent<gv>.Instance.EncountInfo = GetArenaEncountInfo(response);
			UniqueComponent<gv>.Instance.EncountArenaQuestId = GetEncountArenaQuest(response);

			complete();
		}

		/// <summary>
		/// Returns the id of the first "arena_quest" entry, or 0 when the key is absent, not a
		/// list, or empty. A first entry that is not a dictionary makes dic null.
		/// </summary>
		private long GetEncountArenaQuest(Dictionary<string, object> response)
		{
			object value;
			if (response.TryGetValue("arena_quest", out value)) {
				List<object> list = value as List<object>;
				if (list != null) {
					foreach (var item in list) {
						Dictionary<string, object> dic = item as Dictionary<string, object>;
						// The loop always returns on its first pass, so only one quest is ever
						// read.
						return Convert.ToInt64 (dic.TryGetValue ("id"));
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Gets the arena encount info.
		/// </summary>
		/// <returns>The arena encount info.</returns>
		/// <param name="response">Response.</param>
		private ArenaEncountInfo GetArenaEncountInfo(Dictionary<string, object> response)
		{
			object value;
			if (response.TryGetValue("arena_quest", out value)) {
				List<object> list = value as List<object>;
				if (list != null) {
					foreach (var item in list) {
						return ArenaEncountInfo.createArenaEncountInfo (item as Dictionary<string, object>);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the ranking built from the first element under key, or null when there is none.
		/// </summary>
		private ArenaRanking GetArenaRanking(Dictionary<string, object> response, string key)
		{
			object value;
			if (response.TryGetValue(key, out value)) {
				List<object> list = value as List<object>;
				if (list != null) {
					foreach (var item in list) {
						return ArenaRanking.createArenaRanking (item as Dictionary<string, object>);
					}
				}
			}
			return null;
		}
	}
}
