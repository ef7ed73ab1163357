/*
 * Fetches rows from a series of master-data tables through Database.Instance.getList<T> and hands
 * each result to the caller's own typed listener callback. Every method takes the same path: it
 * turns each id into one Column filter on "id" ("quest_id" in GetQuestRewardListByQuestId), passes
 * that array and a lambda to getList, and in the lambda drops the result when
 * Utils.Methods.IsDestroyedObject reports the listener as destroyed. The methods share no state;
 * the only value each lambda captures is its listener. Every method except
 * GetQuestRewardListByQuestId carries an Obsolete attribute whose message names a Parsed
 * counterpart.
 */
using Model.Master;
using UnityLibs;

/// <summary>
/// RequestHelper.cs
/// 固定値リスト取得時に個別に { 'except': ['open_at', 'close_at'], 'index': ['id'] } と書くのが面倒なので
/// その設定を予め施したメソッドを提供するクラス
/// </summary>
namespace Network
{
	public partial class RequestHelper
	{
		#region ItemSet
		/// <summary>
		/// Obsolete without the boolean argument gives callers a compiler warning rather than an
		/// error, so existing call sites still build. The later methods state the same choice with
		/// an explicit false.
		/// </summary>
		[System.Obsolete("GetParsedItemSetList を使用してください")]
		public static void GetItemSetList(IGetItemSetListListener listener, System.Collections.Generic.List<string> idList)
		{
			// This stays null when idList is null, and getList then receives null as its condition
			// argument. How getList treats null compared with an empty array is decided inside
			// getList, not here.
			Column[] conditions = null;
			if (idList != null)
			{
				// The array is sized to idList.Count, so the loop below fills every slot. An empty
				// idList gives a zero-length array, which differs from the null passed when idList
				// itself is null.
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					// The loop makes one Column per id, in list order, always on the "id" field.
					// For idList ["3", "7"] the array is [("id","3"), ("id","7")]. Repeated ids
					// and null entries go to Column as they are, because this loop neither removes
					// repeats nor checks for null.
					conditions[i] = new Column("id", idList[i]);
				}
			}
			// The filter array is complete before getList is called, so later changes the caller
			// makes to idList do not alter this request. The lambda captures listener and keeps it
			// referenced until getList invokes the callback.
			Database.Instance.getList<ItemSet>((System.Collections.Generic.List<ItemSet> result) =>
			{
				// リスナーが破棄されている場合は無視するように修正した　以後同様
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				// The listener receives the list exactly as getList delivered it; nothing in
				// between sorts, filters or copies it.
				listener.OnGetItemSetList(result);
			}, conditions);
		}
		#endregion

		#region Job
		/// <summary>
		/// Job follows the same shape as GetItemSetList. The explicit false keeps calls to it a
		/// warning rather than a compile error.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedJobList を使用してください", false)]
		public static void GetJobList(IGetJobListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<Job>((System.Collections.Generic.List<Job> result) =>
			{
				// The check runs when the response arrives, not when the request is made, so a
				// listener destroyed while the request is in flight is skipped. In that case it
				// receives no call at all, not an empty list.
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetJobList(result);
			}, conditions);
		}
		#endregion

		#region LoginBonusGroup
		/// <summary>
		/// This fetches LoginBonusGroup rows by id and delivers them through
		/// OnGetLoginBonusGroupList. A null idList sends no filter array to getList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedLoginBonusGroupList を使用してください", false)]
		public static void GetLoginBonusGroupList(IGetLoginBonusGroupListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<LoginBonusGroup>((System.Collections.Generic.List<LoginBonusGroup> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetLoginBonusGroupList(result);
			}, conditions);
		}
		#endregion

		#region LoginBonus
		/// <summary>
		/// LoginBonus is a separate table and listener interface from LoginBonusGroup above. The
		/// two requests are independent calls, and nothing here links their results.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedLoginBonusList を使用してください", false)]
		public static void GetLoginBonusList(IGetLoginBonusListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					// For idList ["1"] this builds a one-element array holding ("id","1").
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<LoginBonus>((System.Collections.Generic.List<LoginBonus> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetLoginBonusList(result);
			}, conditions);
		}
		#endregion

		#region LoginBonusWords
		/// <summary>
		/// This fetches LoginBonusWords rows by id and delivers them through
		/// OnGetLoginBonusWordsList, with the same null and empty idList handling as the methods
		/// above.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedLoginBonusWordsList を使用してください", false)]
		public static void GetLoginBonusWordsList(IGetLoginBonusWordsListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<LoginBonusWords>((System.Collections.Generic.List<LoginBonusWords> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetLoginBonusWordsList(result);
			}, conditions);
		}
		#endregion

