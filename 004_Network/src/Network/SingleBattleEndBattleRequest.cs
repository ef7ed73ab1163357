/*
 * Builds the request that reports a finished single battle to the game server's
 * /singleBattle/endBattle path and hands it off for sending. The constructor copies each string
 * argument into Body under a snake_case key. It turns each list of battle records into a list of
 * dictionaries using each item's createTable. It adds the session id from
 * UniqueComponent<gv>.Instance last. The static send method is the entry point: it builds the
 * request from the same arguments and passes it, with the listener and options, to
 * CipherHttpRequest.send.
 */
using System.Collections.Generic;
using UnityLibs.Network;

namespace Network
{
    /// <summary>
    /// Body is inherited from ContainerHttpRequest, and the base constructor gets the full endpoint
    /// URL made by appending the path to GameConfig.Game_Server_Url.
    /// </summary>
    public class SingleBattleEndBattleRequest : ContainerHttpRequest
    {
        /// <summary>
        /// Every scalar is taken as a string and stored unchanged, so the caller must format
        /// numbers and flags. Each list argument is looped over, so a null list throws
        /// NullReferenceException. An empty list still writes its key, with an empty list as the
        /// value.
        /// </summary>
        public SingleBattleEndBattleRequest(string battleId, string questSceneId, string userDrainTreeId, string resultRank, string clearTime, string comboCount, string rengekiCount, string dataDrainCount, string restHp, string userDamage, string enemyDamage, string attackCount, string superiorityCount, string resultScore, List<SingleBattleEndBattleEnemy> enemy, string baseExp, string exp, string gold, List<SingleBattleEndBattleParty> party, List<SingleBattleEndBattleSkill> skill, List<SingleBattleEndBattleDrop> drop, string battleResult, List<SingleBattleEndBattleFinishInfo> finishInfo, string isArenaFlg, string arenaSeasonId, string arenaQuestId, string replayData)
            : base(GameConfig.Game_Server_Url + "/singleBattle/endBattle")
        {
            base.Body["battle_id"] = battleId;
            base.Body["quest_scene_id"] = questSceneId;
            base.Body["user_drain_tree_id"] = userDrainTreeId;
            base.Body["result_rank"] = resultRank;
            base.Body["clear_time"] = clearTime;
            base.Body["combo_count"] = comboCount;
            base.Body["rengeki_count"] = rengekiCount;
            base.Body["data_drain_count"] = dataDrainCount;
            base.Body["rest_hp"] = restHp;
            base.Body["user_damage"] = userDamage;
            base.Body["enemy_damage"] = enemyDamage;
            base.Body["attack_count"] = attackCount;
            base.Body["superiority_count"] = superiorityCount;
            base.Body["result_score"] = resultScore;
            // Nested records go into Body as List<Dictionary<string, object>>, one dictionary per
            // item in input order; for example, three enemies give an enemy entry with three
            // dictionaries.
            List<Dictionary<string, object>> enemyTables = new List<Dictionary<string, object>>();
            foreach (SingleBattleEndBattleEnemy item in enemy)
            {
                enemyTables.Add(item.createTable());
            }
            base.Body["enemy"] = enemyTables;
            base.Body["base_exp"] = baseExp;
            base.Body["exp"] = exp;
            base.Body["gold"] = gold;
            List<Dictionary<string, object>> partyTables = new List<Dictionary<string, object>>();
            foreach (SingleBattleEndBattleParty item in party)
            {
                partyTables.Add(item.createTable());
            }
            base.Body["party"] = partyTables;
            List<Dictionary<string, object>> skillTables = new List<Dictionary<string, object>>();
            foreach (SingleBattleEndBattleSkill item in skill)
            {
                skillTables.Add(item.createTable());
            }
            base.Body["skill"] = skillTables;
            List<Dictionary<string, object>> dropTables = new List<Dictionary<string, object>>();
            foreach (SingleBattleEndBattleDrop item in drop)
            {
                dropTables.Add(item.createTable());
            }
            base.Body["drop"] = dropTables;
            base.Body["battle_result"] = battleResult;
            List<Dictionary<string, object>> finishInfoTables = new List<Dictionary<string, object>>();
            foreach (SingleBattleEndBattleFinishInfo item in finishInfo)
            {
                finishInfoTables.Add(item.createTable());
            }
            base.Body["finish_info"] = finishInfoTables;
            base.Body["is_arena_flg"] = isArenaFlg;
            base.Body["arena_season_id"] = arenaSeasonId;
            base.Body["arena_quest_id"] = arenaQuestId;
            base.Body["replay_data"] = replayData;
            // The session id is read when the request is constructed, not when it is sent, so the
            // body carries whatever value the instance holds at that moment.
            base.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
        }

        public static void send(DefaultHttpRequest.IEventListener target, string battleId, string questSceneId, string userDrainTreeId, string resultRank, string clearTime, string comboCount, string rengekiCount, string dataDrainCount, string restHp, string userDamage, string enemyDamage, string attackCount, string superiorityCount, string resultScore, List<SingleBattleEndBattleEnemy> enemy, string baseExp, string exp, string gold, List<SingleBattleEndBattleParty> party, List<SingleBattleEndBattleSkill> skill, List<SingleBattleEndBattleDrop> drop, string battleResult, List<SingleBattleEndBattleFinishInfo> finishInfo, string isArenaFlg, string arenaSeasonId, string arenaQuestId, string replayData, RequestOption[] options)
        {
            // No request object is returned to the caller; target and options are passed straight
            // through to CipherHttpRequest.send together with the newly built request.
            CipherHttpRequest.send(new SingleBattleEndBattleRequest(battleId, questSceneId, userDrainTreeId, resultRank, clearTime, comboCount, rengekiCount, dataDrainCount, restHp, userDamage, enemyDamage, attackCount, superiorityCount, resultScore, enemy, baseExp, exp, gold, party, skill, drop, battleResult, finishInfo, isArenaFlg, arenaSeasonId, arenaQuestId, replayData), target, options);
        }
    }
}
