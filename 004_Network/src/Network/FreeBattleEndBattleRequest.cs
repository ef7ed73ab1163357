/*
 * Packs the result of a free battle into a request body for the freeBattle/endBattle path and
 * sends it through CipherHttpRequest. Three ids are always written, and the remaining scalars are
 * written only when not null. Each list becomes a list of per-element tables built by their
 * createTable methods. The session id is added last. send takes the same values in the same order,
 * plus the listener and options, and only forwards them to the constructor.
 */
using System.Collections.Generic;
using UnityLibs.Network;
using Model;

namespace Network
{
public class FreeBattleEndBattleRequest : ContainerHttpRequest
{
    /// <summary>
    /// Every value is a string or a list taken by position. With this many string parameters,
    /// swapping two arguments compiles without error, so callers must keep the constructor's order.
    /// </summary>
    public FreeBattleEndBattleRequest(string battleId, string battleResult, string rivalUserId, string resultRank, List<FreeBattleEndBattleResultRankInfo> resultRankInfo, string clearTime, string comboCount, string rengekiCount, string totalRengekiCount, string dataDrainCount, string restHp, string userDamage, string enemyDamage, string attackCount, string superiorityCount, string resultScore, List<FreeBattleEndBattleEnemy> enemy, string baseExp, string exp, string baseGold, string gold, List<FreeBattleEndBattleParty> party, List<FreeBattleEndBattleSkill> skill, string userDrainTreeId, List<DropDischarge> dropDischarge, List<FreeBattleEndBattleFinishInfo> finishInfo, string isArenaFlg, string arenaSeasonId, string arenaQuestId, string replayData, string replayTime, string continueCount) : base(GameConfig.Game_Server_Url + "/freeBattle/endBattle")
	{
		// battle_id, battle_result and rival_user_id are stored unconditionally, so these keys
		// exist in the body even when the argument is null.
		Body["battle_id"] = (object)battleId;
		Body["battle_result"] = (object)battleResult;
		Body["rival_user_id"] = (object)rivalUserId;
		// From here on every field is optional: a null argument leaves its key out of the body
		// entirely, while an empty string is still sent.
		if (resultRank != null)
		{
			Body["result_rank"] = (object)resultRank;
		}
		// An empty list still yields the key with an empty array. A null element in the list makes
		// createTable throw a NullReferenceException.
		if (resultRankInfo != null)
		{
			List<Dictionary<string, object>> resultRankInfoTables = new List<Dictionary<string, object>>();
			// This using and while pair walks the list like foreach and disposes the enumerator
			// afterwards; the tables keep the list's order.
			using (List<FreeBattleEndBattleResultRankInfo>.Enumerator enumerator = resultRankInfo.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					FreeBattleEndBattleResultRankInfo current = enumerator.Current;
					resultRankInfoTables.Add(current.createTable());
				}
			}
			Body["result_rank_info"] = (object)resultRankInfoTables;
		}
		// Example: with clearTime "95" and comboCount null, the body gets clear_time = "95" and no
		// combo_count key.
		if (clearTime != null)
		{
			Body["clear_time"] = (object)clearTime;
		}
		if (comboCount != null)
		{
			Body["combo_count"] = (object)comboCount;
		}
		if (rengekiCount != null)
		{
			Body["rengeki_count"] = (object)rengekiCount;
		}
		if (totalRengekiCount != null)
		{
			Body["total_rengeki_count"] = (object)totalRengekiCount;
		}
		if (dataDrainCount != null)
		{
			Body["data_drain_count"] = (object)dataDrainCount;
		}
		if (restHp != null)
		{
			Body["rest_hp"] = (object)restHp;
		}
		if (userDamage != null)
		{
			Body["user_damage"] = (object)userDamage;
		}
		if (enemyDamage != null)
		{
			Body["enemy_damage"] = (object)enemyDamage;
		}
		if (attackCount != null)
		{
			Body["attack_count"] = (object)attackCount;
		}
		if (superiorityCount != null)
		{
			Body["superiority_count"] = (object)superiorityCount;
		}
		if (resultScore != null)
		{
			Body["result_score"] = (object)resultScore;
		}
		// The enemy, party, skill, drop discharge and finish info lists follow the same
		// conversion, each producing its own table list under its own key.
		if (enemy != null)
		{
			List<Dictionary<string, object>> enemyTables = new List<Dictionary<string, object>>();
			using (List<FreeBattleEndBattleEnemy>.Enumerator enumerator = enemy.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					FreeBattleEndBattleEnemy current = enumerator.Current;
					enemyTables.Add(current.createTable());
				}
			}
			Body["enemy"] = (object)enemyTables;
		}
		if (baseExp != null)
		{
			Body["base_exp"] = (object)baseExp;
		}
		if (exp != null)
		{
			Body["exp"] = (object)exp;
		}
		if (baseGold != null)
		{
			Body["base_gold"] = (object)baseGold;
		}
		if (gold != null)
		{
			Body["gold"] = (object)gold;
		}
		if (party != null)
		{
			List<Dictionary<string, object>> partyTables = new List<Dictionary<string, object>>();
			using (List<FreeBattleEndBattleParty>.Enumerator enumerator = party.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					FreeBattleEndBattleParty current = enumerator.Current;
					partyTables.Add(current.createTable());
				}
			}
			Body["party"] = (object)partyTables;
		}
		if (skill != null)
		{
			List<Dictionary<string, object>> skillTables = new List<Dictionary<string, object>>();
			using (List<FreeBattleEndBattleSkill>.Enumerator enumerator = skill.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					FreeBattleEndBattleSkill current = enumerator.Current;
					skillTables.Add(current.createTable());
				}
			}
			Body["skill"] = (object)skillTables;
		}
		if (userDrainTreeId != null)
		{
			Body["user_drain_tree_id"] = (object)userDrainTreeId;
		}
		if (dropDischarge != null)
		{
			List<Dictionary<string, object>> dropDischargeTables = new List<Dictionary<string, object>>();
			using (List<DropDischarge>.Enumerator enumerator = dropDischarge.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					DropDischarge current = enumerator.Current;
					dropDischargeTables.Add(current.createTable());
				}
			}
			Body["drop_discharge"] = (object)dropDischargeTables;
		}
		if (finishInfo != null)
		{
			List<Dictionary<string, object>> finishInfoTables = new List<Dictionary<string, object>>();
			using (List<FreeBattleEndBattleFinishInfo>.Enumerator enumerator = finishInfo.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					FreeBattleEndBattleFinishInfo current = enumerator.Current;
					finishInfoTables.Add(current.createTable());
				}
			}
			Body["finish_info"] = (object)finishInfoTables;
		}
		// The arena fields are independent: each is sent only when given, and nothing here checks
		// that they appear together.
		if (isArenaFlg != null)
		{
			Body["is_arena_flg"] = (object)isArenaFlg;
		}
		if (arenaSeasonId != null)
		{
			Body["arena_season_id"] = (object)arenaSeasonId;
		}
		if (arenaQuestId != null)
		{
			Body["arena_quest_id"] = (object)arenaQuestId;
		}
		// replay_data is passed through as the given string, with no encoding or size check in
		// this class.
		if (replayData != null)
		{
			Body["replay_data"] = (object)replayData;
		}
		if (replayTime != null)
		{
			Body["replay_time"] = (object)replayTime;
		}
		if (continueCount != null)
		{
			Body["continue_count"] = (object)continueCount;
		}
		// This is written after all optional fields, from the SessionId on
		// UniqueComponent<gv>.Instance at construction time.
		Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
	}

	/// <summary>
	/// Creates the request with the same arguments and hands it to CipherHttpRequest.send with
	/// target and options. This parameter list must be kept in step with the constructor's.
	/// </summary>
	public static void send(DefaultHttpRequest.IEventListener target, string battleId, string battleResult, string rivalUserId, string resultRank, List<FreeBattleEndBattleResultRankInfo> resultRankInfo, string clearTime, string comboCount, string rengekiCount, string totalRengekiCount, string dataDrainCount, string restHp, string userDamage, string enemyDamage, string attackCount, string superiorityCount, string resultScore, List<FreeBattleEndBattleEnemy> enemy, string baseExp, string exp, string baseGold, string gold, List<FreeBattleEndBattleParty> party, List<FreeBattleEndBattleSkill> skill, string userDrainTreeId, List<DropDischarge> dropDischarge, List<FreeBattleEndBattleFinishInfo> finishInfo, string isArenaFlg, string arenaSeasonId, string arenaQuestId, string replayData, string replayTime, string continueCount, RequestOption[] options)
	{
		FreeBattleEndBattleRequest request = new FreeBattleEndBattleRequest(battleId, battleResult, rivalUserId, resultRank, resultRankInfo, clearTime, comboCount, rengekiCount, totalRengekiCount, dataDrainCount, restHp, userDamage, enemyDamage, attackCount, superiorityCount, resultScore, enemy, baseExp, exp, baseGold, gold, party, skill, userDrainTreeId, dropDischarge, finishInfo, isArenaFlg, arenaSeasonId, arenaQuestId, replayData, replayTime, continueCount);
		CipherHttpRequest.send(request, target, options);
	}
}

}
