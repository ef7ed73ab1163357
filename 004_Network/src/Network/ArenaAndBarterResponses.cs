/*
 * Turns decoded server replies for arena and barter requests into typed fields. Each class
 * overrides success, and two also override error, to read keys from the response dictionary and
 * then call complete.Invoke as the last step, so the callback sees the fields already filled.
 * Record lists are read the same way each time: look up a key, cast it to List<object>, and pass
 * each element, cast to a dictionary, to a model factory or constructor. Scalar counts go through
 * ModelsHelper.OptionallyGetValue with 0 as the fallback argument. Several handlers also write
 * into the shared UserData reached through UniqueComponent<gv>.Instance: arena scores, WP/DP
 * values, gold, gifts and items.
 */
using ModelsUtil;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Network
{
	/// <summary>
	/// The collection fields start as empty lists and success only appends to them. If the same
	/// instance handles a second reply, the new entries are added after the earlier ones.
	/// </summary>
	public class ArenaEnterResponse : ResponseBase
	{
        public List<Model.ArenaRanking> ArenaAllRankingList = new List<Model.ArenaRanking>();
        public List<Model.ArenaRanking> ArenaClassRankingList = new List<Model.ArenaRanking>();
		public long StraightWinCount;
		public long MaxStraightWinCount;
		public long RefreshCount;
		public long RefreshCountLimit;
		public List<Model.ArenaGroup> ArenaGroupList = new List<Model.ArenaGroup>();
		public List<Model.ArenaQuestInfo> ArenaQuestInfoList = new List<Model.ArenaQuestInfo>();
		public long WinCount;
		public long LoseCount;
		public long NextNpcCount;
		public List<long> ArenaRewardList = new List<long>();


    
        /// <summary>
        /// These two have no initializer, unlike the lists above. They stay null until success
        /// assigns them from ParseToArenaScoreList.
        /// </summary>
        public List<Model.User.ArenaScore> ArenaScoreList { get; private set; }
        public List<Model.User.ArenaScore> ArenaStageScoreList { get; private set; }


	    public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
	    {
			
            object ARENA_ALL_RANKING;
            // A missing "arena_ranking" key, or a value that is not a List<object>, leaves
            // ArenaAllRankingList empty. Each element is cast with as, so an element that is not a
            // Dictionary<string, object> reaches createArenaRanking as null.
            if (response.TryGetValue("arena_ranking", out ARENA_ALL_RANKING)) {
				var recordListObjs = (ARENA_ALL_RANKING as List<object>);
				if (recordListObjs != null) {
                    foreach (var recordList in recordListObjs)
                    {
                        ArenaAllRankingList.Add(Model.ArenaRanking.createArenaRanking(recordList as Dictionary<string, object>));
                    }
				}
			}
            object ARENA_CLASS_RANKING;
            // Uses the same pattern and the same ArenaRanking factory as above, but reads
            // "rank_ranking" and fills ArenaClassRankingList instead.
            if (response.TryGetValue("rank_ranking", out ARENA_CLASS_RANKING))
            {
                var recordListObjs = (ARENA_CLASS_RANKING as List<object>);
                if (recordListObjs != null)
                {
                    foreach (var recordList in recordListObjs)
                    {
                        ArenaClassRankingList.Add(Model.ArenaRanking.createArenaRanking(recordList as Dictionary<string, object>));
                    }
                }
            }
			// Every scalar counter in this method passes 0L as the fallback argument to
			// OptionallyGetValue.
			StraightWinCount = ModelsHelper.OptionallyGetValue<long>(response, "straight_win_count", 0L);
		
			MaxStraightWinCount = ModelsHelper.OptionallyGetValue<long>(response, "max_straight_win_count", 0L);
		
			RefreshCount = ModelsHelper.OptionallyGetValue<long>(response, "refresh_count", 0L);
		
			RefreshCountLimit = ModelsHelper.OptionallyGetValue<long>(response, "refresh_count_limit", 0L);
		
            object ARENA_GROUP;
            // Each "arena_group" element becomes one ArenaGroup, kept in reply order.
            if (response.TryGetValue("arena_group", out ARENA_GROUP)) {
				var recordListObjs = (ARENA_GROUP as List<object>);
				if (recordListObjs != null) {
                    foreach (var recordList in recordListObjs)
                    {
                        ArenaGroupList.Add(Model.ArenaGroup.createArenaGroup(recordList as Dictionary<string, object>));
                    }
				}
			}
            object ARENA_QUEST_INFO;
            // Each "arena_quest_info" element becomes one ArenaQuestInfo, kept in reply order.
            if (response.TryGetValue("arena_quest_info", out ARENA_QUEST_INFO)) {
				var recordListObjs = (ARENA_QUEST_INFO as List<object>);
				if (recordListObjs != null) {
                    foreach (var recordList in recordListObjs)
                    {
                        ArenaQuestInfoList.Add(Model.ArenaQuestInfo.createArenaQuestInfo(recordList as Dictionary<string, object>));
                    }
				}
			}
			WinCount = ModelsHelper.OptionallyGetValue<long>(response, "win_count", 0L);
		
			LoseCount = ModelsHelper.OptionallyGetValue<long>(response, "lose_count", 0L);
		
			NextNpcCount = ModelsHelper.OptionallyGetValue<long>(response, "next_npc_count", 0L);
		
            object ARENA_REWARD_LIST;
            // Only the "arena_reward_id" field of each reward record is kept, converted with
            // Convert.ToInt64. For example, a record holding arena_reward_id 12 adds 12L. If the
            // lookup yields null, Convert.ToInt64 returns 0 and 0 is added.
            if (response.TryGetValue("reward_list", out ARENA_REWARD_LIST)) {
				var recordListObjs = (ARENA_REWARD_LIST as List<object>);
				if (recordListObjs != null) {
                    foreach (var recordList in recordListObjs)
                    {
						Dictionary<string, object> listRewardList = recordList as Dictionary<string, object>;
                        ArenaRewardList.Add(Convert.ToInt64(listRewardList.TryGetValue("arena_reward_id")));
                    }
				}
			}

			//arenascoreの取得
            ArenaScoreList = Utils.ModelUserMethods.ParseToArenaScoreList("arena_season_group_score", response);
            // Group scores and stage scores come from different keys. Only the group list is
            // pushed into UserData on the next line; the stage list stays on this response alone.
            ArenaStageScoreList = Utils.ModelUserMethods.ParseToArenaScoreList("arena_season_score", response);
            UniqueComponent<gv>.Instance.UserData.SetArenaScoreList(ArenaScoreList);


			// Runs after every field and the UserData score update are set, so the callback can
			// read all of them.
			complete.Invoke();
	    }

	}

	/// <summary>
	/// Reads a single battle record: the first entry of "arena_history", and inside it the first
	/// "self" and the first "rival" entries.
	/// </summary>
	public class ArenaGetHistoryDataResponse : ResponseBase
	{

		public Model.ArenaHistoryDetail PlayerDetail;
		public Model.ArenaHistoryDetail RivalDetail;


	    public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
	    {

            // The dictionary indexer and the [0] lookups here are unchecked. "arena_history",
            // "self" and "rival" must each exist and be non-empty lists. A missing key throws
            // KeyNotFoundException, and an empty list throws ArgumentOutOfRangeException, before
            // complete is invoked.
            List<object> arenaHistory = response["arena_history"] as List<object>;
            Dictionary<string, object> rivalList = arenaHistory[0] as Dictionary<string, object>;

            // Player情報取得
            List<object> selfList = rivalList["self"] as List<object>;
		    Dictionary<string, object> selfDetail = selfList[0] as Dictionary<string, object>;
            // Player and rival details go through the same createArenaHistoryDetail factory; only
            // the source list differs.
            PlayerDetail = Model.ArenaHistoryDetail.createArenaHistoryDetail(selfDetail);

            // Rival情報取得
            List<object> rivalDetailList = rivalList["rival"] as List<object>;
            Dictionary<string, object> rivalDetail = rivalDetailList[0] as Dictionary<string, object>;
            RivalDetail = Model.ArenaHistoryDetail.createArenaHistoryDetail(rivalDetail);

			complete.Invoke();
	    }
	}

	/// <summary>
	/// TotalWinCount and TotalLoseCount read the same "win_count" and "lose_count" keys that
	/// ArenaEnterResponse stores as WinCount and LoseCount.
	/// </summary>
	public class ArenaGetHistoryListResponse : ResponseBase
	{
        public long TotalWinCount;
        public long TotalLoseCount;
        public List<Model.ArenaHistory> ArenaHistoryList = new List<Model.ArenaHistory>();
        public List<Model.Rival.User> UserList = new List<Model.Rival.User>();


	    public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
	    {
			this.TotalWinCount = ModelsHelper.OptionallyGetValue<long>(response, "win_count", 0L);
			this.TotalLoseCount = ModelsHelper.OptionallyGetValue<long>(response, "lose_count", 0L);
            // History records and user records are parsed into separate lists from separate keys.
            GetArenaHistoryData(response);
            GetArenaUserData(response);

			complete.Invoke();
	    }
	    /// <summary>
	    /// A missing "arena_history" key, or a value that is not a list, leaves ArenaHistoryList
	    /// empty.
	    /// </summary>
	    private void GetArenaHistoryData(Dictionary<string, object> response)
	    {
            object ARENA_HISTORY;
            if (response.TryGetValue("arena_history", out ARENA_HISTORY))
            {
                var recordListObjs = (ARENA_HISTORY as List<object>);
                if (recordListObjs != null)
                {
                    foreach (var recordList in recordListObjs)
                    {
                        ArenaHistoryList.Add(Model.ArenaHistory.createArenaHistory(recordList as Dictionary<string, object>));
                    }
                }
            }
	    }
        /// <summary>
        /// Users are built with the Model.Rival.User constructor rather than a static create
        /// method. A missing "user_list" leaves UserList empty.
        /// </summary>
        private void GetArenaUserData(Dictionary<string, object> response)
        {
            object USER_LIST;
            if (response.TryGetValue("user_list", out USER_LIST))
            {
                var recordListObjs = (USER_LIST as List<object>);
                if (recordListObjs != null)
                {
                    foreach (var recordList in recordListObjs)
                    {
                        UserList.Add(new Model.Rival.User(recordList as Dictionary<string, object>));
                    }
                }
            }
        }
	}

	/// <summary>
	/// Holds an earlier ranking snapshot: ArenaOldRanking rows and their ArenaOldRankingUser
	/// entries, both parsed from this reply.
	/// </summary>
	public class ArenaGetOldRankingListResponse : ResponseBase
	{

		public List<Model.ArenaOldRanking> ArenaRankingList = new List<Model.ArenaOldRanking>();
        public List<Model.ArenaOldRankingUser> UserList = new List<Model.ArenaOldRankingUser>();


	    public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
	    {
            // ユーザー情報を取得
            GetArenaOldUserData(response);

            // Ranking rows come from "arena_ranking", the same key ArenaEnterResponse uses, but
            // here they are parsed with the ArenaOldRanking factory.
            GetArenaOldRankingData(response);

			complete.Invoke();
	    }
	    private void GetArenaOldRankingData(Dictionary<string, object> response)
	    {
            object ARENA_RANKING;
            if (response.TryGetValue("arena_ranking", out ARENA_RANKING))
            {
                var recordListObjs = (ARENA_RANKING as List<object>);
                if (recordListObjs != null)
                {
                    foreach (var recordList in recordListObjs)
                    {
                        ArenaRankingList.Add(Model.ArenaOldRanking.createArenaOldRanking(recordList as Dictionary<string, object>));
                    }
                }
            }
	    }
        private void GetArenaOldUserData(Dictionary<string, object> response)
        {
            object USER_LIST;
            if (response.TryGetValue("user_list", out USER_LIST))
            {
                var recordListObjs = (USER_LIST as List<object>);
                if (recordListObjs != null)
                {
                    foreach (var recordList in recordListObjs)
                    {
                        UserList.Add(Model.ArenaOldRankingUser.createArenaOldRankingUser(recordList as Dictionary<string, object>));
                    }
                }
            }
        }
	}

	/// <summary>
	/// Same shape as the old-ranking response, but its rows use ArenaRanking and Rival.User, and it
	/// adds MaxRanking.
	/// </summary>
	public class ArenaGetRankingListResponse : ResponseBase
	{

		public long MaxRanking;
		public List<Model.ArenaRanking> ArenaRankingList = new List<Model.ArenaRanking>();
        public List<Model.Rival.User> UserList = new List<Model.Rival.User>();


	    public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
	    {
            // ユーザー情報を取得
            GetArenaUserData(response);

            GetArenaRankingData(response);
			// MaxRanking falls back to 0 when OptionallyGetValue is given no usable value.
			MaxRanking = ModelsHelper.OptionallyGetValue<long>(response, "max_ranking", 0L);

			complete.Invoke();
	    }
	    private void GetArenaRankingData(Dictionary<string, object> response)
	    {
            object ARENA_RANKING;
            if (response.TryGetValue("arena_ranking", out ARENA_RANKING))
            {
                var recordListObjs = (ARENA_RANKING as List<object>);
                if (recordListObjs != null)
                {
                    foreach (var recordList in recordListObjs)
                    {
                        ArenaRankingList.Add(Model.ArenaRanking.createArenaRanking(recordList as Dictionary<string, object>));
                    }
                }
            }
	    }
        private void GetArenaUserData(Dictionary<string, object> response)
        {
            object USER_LIST;
            if (response.TryGetValue("user_list", out USER_LIST))
            {
                var recordListObjs = (USER_LIST as List<object>);
                if (recordListObjs != null)
                {
                    foreach (var recordList in recordListObjs)
                    {
                        UserList.Add(new Model.Rival.User(recordList as Dictionary<string, object>));
                    }
                }
            }
        }
	}

	/// <summary>
	/// Fills the rival choices from "rival" and the NPC opponents from "arena_quest", then the
	/// refresh counters, before invoking complete.
	/// </summary>
	public class ArenaGetRivalListResponse : ResponseBase
	{

		public long RefreshCount;
		public long RefreshCountLimit;
		public List<Model.Rival> RivalList = new List<Model.Rival>();
		public List<Model.ArenaNpcData> ArenaNpcDataList = new List<Model.ArenaNpcData>();


	    public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
	    {
            
			
            object RIVAL;
            if (response.TryGetValue("rival", out RIVAL)) {
				var recordListObjs = (RIVAL as List<object>);
				if (recordListObjs != null) {
                    foreach (var recordList in recordListObjs)
                    {
                        RivalList.Add(Model.Rival.createRival(recordList as Dictionary<string, object>));
                    }
				}
			}
            object ARENA_QUEST;
            if (response.TryGetValue("arena_quest", out ARENA_QUEST)) {
				var recordListObjs = (ARENA_QUEST as List<object>);
				if (recordListObjs != null) {
                    foreach (var recordList in recordListObjs)
                    {
                        // Each "arena_quest" element becomes an ArenaNpcData, so the quest list
                        // here feeds the NPC list rather than ArenaQuestInfo.
                        ArenaNpcDataList.Add(Model.ArenaNpcData.createArenaNpcData(recordList as Dictionary<string, object>));
                    }
				}
			}

			// リフレッシュ回数
			this.RefreshCount = ModelsHelper.OptionallyGetValue<long>(response, "refresh_count", 0L);
			this.RefreshCountLimit = ModelsHelper.OptionallyGetValue<long>(response, "refresh_count_limit", 0L);

			complete.Invoke();
	    }
	}

	/// <summary>
	/// Updates the refresh counters on this response and copies WP and DP values straight into
	/// UserData on both the success and the error path.
	/// </summary>
	public class ArenaResetRefreshCountResponse : ResponseBase
	{

		public long RefreshCount;
		public long RefreshCountLimit;


	    public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
	    {
			// リフレッシュ回数
			this.RefreshCount = ModelsHelper.OptionallyGetValue<long>(response, "refresh_count", 0L);
			this.RefreshCountLimit = ModelsHelper.OptionallyGetValue<long>(response, "refresh_count_limit", 0L);
			//ＷＰ・ＤＰ更新。
			UniqueComponent<gv>.Instance.UserData.ParameterList [0].Wp = (long)response ["wp"];
			UniqueComponent<gv>.Instance.UserData.MaxValueList [0].MaxWp = (long)response ["max_wp"];
			UniqueComponent<gv>.Instance.UserData.ParameterList [0].WpUpdateDate = (string)response ["wp_update_date"];
			UniqueComponent<gv>.Instance.UserData.ParameterList [0].Dp = (long)response ["dp"];
			UniqueComponent<gv>.Instance.UserData.MaxValueList [0].MaxDp = (long)response ["max_dp"];
			UniqueComponent<gv>.Instance.UserData.ParameterList [0].DpUpdateDate = (string)response ["dp_update_date"];
			
			complete.Invoke();
	    }
	    /// <summary>
	    /// Writes the same six WP/DP values as success but leaves RefreshCount and
	    /// RefreshCountLimit unset, then still invokes complete. The same key and type rules apply
	    /// here.
	    /// </summary>
	    public override void error(HttpRequestCompleteCallback complete, String errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
	    {
			//ＷＰ・ＤＰ更新。
			UniqueComponent<gv>.Instance.UserData.ParameterList [0].Wp = (long)response ["wp"];
			UniqueComponent<gv>.Instance.UserData.MaxValueList [0].MaxWp = (long)response ["max_wp"];
			UniqueComponent<gv>.Instance.UserData.ParameterList [0].WpUpdateDate = (string)response ["wp_update_date"];
			UniqueComponent<gv>.Instance.UserData.ParameterList [0].Dp = (long)response ["dp"];
			UniqueComponent<gv>.Instance.UserData.MaxValueList [0].MaxDp = (long)response ["max_dp"];
			UniqueComponent<gv>.Instance.UserData.ParameterList [0].DpUpdateDate = (string)response ["dp_update_date"];
			complete.Invoke();
	    }
	}

	/// <summary>
	/// After a barter, updates gold, gifts and items in UserData, then records the currency totals
	/// and the event-point and material lists from the reply.
	/// </summary>
	public class BarterBarterResponse : ResponseBase
	{

		public long FriendPoint { get; private set; }
		public long ArenaMedal { get; private set; }
		public long LostPiece { get; private set; }
		public long CharacterFormPiece { get; private set; }
		public long EquipmentPiece { get; private set; }

		public List<Model.EventPoint> EventPointList { get; private set; }
		public List<Model.Barter.Material> BarterMaterialList { get; private set; }


	    public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
	    {
			// The calls are chained on the value returned by SetGold. Gold is set first, then
			// gifts and items are merged using the lists parsed from "gift" and "item". If the
			// "gold" lookup yields null, Convert.ToInt64 gives 0.
			UniqueComponent<gv>.Instance.UserData.SetGold(Convert.ToInt64(response.TryGetValue("gold"))).MergeGiftByMove(Utils.ModelUserMethods.ParseToGiftList("gift", response)).MergeItemByMove(Utils.ModelUserMethods.ParseToItemList("item", response));
				
		this.FriendPoint = ModelsHelper.OptionallyGetValue<long>(response, "friend_point", 0L);
			
		this.ArenaMedal = ModelsHelper.OptionallyGetValue<long>(response, "arena_medal", 0L);
			
		this.LostPiece = ModelsHelper.OptionallyGetValue<long>(response, "lost_piece", 0L);
			
		this.CharacterFormPiece = ModelsHelper.OptionallyGetValue<long>(response, "character_form_piece", 0L);
			
		this.EquipmentPiece = ModelsHelper.OptionallyGetValue<long>(response, "equipment_piece", 0L);
					
		// ParseToList is given a factory lambda per element. The property receives whatever list
		// ParseToList returns, replacing any earlier one.
		this.EventPointList = Utils.ModelUserMethods.ParseToList<Model.EventPoint>("event_point", response, (a) => { return Model.EventPoint.createEventPoint(a); });
			
		// Material elements are cast to IDictionary<string, object> for the constructor; a
		// non-dictionary element arrives as null.
		this.BarterMaterialList = Utils.ModelUserMethods.ParseToList<Model.Barter.Material>("barter_material", response, (a) => { return new Model.Barter.Material(a as IDictionary<string, object>); });

			complete.Invoke();
	    }
	    /// <summary>
	    /// Fills the same fields as success, but it merges no gifts and treats gold differently.
	    /// </summary>
	    public override void error(HttpRequestCompleteCallback complete, string resultCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// The ?? keeps the current UserData.Gold when the "gold" lookup yields null, so gold
			// is not reset to 0 on this path.
			UniqueComponent<gv>.Instance.UserData.SetGold(Convert.ToInt64(response.TryGetValue("gold") ?? UniqueComponent<gv>.Instance.UserData.Gold)).MergeItemByMove(Utils.ModelUserMethods.ParseToItemList("item", response));
				
		this.FriendPoint = ModelsHelper.OptionallyGetValue<long>(response, "friend_point", 0L);
			
		this.ArenaMedal = ModelsHelper.OptionallyGetValue<long>(response, "arena_medal", 0L);
			
		this.LostPiece = ModelsHelper.OptionallyGetValue<long>(response, "lost_piece", 0L);
			
		this.CharacterFormPiece = ModelsHelper.OptionallyGetValue<long>(response, "character_form_piece", 0L);
			
		this.EquipmentPiece = ModelsHelper.OptionallyGetValue<long>(response, "equipment_piece", 0L);
					
		this.EventPointList = Utils.ModelUserMethods.ParseToList<Model.EventPoint>("event_point", response, (a) => { return Model.EventPoint.createEventPoint(a); });
			
		this.BarterMaterialList = Utils.ModelUserMethods.ParseToList<Model.Barter.Material>("barter_material", response, (a) => { return new Model.Barter.Material(a as IDictionary<string, object>); });

			complete.Invoke();
		}
	}

	/// <summary>
	/// Reads the barter list shown on entry and updates gold and items in UserData. Unlike
	/// BarterBarterResponse, it merges no gifts.
	/// </summary>
	public class BarterEnterResponse : ResponseBase
	{

		public long FriendPoint { get; private set; }
		public long ArenaMedal { get; private set; }
		public long LostPiece { get; private set; }
		public long CharacterFormPiece { get; private set; }
		public long EquipmentPiece { get; private set; }

		public List<Model.EventPoint> EventPointList { get; private set; }
		public List<Model.Barter> BarterList { get; private set; }


	    public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			UniqueComponent<gv>.Instance.UserData.SetGold(Convert.ToInt64(response.TryGetValue("gold"))).MergeItemByMove(Utils.ModelUserMethods.ParseToItemList("item", response));
				
		this.FriendPoint = ModelsHelper.OptionallyGetValue<long>(response, "friend_point", 0L);
			
		this.ArenaMedal = ModelsHelper.OptionallyGetValue<long>(response, "arena_medal", 0L);
			
		this.LostPiece = ModelsHelper.OptionallyGetValue<long>(response, "lost_piece", 0L);
			
		this.CharacterFormPiece = ModelsHelper.OptionallyGetValue<long>(response, "character_form_piece", 0L);
			
		this.EquipmentPiece = ModelsHelper.OptionallyGetValue<long>(response, "equipment_piece", 0L);
					
		this.EventPointList = Utils.ModelUserMethods.ParseToList<Model.EventPoint>("event_point", response, (a) => { return Model.EventPoint.createEventPoint(a); });
			
		// Barter entries are built with Model.Barter.createBarter from the "barter" key.
		this.BarterList = Utils.ModelUserMethods.ParseToList<Model.Barter>("barter", response, (a) => { return Model.Barter.createBarter(a); });

			complete.Invoke();
		}
	}
}
