/*
 * Shows another lobby player's party in a popup: a thumbnail, level, leader marker and skill
 * badges for each slot, plus party HP, attack and defense totals and the leader's ability. Open
 * stores the user data, clears cached master lists and starts a coroutine that fetches three
 * master lists one after another: character forms, then character skills, then the leader's
 * skills. Before each request the coroutine sets the shared wait flag, then yields each frame
 * until the matching OnGetParsed callback stores its list and clears the flag. When all three
 * lists are in, UpdateList fills the widgets. OnEnd drops all cached lists and leader skill data
 * when the popup finishes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CharacterIllust = Next.TextureLoader.IllustCategory;
using ParsedCharacterForm = Model.Master.ParsedCharacterForm;
using ParsedCharacterSkill = Model.Master.ParsedCharacterSkill;
using ParsedSkill = Model.Master.ParsedSkill;
using Description = Network.IGetParsedCharacterFormListListener;
using CharacterSkillDescription = Network.IGetParsedCharacterSkillListListener;
using SkillDescription = Network.IGetParsedSkillListListener;
using IBattleLobbyUserData = RealtimeCommunication.Battle.IBattleLobbyUserData;
using IBattleLobbyCharacterFormData = RealtimeCommunication.Battle.IBattleLobbyCharacterFormData;

namespace Next
{
	public partial class MultiPlayerPartyInfoPopup : UIPopupBase, Description, CharacterSkillDescription, SkillDescription
	{
		/// <summary>
		/// Widgets for one party slot; the member at Position p is shown in refCharacters[p - 1].
		/// </summary>
		[Serializable]
		public class CharacterInfo
		{
			public UITexture refThumbnail;
			public UILabel refLevel;
			public GameObject refLeaderIcon;
			public UISpecialSkillBatch refSkillBatch;
		}

		[SerializeField]
		private GameObject listParent;

		[SerializeField]
		private CharacterInfo[] refCharacters;

		[SerializeField]
		private UILabel refHp;

		[SerializeField]
		private UILabel refAttack;

		[SerializeField]
		private UILabel refDefense;

		[SerializeField]
		private UILabel refLeaderAbilityCaption;

		[SerializeField]
		private UILabel refLeaderAbilitySummary;

		[SerializeField]
		private UIButton refDetailOpenButton;

		[SerializeField]
		private UISpecialSkillBatch refSpecialSkillBatch;

		private IBattleLobbyUserData userData;

		private List<ParsedCharacterForm> unitList;
		private List<ParsedCharacterSkill> characterSkillList;
		private List<ParsedSkill> skillList;
		private ParsedCharacterSkill leaderCharacterSkill;
		private ParsedSkill leaderSkill;
		private ParsedSkill leaderSpecialSkill;

		/// <summary>
		/// Shared between LoadingRoutine and the OnGetParsed callbacks, so the coroutine waits on
		/// one request at a time.
		/// </summary>
		private bool wait;

		private static readonly string keyNothing = "Label_None";
		private static readonly string keyLevel = "Label_MenuCommon_Lv";

		/// <summary>
		/// Caption length at which the summary is cut and the detail button is shown; e.g. a
		/// 50-character caption becomes its first 44 characters plus "…".
		/// </summary>
		private static readonly int shortSkillSummaryLength = 44;

		// パーティ確認ウィンドウのオープン.
		public void Open(IBattleLobbyUserData UserData)
		{
			userData = UserData;

			PopupOpen();

			ResetMasterData();

			StartCoroutine(LoadingRoutine());

			foreach (var character in refCharacters)
			{
				// Badges are hidden on every open, before any master data has arrived.
				character.refSkillBatch.SetActive(false);
			}
		}

		// ウインドウの閉じる
		public void Close()
		{
			PopupClose();
		}

		public void OnClickClose()
		{
			Close();
		}

		// 終了したら飛んでくるので終了パラメータを初期化.
		public override void OnEnd()
		{
			base.OnEnd();

			ResetParameter();
		}

		public override void OnBackButtonPressed()
		{
			OnClickClose();
		}

		public void OnDetailOpen()
		{
			// Passes the leader data gathered by LoadingRoutine; each value is null if no leader
			// skill entry or skill was found.
			UISpecialSkillWindow.Instance.Open(leaderSkill, leaderCharacterSkill, 0, leaderSpecialSkill, false);
		}

		// 終了パラメータの初期化.
		private void ResetParameter()
		{
			unitList = null;
			characterSkillList = null;
			skillList = null;

			leaderCharacterSkill = null;
			leaderSkill = null;
			leaderSpecialSkill = null;
		}

		// マスタデータリスト待ち.
		private IEnumerator LoadingRoutine()
		{
			// パーティのフォームIDリストを作成.
			List<string> idList = new List<string>();
			// パーティキャラクターをループ.
			foreach (var ud in userData.Party)
			{
				// キャラクターのフォームIDを取得.
				var formId = ud.CharacterFormId;

				// Ids are sent as strings, and the same list is reused for the character skill
				// request.
				idList.Add(formId.ToString());
			}

			wait = true;

			// キャラクターフォームIDリストを渡して、マスタデータをリクエスト.
			RequestCharacterFormList(idList.ToArray());

			while (wait)
			{
				yield return 0;
			}

			// Re-armed before each request; otherwise the flag left false by the previous callback
			// would end the loop below at once.
			wait = true;

			RequestCharacterSkillList(idList.ToArray());

			while (wait)
			{
				yield return 0;
			}

			// リーダーのスキルを取得.
			var leader = userData.Party.Find(a => a.Position == userData.Leader);
			// Falls back to 0 when no party member sits at the leader position.
			long leaderFormId = leader == null ? 0 : leader.CharacterFormId;

			// Only the leader's entry with LeaderSkillFlg set to 1 counts as its leader skill.
			leaderCharacterSkill = characterSkillList == null ? null : characterSkillList.Find(a => a.CharacterFormId == leaderFormId && a.LeaderSkillFlg == 1);

			List<string> skillIdList = new List<string>();

			if (leaderCharacterSkill != null)
			{
				skillIdList.Add(leaderCharacterSkill.SkillId.ToString());
				skillIdList.Add(leaderCharacterSkill.SpecialSkillId.ToString());
			}

			// The skill request is made even with an empty id list, and the coroutine still waits
			// for its callback.
			wait = true;

			RequestSkillList(skillIdList.ToArray());

			while (wait)
			{
				yield return 0;
			}

			if (leaderCharacterSkill != null && skillList != null)
			{
				// The request held at most two ids, so the entry that is not the special skill is
				// taken as the leader skill.
				leaderSkill = skillList.Find(a => a.Id != leaderCharacterSkill.SpecialSkillId);
				leaderSpecialSkill = skillList.Find(a => a.Id == leaderCharacterSkill.SpecialSkillId);
			}

			// UI作成を行う.
			UpdateList();
		}

		// リスト構築.
		private void UpdateList()
		{
			foreach (var ud in userData.Party)
			{
				UpdateCharacterInfo(ud, userData.Leader);
			}

			refHp.text = userData.Hp.ToString();
			refAttack.text = userData.TotalAttack.ToString();
			refDefense.text = userData.TotalDefense.ToString();

			if (leaderSkill != null)
			{
				refLeaderAbilityCaption.text = leaderSkill.Name;
				refLeaderAbilitySummary.text = leaderSkill.Caption;

				// At 44 characters or more the detail button appears and the label is shortened;
				// shorter captions show in full.
				if (leaderSkill.Caption.Length >= shortSkillSummaryLength)
				{
					refDetailOpenButton.gameObject.SetActive(true);
					AdjustShortSummary(refLeaderAbilitySummary);
				}
				else
				{
					refDetailOpenButton.gameObject.SetActive(false);
				}

				refSpecialSkillBatch.SetData(leaderCharacterSkill);
			}
			else
			{
				refLeaderAbilityCaption.text = Localization.Get(keyNothing);
				refLeaderAbilitySummary.text = Localization.Get(keyNothing);
				refDetailOpenButton.gameObject.SetActive(false);
				refSpecialSkillBatch.SetActive(false);
			}
		}

		// プレイヤー情報.
		private void UpdateCharacterInfo(IBattleLobbyCharacterFormData CharacterData, int LeaderPosition)
		{
			// Positions are 1-based; a member whose position is past the last slot gets no
			// widgets.
			if (CharacterData.Position > refCharacters.Length)
			{
				return;
			}

			// パーティリスト順と紐付いているので, 対象キャラ情報を取得.
			CharacterInfo target = refCharacters[CharacterData.Position - 1];

			// キャラクターフォームを探す.
			ParsedCharacterForm form = unitList.Find(a => a.Id == CharacterData.CharacterFormId);

			// キャラクターフォームIDが一緒のスキルリストを探す.
			var skillList = characterSkillList.FindAll(a => a.CharacterFormId == CharacterData.CharacterFormId);

			// イメージロード.
			TextureLoader.SetLoadingIcon(target.refThumbnail, CharacterIllust.CharaThumbnail);
			TextureLoader.LoadAsset(form.IconImageId, target.refThumbnail, CharacterIllust.CharaThumbnail, null);

			target.refLevel.text = Localization.Format(keyLevel, CharacterData.Level);

			// Only the slot whose position equals userData.Leader shows the leader icon.
			target.refLeaderIcon.gameObject.SetActive(CharacterData.Position == LeaderPosition);

			target.refSkillBatch.SetData(skillList);
		}

		// マスタデータをリセット.
		private void ResetMasterData()
		{
			unitList = null;
			characterSkillList = null;
			skillList = null;
		}

		// 短い概要欄.
		private void AdjustShortSummary(UILabel Summary)
		{
			// Labels shorter than the limit keep their text unchanged.
			if (Summary.text.Length < shortSkillSummaryLength)
			{
				return;
			}

			Summary.text = Summary.text.Substring(0, shortSkillSummaryLength) + "…";
		}

		#region interface
		// キャラクターフォームリストのマスタデータを受け取る.
		public void OnGetParsedCharacterFormList(List<ParsedCharacterForm> list)
		{
			unitList = list;
			// Clearing the flag lets LoadingRoutine move on to its next step in a later frame.
			wait = false;
		}

		public void OnGetParsedCharacterSkillList(List<ParsedCharacterSkill> list)
		{
			characterSkillList = list;
			wait = false;
		}

		public void OnGetParsedSkillList(List<ParsedSkill> list)
		{
			skillList = list;
			wait = false;
		}
		#endregion interface
	}
}
