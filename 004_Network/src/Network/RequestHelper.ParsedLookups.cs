/*
 * Looks up master-data rows with Database.Instance.getList, wraps each row in its matching Parsed
 * type and passes the list to a listener interface. Most lookups take a list of ids and build one
 * Eq condition per id, joined with Or. The character lookups instead use a single Eq condition
 * with no conjunction. Rows come back only through the callback given to getList, and the listener
 * is called only when Utils.Methods.IsDestroyedObject returns false for it at that moment. Some
 * lookups also filter rows by level, one query returns a scene count directly, and one obsolete
 * battle-end overload forwards to a longer overload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityLibs;
using Model;
using Model.Master;
using Network;

namespace Network
{
	public partial class RequestHelper
	{
	    /// <summary>
	    /// Matches ArenaRewardDetail rows whose arena_reward_id equals any id in idList and reports
	    /// them to the listener as ParsedArenaRewardDetail objects. The rest of the id-list lookups
	    /// in this class follow the same steps, changing only the column name and the row type.
	    /// </summary>
	    public static void GetParsedArenaRewardDetailByArenaRewardId(IGetParsedArenaRewardDetailListListener listener, List<string> idList)
	    {
	        // A null idList leaves conditions null rather than an empty array, so getList gets no
	        // conditions at all. An empty list gives a zero-length array. With ids "a" and "b" the
	        // array holds two conditions, arena_reward_id = a and arena_reward_id = b, each marked
	        // Or.
	        Column[] conditions = null;
	        if (idList != null)
	        {
	            conditions = new Column[idList.Count];
	            for (int i = 0; i < idList.Count; ++i)
	            {
	                conditions[i] = new Column("arena_reward_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
	            }
	        }
	        Database.Instance.getList<ArenaRewardDetail>((result) =>
	        {
	            // The listener is checked inside the callback, not before the query, so its state
	            // when the result arrives is what counts. If the check fails, nothing is parsed
	            // and no callback is made.
	            if (!Utils.Methods.IsDestroyedObject(listener))
	            {
	                // Rows are wrapped one for one, in the order result yields them, so the
	                // listener's list has the same length and order as the query result.
	                var parsedResult = new List<ParsedArenaRewardDetail>();
	                foreach (ArenaRewardDetail data in result)
	                {
	                    parsedResult.Add(new ParsedArenaRewardDetail(data));
	                }
	                listener.OnGetParsedArenaRewardDetailList(parsedResult);
	            }
	        }, conditions);
	    }
        /// <summary>
        /// Takes a single character id instead of a list, so the condition uses
        /// ConjuctionType.None. Otherwise it follows the same query, listener check and wrapping
        /// steps.
        /// </summary>
        public static void GetParsedCharacterLikingByCharacterId(IGetParsedCharacterLikingListListener listener, string characterId)
        {
            Database.Instance.getList<CharacterLiking>((result) =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    var parsedResult = new List<ParsedCharacterLiking>();
                    foreach (CharacterLiking data in result)
                    {
                        parsedResult.Add(new ParsedCharacterLiking(data));
                    }
                    listener.OnGetParsedCharacterLikingList(parsedResult);
                }
            },
            new Column("character_id", characterId, Column.ConditionType.Eq, Column.ConjuctionType.None));
        }
        /// <summary>
        /// Matches QuestScene rows on quest_id, one Or condition per id. A null idList passes null
        /// conditions, as in the arena reward lookup.
        /// </summary>
        public static void GetParsedQuestSceneByQuestId(IGetParsedQuestSceneListListener listener, List<string> idList)
        {
            Column[] conditions = null;
            if (idList != null)
            {
                conditions = new Column[idList.Count];
                for (int i = 0; i < idList.Count; ++i)
                {
                    conditions[i] = new Column("quest_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            Database.Instance.getList<Model.Master.QuestScene>((result) =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    var parsedResult = new List<ParsedQuestScene>();
                    foreach (QuestScene data in result)
                    {
                        parsedResult.Add(new ParsedQuestScene(data));
                    }
                    listener.OnGetParsedQuestSceneList(parsedResult);
                }
            }, conditions);
        }
        /// <summary>
        /// Matches QuestReward rows on quest_id, using the same condition building as the quest
        /// scene lookup.
        /// </summary>
        public static void GetParsedQuestRewardByQuestId(IGetParsedQuestRewardListListener listener, List<string> idList)
        {
            Column[] conditions = null;
            if (idList != null)
            {
                conditions = new Column[idList.Count];
                for (int i = 0; i < idList.Count; ++i)
                {
                    conditions[i] = new Column("quest_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            Database.Instance.getList<Model.Master.QuestReward>((result) =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    var parsedResult = new List<ParsedQuestReward>();
                    foreach (QuestReward data in result)
                    {
                        parsedResult.Add(new ParsedQuestReward(data));
                    }
                    listener.OnGetParsedQuestRewardList(parsedResult);
                }
            }, conditions);
        }
        /// <summary>
        /// Matches QuestMission rows on quest_scene_id, so it takes scene ids rather than quest
        /// ids.
        /// </summary>
        public static void GetParsedQuestMissionByQuestSceneId(IGetParsedQuestMissionListListener listener, List<string> idList)
        {
            Column[] conditions = null;
            if (idList != null)
            {
                conditions = new Column[idList.Count];
                for (int i = 0; i < idList.Count; ++i)
                {
                    conditions[i] = new Column("quest_scene_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            Database.Instance.getList<Model.Master.QuestMission>((result) =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    var parsedResult = new List<ParsedQuestMission>();
                    foreach (QuestMission data in result)
                    {
                        parsedResult.Add(new ParsedQuestMission(data));
                    }
                    listener.OnGetParsedQuestMissionList(parsedResult);
                }
            }, conditions);
        }
        /// <summary>
        /// Matches QuestWave rows on quest_scene_id. Its ids can be the same ones passed to the
        /// quest mission lookup.
        /// </summary>
        public static void GetParsedQuestWaveByQuestSceneId(IGetParsedQuestWaveListListener listener, List<string> idList)
        {
            Column[] conditions = null;
            if (idList != null)
            {
                conditions = new Column[idList.Count];
                for (int i = 0; i < idList.Count; ++i)
                {
                    conditions[i] = new Column("quest_scene_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            Database.Instance.getList<Model.Master.QuestWave>((result) =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    var parsedResult = new List<ParsedQuestWave>();
                    foreach (QuestWave data in result)
                    {
                        parsedResult.Add(new ParsedQuestWave(data));
                    }
                    listener.OnGetParsedQuestWaveList(parsedResult);
                }
            }, conditions);
        }
        /// <summary>
        /// Matches QuestWaveEnemy rows on quest_wave_id and wraps each row as a
        /// ParsedQuestWaveEnemy.
        /// </summary>
        public static void GetParsedQuestWaveEnemyByQuestWaveId(IGetParsedQuestWaveEnemyListListener listener, List<string> idList)
        {
            Column[] conditions = null;
            if (idList != null)
            {
                conditions = new Column[idList.Count];
                for (int i = 0; i < idList.Count; ++i)
                {
                    conditions[i] = new Column("quest_wave_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            Database.Instance.getList<QuestWaveEnemy>((result) =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    var parsedResult = new List<ParsedQuestWaveEnemy>();
                    foreach (QuestWaveEnemy data in result)
                    {
                        parsedResult.Add(new ParsedQuestWaveEnemy(data));
                    }
                    listener.OnGetParsedQuestWaveEnemyList(parsedResult);
                }
            }, conditions);
        }
        /// <summary>
        /// Matches Event rows on content_id. Despite the "List" in its name, it uses the same
        /// one-condition-per-id pattern as the other id-list lookups.
        /// </summary>
        public static void GetParsedEventListByContentId(IGetParsedEventListListener listener, List<string> idList)
        {
            Column[] conditions = null;
            if (idList != null)
            {
                conditions = new Column[idList.Count];
                for (int i = 0; i < idList.Count; ++i)
                {
                    conditions[i] = new Column("content_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            Database.Instance.getList<Model.Master.Event>((result) =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    var parsedResult = new List<ParsedEvent>();
                    foreach (Event data in result)
                    {
                        parsedResult.Add(new ParsedEvent(data));
                    }
                    listener.OnGetParsedEventList(parsedResult);
                }
            }, conditions);
        }
        /// <summary>
        /// Matches Ranking rows on event_id, so event ids taken from ParsedEvent results can be
        /// passed here.
        /// </summary>
        public static void GetParsedRankingListByEventId(IGetParsedRankingListListener listener, List<string> idList)
        {
            Column[] conditions = null;
            if (idList != null)
            {
                conditions = new Column[idList.Count];
                for (int i = 0; i < idList.Count; ++i)
                {
                    conditions[i] = new Column("event_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            Database.Instance.getList<Ranking>((result) =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    var parsedResult = new List<ParsedRanking>();
                    foreach (Ranking data in result)
                    {
                        parsedResult.Add(new ParsedRanking(data));
                    }
                    listener.OnGetParsedRankingList(parsedResult);
                }
            }, conditions);
        }
        /// <summary>
        /// Reports every CharacterSkill row for one character, with no level filtering. The
        /// listener interface is shared with the level-range variant below.
        /// </summary>
        public static void GetParsedCharacterSkillListByCharacterId(IGetParsedCharacterSkillListListener listener, string characterId)
        {
            Database.Instance.getList<CharacterSkill>((result) =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    var parsedResult = new List<ParsedCharacterSkill>();
                    foreach (CharacterSkill data in result)
                    {
                        parsedResult.Add(new ParsedCharacterSkill(data));
                    }
                    listener.OnGetParsedCharacterSkillList(parsedResult);
                }
            },
            new Column("character_id", characterId, Column.ConditionType.Eq, Column.ConjuctionType.None));
        }
		/// <summary>
		/// Queries every CharacterSkill row for the character, then keeps only the rows whose
		/// FriendlyLevel is above oldLevel and at most currentLevel.
		/// </summary>
		public static void GetParsedCharacterSkillListByLevelRange(IGetParsedCharacterSkillListListener listener, string characterId, string oldLevel, string currentLevel)
		{
		    Database.Instance.getList<CharacterSkill>((result) =>
		    {
		        if (!Utils.Methods.IsDestroyedObject(listener))
		        {
		            // Both bounds are parsed as long inside the callback, after the listener
		            // check. A non-numeric oldLevel or currentLevel therefore makes long.Parse
		            // throw there, not when this method is called.
		            var olv = long.Parse(oldLevel);
		            var clv = long.Parse(currentLevel);
		            // Keeps rows where olv < FriendlyLevel <= clv. With oldLevel "3" and
		            // currentLevel "5", rows at levels 4 and 5 are kept and a row at level 3 is
		            // dropped. If oldLevel is not below currentLevel, nothing matches and the
		            // listener gets an empty list. Each row's FriendlyLevel is also parsed with
		            // long.Parse, so a non-numeric value throws.
		            var filtered= result.FindAll(delegate (CharacterSkill x) { return (long.Parse(x.FriendlyLevel) > olv) && !(long.Parse(x.FriendlyLevel) > clv); });
		            var parsedResult = new List<ParsedCharacterSkill>();
		            foreach (CharacterSkill data in filtered)
		            {
		                parsedResult.Add(new ParsedCharacterSkill(data));
		            }
		            listener.OnGetParsedCharacterSkillList(parsedResult);
		        }
		    },
		    new Column("character_id", characterId, Column.ConditionType.Eq, Column.ConjuctionType.None));
		}

        /// <summary>
        /// Applies the same character_id query and the same half-open level window as the skill
        /// range lookup, but to CharacterFriendlyQuest rows.
        /// </summary>
        public static void GetParsedCharacterFriendlyQuestListByLevelRange(IGetParsedCharacterFriendlyQuestListListener listener, string characterId, string oldLevel, string currentLevel)
        {
		    Database.Instance.getList<CharacterFriendlyQuest>((result) =>
		    {
		        if (!Utils.Methods.IsDestroyedObject(listener))
		        {
		            var olv = long.Parse(oldLevel);
		            var clv = long.Parse(currentLevel);
		            // Filtering happens on the raw rows before wrapping, so only rows inside the
		            // window become ParsedCharacterFriendlyQuest objects.
		            var filtered= result.FindAll(delegate (CharacterFriendlyQuest x) { return (long.Parse(x.FriendlyLevel) > olv) && !(long.Parse(x.FriendlyLevel) > clv); });
		            var parsedResult = new List<ParsedCharacterFriendlyQuest>();
		            foreach (CharacterFriendlyQuest data in filtered)
		            {
		                parsedResult.Add(new ParsedCharacterFriendlyQuest(data));
		            }
		            listener.OnGetParsedCharacterFriendlyQuestList(parsedResult);
		        }
		    },
		    new Column("character_id", characterId, Column.ConditionType.Eq, Column.ConjuctionType.None));
        }
		
		
		/// <summary>
		/// Marked Obsolete with the error flag false, so calls still compile and only produce a
		/// warning.
		/// </summary>
		[Obsolete("古い実装です", false)]
		public static void SingleBattleEndBattle(SingleBattleEndBattleListener.IEventListener listener, string battleId, string questSceneId, string userDrainTreeId, string resultRank, string clearTime, string comboCount, string rengekiCount , string dataDrainCount , string restHp , string userDamage , string enemyDamage , string attackCount , string superiorityCount , string resultScore , List<SingleBattleEndBattleEnemy> enemy , string baseExp , string exp , string gold , List<SingleBattleEndBattleParty> party , List<SingleBattleEndBattleSkill> skill , List<SingleBattleEndBattleDrop> drop , string battleResult , string isArenaFlg , string arenaSeasonId , params RequestOption[] options)
		{
		    // Forwards every argument unchanged. In the added slots it passes a new empty
		    // SingleBattleEndBattleFinishInfo list between battleResult and isArenaFlg, and two
		    // nulls before options.
		    SingleBattleEndBattle(listener, battleId, questSceneId, userDrainTreeId, resultRank, clearTime, comboCount, rengekiCount, dataDrainCount, restHp, userDamage, enemyDamage, attackCount, superiorityCount, resultScore, enemy, baseExp, exp, gold, party, skill, drop, battleResult, new List<SingleBattleEndBattleFinishInfo>(), isArenaFlg, arenaSeasonId, null, null, options);
	    }
		/// <summary>
		/// Returns the count of quest_scene rows whose quest_id matches any of the given ids. This
		/// is the only lookup here that returns its result directly instead of through a listener.
		/// </summary>
		public static int GetQuestSceneCountByQuestId(IEnumerable<long> questId)
		{
		    Column[] conditions = null;
		    if (questId != null)
		    {
                // The ids are longs, so each is converted with ToString to match the string-valued
                // Column condition. A List is used because an IEnumerable has no count known ahead
                // of time.
                List<Column> columns = new List<Column>();
                foreach (var scenId in questId)
                {
                    // Each id gets its own condition joined with Or, like the list lookups above.
                    columns.Add(new Column("quest_id", scenId.ToString(), Column.ConditionType.Eq, Column.ConjuctionType.Or));
                }
                conditions = columns.ToArray();
            }

            // A null questId passes null conditions to count. An empty sequence passes a
            // zero-length array.
            return Database.Instance.count("quest_scene", true, conditions);
		}
	    
        /// <summary>
        /// Queries ArenaQuestDropRate rows for the NPC's arena quest id, then keeps only the rows
        /// whose level matches the NPC's enemy level. The condition reads data.Id while the
        /// arguments are being built, before getList runs, so a null data throws at that point.
        /// </summary>
        public static void GetParsedArenaQuestDropRateByArenaNpcData(IGetParsedArenaQuestDropRateListListener listener, ArenaNpcData data)
        {
            Database.Instance.getList<Model.Master.ArenaQuestDropRate>((result) =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    var parsedResult = new List<ParsedArenaQuestDropRate>();
                    foreach (ArenaQuestDropRate d in result)
                    {
                        parsedResult.Add(new ParsedArenaQuestDropRate(d));
                    }
                    // Unlike the level-range lookups, this filter runs after wrapping and compares
                    // the parsed Level with data.EnemyLevel. Every matching row is wrapped first
                    // and rows that don't match are then dropped. The lambda captures data, so the
                    // value read is the one current when the callback runs.
                    var filtered = parsedResult.FindAll(delegate (ParsedArenaQuestDropRate x) { return x.Level == data.EnemyLevel; });
                    listener.OnGetParsedArenaQuestDropRateList(filtered);
                }
            },
            new Column("arena_quest_id", data.Id.ToString(), Column.ConditionType.Eq, Column.ConjuctionType.None));
        }
	}
}