		#region MasterUpdateDate
		/// <summary>
		/// This fetches MasterUpdateDate rows. The filter field is fixed to "id" here, and the
		/// caller cannot choose another column through this method.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedMasterUpdateDateList を使用してください", false)]
		public static void GetMasterUpdateDateList(IGetMasterUpdateDateListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<MasterUpdateDate>((System.Collections.Generic.List<MasterUpdateDate> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetMasterUpdateDateList(result);
			}, conditions);
		}
		#endregion

		#region Message
		/// <summary>
		/// This fetches Message rows by id and reports them through OnGetMessageList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedMessageList を使用してください", false)]
		public static void GetMessageList(IGetMessageListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			// The type is written as Model.Master.Message, so both the generic argument and the
			// callback's list type always refer to the master model, whatever other Message types
			// are in scope.
			Database.Instance.getList<Model.Master.Message>((System.Collections.Generic.List<Model.Master.Message> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetMessageList(result);
			}, conditions);
		}
		#endregion

		#region MinigameReward
		/// <summary>
		/// This fetches MinigameReward rows. The qualified name fixes the generic argument to
		/// Model.Master.MinigameReward, the same type the file's using directive brings in.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedMinigameRewardList を使用してください", false)]
		public static void GetMinigameRewardList(IGetMinigameRewardListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<Model.Master.MinigameReward>((System.Collections.Generic.List<Model.Master.MinigameReward> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetMinigameRewardList(result);
			}, conditions);
		}
		#endregion

		#region NaviVoice
		/// <summary>
		/// This fetches NaviVoice rows by id and delivers them through OnGetNaviVoiceList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedNaviVoiceList を使用してください", false)]
		public static void GetNaviVoiceList(IGetNaviVoiceListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<NaviVoice>((System.Collections.Generic.List<NaviVoice> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetNaviVoiceList(result);
			}, conditions);
		}
		#endregion

		#region PremiumMemberDailyBonus
		/// <summary>
		/// Each listener interface matches one model: IGetPremiumMemberDailyBonusListListener
		/// receives List&lt;PremiumMemberDailyBonus&gt;. A change to one table's request therefore
		/// touches only its own region.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedPremiumMemberDailyBonusList を使用してください", false)]
		public static void GetPremiumMemberDailyBonusList(IGetPremiumMemberDailyBonusListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<PremiumMemberDailyBonus>((System.Collections.Generic.List<PremiumMemberDailyBonus> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetPremiumMemberDailyBonusList(result);
			}, conditions);
		}
		#endregion

		#region PremiumMember
		/// <summary>
		/// This fetches PremiumMember rows by id. It is independent of the daily-bonus request
		/// above, even though the names are similar.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedPremiumMemberList を使用してください", false)]
		public static void GetPremiumMemberList(IGetPremiumMemberListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<PremiumMember>((System.Collections.Generic.List<PremiumMember> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetPremiumMemberList(result);
			}, conditions);
		}
		#endregion

		#region QuestCategory
		/// <summary>
		/// This fetches QuestCategory rows by id and delivers them through OnGetQuestCategoryList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedQuestCategoryList を使用してください", false)]
		public static void GetQuestCategoryList(IGetQuestCategoryListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<QuestCategory>((System.Collections.Generic.List<QuestCategory> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetQuestCategoryList(result);
			}, conditions);
		}
		#endregion

		#region QuestGroup
		/// <summary>
		/// This fetches QuestGroup rows by id and delivers them through OnGetQuestGroupList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedQuestGroupList を使用してください", false)]
		public static void GetQuestGroupList(IGetQuestGroupListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<QuestGroup>((System.Collections.Generic.List<QuestGroup> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetQuestGroupList(result);
			}, conditions);
		}
		#endregion

		#region Quest
		/// <summary>
		/// This fetches Quest rows by id. The ids filter on the quest's own "id" column, not on any
		/// parent key.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedQuestList を使用してください", false)]
		public static void GetQuestList(IGetQuestListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<Quest>((System.Collections.Generic.List<Quest> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetQuestList(result);
			}, conditions);
		}
		#endregion

		#region QuestMission
		/// <summary>
		/// This fetches QuestMission rows by id and delivers them through OnGetQuestMissionList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedQuestMissionList を使用してください", false)]
		public static void GetQuestMissionList(IGetQuestMissionListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<QuestMission>((System.Collections.Generic.List<QuestMission> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetQuestMissionList(result);
			}, conditions);
		}
		#endregion

