/*
 * Looks up master and state rows in the local Database by building Column filters, then hands the
 * results to a listener callback. Every lookup rechecks the listener with
 * Utils.Methods.IsDestroyedObject inside the callback and drops the result if the listener is
 * gone. Some lookups only filter by one column; others wrap each row in a Parsed* type or keep
 * rows by date, level or server time before calling back. A few methods skip the database and pass
 * a wrapped listener to a request class. updateTables turns incoming table data into staged
 * committers and runs them together through CommitBarrier.
 */
using System;
using System.Collections.Generic;
using Model;
using Model.Master;
using MiniJSON;
using UnityLibs;
using Utils;
using Network;

namespace Network
{
    public partial class RequestHelper
    {
        /// <summary>
        /// Marked obsolete as a warning only, so existing callers still compile. It builds one Eq
        /// condition on "id" per requested id, each joined with Or, and reads ShopProduct rows. The
        /// nine obsolete lookups that follow use the same pattern, changing only the model type and
        /// the listener method.
        /// </summary>
        [ObsoleteAttribute("GetParsedShopProductList を使用してください", false)]
        public static void GetShopProductList(IGetShopProductListListener listener, List<string> idList)
        {

            // When idList is null, columns stays null and goes to getList as is. An empty idList
            // instead gives a zero-length array, so these two inputs reach the database layer
            // differently.
            Column[] columns = null;

            if (idList != null)
            {
                columns = new Column[idList.Count];
                for (int i = 0; i < idList.Count; i++)
                {
                    // Example: idList ["10","11"] gives two conditions, id Eq "10" Or and id Eq
                    // "11" Or. Every condition carries Or, including the first.
                    columns[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }

            // The callback runs only when getList delivers a result, so the listener may have been
            // destroyed by then.
            Database.Instance.getList<Model.Master.ShopProduct>(delegate(List<Model.Master.ShopProduct> result)
            {
                // If the listener was destroyed, the result is dropped without any callback or
                // error.
                if (Utils.Methods.IsDestroyedObject(listener) == false)
                {
                    listener.OnGetShopProductList(result);
                }
            }, columns);
        }

        /// <summary>
        /// Same id-filtered pattern, for SkillEffect rows delivered through OnGetSkillEffectList.
        /// </summary>
        [ObsoleteAttribute("GetParsedSkillEffectList を使用してください", false)]
        public static void GetSkillEffectList(IGetSkillEffectListListener listener, List<string> idList)
        {

            Column[] columns = null;

            if (idList != null)
            {
                columns = new Column[idList.Count];
                for (int i = 0; i < idList.Count; i++)
                {
                    columns[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }

            Database.Instance.getList<SkillEffect>(delegate(List<SkillEffect> result)
            {
                if (Utils.Methods.IsDestroyedObject(listener) == false)
                {
                    listener.OnGetSkillEffectList(result);
                }
            }, columns);
        }

        /// <summary>
        /// Same id-filtered pattern, for Skill rows.
        /// </summary>
        [ObsoleteAttribute("GetParsedSkillList を使用してください", false)]
        public static void GetSkillList(IGetSkillListListener listener, List<string> idList)
        {

            Column[] columns = null;

            if (idList != null)
            {
                columns = new Column[idList.Count];
                for (int i = 0; i < idList.Count; i++)
                {
                    columns[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }

            Database.Instance.getList<Skill>(delegate(List<Skill> result)
            {
                if (Utils.Methods.IsDestroyedObject(listener) == false)
                {
                    listener.OnGetSkillList(result);
                }
            }, columns);
        }

        /// <summary>
        /// Same id-filtered pattern, for Tips rows.
        /// </summary>
        [ObsoleteAttribute("GetParsedTipsList を使用してください", false)]
        public static void GetTipsList(IGetTipsListListener listener, List<string> idList)
        {

            Column[] columns = null;

            if (idList != null)
            {
                columns = new Column[idList.Count];
                for (int i = 0; i < idList.Count; i++)
                {
                    columns[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }

            Database.Instance.getList<Tips>(delegate(List<Tips> result)
            {
                if (Utils.Methods.IsDestroyedObject(listener) == false)
                {
                    listener.OnGetTipsList(result);
                }
            }, columns);
        }

        /// <summary>
        /// Uses the fully qualified Model.Master.Title, matching the generic argument and callback
        /// type below.
        /// </summary>
        [ObsoleteAttribute("GetParsedTitleList を使用してください", false)]
        public static void GetTitleList(IGetTitleListListener listener, List<string> idList)
        {

            Column[] columns = null;

            if (idList != null)
            {
                columns = new Column[idList.Count];
                for (int i = 0; i < idList.Count; i++)
                {
                    columns[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }

            Database.Instance.getList<Model.Master.Title>(delegate(List<Model.Master.Title> result)
            {
                if (Utils.Methods.IsDestroyedObject(listener) == false)
                {
                    listener.OnGetTitleList(result);
                }
            }, columns);
        }

        /// <summary>
        /// Same id-filtered pattern, for TownFindMaterial rows.
        /// </summary>
        [ObsoleteAttribute("GetParsedTownFindMaterialList を使用してください", false)]
        public static void GetTownFindMaterialList(IGetTownFindMaterialListListener listener, List<string> idList)
        {

            Column[] columns = null;

            if (idList != null)
            {
                columns = new Column[idList.Count];
                for (int i = 0; i < idList.Count; i++)
                {
                    columns[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }

            Database.Instance.getList<TownFindMaterial>(delegate(List<TownFindMaterial> result)
            {
                if (Utils.Methods.IsDestroyedObject(listener) == false)
                {
                    listener.OnGetTownFindMaterialList(result);
                }
            }, columns);
        }

        /// <summary>
        /// Same id-filtered pattern, for Tutorial rows.
        /// </summary>
        [ObsoleteAttribute("GetParsedTutorialList を使用してください", false)]
        public static void GetTutorialList(IGetTutorialListListener listener, List<string> idList)
        {

            Column[] columns = null;

            if (idList != null)
            {
                columns = new Column[idList.Count];
                for (int i = 0; i < idList.Count; i++)
                {
                    columns[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }

            Database.Instance.getList<Tutorial>(delegate(List<Tutorial> result)
            {
                if (Utils.Methods.IsDestroyedObject(listener) == false)
                {
                    listener.OnGetTutorialList(result);
                }
            }, columns);
        }

        /// <summary>
        /// Same id-filtered pattern, for TutorialProvision rows.
        /// </summary>
        [ObsoleteAttribute("GetParsedTutorialProvisionList を使用してください", false)]
        public static void GetTutorialProvisionList(IGetTutorialProvisionListListener listener, List<string> idList)
        {

            Column[] columns = null;

            if (idList != null)
            {
                columns = new Column[idList.Count];
                for (int i = 0; i < idList.Count; i++)
                {
                    columns[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }

            Database.Instance.getList<TutorialProvision>(delegate(List<TutorialProvision> result)
            {
                if (Utils.Methods.IsDestroyedObject(listener) == false)
                {
                    listener.OnGetTutorialProvisionList(result);
                }
            }, columns);
        }

        /// <summary>
        /// Same id-filtered pattern, for VipRankExp rows.
        /// </summary>
        [ObsoleteAttribute("GetParsedVipRankExpList を使用してください", false)]
        public static void GetVipRankExpList(IGetVipRankExpListListener listener, List<string> idList)
        {

            Column[] columns = null;

            if (idList != null)
            {
                columns = new Column[idList.Count];
                for (int i = 0; i < idList.Count; i++)
                {
                    columns[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }

            Database.Instance.getList<VipRankExp>(delegate(List<VipRankExp> result)
            {
                if (Utils.Methods.IsDestroyedObject(listener) == false)
                {
                    listener.OnGetVipRankExpList(result);
                }
            }, columns);
        }

        /// <summary>
        /// Same id-filtered pattern, for VipRankReward rows.
        /// </summary>
        [ObsoleteAttribute("GetParsedVipRankRewardList を使用してください", false)]
        public static void GetVipRankRewardList(IGetVipRankRewardListListener listener, List<string> idList)
        {

            Column[] columns = null;

            if (idList != null)
            {
                columns = new Column[idList.Count];
                for (int i = 0; i < idList.Count; i++)
                {
                    columns[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }

            Database.Instance.getList<VipRankReward>(delegate(List<VipRankReward> result)
            {
                if (Utils.Methods.IsDestroyedObject(listener) == false)
                {
                    listener.OnGetVipRankRewardList(result);
                }
            }, columns);
        }

        /// <summary>
        /// Each key names a table and each value holds that table's rows. Entries are staged one by
        /// one, and the whole set is then run as one barrier.
        /// </summary>
        public static void updateTables(Dictionary<string, System.Object> tables, CommitBarrier.CompleteCallback callback)
        {
            List<ICommitter> committerList = new List<ICommitter>();
            foreach (KeyValuePair<string, System.Object> kvp in tables)
            {
                // CommitterFactory picks a committer from the table name. A null result means the
                // key has no committer, and that entry is skipped without error.
                ICommitter committer = CommitterFactory.create(kvp.Key);
                if (committer != null)
                {
                    committerList.Add(committer);
                    // The value is cast with as, so a value that is not a List<object> reaches
                    // stage as null. Each committer is added to the list before it is staged.
                    committer.stage(kvp.Value as List<System.Object>);
                }
            }

            // Runs only after every known table has been staged, and passes the caller's callback
            // to CommitBarrier.
            CommitBarrier.execute(committerList, callback);
        }

        /// <summary>
        /// questIdList must not be null, because its Count sizes the array with no check. Each id
        /// gets two conditions, so the array holds 2 × Count entries.
        /// </summary>
        public static void GetQuestDataList(IGetQuestListListener listener, List<string> questIdList, string category, params RequestOption[] options) 
        {
            Column[] columns = new Column[questIdList.Count * 2];
            for(int i = 0; i < questIdList.Count; i++) {
                // Even slots hold the id condition. The first id uses None, and later ids use Or.
                columns[i*2]   = new Column("id", questIdList[i], Column.ConditionType.Eq, i == 0 ? Column.ConjuctionType.None : Column.ConjuctionType.Or);
                // Example: ids ["5","6"] with category "main" give: id=5 (None), category=main
                // And, id=6 Or, category=main And. How these are grouped is up to the Database.
                columns[i*2+1] = new Column("category", category, Column.ConditionType.Eq, Column.ConjuctionType.And);
            }
            Database.Instance.getList<Quest>(delegate(List<Quest> result) 
            {
                if(Utils.Methods.IsDestroyedObject(listener) == false) 
                {
                    listener.OnGetQuestList(result);
                }
            }, columns);
        }

        /// <summary>
        /// Filters QuestScene rows on quest_id rather than id, so all scenes of the given quests
        /// are returned.
        /// </summary>
        public static void GetQuestSceneListByQuestId(IGetQuestSceneListListener listener, List<string> idList) 
        {
            Column[] columns = null;
            if(idList != null) 
            {
                columns = new Column[idList.Count];
                for(int i = 0; i < idList.Count; i++) 
                {
                    columns[i] = new Column("quest_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            Database.Instance.getList<QuestScene>(delegate(List<QuestScene> result) 
            {
                if(Utils.Methods.IsDestroyedObject(listener) == false) 
                {
                    listener.OnGetQuestSceneList(result);
                }
            }, columns);
        }

        /// <summary>
        /// Filters QuestWave rows on their parent quest_scene_id.
        /// </summary>
        public static void GetQuestWaveListByQuestSceneid(IGetQuestWaveListListener listener, List<string> idList) 
        {
            Column[] columns = null;
            if(idList != null) 
            {
                columns = new Column[idList.Count];
                for(int i = 0; i < idList.Count; i++) 
                {
                    columns[i] = new Column("quest_scene_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            Database.Instance.getList<QuestWave>(delegate(List<QuestWave> result) 
            {
                if(Utils.Methods.IsDestroyedObject(listener) == false)
                {
                    listener.OnGetQuestWaveList(result);
                }
            }, columns);
        }

        /// <summary>
        /// Selects QuestMission rows by quest_id. The next method selects them by quest_scene_id
        /// but reports through the same OnGetQuestMissionList, so a listener cannot tell which
        /// filter produced a result.
        /// </summary>
        public static void GetQuestMissionListByQuestId(IGetQuestMissionListListener listener, List<string> idList) 
        {
            Column[] columns = null;
            if(idList != null) 
            {
                columns = new Column[idList.Count];
                for(int i = 0; i < idList.Count; i++) 
                {
                    columns[i] = new Column("quest_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            Database.Instance.getList<QuestMission>(delegate(List<QuestMission> result) 
            {
                if(Utils.Methods.IsDestroyedObject(listener) == false) 
                {
                    listener.OnGetQuestMissionList(result);
                }
            }, columns);
        }

        public static void GetQuestMissionListByQuestSceneId(IGetQuestMissionListListener listener, List<string> idList) 
        {
            Column[] columns = null;
            if(idList != null) 
            {
                columns = new Column[idList.Count];
                for(int i = 0; i < idList.Count; i++) 
                {
                    columns[i] = new Column("quest_scene_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            Database.Instance.getList<QuestMission>(delegate(List<QuestMission> result) 
            {
                if(Utils.Methods.IsDestroyedObject(listener) == false) 
                {
                    listener.OnGetQuestMissionList(result);
                }
            }, columns);
        }

		/// <summary>
		/// Makes a single name condition. name is passed through without any null check.
		/// </summary>
		public static void GetConstantPropertyByName(IGetConstantPropertyListListener listener, string name)
		{
			Column[] columns = null;
			columns = new Column[1];
			columns[0] = new Column ("name", name, Column.ConditionType.Eq, Column.ConjuctionType.Or);
			Database.Instance.getList<ConstantProperty>(delegate(List<ConstantProperty> result) 
			{
				if(Utils.Methods.IsDestroyedObject(listener) == false)
				{
					listener.OnGetConstantPropertyList(result);
				}
			}, columns);		
		}

        /// <summary>
        /// Wraps the caller's listener in QuestContinueListener and hands it, with questId and
        /// options, to QuestContinueRequest.send.
        /// </summary>
        public static void QuestContinue(QuestContinueListener.IEventListener listener, long questId, params RequestOption[] options) 
        {
            QuestContinueRequest.send(new QuestContinueListener(listener), questId, options);
        }

		/// <summary>
		/// The same Or-joined pattern, here matching the rank column against each string in rank.
		/// </summary>
		public static void GetRankExpListByRank(IGetRankExpListListener listener, List<string> rank)
		{
			Column[] columns = null;
			if (rank != null)
			{
				columns = new Column[rank.Count];
				for (int i = 0; i < rank.Count; i++)
				{
					columns[i] = new Column("rank", rank[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList<RankExp>(delegate(List<RankExp> result)
			{
				if (Utils.Methods.IsDestroyedObject(listener) == false)
				{
					listener.OnGetRankExpList(result);
				}
			}, columns);
		}

		/// <summary>
		/// Returns every CharacterEvolution row whose character_form_id matches any id in idList.
		/// </summary>
		public static void GetCharacterEvolutionListByCharacterFormId(IGetCharacterEvolutionListListener listener, List<string> idList)
		{
			Column[] columns = null;
			if(idList != null)
			{
				columns = new Column[idList.Count];
				for(int i = 0; i < idList.Count; i++) 
				{
					columns[i] = new Column("character_form_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList<CharacterEvolution>(delegate(List<CharacterEvolution> result) 
			{
				if(Utils.Methods.IsDestroyedObject(listener) == false)
				{
					listener.OnGetCharacterEvolutionList(result);
				}
			}, columns);
		}

		/// <summary>
		/// Returns raw CharacterSkill rows. The next method runs the same query but converts the
		/// rows before calling back.
		/// </summary>
		public static void GetCharacterSkillListByCharacterFormId(IGetCharacterSkillListListener listener, List<string> idList)
		{
			Column[] columns = null;
			if(idList != null)
			{
				columns = new Column[idList.Count];
				for(int i = 0; i < idList.Count; i++) 
				{
					columns[i] = new Column("character_form_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList<CharacterSkill>(delegate(List<CharacterSkill> result) 
			{
				if(Utils.Methods.IsDestroyedObject(listener) == false)
				{
					listener.OnGetCharacterSkillList(result);
				}
			}, columns);
		}

		/// <summary>
		/// Runs the same query as GetCharacterSkillListByCharacterFormId, but wraps each row in
		/// ParsedCharacterSkill.
		/// </summary>
		public static void GetParsedCharacterSkillListByCharacterFormId(IGetParsedCharacterSkillListListener listener, List<string> idList)
		{
			Column[] columns = null;
			if(idList != null)
			{
				columns = new Column[idList.Count];
				for(int i = 0; i < idList.Count; i++) 
				{
					columns[i] = new Column("character_form_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList<CharacterSkill>(delegate(List<CharacterSkill> result) 
			{
				if(Utils.Methods.IsDestroyedObject(listener) == false)
				{
					// The conversion runs only when the listener is still alive, so no wrappers
					// are built for a destroyed listener.
					List<ParsedCharacterSkill> characterSkillList = new List<ParsedCharacterSkill>();
					foreach(CharacterSkill characterSkill in result)
					{
						characterSkillList.Add(new ParsedCharacterSkill(characterSkill));
					}
					listener.OnGetParsedCharacterSkillList(characterSkillList);
				}
			}, columns);
		}

		/// <summary>
		/// Reads HomeObject rows with no filter columns and keeps only those whose date window
		/// contains nowDate.
		/// </summary>
		public static void GetParsedHomeObjectListByNow(IGetParsedHomeObjectListListener listener, DateTime nowDate)
        {
			Database.Instance.getList<HomeObject>(delegate(List<HomeObject> result)
			{
				if (Utils.Methods.IsDestroyedObject(listener) == false)
				{
					List<ParsedHomeObject> parsedHomeObjectList = new List<ParsedHomeObject>();
					foreach (HomeObject homeObject in result)
					{
						parsedHomeObjectList.Add(new ParsedHomeObject(homeObject));
					}
					// All rows are wrapped before filtering, so StartDate and EndDate are read
					// from ParsedHomeObject.
					parsedHomeObjectList = parsedHomeObjectList.FindAll(x =>
					{
						// Both ends are inclusive. Example: a window from 2020-01-01 to 2020-01-31
						// keeps nowDate equal to either bound. DateTime.Parse throws on a date
						// string it cannot read, inside the callback.
						return DateTime.Parse(x.StartDate) <= nowDate && DateTime.Parse(x.EndDate) >= nowDate;
					});
					listener.OnGetParsedHomeObjectList(parsedHomeObjectList);
				}
			}, null);
		}

        /// <summary>
        /// Builds QuestState objects from the stored JSON in each QuestUpdateDate row.
        /// </summary>
        public static void GetQuestStateList(IGetQuestStateListListner listener) 
        {
            Database.Instance.getList<Model.QuestUpdateDate>(delegate(List<Model.QuestUpdateDate> result) 
            {
                if(Utils.Methods.IsDestroyedObject(listener) == false) 
                {
                    List<Model.QuestState> resultList = new List<Model.QuestState>();
                    foreach(Model.QuestUpdateDate questUpdateDate in result)
                    {
                        // MiniJSON deserializes Data. A value that is not a JSON object becomes
                        // null through the as cast, and that null goes to createQuestState.
                        resultList.Add(Model.QuestState.createQuestState(MiniJSON.Json.Deserialize(questUpdateDate.Data) as Dictionary<string, System.Object>));
                    }
                    listener.OnGetQuestStateList(resultList);
                }
            }, null);
        }

		/// <summary>
		/// Keeps the friendly quests of one character that unlock when the level rises from
		/// oldLevel to currentLevel.
		/// </summary>
		public static void GetCharacterFriendlyQuestList(IGetCharacterFriendlyQuestListListener listener, String characterId, String oldLevel, String currentLevel)
		{	
			System.Action<System.Collections.Generic.List<Model.Master.CharacterFriendlyQuest>> onLoad = (result) => 
			{
                if(!Utils.Methods.IsDestroyedObject(listener)) 
				{
					List<Model.Master.CharacterFriendlyQuest> resultList = new List<Model.Master.CharacterFriendlyQuest>();
                    {
						// Both levels are parsed inside the callback, so a level string that
						// cannot be parsed fails only once the rows arrive.
						long olv = long.Parse(oldLevel);
						long clv = long.Parse(currentLevel);
						resultList = result.FindAll(x => 
						{
							// Keeps olv < FriendlyLevel <= clv. Example: old 3 and current 5 keep
							// levels 4 and 5, and drop 3 and 6.
							return long.Parse(x.FriendlyLevel) > olv &&
								! (long.Parse (x.FriendlyLevel) > clv);});
						listener.OnGetCharacterFriendlyQuestList(resultList);
                    }
				}
			};
			// Uses a single Column rather than an array, with conjunction None.
			Column column = new Column ("character_id", characterId, Column.ConditionType.Eq, Column.ConjuctionType.None);

			Database.Instance.getList<Model.Master.CharacterFriendlyQuest> (onLoad, column);
		}


        /// <summary>
        /// Wraps the listener in UploadFaceIconListener and forwards the encode string and the raw
        /// bytes unchanged.
        /// </summary>
        public static void UploadFaceIcon(UploadFaceIconListener.IEventListener listener, string encode, Byte[] bytes, params RequestOption[] options)
        {
            UploadFaceIconRequest.send(new UploadFaceIconListener(listener), encode, bytes, options);
        }

        /// <summary>
        /// Forwards filename and encode to DownloadFaceIconRequest, with the listener wrapped.
        /// </summary>
        public static void DownloadFaceIcon(DownloadFaceIconListener.IEventListener listener, string filename, string encode, params RequestOption[] options)
        {
            DownloadFaceIconRequest.send(new DownloadFaceIconListener(listener), filename, encode, options);
        }

        /// <summary>
        /// filename is passed both to the wrapper listener and to the request, so the listener
        /// knows which file it received.
        /// </summary>
        public static void DownloadBinary(DownloadBinaryListener.IEventListener listener, string filename, params RequestOption[] options)
        {
            DownloadBinaryRequest.send(new DownloadBinaryListener(listener, filename), filename, options);
        }

		/// <summary>
		/// Reads the LoginBonus rows of one group and wraps each row in ParsedLoginBonus, keeping
		/// the order getList returned.
		/// </summary>
		public static void GetParsedLoginBonusListByLoginBonusGroupId(IGetParsedLoginBonusListListener listener, String loginBonusGroupId)
		{
			System.Action<System.Collections.Generic.List<Model.Master.LoginBonus>> onLoad = (result) => {
				if(Utils.Methods.IsDestroyedObject(listener) == false)
				{
					List<Model.Master.ParsedLoginBonus> resultList = new List<Model.Master.ParsedLoginBonus>();
					foreach(Model.Master.LoginBonus loginBonus in result)
					{
						resultList.Add(new Model.Master.ParsedLoginBonus(loginBonus));
					}
					listener.OnGetParsedLoginBonusList(resultList);
				}
			};
			// Builds one condition with conjunction None, placed in a one-element array.
			Column c1 = new Column ("login_bonus_group_id", loginBonusGroupId, Column.ConditionType.Eq, Column.ConjuctionType.None);
			Column[] columns = {c1};

			Database.Instance.getList<Model.Master.LoginBonus> (onLoad, columns);
		}

        /// <summary>
        /// Keeps only the seasons whose start to end window contains the current server time, then
        /// wraps them.
        /// </summary>
        public static void GetParsedArenaSeasonListBeingHeld(IGetParsedArenaSeasonListListener listener)
        {
            Database.Instance.getList<Model.Master.ArenaSeason>(delegate (List<Model.Master.ArenaSeason> result)
             {
                 if(!Methods.IsDestroyedObject(listener)) {
                     // The window is half-open, start <= ServerTime < end. Example: a season
                     // ending at 12:00 is dropped at exactly 12:00. ServerTime is read again for
                     // every row.
                     List<ArenaSeason> arenaSeasonListBeingHeld = result.FindAll(x => DateTime.Parse(x.StartDate) <= UniqueComponent<gv>.Instance.Now.ServerTime && UniqueComponent<gv>.Instance.Now.ServerTime < DateTime.Parse(x.EndDate));
                     List<ParsedArenaSeason> parsedArenaSeasonListBeingHeld = new List<ParsedArenaSeason>();
                     foreach(var arenaSeasonBeingHeld in arenaSeasonListBeingHeld) {
                         parsedArenaSeasonListBeingHeld.Add(new ParsedArenaSeason(arenaSeasonBeingHeld));
                     }
                    listener.OnGetParsedArenaSeasonList(parsedArenaSeasonListBeingHeld);
                 }
        }, null);
        }

        /// <summary>
        /// Returns every season in the group, with no date filter, each wrapped in
        /// ParsedArenaSeason.
        /// </summary>
        public static void GetParsedArenaSeasonListByArenaSeasonGroupId(IGetParsedArenaSeasonListListener listener, string arenaSeasonGroupId)
        {
            System.Action<System.Collections.Generic.List<Model.Master.ArenaSeason>> onLoad = (result) => {
                if(!Utils.Methods.IsDestroyedObject(listener)) 
                {
                    List<ParsedArenaSeason> resultList = new List<ParsedArenaSeason>();
                    foreach(var arenaSeason in result)
                    {
                        resultList.Add(new ParsedArenaSeason(arenaSeason));
                    }
                    listener.OnGetParsedArenaSeasonList(resultList);
                }
            };
            Column column = new Column ("arena_season_group_id", arenaSeasonGroupId, Column.ConditionType.Eq, Column.ConjuctionType.None);
            Database.Instance.getList<Model.Master.ArenaSeason>(onLoad, column);
        }

        /// <summary>
        /// Works like GetParsedArenaSeasonListBeingHeld, but tests the group's DisplayStartDate and
        /// DisplayEndDate, using the same half-open window.
        /// </summary>
        public static void GetParsedArenaSeasonGroupListBeingHeld(IGetParsedArenaSeasonGroupListListener listener)
        {
            Database.Instance.getList<Model.Master.ArenaSeasonGroup>(delegate (List<Model.Master.ArenaSeasonGroup> result)
            {
                if(!Methods.IsDestroyedObject(listener)) {
                    List<ArenaSeasonGroup> arenaSeasonListBeingHeld = result.FindAll(x => DateTime.Parse(x.DisplayStartDate) <= UniqueComponent<gv>.Instance.Now.ServerTime && UniqueComponent<gv>.Instance.Now.ServerTime < DateTime.Parse(x.DisplayEndDate));
                    List<ParsedArenaSeasonGroup> parsedArenaSeasonListBeingHeld = new List<ParsedArenaSeasonGroup>();
                    foreach(var arenaSeasonBeingHeld in arenaSeasonListBeingHeld) {
                        parsedArenaSeasonListBeingHeld.Add(new ParsedArenaSeasonGroup(arenaSeasonBeingHeld));
                    }
                   listener.OnGetParsedArenaSeasonGroupList(parsedArenaSeasonListBeingHeld);
                }
            }, null);
        }

        /// <summary>
        /// Matches rewards on arena_season_id for each id, and wraps every row in
        /// ParsedArenaReward.
        /// </summary>
        public static void GetParsedArenaRewardByArenaSeasonId(IGetParsedArenaRewardListListener listener, List<string> idList)
        {
            Column[] columns = null;
            if(idList != null) {
                columns = new Column[idList.Count];
                for(int i = 0; i < idList.Count; i++) {
                    columns[i] = new Column("arena_season_id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            Database.Instance.getList<ArenaReward>(delegate (List<ArenaReward> result)
            {
                if(!Methods.IsDestroyedObject(listener)) {
                    List<ParsedArenaReward> resultList = new List<ParsedArenaReward>();
                    foreach(var arenaReward in result) {
                        resultList.Add(new ParsedArenaReward(arenaReward));
                    }
                    listener.OnGetParsedArenaRewardList(resultList);
                }
            }, columns);
        }

        /// <summary>
        /// Picks the check-info number for the HomeEnter overload that takes it as a second
        /// argument.
        /// </summary>
        public static void HomeEnter(HomeEnterListener.IEventListener listener) 
        {
            // Uses the saved "CheckInfoNo" string from LocalSaveData when it exists.
            if (UniqueComponent<LocalSaveData>.Instance.HasValue("CheckInfoNo"))
            {
                HomeEnter(listener, UniqueComponent<LocalSaveData>.Instance.GetString("CheckInfoNo"));
            }
            else
            {
                // When nothing has been saved yet, it falls back to "0".
                HomeEnter(listener, "0");
            }
        }

        /// <summary>
        /// Wraps the listener in MockTestListener and forwards the options to MockTestRequest.send.
        /// </summary>
        public static void MockTest(MockTestListener.IEventListener listener, params RequestOption[] options) 
        {
            MockTestRequest.send(new MockTestListener(listener), options);
        }
    }
}
