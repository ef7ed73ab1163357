/*
 * Holds one multiplayer battle room as sent by the server, read-only after construction since
 * every setter is private. The dictionary constructor reads scalar fields with 0 or empty-string
 * fallbacks, converts expire_date to a DateTime, and hands the player, player model and character
 * sections to their own parsers.
 */
using System;
using static Model.User;
using System.Collections.Generic;
using Model;
using ModelsUtil;
using Utils;

namespace Network
{
	public class MultiBattleRoom
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Network.MultiBattleRoom"/> class.
		/// </summary>
		public MultiBattleRoom()
		{
			// Starts with empty lists and party data so callers can enumerate them, but leaves
			// UserName and Comment null and every number 0.
			PlayerList = new List<Player>();
			PlayerModelList = new List<PlayerModel>();
			CharacterData = new PartyCharacterData();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Network.MultiBattleRoom"/> class.
		/// </summary>
		/// <param name='Param'>
		/// Parameter.
		/// </param>
		public MultiBattleRoom(Dictionary<string, object> Param)
		{
			// Each key falls back to 0 or string.Empty, so a sparse payload still yields a room.
			Id = Param.OptionallyGetValue<long>("id", 0);
			UserId = Param.OptionallyGetValue<long>("user_id", 0);
			UserName = Param.OptionallyGetValue<string>("user_name", string.Empty);
			UserRank = Param.OptionallyGetValue<long>("user_rank", 0);
			QuestSceneId = Param.OptionallyGetValue<long>("quest_scene_id", 0);
			TotalHp = Param.OptionallyGetValue<long>("total_hp", 0);
			TotalAtk = Param.OptionallyGetValue<long>("total_atk", 0);
			TotalDef = Param.OptionallyGetValue<long>("total_def", 0);
			PasswordFlg = Param.OptionallyGetValue<long>("password_flg", 0);
			Comment = Param.OptionallyGetValue<string>("comment", string.Empty);
			ExpireDate = Param.OptionallyGetValue<string>("expire_date", string.Empty).ToDateTime();
			// The payload key "entrant_count" feeds ExtrantCount.
			ExtrantCount = Param.OptionallyGetValue<long>("entrant_count", 0);
			// Nested sections are parsed by key from the same Param dictionary.
			PlayerList = ModelUserMethods.ParseToPlayer("player", Param);
			PlayerModelList = ModelUserMethods.ParseToPlayerModelList("player_model", Param);
			CharacterData =
				new PartyCharacterData("character", Param);
		}

		public long Id
		{ get; private set; }

		public long UserId
		{ get; private set; }

		public string UserName
		{ get; private set; }
		
		public long UserRank
		{ get; private set; }

		public long QuestSceneId
		{ get; private set; }
		
		public long TotalHp
		{ get; private set; }
		
		public long TotalAtk
		{ get; private set; }
		
		public long TotalDef
		{ get; private set; }

		public long PasswordFlg
		{ get; private set; }

		public string Comment
		{ get; private set; }

		public DateTime ExpireDate
		{ get; private set; }

		public long ExtrantCount
		{ get; private set; }

		public List<Player> PlayerList
		{ get; private set; }

		public List<PlayerModel> PlayerModelList
		{ get; private set; }

		public PartyCharacterData CharacterData
		{ get; private set; }
	}
}