		#region QuestOrder
		/// <summary>
		/// This fetches QuestOrder rows by id and delivers them through OnGetQuestOrderList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedQuestOrderList を使用してください", false)]
		public static void GetQuestOrderList(IGetQuestOrderListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<QuestOrder>((System.Collections.Generic.List<QuestOrder> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetQuestOrderList(result);
			}, conditions);
		}
		#endregion

		#region QuestResultRank
		/// <summary>
		/// This fetches QuestResultRank rows by id and delivers them through
		/// OnGetQuestResultRankList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedQuestResultRankList を使用してください", false)]
		public static void GetQuestResultRankList(IGetQuestResultRankListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<QuestResultRank>((System.Collections.Generic.List<QuestResultRank> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetQuestResultRankList(result);
			}, conditions);
		}
		#endregion

		#region QuestReward
		/// <summary>
		/// This looks up QuestReward rows by the reward's own id. GetQuestRewardListByQuestId below
		/// queries the same table by quest instead.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedQuestRewardList を使用してください", false)]
		public static void GetQuestRewardList(IGetQuestRewardListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<QuestReward>((System.Collections.Generic.List<QuestReward> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetQuestRewardList(result);
			}, conditions);
		}

		/// <summary>
		/// This is the one request in the file without an Obsolete attribute. It matches
		/// QuestReward rows by the quest they belong to rather than by their own id.
		/// </summary>
		public static void GetQuestRewardListByQuestId(IGetQuestRewardListListener listener, System.Collections.Generic.List<string> idList)
		{
		    Column[] conditions = null;
		    if (idList != null)
		    {
                conditions = new Column[idList.Count];
		        for (int i = 0; i < idList.Count; i++)
		        {
		            // Each id here is matched against "quest_id", so ["10","11"] becomes
		            // [("quest_id","10"), ("quest_id","11")]. Passing a reward's own id to this
		            // method matches on the wrong column.
		            conditions[i] = new Column("quest_id", idList[i]);
		        }
		    }
            Database.Instance.getList<QuestReward>((System.Collections.Generic.List<QuestReward> result) =>
            {
                if (Utils.Methods.IsDestroyedObject(listener))
                    return;
                // This method shares OnGetQuestRewardList with GetQuestRewardList. A listener that
                // issues both requests gets both results through the same callback and must tell
                // them apart itself.
                listener.OnGetQuestRewardList(result);
            }, conditions);
        }
		#endregion

		#region QuestSceneDropChance
		/// <summary>
		/// This fetches QuestSceneDropChance rows by id and delivers them through
		/// OnGetQuestSceneDropChanceList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedQuestSceneDropChanceList を使用してください", false)]
		public static void GetQuestSceneDropChanceList(IGetQuestSceneDropChanceListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<QuestSceneDropChance>((System.Collections.Generic.List<QuestSceneDropChance> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetQuestSceneDropChanceList(result);
			}, conditions);
		}
		#endregion

		#region QuestScene
		/// <summary>
		/// This fetches QuestScene rows by id. It filters on the scene's own id; drop chances are
		/// fetched separately above.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedQuestSceneList を使用してください", false)]
		public static void GetQuestSceneList(IGetQuestSceneListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<QuestScene>((System.Collections.Generic.List<QuestScene> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetQuestSceneList(result);
			}, conditions);
		}
		#endregion

		#region QuestWaveEnemyDrop
		/// <summary>
		/// This fetches QuestWaveEnemyDrop rows by id and delivers them through
		/// OnGetQuestWaveEnemyDropList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedQuestWaveEnemyDropList を使用してください", false)]
		public static void GetQuestWaveEnemyDropList(IGetQuestWaveEnemyDropListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<QuestWaveEnemyDrop>((System.Collections.Generic.List<QuestWaveEnemyDrop> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetQuestWaveEnemyDropList(result);
			}, conditions);
		}
		#endregion

		#region QuestWaveEnemy
		/// <summary>
		/// This fetches QuestWaveEnemy rows by id. Its filter has no link to the drop table above;
		/// each request is built separately.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedQuestWaveEnemyList を使用してください", false)]
		public static void GetQuestWaveEnemyList(IGetQuestWaveEnemyListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<QuestWaveEnemy>((System.Collections.Generic.List<QuestWaveEnemy> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetQuestWaveEnemyList(result);
			}, conditions);
		}
		#endregion

