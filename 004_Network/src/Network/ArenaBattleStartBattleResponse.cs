using System;
using System.Collections.Generic;
using Model;
using static Model.User;
using Character = Model.User.Character;
using ModelsUtil;
using Utils;

namespace Network
{
	public class ArenaBattleStartBattleResponse : ResponseBase
	{
		/// <summary>
		/// Gets the identifier of the battle.
		/// </summary>
		/// <value>The identifier of the battle.</value>
		public string BattleId { get; private set; }
		/// <summary>
		/// Gets the gold.
		/// </summary>
		/// <value>The gold.</value>
		public long Gold { get; set; }
        /// <summary>
        /// Optional; it is applied to user data through OptionallySetPremiumMemberList.
        /// </summary>
        public List<PremiumMember> PremiumMemberList { get; private set; }
		/// <summary>
		/// Gets the parameter list.
		/// </summary>
		/// <value>The parameter list.</value>
		public List<Parameter> PlayerParameterList { get; private set; }
		/// <summary>
		/// Gets the party list.
		/// </summary>
		public List<Party> PlayerPartyList { get; private set; }
		/// <summary>
		/// Gets the character list.
		/// </summary>
		public List<Character> PlayerCharacterList { get; private set; }
		/// <summary>
		/// Gets the character form list.
		/// </summary>
		public List<CharacterForm> PlayerCharacterFormList { get; private set; }
		/// <summary>
		/// Gets the party character data.
		/// </summary>
		public PartyCharacterData PlayerPartyCharacterData { get; private set; }
		/// <summary>
		/// Gets the skill list.
		/// </summary>
		public List<Skill> PlayerSkillList { get; private set; }
		/// <summary>
		/// Gets the equipment list.
		/// </summary>
		public List<Equipment> PlayerEquipmentList { get; private set; }
		/// <summary>
		/// Gets the drain tree list.
		/// </summary>
		public List<DrainTree> PlayerDrainTreeList { get; private set; }
		/// <summary>
		/// Gets the arena score list.
		/// </summary>
		public List<ArenaScore> PlayerArenaScoreList { get; private set; }

		/// <summary>
		/// Gets the parameter list.
		/// </summary>
		/// <value>The parameter list.</value>
		public List<Parameter> RivalParameterList { get; private set; }
		/// <summary>
		/// Gets the party list.
		/// </summary>
		public List<Party> RivalPartyList { get; private set; }
		/// <summary>
		/// Gets the character list.
		/// </summary>
		public List<Character> RivalCharacterList { get; private set; }
		/// <summary>
		/// Gets the character form list.
		/// </summary>
		public List<CharacterForm> RivalCharacterFormList { get; private set; }
		/// <summary>
		/// Gets the party character data.
		/// </summary>
		public PartyCharacterData RivalPartyCharacterData { get; private set; }
		/// <summary>
		/// Gets the skill list.
		/// </summary>
		public List<Skill> RivalSkillList { get; private set; }
		/// <summary>
		/// Gets the equipment list.
		/// </summary>
		public List<Equipment> RivalEquipmentList { get; private set; }
		/// <summary>
		/// Gets the drain tree list.
		/// </summary>
		public List<DrainTree> RivalDrainTreeList { get; private set; }
		/// <summary>
		/// Gets the arena score list.
		/// </summary>
		public List<ArenaScore> RivalArenaScoreList { get; private set; }
		/// <summary>
		/// Gets the rival player list.
		/// </summary>
		public List<Player> RivalPlayerList { get; set; }
		/// <summary>
		/// Gets the rival player model list.
		/// </summary>
		public List<PlayerModel> RivalPlayerModelList { get; set; }


		/// <summary>
		/// Success the specified complete and response.
		/// </summary>
		/// <param name="complete">Complete.</param>
		/// <param name="response">Response.</param>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			BattleId = Convert.ToString(ModelsHelper.TryGetValue(response, "battle_id"));
			Gold = Convert.ToInt64(ModelsHelper.TryGetValue(response, "gold"));
            PremiumMemberList = ModelUserMethods.ParseToPremiumMemberList("premium_member", response);
			// viewerの情報
			List<object> viewerResponseList = response["self"] as List<object>;
			Dictionary<string, object> playerResponseDictionary = viewerResponseList[0] as Dictionary<string, object>;
			PlayerParameterList = ModelUserMethods.ParseToParameterList("parameter", playerResponseDictionary);
			PlayerPartyList = ModelUserMethods.ParseToPartyList("party", playerResponseDictionary);
			PlayerPartyCharacterData = new PartyCharacterData("character", playerResponseDictionary);
			PlayerCharacterList = new List<Character>(PlayerPartyCharacterData.EnumerateUserCharacters());
			PlayerCharacterFormList = new List<CharacterForm>(PlayerPartyCharacterData.EnumerateUserCharacterForms());
			PlayerSkillList = ModelUserMethods.ParseToSkillList("skill", playerResponseDictionary);
			PlayerEquipmentList = ModelUserMethods.ParseToEquipmentList("equipment", playerResponseDictionary);
			PlayerDrainTreeList = ModelUserMethods.ParseToDrainTreeList("drain_tree", playerResponseDictionary);
			PlayerArenaScoreList = ModelUserMethods.ParseToArenaScoreList("arena_score", playerResponseDictionary);

			// ユーザーデータの更新
			UniqueComponent<gv>.Instance.UserData
				.SetParameterList(PlayerParameterList)
				.MergeParty(PlayerPartyList)
				.MergeCharacter(PlayerCharacterList)
				.MergeCharacterForm(PlayerCharacterFormList)
				.MergeSkill(PlayerSkillList)
				.MergeEquipment(PlayerEquipmentList)
				.MergeDrainTree(PlayerDrainTreeList)
				.OptionallySetPremiumMemberList(PremiumMemberList)
				.SetArenaScoreList(PlayerArenaScoreList)
				.SetGold(Gold);

			// targetの情報
			List<object> rivalResponseList = response["rival"] as List<object>;
			Dictionary<string, object> rivalResponseDictionary = rivalResponseList[0] as Dictionary<string, object>;
			// Rival data is parsed with the same keys as the player's but is kept only on this
			// response, never merged into user data.
			RivalParameterList = ModelUserMethods.ParseToParameterList("parameter", rivalResponseDictionary);
			RivalPartyList = ModelUserMethods.ParseToPartyList("party", rivalResponseDictionary);
			RivalPartyCharacterData = new PartyCharacterData("character", rivalResponseDictionary);
			RivalCharacterList = new List<Character>(RivalPartyCharacterData.EnumerateUserCharacters());
			RivalCharacterFormList = new List<CharacterForm>(RivalPartyCharacterData.EnumerateUserCharacterForms());
			RivalSkillList = ModelUserMethods.ParseToSkillList("skill", rivalResponseDictionary);
			RivalEquipmentList = ModelUserMethods.ParseToEquipmentList("equipment", rivalResponseDictionary);
			RivalDrainTreeList = ModelUserMethods.ParseToDrainTreeList("drain_tree", rivalResponseDictionary);
			RivalArenaScoreList = ModelUserMethods.ParseToArenaScoreList("arena_score", rivalResponseDictionary);

			RivalPlayerList = ModelUserMethods.ParseToPlayer("player", rivalResponseDictionary);
			RivalPlayerModelList = ModelUserMethods.ParseToPlayerModelList("player_model", rivalResponseDictionary);

			complete();
		}
	}
}
