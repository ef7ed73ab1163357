/*
 * Holds the results of finishing a quest. The caller fills in the public fields, and the class
 * exposes them read-only through an explicit IQuestEndParameters implementation. Code holding the
 * interface can read but not assign, while code holding the class can write the fields directly.
 * No list is created here, so every list reads as null until it is assigned.
 */
using System.Collections.Generic;
using Model;
using ModelsUtil;
using static Model.User;

namespace Network
{
	public class QuestEndParameters : IQuestEndParameters
	{
		public int IsQuestClear;
		public long NextQuestId;	// 次のクエストのID
		public long NextQuestSceneId;	// 次のクエストシーンのID
		/// <summary>
		/// Each interface getter returns this same list instance, so callers of the interface can
		/// still add to it or remove from it.
		/// </summary>
		public List<QuestEndResponse.Reward> RewardList;	// 報酬
		public List<QuestState.QuestScene.QuestMission> QuestMissionList;	// クエストのシーンの「ミッション」によって得られる「報酬」
		public List<Model.OpenQuestScene> OpenQuestList;	// 新規開放されたクエスト
		public List<Model.User.Character> CharacterList;	// レベルアップしたキャラクター
		public List<Model.User.CharacterForm> CharacterFormList;	// レベルアップしたゴブリン
		public PartyCharacterData PartyCharacterData = null;	// パーティーキャラ・パーティーゴブリンに追加・レベルアップした「装備品」
		public List<Model.User.Skill> SkillList;	// スキル
		public long TruncationFlg;
		public List<Model.Truncation> TruncationList;	// リストテーブル(elem:truncation)
		public long SendGiftBoxFlg;
		public List<Model.GiftBox> SendGiftBoxList;	// リストテーブル(elem:gift_box)

		//インタフェースの実装で、プロパティを公開
		int IQuestEndParameters.IsQuestClear
		{
			get
			{
				return IsQuestClear;
			}
		}
		/// <summary>
		/// The explicit getters simply return the field values, so anything written to a field
		/// later shows through the interface at once.
		/// </summary>
		long IQuestEndParameters.NextQuestId		
		{
			get
			{
				return NextQuestId;
			}
		}
		long IQuestEndParameters.NextQuestSceneId	
		{
			get
			{
				return NextQuestSceneId;
			}
		}
		List<QuestEndResponse.Reward> IQuestEndParameters.RewardList	
		{
			get
			{
				return RewardList;
			}
		}
		List<QuestState.QuestScene.QuestMission> IQuestEndParameters.QuestMissionList	
		{
			get
			{
				return QuestMissionList;
			}
		}
		List<Model.OpenQuestScene> IQuestEndParameters.OpenQuestList	
		{
			get
			{
				return OpenQuestList;
			}
		}
		List<Model.User.Character> IQuestEndParameters.CharacterList	
		{
			get
			{
				return CharacterList;
			}
		}
		List<Model.User.CharacterForm> IQuestEndParameters.CharacterFormList
		{
			get
			{
				return CharacterFormList;
			}
		}
		PartyCharacterData IQuestEndParameters.PartyCharacterData
		{
			get
			{
				return this.PartyCharacterData;
			}
		}
		
		List<Model.User.Skill> IQuestEndParameters.SkillList
		{
			get
			{
				return SkillList;
			}
		}
		
		long IQuestEndParameters.TruncationFlg
		{
			get
			{
				return TruncationFlg;
			}
		}
		
		List<Model.Truncation> IQuestEndParameters.TruncationList
		{
			get
			{
				return TruncationList;
			}
		}

		long IQuestEndParameters.SendGiftBoxFlg
		{
			get
			{
				return SendGiftBoxFlg;
			}
		}
		
		List<Model.GiftBox> IQuestEndParameters.SendGiftBoxList
		{
			get
			{
				return SendGiftBoxList;
			}
		}
	}
}
