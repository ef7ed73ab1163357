/*
 * Turns optional id lists into Column filter arrays, asks Database.Instance.getList for typed
 * master-data rows, and passes each result list to a listener only if that listener has not been
 * destroyed by the time the callback runs. Every method builds its own local condition array, and
 * no state is shared between methods in this part of RequestHelper, so they can be called in any
 * order. All but one method look up rows by "id". GetCharacterExpListForGroupNoAndLevel instead
 * pairs "group_no" with "level" values. The ENABLE_PROFILER symbol defined here applies to this
 * source file only, and a #define is legal only before the first using directive.
 */
#define ENABLE_PROFILER
using System;
using System.Collections.Generic;

using Model.Master;
using UnityLibs;
using Network;
using Utils;


namespace Network
{
	public partial class RequestHelper
	{
		#region GetXXX

		#region Assetbundle

		//	AssetbundleVersion
		[ObsoleteAttribute("GetParsedAssetbundleVersionList を使用してください", false)]
		public static void GetAssetbundleVersionList(IGetAssetbundleVersionListListener listener, List<string> idList)
		{
			// cond stays null when idList is null and is handed to getList unchanged in that case.
			// A non-null but empty idList instead produces a zero-length array, so the two inputs
			// reach getList differently.
			Column[] cond = null;
			if (idList != null)
			{
				// The array is sized to exactly idList.Count, so the loop below fills every slot
				// and no null entries reach getList.
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					// Each id becomes an equality test on the "id" column tagged with the Or
					// conjunction. For ids ["3","7"] the array is [id Eq "3" Or, id Eq "7" Or].
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// IsDestroyedObject is checked when getList invokes the callback, not when this method
			// is called. A listener destroyed in between therefore receives nothing, and the
			// result list is simply dropped.
			Database.Instance.getList<AssetbundleVersion>((List<AssetbundleVersion> result) => { if (!listener.IsDestroyedObject()) listener.OnGetAssetbundleVersionList(result); }, cond);
		}

		#endregion

		#region Attribute

		//	属性マスター
		[ObsoleteAttribute("GetParsedAttributeList を使用してください", false)]
		public static void GetAttributeList(IGetAttributeListListener listener, List<string> idList)
		{
			// Duplicate ids are not removed here. An idList of ["5","5"] yields two identical
			// Column entries.
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					// Ids are stored as the strings given, with no parsing, trimming or validation
					// at this point.
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// The type is written as Model.Master.Attribute because System is also imported and
			// declares System.Attribute, so the bare name would be ambiguous.
			Database.Instance.getList<Model.Master.Attribute>((List<Model.Master.Attribute> result) => { if (!listener.IsDestroyedObject()) listener.OnGetAttributeList(result); }, cond);
		}

		#endregion

		#region Barter

		//	交換所品
		[ObsoleteAttribute("GetParsedBarterDemandList を使用してください", false)]
		public static void GetBarterDemandList(IGetBarterDemandListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				// A zero-length idList still allocates an array here. The loop then runs zero
				// times and an empty, non-null condition array goes to getList.
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// This method adds no filtering or sorting of its own. OnGetBarterDemandList receives
			// whatever list getList hands to the callback.
			Database.Instance.getList<BarterDemand>((List<BarterDemand> result) => { if (!listener.IsDestroyedObject()) listener.OnGetBarterDemandList(result); }, cond);
		}

		//	Barter
		[ObsoleteAttribute("GetParsedBarterList を使用してください", false)]
		public static void GetBarterList(IGetBarterListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					// The Or tag is set on every entry, including the first and the last. Any rule
					// about how a leading or trailing conjunction is treated belongs to getList.
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
            Database.Instance.getList<Model.Master.Barter>((List<Model.Master.Barter> result) => { if (!listener.IsDestroyedObject()) listener.OnGetBarterList(result); }, cond);
		}

		//	交換素材
		[ObsoleteAttribute("GetParsedBarterMaterialList を使用してください", false)]
		public static void GetBarterMaterialList(IGetBarterMaterialListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					// The loop reads idList by index while building the array. The caller should
					// not modify the list during this call, or Count and the array length can
					// disagree.
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
            Database.Instance.getList<BarterMaterial>((List<BarterMaterial> result) => { if (!listener.IsDestroyedObject()) listener.OnGetBarterMaterialList(result); }, cond);
		}

		#endregion

		#region BattlePrize

		//	バトル報酬の抽選テーブル詳細
		[ObsoleteAttribute("GetParsedBattlePrizeDetailList を使用してください", false)]
		public static void GetBattlePrizeDetailList(IGetBattlePrizeDetailListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					// The method returns void. Its only output is the listener call, so a caller
					// must implement IGetBattlePrizeDetailListListener to see any rows.
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
            Database.Instance.getList<BattlePrizeDetail>((List<BattlePrizeDetail> result) => { if (!listener.IsDestroyedObject()) listener.OnGetBattlePrizeDetailList(result); }, cond);
		}

		//	バトル報酬の抽選テーブル
		[ObsoleteAttribute("GetParsedBattlePrizeList を使用してください", false)]
		public static void GetBattlePrizeList(IGetBattlePrizeListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// The lambda captures listener, which keeps the listener object reachable for as long
			// as getList holds the callback.
			Database.Instance.getList<BattlePrize>((List<BattlePrize> result) => { if (!listener.IsDestroyedObject()) listener.OnGetBattlePrizeList(result); }, cond);
		}

		#endregion

		#region BeginnerProvision

		//	初心者支援クエスト
		[ObsoleteAttribute("GetParsedBeginnerProvisionList を使用してください", false)]
		public static void GetBeginnerProvisionList(IGetBeginnerProvisionListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					// The same "id" equality pattern as the other lookups is used here. Only the
					// row type and the listener method differ between these methods.
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList<BeginnerProvision>((List<BeginnerProvision> result) => { if (!listener.IsDestroyedObject()) listener.OnGetBeginnerProvisionList(result); }, cond);
		}

		#endregion

		#region BoostEvent

		//	ブースター演習開催管理
		[ObsoleteAttribute("GetParsedBoostEventList を使用してください", false)]
		public static void GetBoostEventList(IGetBoostEventListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// If the listener is destroyed, OnGetBoostEventList is never called. A caller waiting
			// on it gets no notification of that case from this code.
			Database.Instance.getList<BoostEvent>((List<BoostEvent> result) => { if (!listener.IsDestroyedObject()) listener.OnGetBoostEventList(result); }, cond);
		}

		//	ブースター演習獲得スコア設定
		[ObsoleteAttribute("GetParsedBoostList を使用してください", false)]
		public static void GetBoostList(IGetBoostListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					// Every Column uses ConditionType.Eq, so this method offers only exact id
					// matches, never ranges.
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList<Boost>((List<Boost> result) => { if (!listener.IsDestroyedObject()) listener.OnGetBoostList(result); }, cond);
		}

		#endregion

		#region Character

		//	キャラクター制作情報
		[ObsoleteAttribute("GetParsedCharacterCreateReferenceList を使用してください", false)]
		public static void GetCharacterCreateReferenceList(IGetCharacterCreateReferenceListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// The result type is chosen by the generic argument of getList, and the listener
			// method must accept a list of that same type.
			Database.Instance.getList<CharacterCreateReference>((List<CharacterCreateReference> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterCreateReferenceList(result); }, cond);
		}

		//	ガールトーク条件
		[ObsoleteAttribute("GetParsedCharacterCrosstalkConditionList を使用してください", false)]
		public static void GetCharacterCrosstalkConditionList(IGetCharacterCrosstalkConditionListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList<CharacterCrosstalkCondition>((List<CharacterCrosstalkCondition> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterCrosstalkConditionList(result); }, cond);
		}

		//	ガールトーク
		[ObsoleteAttribute("GetParsedCharacterCrosstalkList を使用してください", false)]
		public static void GetCharacterCrosstalkList(IGetCharacterCrosstalkListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					// The condition array is a fresh local on each call. Concurrent calls to this
					// method do not share or overwrite each other's filters.
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList<CharacterCrosstalk>((List<CharacterCrosstalk> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterCrosstalkList(result); }, cond);
		}

		//	キャラクター進化
		[ObsoleteAttribute("GetParsedCharacterEvolutionList を使用してください", false)]
		public static void GetCharacterEvolutionList(IGetCharacterEvolutionListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// The callback runs only if getList invokes it. This method installs no timeout or
			// error path for the listener.
			Database.Instance.getList<CharacterEvolution>((List<CharacterEvolution> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterEvolutionList(result); }, cond);
		}

		//	CM_キャラクター経験値取得テーブル
		[ObsoleteAttribute("GetParsedCharacterExpList を使用してください", false)]
		public static void GetCharacterExpList(IGetCharacterExpListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// This id-based lookup reports through OnGetCharacterExpList, the same listener method
			// used by GetCharacterExpListForGroupNoAndLevel.
			Database.Instance.getList<CharacterExp>((List<CharacterExp> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterExpList(result); }, cond);
		}

		/// <summary>
		/// Unlike the id lookups, this method accepts no null. groupNo.Count is read immediately,
		/// so a null groupNo throws NullReferenceException before any query is issued. Level must
		/// have at least groupNo.Count entries, because Level[i] is indexed in step with groupNo
		/// and a shorter list throws ArgumentOutOfRangeException.
		/// </summary>
		public static void GetCharacterExpListForGroupNoAndLevel(IGetCharacterExpListListener listener, List<string> groupNo, List<string> Level)
		{
			Column[] cond = null;
			// Each (group_no, level) pair takes two consecutive slots. For groupNo ["1","2"] and
			// Level ["10","20"] the array has 4 entries: [group_no Eq "1" Or, level Eq "10" And,
			// group_no Eq "2" Or, level Eq "20" And]. An empty groupNo gives a zero-length array.
			cond = new Column[groupNo.Count * 2];
			for (int i = 0; i < groupNo.Count; ++i)
			{
				// Even indices hold the group_no test, tagged Or, so that it opens a new pair.
				cond[i * 2] = new Column("group_no", groupNo[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				// Odd indices hold the matching level test, tagged And, which ties it to the
				// group_no test just before it. Any entries in Level beyond groupNo.Count are
				// ignored.
				cond[i * 2 + 1] = new Column("level", Level[i], Column.ConditionType.Eq, Column.ConjuctionType.And);
			}
			// The result goes to the same OnGetCharacterExpList as the id-based lookup, so a
			// listener receiving both cannot tell from the call alone which query produced a list.
			Database.Instance.getList<CharacterExp>((List<CharacterExp> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterExpList(result); }, cond);
		}
		//	キャラクター進化フォーム
		[ObsoleteAttribute("GetParsedCharacterFormList を使用してください", false)]
		public static void GetCharacterFormList(IGetCharacterFormListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList<CharacterForm>((List<CharacterForm> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterFormList(result); }, cond);
		}

		//	親愛クエスト獲得経験値
		[ObsoleteAttribute("GetParsedCharacterFriendlyExpList を使用してください", false)]
		public static void GetCharacterFriendlyExpList(IGetCharacterFriendlyExpListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// Row order in the result is whatever getList returns. It is not tied to the order of
			// ids in idList.
			Database.Instance.getList<CharacterFriendlyExp>((List<CharacterFriendlyExp> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterFriendlyExpList(result); }, cond);
		}

		//	親愛クエスト一覧
		[ObsoleteAttribute("GetParsedCharacterFriendlyQuestList を使用してください", false)]
		public static void GetCharacterFriendlyQuestList(IGetCharacterFriendlyQuestListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList<CharacterFriendlyQuest>((List<CharacterFriendlyQuest> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterFriendlyQuestList(result); }, cond);
		}

		//	好反応マスター
		[ObsoleteAttribute("GetParsedCharacterLikingList を使用してください", false)]
		public static void GetCharacterLikingList(IGetCharacterLikingListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// An id with no matching row simply contributes nothing. No per-id miss is reported to
			// the listener.
			Database.Instance.getList<CharacterLiking>((List<CharacterLiking> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterLikingList(result); }, cond);
		}

		//	好反応ワード
		[ObsoleteAttribute("GetParsedCharacterLikingWordsList を使用してください", false)]
		public static void GetCharacterLikingWordsList(IGetCharacterLikingWordsListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList<CharacterLikingWords>((List<CharacterLikingWords> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterLikingWordsList(result); }, cond);
		}

		//	キャラクターマスター
		[ObsoleteAttribute("GetParsedCharacterList を使用してください", false)]
		public static void GetCharacterList(IGetCharacterListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// Character is written with its full namespace, Model.Master.Character, in both the
			// generic argument and the lambda parameter type, and the two must stay identical.
			Database.Instance.getList<Model.Master.Character>((List<Model.Master.Character> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterList(result); }, cond);
		}

		//	キャラクター最大レベル
		[ObsoleteAttribute("GetParsedCharacterMaxLevelList を使用してください", false)]
		public static void GetCharacterMaxLevelList(IGetCharacterMaxLevelListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList<CharacterMaxLevel>((List<CharacterMaxLevel> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterMaxLevelList(result); }, cond);
		}

		//	キャラモデルデータ
		[ObsoleteAttribute("GetParsedCharacterModelList を使用してください", false)]
		public static void GetCharacterModelList(IGetCharacterModelListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// Only the listener's destroyed state is checked. The result list is forwarded even if
			// it is null or empty.
			Database.Instance.getList<CharacterModel>((List<CharacterModel> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterModelList(result); }, cond);
		}

		//	キャラクタースキルマスター
		[ObsoleteAttribute("GetParsedCharacterSkillList を使用してください", false)]
		public static void GetCharacterSkillList(IGetCharacterSkillListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList<CharacterSkill>((List<CharacterSkill> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterSkillList(result); }, cond);
		}

		//	キャラクターボイス
		[ObsoleteAttribute("GetParsedCharacterVoiceList を使用してください", false)]
		public static void GetCharacterVoiceList(IGetCharacterVoiceListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// Each id adds one Column, so a large idList grows the condition array linearly. For
			// example, 100 ids give 100 Or-tagged entries.
			Database.Instance.getList<CharacterVoice>((List<CharacterVoice> result) => { if (!listener.IsDestroyedObject()) listener.OnGetCharacterVoiceList(result); }, cond);
		}

		#endregion

		#region ChatStamp

		//	CHAT
		[ObsoleteAttribute("GetParsedChatStampList を使用してください", false)]
		public static void GetChatStampList(IGetChatStampListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// The IsDestroyedObject check and the forward to OnGetChatStampList happen together
			// inside the callback. Nothing else runs after the listener returns.
			Database.Instance.getList<ChatStamp>((List<ChatStamp> result) => { if (!listener.IsDestroyedObject()) listener.OnGetChatStampList(result); }, cond);
		}

		#endregion

		#region ClientVersion

		//	クライアントバージョン
		[ObsoleteAttribute("GetParsedClientVersionList を使用してください", false)]
		public static void GetClientVersionList(IGetClientVersionListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// Passing null for idList versus an empty list changes what getList receives: a null
			// versus a zero-length array.
			Database.Instance.getList<ClientVersion>((List<ClientVersion> result) => { if (!listener.IsDestroyedObject()) listener.OnGetClientVersionList(result); }, cond);
		}

		#endregion

		#region ColorCategory

		//	着色カテゴリ管理
		[ObsoleteAttribute("GetParsedColorCategoryList を使用してください", false)]
		public static void GetColorCategoryList(IGetColorCategoryListListener listener, List<string> idList)
		{
			Column[] cond = null;
			if (idList != null)
			{
				cond = new Column[idList.Count];

				for (int i = 0; i < idList.Count; ++i)
				{
					cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
				}
			}
			// The listener interface is the only link to the caller. Changing the callback
			// signature requires matching changes in every IGetColorCategoryListListener
			// implementation.
			Database.Instance.getList<ColorCategory>((List<ColorCategory> result) => { if (!listener.IsDestroyedObject()) listener.OnGetColorCategoryList(result); }, cond);
		}

		#endregion

        #region ConstantProperty

        //	定数プロパティマスタ
        [ObsoleteAttribute("GetParsedConstantPropertyList を使用してください", false)]
        public static void GetConstantPropertyList(IGetConstantPropertyListListener listener, List<string> idList)
        {
            Column[] cond = null;
            if (idList != null)
            {
                cond = new Column[idList.Count];

                for (int i = 0; i < idList.Count; ++i)
                {
                    cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            // The condition array is passed as the second argument to getList, after the callback.
            // Swapping or dropping it changes which rows can come back.
            Database.Instance.getList<ConstantProperty>((List<ConstantProperty> result) => { if (!listener.IsDestroyedObject()) listener.OnGetConstantPropertyList(result); }, cond);
        }

        #endregion

        #region DataDrainDrop

        //	データドレイン演習のドロップ
        [ObsoleteAttribute("GetParsedDataDrainDropList を使用してください", false)]
        public static void GetDataDrainDropList(IGetDataDrainDropListListener listener, List<string> idList)
        {
            Column[] cond = null;
            if (idList != null)
            {
                cond = new Column[idList.Count];

                for (int i = 0; i < idList.Count; ++i)
                {
                    cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            // Rows arrive as DataDrainDrop objects, and the listener receives the list without any
            // further conversion here.
            Database.Instance.getList<DataDrainDrop>((List<DataDrainDrop> result) => { if (!listener.IsDestroyedObject()) listener.OnGetDataDrainDropList(result); }, cond);
        }

        //	データドレイン演習CM_データドレイン
        [ObsoleteAttribute("GetParsedDataDrainList を使用してください", false)]
        public static void GetDataDrainList(IGetDataDrainListListener listener, List<string> idList)
        {
            Column[] cond = null;
            if (idList != null)
            {
                cond = new Column[idList.Count];

                for (int i = 0; i < idList.Count; ++i)
                {
                    cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            // Only the id column is filtered. Any other selection on DataDrain rows must be done
            // by the caller after OnGetDataDrainList.
            Database.Instance.getList<DataDrain>((List<DataDrain> result) => { if (!listener.IsDestroyedObject()) listener.OnGetDataDrainList(result); }, cond);
        }

        #endregion

        #region DrainTreeCondition

        //	プログレスツリー条件
        [ObsoleteAttribute("GetParsedDrainTreeConditionList を使用してください", false)]
        public static void GetDrainTreeConditionList(IGetDrainTreeConditionListListener listener, List<string> idList)
        {
            Column[] cond = null;
            if (idList != null)
            {
                cond = new Column[idList.Count];

                for (int i = 0; i < idList.Count; ++i)
                {
                    // Ids are compared through equality on "id" only. For idList ["a"], a single
                    // Column id Eq "a" Or is built.
                    cond[i] = new Column("id", idList[i], Column.ConditionType.Eq, Column.ConjuctionType.Or);
                }
            }
            // This is the last id lookup here. Like the others, it leaves all result handling to
            // the listener and delivers nothing to a destroyed one.
            Database.Instance.getList<DrainTreeCondition>((List<DrainTreeCondition> result) => { if (!listener.IsDestroyedObject()) listener.OnGetDrainTreeConditionList(result); }, cond);
        }

        #endregion
		#endregion
	}
}
