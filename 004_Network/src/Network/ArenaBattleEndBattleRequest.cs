/*
 * Builds the body for the arena end-of-battle call and sends it through CipherHttpRequest. Scalar
 * results are stored as strings under their column-style keys. The four lists of enemies, party
 * members, skills and drops are each turned into a list of dictionaries by calling createTable on
 * every item, and the session id is added last. send only constructs the request and passes it on
 * with the listener and options.
 */
using System.Collections.Generic;
using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The arena battle end battle request: posts /arenaBattle/endBattle with the fields below and the session id.
	/// </summary>
	public class ArenaBattleEndBattleRequest : ContainerHttpRequest
	{
		/// <summary>
		/// The enemy, party, skill and drop lists must not be null, since each is walked with
		/// foreach, which throws NullReferenceException on null. An empty list gives an empty
		/// table.
		/// </summary>
		public ArenaBattleEndBattleRequest(string battleId, string arenaSeasonId, string battleResult, string questSceneId, string userDrainTreeId, string resultRank, string clearTime, string comboCount, string rengekiCount, string dataDrainCount, string restHp, string userDamage, string enemyDamage, string attackCount, string superiorityCount, string resultScore, List<SingleBattleEndBattleEnemy> enemy, string baseExp, string exp, string gold, List<SingleBattleEndBattleParty> party, List<SingleBattleEndBattleSkill> skill, List<SingleBattleEndBattleDrop> drop, string arenaPoint, string replayData) : base(GameConfig.Game_Server_Url + "/arenaBattle/endBattle")
		{
			Body["battle_id"] = battleId;
			Body["arena_season_id"] = arenaSeasonId;
			Body["battle_result"] = battleResult;
			Body["quest_scene_id"] = questSceneId;
			Body["user_drain_tree_id"] = userDrainTreeId;
			Body["result_rank"] = resultRank;
			Body["clear_time"] = clearTime;
			Body["combo_count"] = comboCount;
			Body["rengeki_count"] = rengekiCount;
			Body["data_drain_count"] = dataDrainCount;
			Body["rest_hp"] = restHp;
			Body["user_damage"] = userDamage;
			Body["enemy_damage"] = enemyDamage;
			Body["attack_count"] = attackCount;
			Body["superiority_count"] = superiorityCount;
			Body["result_score"] = resultScore;
			// Items go into the table in list order, so three enemies give a list of three
			// dictionaries, first enemy first.
			var enemyTable = new List<Dictionary<string, object>>();
			foreach (SingleBattleEndBattleEnemy item in enemy)
			{
				enemyTable.Add(item.createTable());
			}
			Body["enemy"] = enemyTable;
			Body["base_exp"] = baseExp;
			Body["exp"] = exp;
			Body["gold"] = gold;
			var partyTable = new List<Dictionary<string, object>>();
			foreach (SingleBattleEndBattleParty item in party)
			{
				partyTable.Add(item.createTable());
			}
			Body["party"] = partyTable;
			var skillTable = new List<Dictionary<string, object>>();
			foreach (SingleBattleEndBattleSkill item in skill)
			{
				skillTable.Add(item.createTable());
			}
			Body["skill"] = skillTable;
			var dropTable = new List<Dictionary<string, object>>();
			foreach (SingleBattleEndBattleDrop item in drop)
			{
				dropTable.Add(item.createTable());
			}
			Body["drop"] = dropTable;
			Body["arena_point"] = arenaPoint;
			// replay_data is copied as given, and this request does not encode or shorten it.
			Body["replay_data"] = replayData;
			// The session id is read from the gv instance when the request is built, so the body
			// carries the value current at construction.
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		/// <summary>
		/// The arguments are passed to the constructor in the same order, so adding a field means
		/// changing both signatures together.
		/// </summary>
		public static void send(DefaultHttpRequest.IEventListener target, string battleId, string arenaSeasonId, string battleResult, string questSceneId, string userDrainTreeId, string resultRank, string clearTime, string comboCount, string rengekiCount, string dataDrainCount, string restHp, string userDamage, string enemyDamage, string attackCount, string superiorityCount, string resultScore, List<SingleBattleEndBattleEnemy> enemy, string baseExp, string exp, string gold, List<SingleBattleEndBattleParty> party, List<SingleBattleEndBattleSkill> skill, List<SingleBattleEndBattleDrop> drop, string arenaPoint, string replayData, RequestOption[] options)
		{
			CipherHttpRequest.send(new ArenaBattleEndBattleRequest(battleId, arenaSeasonId, battleResult, questSceneId, userDrainTreeId, resultRank, clearTime, comboCount, rengekiCount, dataDrainCount, restHp, userDamage, enemyDamage, attackCount, superiorityCount, resultScore, enemy, baseExp, exp, gold, party, skill, drop, arenaPoint, replayData), target, options);
		}
	}
}
