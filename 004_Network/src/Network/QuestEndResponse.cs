/*
 * Reads the quest-clear response into read-only properties and also writes into the shared state
 * held by UniqueComponent<gv>.Instance. It first takes the clear flag, the next quest ids and the
 * rewards. It then builds party character data, merges the parsed skills, characters and character
 * forms into UserData, and reads the missions and open quests. Finally it replaces the global
 * assistant user list and reads the truncation and gift box values. complete() runs last, so
 * callers see every property filled when it fires.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using Utils;
using Network;
using Model;
using ListType = System.Collections.Generic.List<object>;
using DicType = System.Collections.Generic.Dictionary<string, object>;

namespace Network
{
///<summary>
///クエストクリア通知クラス。
///クエストクリア確認電文のレスポンスを格納する。
///</summary>
public class QuestEndResponse : ResponseBase
{
	/// <summary>
	/// Filled by Convert.ToInt32, so a null value from the lookup becomes 0.
	/// </summary>
	public int IsQuestClear { get; private set; }							// クエストクリアフラグ
	/// <summary>
	/// Keeps its previous value, 0 on a fresh instance, when the key is absent or null.
	/// </summary>
	public long NextQuestId { get; private set; }							// 次クエストID
	public long NextQuestSceneId { get; private set; }						// 次クエストシーンID
	/// <summary>
	/// Always a new list after success, empty when the response has no reward_list.
	/// </summary>
	public List<Reward> RewardList { get; private set; }					// 獲得報酬リスト
	public List<Model.QuestState.QuestScene.QuestMission> QuestMissionList { get; private set; }		// クエストミッションリスト
	public List<OpenQuestScene> OpenQuestList { get; private set; }			// 開放クエストリスト
	public List<Model.User.Character> CharacterList { get; private set; }				// キャラクターリスト
	public List<Model.User.CharacterForm> CharacterFormList { get; private set; }		// キャラクター状態リスト
	public PartyCharacterData PartyCharacterData { get; private set; }		// パーティ編成キャラクター情報
	public List<Model.User.Skill> SkillList { get; private set; }						// スキルリスト
	/// <summary>
	/// Uses 0 as the fallback when truncation_flg is absent.
	/// </summary>
	public long TruncationFlg { get; private set; }							// Truncationフラグ
	public List<Truncation> TruncationList { get; private set; }			// Truncationリスト
	/// <summary>
	/// Uses 0 as the fallback when gift_box_flg is absent.
	/// </summary>
	public long SendGiftBoxFlg { get; private set; }						// プレゼントボックスフラグ
	public List<GiftBox> SendGiftBoxList { get; private set; }				// プレゼントボックスリスト

	///<summary>
	///獲得報酬クラス。
	///</summary>
	public class Reward
	{
		public long QuestRewardId { get; set; }			// 獲得報酬ID
		///<summary>
		///獲得報酬のパースを行う。
		///</summary>
		///<param name="param">Rewardの値</param>
		static public Reward createReward(DicType param)
		{
			Reward reward = new Reward();
			// Each reward_list element is passed in through an as-cast, so an element that is not
			// a dictionary arrives here as null.
			reward.QuestRewardId = Convert.ToInt64(param.TryGetValue("quest_reward_id"));

			return reward;
		}
	}

	///<summary>
	///HTTPレスポンス後のヘッダー取得処理
	///</summary>
	///<param name="complete">終了処理コールバック</param>
	///<param name="response">レスポンステーブル</param>
	public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, DicType response )
	{
		//クエストクリアフラグをセット
		IsQuestClear = Convert.ToInt32( response.TryGetValue( "quest_clear_flg" ) );

		//次クエストIDと次クエストシーンIDを受け取る
		{
			object obj;
			// (long)obj unboxes, so the boxed value must be exactly a long; a boxed int or double
			// throws InvalidCastException rather than converting.
			if( true == response.TryGetValue( "next_quest_id", out obj ) ) {
				if( null != obj ) {
					NextQuestId = (long)obj;
				}
			}
			if( true == response.TryGetValue( "next_quest_scene_id", out obj ) ) {
				if( null != obj ) {
					NextQuestSceneId = (long)obj;
				}
			}
		}

		//獲得報酬リストを受け取る
		RewardList = new List<Reward>();
		{
			object obj;
			if( true == response.TryGetValue( "reward_list", out obj ) ) {
				if( null != obj ) {
					// A reward_list value that is not a List<object> makes reward_list null, and
					// the foreach then throws.
					ListType reward_list= obj as ListType;
					foreach( object rewardArray in reward_list ) {
					RewardList.Add( Reward.createReward( rewardArray as DicType ) );
				}
			}
		}
		}

		// パーティキャラクタを受け取る
		PartyCharacterData = new PartyCharacterData("character", response);
		// Both lists are copied from the enumerations of PartyCharacterData built from the
		// "character" key, so they stay usable after that object changes.
		CharacterList = new List<Model.User.Character>(PartyCharacterData.EnumerateUserCharacters());
		CharacterFormList = new List<Model.User.CharacterForm>(PartyCharacterData.EnumerateUserCharacterForms());

		SkillList = ModelUserMethods.ParseToSkillList("skill", response);
		// Nested calls run innermost first: skills, then characters, then character forms are
		// merged into the global UserData. This must follow the parsing above because it consumes
		// SkillList, CharacterList and CharacterFormList.
		ModelUtilsExtensionMethodsAtGeneratedCode.MergeCharacterForm(ModelUtilsExtensionMethodsAtGeneratedCode.MergeCharacter(ModelUtilsExtensionMethodsAtGeneratedCode.MergeSkill(UniqueComponent<gv>.Instance.UserData, SkillList), CharacterList), CharacterFormList);

		// クエストミッション情報を受け取る
		QuestMissionList = new List<Model.QuestState.QuestScene.QuestMission>();
		{
			// Follows the reward_list pattern: the list is empty when the key is absent or null,
			// and a non-list value makes the foreach throw.
			object obj;
			if(true == response.TryGetValue("quest_mission", out obj))
			{
				if(null != obj)
				{
					ListType quest_mission = obj as ListType;
					foreach(object missionArray in quest_mission)
					{
						QuestMissionList.Add(new Model.QuestState.QuestScene.QuestMission(missionArray as DicType));
					}
				}
			}
		}

		// The lambda adapts each element to OpenQuestScene.createOpenQuestScene for the shared
		// ParseToList helper.
		OpenQuestList = ModelUserMethods.ParseToList("open_quest_scene_list", response, param => OpenQuestScene.createOpenQuestScene(param));
		
		//受け取ったアシスタントユーザーリストを格納
		{
			// Built fresh each time, so the global list below is always replaced, and becomes
			// empty when assistant_user_list is missing.
			List<Assistant> getInstance1 = new List<Assistant>();
			
			if(response.ContainsKey("assistant_user_list")){
				List<object> assistant_user_list = response["assistant_user_list"] as List<object>;
				// The foreach casts each element to Dictionary<string,object>, so an element of
				// another type throws InvalidCastException.
				foreach(Dictionary<string,object> data in assistant_user_list){
					Assistant result = Assistant.createAssistant(data);
					getInstance1.Add(result);
				}
			}
			// Written to the global instance rather than to a property of this response.
			UniqueComponent<gv>.Instance.AssistantUserList = getInstance1;
		}
		
		// 押し出しフラグ
		TruncationFlg = ModelsHelper.OptionallyGetValue(response, "truncation_flg", 0L, false);
		//押し出しリスト
		TruncationList = ModelUserMethods.ParseToList("truncation_list", response, a => Truncation.createTruncation(a));
		
		//プレゼントボックスリストフラグ
		SendGiftBoxFlg = ModelsHelper.OptionallyGetValue(response, "gift_box_flg", 0L, true);
		//プレゼントボックスリスト
		SendGiftBoxList = ModelUserMethods.ParseToList("gift_box_list", response, a => GiftBox.createGiftBox(a));
		
		// サーバ通信終了
		complete();
	}
}
}
