/*
 * Shows the player rank-up popup on the clear result screen. TryOpenPlayerRankUpPopup sets up
 * references and a finish callback that advances the result container, then starts a coroutine. If
 * the base and current ranks from the experience row match, the coroutine finishes at once.
 * Otherwise it requests the rank master for ranks 0 through the current rank and waits for
 * OnGetParsedRankExpList to deliver it. It then computes stamina and friend limits for both ranks
 * and opens the popup, which calls the finish callback when it closes.
 */
using Model.Master;
using Network;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// クリア結果画面のプレイヤーランクのエントリクラス
	/// </summary>
	public class UiPlayerRankUpViewEntry : MonoBehaviour, IGetParsedRankExpListListener
	{
		/// <summary>
		/// ランク上昇情報
		/// </summary>
		private class PlayerRankInfo
		{
			public long Rank;		//!< 表示用ランク
			public long StaminaMax;	//!< ランク反映後のスタミナ上限値
			public long FriendNumMax;//!< ランク反映後のフレンド上限
		};

		/// <summary>
		/// These are valid only after the flow has added the base entry and then the current entry,
		/// in that order.
		/// </summary>
		private PlayerRankInfo baseRankInfo => listRankInfo[0];
		private PlayerRankInfo nowRankInfo => listRankInfo[1];
		private long DefaultMaxWp => Tables.ConstantProperty.Instance.GetInt64("DEFAULT_MAX_WP");
		private long DefaultMaxFriendCount => Tables.ConstantProperty.Instance.GetInt64("DEFAULT_MAX_FRIEND_COUNT");

		[SerializeField]
		private UiBattleResultRewardExpEntry refResultExp;
		[SerializeField]
		private UiRankUpPopup refRankUpPopup;

		private List<PlayerRankInfo> listRankInfo = new List<PlayerRankInfo>();
		private Action onFinish;
		/// <summary>
		/// Despite its name, true means the master has arrived; the callback sets it, and
		/// LoadMaster waits for it.
		/// </summary>
		private bool isLoadingMaster = false;
		private List<ParsedRankExp> listRankExp;

		/// <summary>
		/// ランク上昇のポップアップを表示
		/// </summary>
		/// <param name="ResultContainer"></param>
		public void TryOpenPlayerRankUpPopup(ResultPhaseUiContainer ResultContainer)
		{
			// Created by code, the entry shows the container's experience row and makes its popup.
			if (refResultExp == null)
			{
				refResultExp = ResultContainer.GetComponentInChildren<UiBattleResultRewardExpEntry>();
			}
			ChildObjects.FindOrCreate(this, ref refRankUpPopup, "RankUpPopup");

			// Used on both paths: called directly when the rank is unchanged, or handed to the
			// popup to call when it closes.
			onFinish = () => ResultContainer.NextStepForcively();

			StartCoroutine(TryOpenPlayerRankUpPopupFlow());
		}

		/// <summary>
		/// ランク上昇の判定～表示の流れ
		/// </summary>
		/// <returns></returns>
		private IEnumerator TryOpenPlayerRankUpPopupFlow()
		{
			long baseRank = refResultExp.BaseRank;
			long nowRank = refResultExp.NowRank;

			// ランクが変動していない
			if (baseRank == nowRank)
			{
				onFinish();
				yield break;
			}

			// プレイヤーマスターに存在するランク一覧を取得
			yield return StartCoroutine(LoadMaster());

			// ランク上昇情報作成
			listRankInfo.Add(CreateRankInfo(baseRank));
			listRankInfo.Add(CreateRankInfo(nowRank));

			// ポップアップにパラメーターセット
			refRankUpPopup.SetParameterUpMessage(UiRankUpPopup.RankInfoType.Rank, baseRankInfo.Rank, nowRankInfo.Rank);
			refRankUpPopup.SetParameterUpMessage(UiRankUpPopup.RankInfoType.StaminaMax, baseRankInfo.StaminaMax, nowRankInfo.StaminaMax);
			refRankUpPopup.SetParameterUpMessage(UiRankUpPopup.RankInfoType.FriendNumMax, baseRankInfo.FriendNumMax, nowRankInfo.FriendNumMax);
			refRankUpPopup.Open(onFinish);
		}

		/// <summary>
		/// ランク上昇情報を作成
		/// </summary>
		/// <param name="Rank">起点ランク</param>
		/// <returns></returns>
		private PlayerRankInfo CreateRankInfo(long Rank)
		{
			PlayerRankInfo info = new PlayerRankInfo();
			info.Rank = Rank;
			info.StaminaMax = CalcRankStamina(Rank);
			info.FriendNumMax = CalcRankFriendNumMax(Rank);
			return info;
		}

		/// <summary>
		/// スタミナ上限を計算
		/// </summary>
		/// <param name="Rank">起点ランク</param>
		/// <returns>スタミナ上限</returns>
		private long CalcRankStamina(long Rank)
		{
			// 基準値を初期値として設定
			long maxWp = DefaultMaxWp;

			// The result is the default plus the Wp of every master entry at or below the rank.
			// For example, with a default of 50 and entries rank 1 Wp 2 and rank 2 Wp 3, rank 2
			// gives 55 and rank 1 gives 52.
			foreach (ParsedRankExp rankExp in listRankExp)
			{
				if (rankExp.Rank > Rank) { continue;}

				// 計算対象ランク以下のランク情報を探索し足し合わせる
				maxWp += rankExp.Wp;
			}

			return maxWp;
		}

		/// <summary>
		/// フレンド上限を計算
		/// </summary>
		/// <param name="Rank">起点ランク</param>
		/// <returns>フレンド上限</returns>
		private long CalcRankFriendNumMax(long Rank)
		{
			// 基準値を初期値として設定
			long maxFriend = DefaultMaxFriendCount;

			// Same accumulation as CalcRankStamina, using FriendCount instead of Wp.
			foreach (ParsedRankExp rankExp in listRankExp)
			{
				if (rankExp.Rank > Rank) { continue; }

				// 計算対象ランク以下のランク情報を探索し足し合わせる
				maxFriend += rankExp.FriendCount;
			}

			return maxFriend;
		}

		/// <summary>
		/// マスター取得
		/// </summary>
		/// <returns></returns>
		private IEnumerator LoadMaster()
		{
			List<string> ids = new List<string>();
			// Builds ids from "0" up to the current rank inclusive, so every rank the sums need is
			// requested; current rank 3 gives "0", "1", "2" and "3".
			for (long i = 0; i < (refResultExp.NowRank + 1); ++i)
			{
				ids.Add(i.ToString());
			}

			// Cleared before the request so that a flag left from an earlier load cannot skip the
			// wait.
			isLoadingMaster = false;
			RequestHelper.GetParsedRankExpList(this, ids);
			// Polls once per frame until the callback arrives.
			while (!isLoadingMaster) { yield return null; }
		}

		/// <summary>
		/// マスターデータ取得結果通知
		/// </summary>
		/// <param name="list"></param>
		public void OnGetParsedRankExpList(List<ParsedRankExp> list)
		{
			listRankExp = list;
			isLoadingMaster = true;
		}
	}
}
