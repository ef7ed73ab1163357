/*
 * A header status bar that shows the player's name, rank, premium currency, gold, WP stamina,
 * energy (DP), the recovery timers and a rank EXP gauge, all read from the gv singleton's user
 * data. Start asks the server for the EXP rows of the current and next rank, and Update refreshes
 * every display each frame. The EXP gauge stays hidden until OnGetRankExpList stores the rank
 * thresholds; from then on updateViews also refreshes the gauge. The rank button opens
 * rankExpWindow with the remaining EXP and the gauge's fill ratio, and only once the gauge is
 * showing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Next
{
	public class UIStatus : UniqueComponent<UIStatus>, Network.IGetRankExpListListener
	{
		[SerializeField]
		private UILabel PlayerName;
		[SerializeField]
		private UILabel Gold;
		[SerializeField]
		private UISpriteNumber Rank;

		// system
		[SerializeField]
		private UILabel level;
		// gauge
		[SerializeField]
		private UILabel maseki; // 魔石
		[SerializeField]
		private UILabel stamina; // WP
		[SerializeField]
		private UISprite expGauge;
		[SerializeField]
		private UISprite staminaGauge;
		/// <summary>
		/// One sprite per energy point: sprite i is shown while i is below the current energy.
		/// </summary>
		[SerializeField]
		private UISprite[] energyGauge;

		// 超過分表示
		[SerializeField]
		private UILabel energyOverCountLabel;
		/// <summary>
		/// This sprite is shown with energyOverCountLabel only while gv reports DP above its
		/// maximum.
		/// </summary>
		[SerializeField]
		private UnityEngine.GameObject energyOverCountSprite;

		[SerializeField]
		private UnityEngine.GameObject energyFullPowerMask;

		// 次回復までの時間
		[SerializeField]
		private UILabel staminaTime;
		[SerializeField]
		private UILabel enargyTime;

		[SerializeField]
		private UIRankExpWindow rankExpWindow;

		/// <summary>
		/// Recovery intervals for WP and DP, passed to gv to work out the current value and the
		/// time left until the next point.
		/// </summary>
		private TimeSpan wpIntervalTime;
		private TimeSpan dpIntervalTime;

		/// <summary>
		/// 現在のEXP
		/// </summary>
		/// <value>The exp.</value>
		long exp = 0L;

		/// <summary>
		/// 次のランクまでに必要なEXP
		/// </summary>
		/// <value>The next exp.</value>
		long nextExp = 0L;

		/// <summary>
		/// 現在のランクまでの累積Exp
		/// </summary>
		long currentExp = 0L;

		/// <summary>
		/// 現在のランクまでの必要EXP総数
		/// </summary>
		/// <value>The current rank exp.</value>
		long currentRankTotalExp = 0L;

		/// <summary>
		/// 次のランクの合計EXP
		/// </summary>
		/// <value>The next rank exp.</value>
		long nextRankTotalExp = 0L;
		#region Unity-Event
		protected override void initialize()
		{
		}
	
		private void Start()
		{
			// Requests the rows for the current rank and the next one, e.g. "5" and "6" for rank
			// 5. At maximum rank only one row comes back, and OnGetRankExpList handles that case.
			Model.User.Parameter param = UniqueComponent<gv>.Instance.UserData.ParameterList[0];

			Network.RequestHelper.GetRankExpListByRank(
				this,
				new System.Collections.Generic.List<string>() { param.Rank.ToString(), (param.Rank + 1).ToString() }
			);
			// 最初は非表示
			expGauge.gameObject.SetActive(false);

			// The gauge is hidden at this point, so this first refresh skips UpdateExpGauge.
			updateViews();

			PlayerName.text = UniqueComponent<gv>.Instance.UserData.Name;
			Rank.Number = UniqueComponent<gv>.Instance.UserData.ParameterList[0].Rank;

			// TimeSpan(hours, minutes, seconds), so the constant is read as minutes; a value of 5
			// gives a 5-minute interval.
			wpIntervalTime = new TimeSpan(0, (int)Tables.ConstantProperty.Instance.GetInt64("WP_RECOVER_TIME"), 0);
			dpIntervalTime = new TimeSpan(0, (int)Tables.ConstantProperty.Instance.GetInt64("DP_RECOVER_TIME"), 0);
		}

		/// <summary>
		/// Refreshing every frame makes changes to gv's values appear without any notification from
		/// gv.
		/// </summary>
		private void Update()
		{
			updateViews();
		}
		#endregion

		[Obsolete("SetTownHeaderLineは使われていません")]
		public static void SetTownHeaderLine()
		{
		
		}
		[Obsolete("SetHomeHeaderLineは使われていません")]
		public static void SetHomeHeaderLine()
		{
		}
		[Obsolete("SetTownHeaderLineは使われていません")]
		public void SetHeaderLine(string spriteName)
		{
		}

		#region Public-Function
		[Obsolete("SetTownIdは使われていません")]
		public void SetTownId(string townId)
		{
		}

		// エナジーフルパワー表示を変更
		public void SetEnargyFullPowerMode(bool isActive)
		{
			if (this.energyFullPowerMask != null)
			{
				this.energyFullPowerMask.SetActive(isActive);
			}
		}
		#endregion

		#region Private-Function
		/// <summary>
		/// 各パラメータ取得・表示を更新
		/// </summary>
		private void updateViews()
		{
			// 魔石
			maseki.text = UniqueComponent<gv>.Instance.UserData.Currency.ToString();

			if (expGauge.gameObject.activeSelf)
			{
				UpdateExpGauge();
			}
			// ゴールド
			Gold.text = UniqueComponent<gv>.Instance.UserData.Gold.ToString();

			// WP
			long currentWp = UniqueComponent<gv>.Instance.CurrentWp(wpIntervalTime);
			// エナジー
			long currentEnargy = UniqueComponent<gv>.Instance.CurrentDp(dpIntervalTime);

			var nextStaminaTime = UniqueComponent<gv>.Instance.wpNextRecoveryTime(wpIntervalTime);
			var nextEnargyTime = UniqueComponent<gv>.Instance.dpNextRecoveryTime(dpIntervalTime);

			string staminaTimeStr;
			string enargyTimeStr;
			// Adding the span to DateTime zero lets it be formatted as minutes:seconds, e.g. 4 min
			// 5 s gives "4:05".
			staminaTimeStr = new DateTime(0).Add(nextStaminaTime).ToString("m:ss");
			enargyTimeStr = new DateTime(0).Add(nextEnargyTime).ToString("m:ss");
			if (this.staminaTime != null)
			{
				this.staminaTime.text = string.Format(Localization.Get("Label_Recover_Time"), staminaTimeStr);
				// The timer is hidden when no time remains until the next recovery.
				this.staminaTime.gameObject.SetActive(nextStaminaTime != new TimeSpan(0));
			}
			if (this.enargyTime != null)
			{
				this.enargyTime.text = string.Format(Localization.Get("Label_Recover_Time"), enargyTimeStr);
				this.enargyTime.gameObject.SetActive(nextEnargyTime != new TimeSpan(0));
			}

			if (stamina != null)
				stamina.text = string.Format(MenuHelper.GetStaminaFormat(), currentWp, UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxWp);
			if (staminaGauge != null)
				staminaGauge.fillAmount = (float)currentWp / UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxWp;

			if (energyGauge != null)
			{
				for (int i = 0; i < energyGauge.Length; i++)
				{
					// With current energy 3 and five sprites, sprites 0 to 2 are shown and 3 and 4
					// are hidden.
					if (i < currentEnargy)
					{
						energyGauge[i].gameObject.SetActive(true);
					}
					else
					{
						energyGauge[i].gameObject.SetActive(false);
					}
				}
			}
			if (this.energyOverCountLabel != null && this.energyOverCountSprite != null)
			{
				if (UniqueComponent<gv>.Instance.IsOverFlowMaxDp())
				{
					energyOverCountSprite.SetActive(true);
					// The excess over the maximum, e.g. 7 energy with MaxDp 5 shows "+2".
					energyOverCountLabel.text = "+" + (currentEnargy - UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxDp);
				}
				else
				{
					energyOverCountSprite.SetActive(false);
					energyOverCountLabel.text = string.Empty;
				}
			}
		}

		/// <summary>
		/// ExpGuageの更新
		/// </summary>
		private void UpdateExpGauge()
		{
			// ゲージ部分を加味したEXP
			currentExp = UniqueComponent<gv>.Instance.UserData.ParameterList[0].Exp - currentRankTotalExp;
			// 最大ランクの場合か次のランクまで必要なEXP
			nextExp = nextRankTotalExp - currentRankTotalExp;

			// Worked example: Exp 1500 with thresholds 1000 and 2000 gives currentExp 500 and
			// nextExp 1000, so the fill is 0.5. At maximum rank both thresholds are equal, so
			// nextExp is 0 and any non-negative currentExp lands here with a full gauge.
			if (currentExp >= nextExp)
			{
				// 次ランクまでの値になったら打ち止め
				exp = nextExp;
				expGauge.fillAmount = 1;
			}
			else if (currentExp <= 0L)
			{
				// 値が無ければ打ち止め
				exp = 0L;
				expGauge.fillAmount = 0;
			}
			else
			{
				exp = (long)Mathf.Lerp(exp, UniqueComponent<gv>.Instance.UserData.ParameterList[0].Exp, 0.8f);
				expGauge.fillAmount = (float)currentExp / nextExp;
			}
		}
		#endregion
		#region RequestCallback

		public void OnGetRankExpList(List<Model.Master.RankExp> list)
		{
			exp = 0;

			// Each row's total EXP is sorted by the user's EXP: a total above it becomes the
			// next-rank threshold, and any other total becomes the current one. For Exp 1500 with
			// totals 1000 and 2000, current is 1000 and next is 2000. A single row means maximum
			// rank, and both thresholds take its value.
			if (list.Count >= 2)
			{
				Model.User.Parameter userParam = UniqueComponent<gv>.Instance.UserData.ParameterList[0];
				foreach (var item in list)
				{
					var totalExp = long.Parse(item.TotalExp);

					if (userParam.Exp < totalExp)
					{
						nextRankTotalExp = totalExp;
					}
					else
					{
						currentRankTotalExp = totalExp;
					}
				}
			}
			else
			{
				// 最大ランクである
				currentRankTotalExp = nextRankTotalExp = long.Parse(list[0].TotalExp);
			}

			// Showing the gauge makes updateViews refresh it from now on; the immediate call fills
			// it without waiting a frame.
			expGauge.gameObject.SetActive(true);

			UpdateExpGauge();
		}

		#endregion

		public void onClick_RankButton()
		{
			if (this.expGauge.gameObject.activeSelf)
			{
				// The result is clamped so it never drops below zero when currentExp already
				// reaches nextExp.
				var requiredExp = Math.Max(this.nextExp - this.currentExp, 0);
				rankExpWindow.Open(requiredExp, this.expGauge.fillAmount);
			}
		}

		private bool isTown()
		{
			return Application.loadedLevelName == "Home";
		}

		public static bool IsOpenExpWindow()
		{
			// Returns false when there is no instance or no window assigned, instead of
			// dereferencing them.
			return UniqueComponent<UIStatus>.Instance != null && UniqueComponent<UIStatus>.Instance.rankExpWindow != null && UniqueComponent<UIStatus>.Instance.rankExpWindow.IsOpen();
		}
	}
}