		#region QuestWave
		/// <summary>
		/// This fetches QuestWave rows by id and delivers them through OnGetQuestWaveList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedQuestWaveList を使用してください", false)]
		public static void GetQuestWaveList(IGetQuestWaveListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<QuestWave>((System.Collections.Generic.List<QuestWave> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetQuestWaveList(result);
			}, conditions);
		}
		#endregion

		#region RankExp
		/// <summary>
		/// This fetches RankExp rows by id and delivers them through OnGetRankExpList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedRankExpList を使用してください", false)]
		public static void GetRankExpList(IGetRankExpListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<RankExp>((System.Collections.Generic.List<RankExp> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetRankExpList(result);
			}, conditions);
		}
		#endregion

		#region Ranking
		/// <summary>
		/// This fetches Ranking rows by id and delivers them through OnGetRankingList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedRankingList を使用してください", false)]
		public static void GetRankingList(IGetRankingListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<Ranking>((System.Collections.Generic.List<Ranking> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetRankingList(result);
			}, conditions);
		}
		#endregion

		#region RankingRewardDetail
		/// <summary>
		/// This fetches RankingRewardDetail rows by their own id, not by the RankingReward they
		/// belong to.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedRankingRewardDetailList を使用してください", false)]
		public static void GetRankingRewardDetailList(IGetRankingRewardDetailListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<RankingRewardDetail>((System.Collections.Generic.List<RankingRewardDetail> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetRankingRewardDetailList(result);
			}, conditions);
		}
		#endregion

		#region RankingReward
		/// <summary>
		/// This fetches RankingReward rows by id and delivers them through OnGetRankingRewardList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedRankingRewardList を使用してください", false)]
		public static void GetRankingRewardList(IGetRankingRewardListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<RankingReward>((System.Collections.Generic.List<RankingReward> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetRankingRewardList(result);
			}, conditions);
		}
		#endregion

		#region RegisterBonus
		/// <summary>
		/// This fetches RegisterBonus rows by id and delivers them through OnGetRegisterBonusList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedRegisterBonusList を使用してください", false)]
		public static void GetRegisterBonusList(IGetRegisterBonusListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<RegisterBonus>((System.Collections.Generic.List<RegisterBonus> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetRegisterBonusList(result);
			}, conditions);
		}
		#endregion

		#region ResistGroup
		/// <summary>
		/// This fetches ResistGroup rows by id and delivers them through OnGetResistGroupList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedResistGroupList を使用してください", false)]
		public static void GetResistGroupList(IGetResistGroupListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<ResistGroup>((System.Collections.Generic.List<ResistGroup> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetResistGroupList(result);
			}, conditions);
		}
		#endregion

		#region Resist
		/// <summary>
		/// This fetches Resist rows by id. It is independent of the ResistGroup request above.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedResistList を使用してください", false)]
		public static void GetResistList(IGetResistListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<Resist>((System.Collections.Generic.List<Resist> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetResistList(result);
			}, conditions);
		}
		#endregion

		#region ResultCode
		/// <summary>
		/// This fetches ResultCode rows by id and delivers them through OnGetResultCodeList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedResultCodeList を使用してください", false)]
		public static void GetResultCodeList(IGetResultCodeListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<ResultCode>((System.Collections.Generic.List<ResultCode> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetResultCodeList(result);
			}, conditions);
		}
		#endregion

		#region ShopCountReset
		/// <summary>
		/// This fetches ShopCountReset rows by id and delivers them through
		/// OnGetShopCountResetList.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedShopCountResetList を使用してください", false)]
		public static void GetShopCountResetList(IGetShopCountResetListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<ShopCountReset>((System.Collections.Generic.List<ShopCountReset> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetShopCountResetList(result);
			}, conditions);
		}
		#endregion

		#region ShopCurrency
		/// <summary>
		/// This is the last table in the file. It fetches ShopCurrency rows by id with the same
		/// filter building and destroyed-listener guard as every method above.
		/// </summary>
		[System.ObsoleteAttribute("GetParsedShopCurrencyList を使用してください", false)]
		public static void GetShopCurrencyList(IGetShopCurrencyListListener listener, System.Collections.Generic.List<string> idList)
		{
			Column[] conditions = null;
			if (idList != null)
			{
				conditions = new Column[idList.Count];
				for (int i = 0; i < idList.Count; i++)
				{
					conditions[i] = new Column("id", idList[i]);
				}
			}
			Database.Instance.getList<ShopCurrency>((System.Collections.Generic.List<ShopCurrency> result) =>
			{
				if (Utils.Methods.IsDestroyedObject(listener))
					return;
				listener.OnGetShopCurrencyList(result);
			}, conditions);
		}
		#endregion

	}
}
