/*
 * Turns the end-of-single-battle reply into typed results and applies them to the global game
 * state. success parses every field in one pass. The parameter list, max values, gold and currency
 * replace what the store holds. Items, equipment, characters, character forms, drain trees and
 * skills are merged. Arena scores and open quest scenes are also stored. Counts, flags, rankings,
 * friends, yell users, book entries, truncation data and gift boxes are only exposed as properties
 * for the caller. GetArenaRanking reduces a ranking list to its first entry.
 */
using System.Linq;
using ModelsUtil;


namespace Network
{
	// Response クラス定義
	public class SingleBattleEndBattleResponse : ResponseBase
	{
		public System.Collections.Generic.List<Model.User.Parameter> ParameterList{ get; private set; }
		public System.Collections.Generic.List<Model.User.MaxValue> MaxValueList{ get; private set; }
		public long Gold{ get; private set; }
		public long UserCurrency{ get; private set; }
		public long ItemCount{ get; private set; }
		public long EquipmentCount{ get; private set; }
		public long CharacterFormCount{ get; private set; }
		public System.Collections.Generic.List<Model.User.Item> ItemList{ get; private set; }
		public System.Collections.Generic.List<Model.User.Equipment> EquipmentList{ get; private set; }
		public System.Collections.Generic.List<Model.User.Character> CharacterList{ get; private set; }
		public System.Collections.Generic.List<Model.User.CharacterForm> CharacterFormList{ get; private set; }
		public PartyCharacterData PartyCharacterData{ get; private set; }
		public System.Collections.Generic.List<Model.User.DrainTree> DrainTreeList{ get; private set; }
		public System.Collections.Generic.List<Model.YellUser> YellUserList{ get; private set; }
		public System.Collections.Generic.List<Model.Friend> FriendList{ get; private set; }
		public System.Collections.Generic.List<Model.UserBook> UserBook{ get; private set; }
		public System.Collections.Generic.List<Model.User.ArenaScore> ArenaScoreList{ get; private set; }
		public System.Collections.Generic.List<Model.User.ArenaScore> ArenaSeasonGroupScoreList{ get; private set; }
		public System.Collections.Generic.List<Model.User.Skill> SkillList{ get; private set; }
		/// <summary>
		/// This and the other Flg properties hold the raw numeric flag from the reply. Nothing here
		/// interprets them.
		/// </summary>
		public long NpcEncountFlg{ get; private set; }
		public long TotalRankingOrderChangeFlg{ get; private set; }
		public long ClassRankingOrderChangeFlg{ get; private set; }
		public long ArenaRankClassChangeFlg{ get; private set; }
		public Model.ArenaRanking ArenaAllRanking{ get; private set; }
		public Model.ArenaRanking ArenaClassRanking{ get; private set; }
		public System.Collections.Generic.List<Model.OpenQuestScene> OpenQuestList{ get; private set; }
		public long TruncationFlg{ get; private set; }
		public System.Collections.Generic.List<Model.Truncation> TruncationList{ get; private set; }
		public long SendGiftBoxFlg{ get; private set; }
		public System.Collections.Generic.List<Model.GiftBox> SendGiftBoxList{ get; private set; }
		/// <summary>
		/// The order matters in one place: PartyCharacterData must be built from "character" before
		/// CharacterList and CharacterFormList can be enumerated from it. The global store is
		/// written only after every field is parsed, and Complete comes last.
		/// </summary>
		public override void success( HttpRequestCompleteCallback Complete, DefaultHttpRequest.DefaultField Field, System.Collections.Generic.Dictionary<string, object> Response )
		{
			ParameterList = Utils.ModelUserMethods.ParseToParameterList( "parameter", Response );
			MaxValueList = Utils.ModelUserMethods.ParseToMaxValueList( "max_value", Response );
			// Convert.ToInt64 accepts boxed integers, doubles or numeric strings from the decoded
			// JSON. A null from TryGetValue becomes 0.
			Gold = System.Convert.ToInt64( ModelsUtil.ModelsHelper.TryGetValue( Response, "gold" ) );
			UserCurrency = System.Convert.ToInt64( ModelsUtil.ModelsHelper.TryGetValue( Response, "user_currency" ) );
			ItemCount = System.Convert.ToInt64( ModelsUtil.ModelsHelper.TryGetValue( Response, "item_count" ) );
			EquipmentCount = System.Convert.ToInt64( ModelsUtil.ModelsHelper.TryGetValue( Response, "equipment_count" ) );
			CharacterFormCount = System.Convert.ToInt64( ModelsUtil.ModelsHelper.TryGetValue( Response, "character_form_count" ) );
			ItemList = Utils.ModelUserMethods.ParseToItemList( "item", Response );
			EquipmentList = Utils.ModelUserMethods.ParseToEquipmentList( "equipment", Response );
			// One parse of the "character" entry feeds both the character list and the
			// character-form list below.
			PartyCharacterData = new PartyCharacterData( "character", Response );
			CharacterList = this.PartyCharacterData.EnumerateUserCharacters()
				.ToList();
			CharacterFormList = this.PartyCharacterData.EnumerateUserCharacterForms()
				.ToList();
			DrainTreeList = Utils.ModelUserMethods.ParseToDrainTreeList( "drain_tree", Response );
			YellUserList = Utils.ModelUserMethods.ParseToList( "yell_user_list", Response, Param => Model.YellUser.createYellUser( Param ) );
			FriendList = Utils.ModelUserMethods.ParseToList( "friend_list", Response, Param => Model.Friend.createFriend( Param ) );
			UserBook = Utils.ModelUserMethods.ParseToList( "user_book", Response, Param => Model.UserBook.createUserBook( Param ) );
			ArenaScoreList = Utils.ModelUserMethods.ParseToArenaScoreList( "arena_score", Response );
			SkillList = Utils.ModelUserMethods.ParseToSkillList( "skill", Response );
			NpcEncountFlg = System.Convert.ToInt64( ModelsUtil.ModelsHelper.TryGetValue( Response, "npc_encount_flg" ) );
			TotalRankingOrderChangeFlg = System.Convert.ToInt64( ModelsUtil.ModelsHelper.TryGetValue( Response, "total_ranking_order_change_flg" ) );
			ClassRankingOrderChangeFlg = System.Convert.ToInt64( ModelsUtil.ModelsHelper.TryGetValue( Response, "class_ranking_order_change_flg" ) );
			ArenaRankClassChangeFlg = System.Convert.ToInt64( ModelsUtil.ModelsHelper.TryGetValue( Response, "arena_rank_class_change_flg" ) );
			// The same helper serves two keys. "arena_ranking" fills the overall ranking and
			// "rank_ranking" fills the class ranking. Either stays null when its key is absent or
			// empty.
			ArenaAllRanking = GetArenaRanking( Response, "arena_ranking" );
			ArenaClassRanking = GetArenaRanking( Response, "rank_ranking" );
			// This season-group score list is only exposed on the response. It is not written to
			// the store.
			ArenaSeasonGroupScoreList = Utils.ModelUserMethods.ParseToArenaScoreList( "arena_season_group_score", Response );
			OpenQuestList = Utils.ModelUserMethods.ParseToList( "open_quest_scene_list", Response, param => Model.OpenQuestScene.createOpenQuestScene( param ) );

			// Unlike the TryGetValue reads above, these two flags go through the optional helper
			// with 0 as its default argument.
			TruncationFlg = Response.OptionallyGetValue<long>( "truncation_flg", 0, true );
			TruncationList = Utils.ModelUserMethods.ParseToList( "truncation_list", Response, a => Model.Truncation.createTruncation( a ) );

			SendGiftBoxFlg = Response.OptionallyGetValue<long>( "gift_box_flg", 0, true );
			SendGiftBoxList = Utils.ModelUserMethods.ParseToList( "gift_box_list", Response, a => Model.GiftBox.createGiftBox( a ) );

			// The chain runs against the single shared gv.Instance.UserData. The Set calls replace
			// whole values and the Merge calls combine incoming entries with held ones.
			// EmptyToNull turns an empty arena score list into null before
			// OptionallySetArenaScoreList receives it.
			gv.Instance.UserData.SetParameterList( ParameterList ).SetMaxValueList( MaxValueList ).SetGold( Gold ).MergeItem( ItemList ).MergeEquipment( EquipmentList ).MergeCharacter( CharacterList ).MergeCharacterForm( CharacterFormList ).MergeDrainTree( DrainTreeList ).MergeSkill( SkillList ).SetCurrency( UserCurrency ).OptionallySetArenaScoreList( ArenaScoreList.EmptyToNull() );
			// Open quest scenes are stored on gv.Instance itself, not on UserData.
			gv.Instance.SetOpenQuestScene( OpenQuestList );
			Complete();
		}
		/// <summary>
		/// Returns the first element of the list stored under key, converted by createArenaRanking.
		/// It returns null when the key is missing, the value is not a List&lt;object&gt;, or the
		/// list is empty.
		/// </summary>
		private Model.ArenaRanking GetArenaRanking( System.Collections.Generic.Dictionary<string, object> response, string key )
		{
			if( response.ContainsKey( key ) )
			{
				// The as cast yields null for any non-list value, so a scalar or object under the
				// key gives a null result instead of an exception.
				var ranking = response[ key ] as System.Collections.Generic.List<object>;
				if( ranking != null )
				{
					// The loop returns on its first pass. For example, [ {a}, {b} ] yields a
					// ranking built from {a} only.
					foreach( var data in ranking )
					{
						// An element that is not a dictionary reaches createArenaRanking as null.
						return Model.ArenaRanking.createArenaRanking( data as System.Collections.Generic.Dictionary<string, object> );
					}
				}
			}
			return null;
		}
	}
}
