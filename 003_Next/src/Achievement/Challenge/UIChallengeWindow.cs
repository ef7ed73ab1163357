/*
 * Drives a three-level challenge popup in which each level of the achievement-group list (index 0
 * to 2 for Lv1 to Lv3) has a progress marker, a reward panel and a block of achievement rows.
 * `Setup` must run before `Open`, because the nested `Progress`, `Reward` and `ContentList` parts
 * reach back into the window through the reference it hands them. `Open` and a completed reward
 * claim both run the same refresh chain: progress first, which computes `currentLv`, then the
 * reward panels and the content list, both of which read that value. Reward master data, item
 * details and achievement master data arrive through asynchronous `RequestHelper` listeners, and
 * each listener checks that the window is still open before it touches the UI.
 */
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Bellero.Yatagarasu;
using UnityEngine;

namespace Next.Achievement.Challenge
{
	/// <summary>
	/// チャレンジ ポップアップウィンドウ
	/// </summary>
	public class UIChallengeWindow : UIPopupBase
	{
		/// <summary>
		/// Number of levels the window shows. Every list passed in must hold at least this many
		/// groups, and the level switches below hard-code exactly 1, 2 and 3.
		/// </summary>
		private const int MaxLv = 3;

		[SerializeField]
		private UIChallengeRewardGot	rewardGot;
		[SerializeField]
		private Progress				progress;
		[SerializeField]
		private Reward					rewardLv1;
		[SerializeField]
		private Reward					rewardLv2;
		[SerializeField]
		private Reward					rewardLv3;
		[SerializeField]
		private ContentList				contentList;

		/// <summary>
		/// Iterates the three reward panels in level order. It is used to re-show their item areas
		/// when cached reward data is reused.
		/// </summary>
		private IEnumerable<Reward> rewards { get { yield return rewardLv1; yield return rewardLv2; yield return rewardLv3; } }
		/// <summary>
		/// Maps a level number from 1 to 3 to its reward panel. Any other value throws, so callers
		/// must pass an in-range level.
		/// </summary>
		private Reward GetReward(long TargetLv)
		{
			switch(TargetLv)
			{
				case 1:		return rewardLv1;
				case 2:		return rewardLv2;
				case 3:		return rewardLv3;
				default:	throw new ArgumentOutOfRangeException("TargetLv", TargetLv, "out of range");
			}
		}

		/// <summary>
		/// Implemented by every nested part so that `Setup` can give each one a back-reference to
		/// the owning window.
		/// </summary>
		private interface IBase
		{
			void SetSelf(UIChallengeWindow Self);
		}

		/// <summary>
		/// Callback the caller supplies to `Open`. `CallUpdateAchievementGroup` invokes it after a
		/// reward claim with the group list from the server response.
		/// </summary>
		public delegate void UpdateAchievementGroup(List<Model.AchievementGroup> AchievementGroup);
		/// <summary>
		/// Current group list, where index 0 is Lv1. It is replaced or patched in place after a
		/// reward claim.
		/// </summary>
		private List<Model.AchievementGroup>												achievementGroup					= null;
		/// <summary>
		/// Reward master records keyed by level (1 to 3). They are cleared and refilled whenever
		/// the set of group ids changes.
		/// </summary>
		private Dictionary<long, Model.Master.ParsedAchievementGroupReward>					achievementGroupRewardAtLv			= null;
		/// <summary>
		/// Reward master records keyed by achievement-group id. Its keys decide whether the reward
		/// data must be requested again.
		/// </summary>
		private Dictionary<long, Model.Master.ParsedAchievementGroupReward>					achievementGroupReward				= null;
		/// <summary>
		/// Optional caller callback. It may be null, and it is checked before each call.
		/// </summary>
		private UpdateAchievementGroup														updateAchievementGroup				= null;

		/// <summary>
		/// All five parts that need the back-reference. A newly added part must be listed here, or
		/// its `self` stays null.
		/// </summary>
		private IEnumerable<IBase> parts { get { yield return progress; yield return rewardLv1; yield return rewardLv2; yield return rewardLv3; yield return contentList; } }
		
		/// <summary>
		/// setup
		/// </summary>
		public override void Setup()
		{
			// Must run before `Open`. `Reward.SetDisplay` reads `self.progress`, so a part without
			// a back-reference fails on first display.
			foreach(var part in parts)
			{
				part.SetSelf(this);
			}
		}
		/// <summary>
		/// 開く
		/// </summary>
		public void Open(List<Model.AchievementGroup> AchievementGroup, UpdateAchievementGroup UpdateAchievementGroup)
		{
			// Needs at least three groups. Any extra groups are ignored here, although their ids
			// are still sent in the reward request.
			if(AchievementGroup.Count < MaxLv)	{
				throw new ArgumentException(AchievementGroup.Count + " >= " + MaxLv, "AchievementGroup");
			}

			this.achievementGroup = AchievementGroup;
			this.updateAchievementGroup = UpdateAchievementGroup;

			// Calls the base open directly, because this class's own `PopupOpen` override throws
			// to force callers through `Open`.
			base.PopupOpen();

			// Progress must be set first: it computes `progress.currentLv`, which the reward
			// panels and the list focus below depend on.
			SetProgressDisplay(AchievementGroup, true);
			SetRewprdDisplay(AchievementGroup);
			{
				var targetLv = this.progress.currentLv;
				// A `currentLv` of 0 means every level's reward has been taken, so the view falls
				// back to Lv3.
				if(targetLv < 1) {
					targetLv = 3;
				}
				SetContentListDisplay(AchievementGroup, targetLv);
				SwitchReward(targetLv);
			}
		}
		/// <summary>
		/// 閉じる
		/// </summary>
		public void Close()
		{
			base.PopupClose();
		}

		/// <summary>
		/// ポップウィンドウのオープン　※使用不可
		/// </summary>
		public override void PopupOpen()
		{
			// Blocked so the window cannot be opened without its data. Use `Open`, which calls the
			// base implementation.
			throw new NotSupportedException("With UIChallengeWindow.Open()");
		}
		/// <summary>
		/// ポップウィンドウのクローズ　※使用不可
		/// </summary>
		public override void PopupClose()
		{
			// Blocked for symmetry with `PopupOpen`. Use `Close`.
			throw new NotSupportedException("With UIChallengeWindow.Close()");
		}

		/// <summary>
		/// 報酬内容を切り替える
		/// </summary>
		private void SwitchReward(int TargetLv)
		{
			// Shows only the chosen level's reward panel. Levels outside 1 to 3 throw.
			switch(TargetLv)
			{
				case 1:
				{
					rewardLv1.SetActive(true);
					rewardLv2.SetActive(false);
					rewardLv3.SetActive(false);
				}
				break;
				case 2:
				{
					rewardLv1.SetActive(false);
					rewardLv2.SetActive(true);
					rewardLv3.SetActive(false);
				}
				break;
				case 3:
				{
					rewardLv1.SetActive(false);
					rewardLv2.SetActive(false);
					rewardLv3.SetActive(true);
				}
				break;
				default:
				{
					throw new ArgumentOutOfRangeException("TargetLv", TargetLv, "out of range");
				}
			}
		}

		/// <summary>
		/// ボタンが押された時の処理(クローズボタン)
		/// </summary>
		public void OnClick_Close()
		{
			Close();
		}
		/// <summary>
		/// ボタンが押された時の処理(実績画面に遷移)
		/// </summary>
		public void OnClick_ToAchievement()
		{
			// Moves to the achievement screen by route name without closing this popup first.
			Navigator.Navigate("Achievement");
		}
		/// <summary>
		/// ボタンが押された時の処理(報酬受け取りボタン)
		/// </summary>
		public void OnClick_Get(int TargetLv)
		{
			// Sends the claim for the chosen level. The first callback runs as soon as the server
			// succeeds; the second runs only after the player closes the reward-got popup.
			GetReward(TargetLv).RequestGet(
				(achievementGroupId, res)=>{
					// Marks the level as received at once, on both the progress marker and the
					// reward panel, before the full refresh that follows the popup.
					progress.SetRewardDisplay(TargetLv, true);
					GetReward(TargetLv).SetStateDisplay(true, true);
				},
				(achievementGroupId, res)=>{
					// 報酬を受け取った状態に更新＆content Of achievementGroup is changed
					if(res.AchievementGroup != null && res.AchievementGroup.Count >= MaxLv)	{
						// The server's list is used only if it still covers all three levels.
						// Otherwise the local group with the claimed id is marked as received
						// (`RewardFlg` set to 1).
						achievementGroup = res.AchievementGroup;
					}
					else	{
						// Falls back to patching the existing list in place, so the list object
						// the caller passed to `Open` is changed too.
						foreach(var a in achievementGroup)	{
							if(a.Id == achievementGroupId)	{
								a.RewardFlg = 1;
							}
						}
					}

					// Repeats the refresh chain from `Open`. `currentLv` now moves to the next
					// level whose reward has not been taken, or to 0 once all are taken.
					SetProgressDisplay(achievementGroup, true);
					SetRewprdDisplay(achievementGroup);
					{
						var targetLv = this.progress.currentLv;
						if(targetLv < 1) {
							targetLv = 3;
						}
						SetContentListDisplay(achievementGroup, targetLv);
						SwitchReward(targetLv);
					}

					// Passes the raw response list, which can be null or shorter than three, not
					// the patched local list.
					CallUpdateAchievementGroup(res.AchievementGroup);
				}
				);
		}
		/// <summary>
		/// ボタンが押された時の処理(タブ用のボタンを押したとき)
		/// </summary>
		public void OnClick_RewardSwitch(int TargetLv)
		{
			// Tab switch: shows that level's reward panel and disables the tab button for that
			// level. The content list and its scroll position are left unchanged.
			SwitchReward(TargetLv);
			progress.SwitchButton(TargetLv);
		}
		/// <summary>
		/// 進捗スライダーの値を変更したときに呼ばれる
		/// </summary>
		public void OnChange_ProgressSlider()
		{
			// Keeps the progress icon's height in step with the slider after every value change.
			progress.ChangeIconPos();
		}

		/// <summary>
		/// プログレス
		/// </summary>
		[Serializable]
		private class Progress : IBase
		{
			/// <summary>
			/// Inspector settings for one level on the progress bar.
			/// </summary>
			[Serializable]
			private class Params
			{
				/// <summary>
				/// Slider value at which this level counts as full. The bar ranges assume these
				/// values rise from Lv1 to Lv3.
				/// </summary>
				[SerializeField]
				public float	maxValue;
				[SerializeField]
				public UISprite	spriteForTreasureIcon;
				[SerializeField]
				public UISprite	spriteForEmptyIcon;
				[SerializeField]
				public UISprite	spriteForCompleteIcon;
				[SerializeField]
				private UIButton	button;

				/// <summary>
				/// Enables or disables the level's tab by toggling its 2D collider, so a disabled
				/// tab no longer takes clicks.
				/// </summary>
				public void SetEnabledButton(bool Value)
				{
					Collider2D col = button.GetComponent<Collider2D>();
					col.enabled = Value;
				}
			}

			/// <summary>
			/// One point of the icon-height curve. `factor` is a slider value and `positionY` is
			/// the icon's local y at that value.
			/// </summary>
			[Serializable]
			private class Key
			{
				[SerializeField]
				public float factor;
				[SerializeField]
				public float positionY;
			}

			/// <summary>
			/// Set by `SetSelf` for symmetry with the other parts.
			/// </summary>
			private UIChallengeWindow self = null;

			[SerializeField]
			private UISlider	sliderForProgress;
			[SerializeField]
			private UISprite	spriteForProgressIcon;
			/// <summary>
			/// Curve points, read in order. `ChangeIconPos` expects their `factor` values to rise
			/// from first to last.
			/// </summary>
			[SerializeField]
			private Key[]		YPositionCorrection;
			[SerializeField]
			private Params		lv1Params;
			[SerializeField]
			private Params		lv2Params;
			[SerializeField]
			private Params		lv3Params;

			/// <summary>
			/// The first level whose reward has not been taken (1 to 3), or 0 when all three have
			/// been taken. `SetDisplay` writes it, and the window and the reward panels read it.
			/// </summary>
			public int currentLv = 0;

			public void SetSelf(UIChallengeWindow Self)
			{
				this.self = Self;
			}
			private Params GetParams(int TargetLv)
			{
				switch(TargetLv)
				{
					case 1:		return lv1Params;
					case 2:		return lv2Params;
					case 3:		return lv3Params;
					default:	throw new ArgumentOutOfRangeException("TargetLv", TargetLv, "out of range");
				}
			}
			/// <summary>
			/// Enumerates the three levels' parameters in level order.
			/// </summary>
			private IEnumerable<Params> multipleParams { get { yield return lv1Params; yield return lv2Params; yield return lv3Params; } }
			/// <summary>
			/// Lv3's parameters, used to fill the slider completely once every reward has been
			/// taken.
			/// </summary>
			private Params maxLvParams { get { return lv3Params; } }

			/// <summary>
			/// ボタンのオンオフを切り替える
			/// </summary>
			public void SwitchButton(int TargetLv)
			{
				// Disables only the selected level's tab and enables the other two, so the current
				// tab cannot be pressed again.
				switch(TargetLv)
				{
					case 1:
					{
						// ボタンオフ
						lv1Params.SetEnabledButton(false);
						// ボタンオン
						lv2Params.SetEnabledButton(true);
						lv3Params.SetEnabledButton(true);
					}
					break;
					case 2:
					{
						// ボタンオフ
						lv2Params.SetEnabledButton(false);
						// ボタンオン
						lv1Params.SetEnabledButton(true);
						lv3Params.SetEnabledButton(true);
					}
					break;
					case 3:
					{
						// ボタンオフ
						lv3Params.SetEnabledButton(false);
						// ボタンオン
						lv1Params.SetEnabledButton(true);
						lv2Params.SetEnabledButton(true);
					}
					break;
					default:
					{
						throw new ArgumentOutOfRangeException("TargetLv", TargetLv, "out of range");
					}
				}
			}

			/// <summary>
			/// 進捗状況を表示する
			/// </summary>
			public void SetDisplay(List<Model.AchievementGroup> AchievementGroup, bool focus)
			{
				if(AchievementGroup.Count < MaxLv)	{
					throw new ArgumentException(AchievementGroup.Count + " >= " + MaxLv, "AchievementGroup");
				}

				// 現在のLv設定
				currentLv = 0;
				// Finds the first group whose `RewardFlg` is 0. For example, flags 1, 0, 0 give
				// `currentLv` 2, and flags 1, 1, 1 leave it at 0.
				for(int targetLv = 1; targetLv <= MaxLv; ++targetLv)
				{
					var ag = AchievementGroup[targetLv-1];
					var lv = targetLv;
					if(ag.RewardFlg == 0)
					{
						currentLv = lv;
						break;
					}
				}

				for(int targetLv = 1; targetLv <= MaxLv; ++targetLv)
				{
					var ag = AchievementGroup[targetLv-1];
					var lv = targetLv;
					var param = GetParams(lv);
					// A level counts as "front" when it is at or below `currentLv`, or when every
					// reward has been taken. Levels past the current one stay in their unreached
					// look.
					var isFront = currentLv < 1 || currentLv >= lv;

					// Lv達成演出
					if(ag.ClearFlg != 0 && isFront != false)	{
						param.spriteForCompleteIcon.gameObject.SetActive(true);
					}
					else	{
						param.spriteForCompleteIcon.gameObject.SetActive(false);
					}
					// 報酬状態表示
					SetRewardDisplay(param, ag.RewardFlg == 0 ? false:isFront);
				}
				// Every reward has been taken, so the bar is drawn full at Lv3's maximum.
				if(currentLv <= 0) {
					// 全ての報酬を受け取り済み
					if(focus)	{
						// Lv3を選択
						SwitchButton(3);
					}
					sliderForProgress.value = maxLvParams.maxValue;
				}
				else {
					if(focus)	{
						// 現在のLvを選択
						SwitchButton(currentLv);
					}
					// 進捗バールールを適用
					var minValue = currentLv <= 1 ? 0f:GetParams(currentLv-1).maxValue;
					// The bar spans from the previous level's maximum to this level's maximum. For
					// example, with maxima 0.3 and 0.6, `currentLv` 2 uses the range 0.3 to 0.6.
					var maxValue = GetParams(currentLv).maxValue;
					var achievement = AchievementGroup[currentLv-1].Achievement;
					// クリア達成した回数を求める
					var clearCount = 0;
					// Counts the cleared achievements in the current level's group.
					foreach(var a in achievement)
					{
						if(a.ClearFlg != 0)
						{
							clearCount++;
						}
					}
					// 達成率求める
					var factor = achievement.Count <= 0 ? 1:(float)clearCount / (float)achievement.Count;
					// The fraction of cleared achievements picks the point inside the range. Three
					// of four cleared gives 0.75, and a lerp from 0.3 to 0.6 gives 0.525. A group
					// with no achievements counts as 1, which is the full range.
					sliderForProgress.value = Mathf.Lerp(minValue, maxValue, factor);
				}
			}
			/// <summary>
			/// A true flag shows the empty (opened) icon, and a false flag shows the treasure icon.
			/// </summary>
			private void SetRewardDisplay(Params Param, bool RewardFlg)
			{
				if(RewardFlg) {
					Param.spriteForEmptyIcon.gameObject.SetActive(true);
					Param.spriteForTreasureIcon.gameObject.SetActive(false);
				}
				else {
					Param.spriteForEmptyIcon.gameObject.SetActive(false);
					Param.spriteForTreasureIcon.gameObject.SetActive(true);
				}
			}
			/// <summary>
			/// Public overload by level, used right after a successful claim. Levels outside 1 to 3
			/// throw.
			/// </summary>
			public void SetRewardDisplay(int Lv, bool RewardFlg)
			{
				var param = GetParams(Lv);
				SetRewardDisplay(param, RewardFlg);
			}

			/// <summary>
			/// アイコンの位置補正
			/// </summary>
			public void ChangeIconPos()
			{
				// Does nothing with no curve points. With one point it uses that height. With more
				// it clamps to the end points or interpolates between them, and only the y of the
				// local position changes.
				if(YPositionCorrection != null && YPositionCorrection.Length > 0) {
					var pos = spriteForProgressIcon.transform.localPosition;
					if(YPositionCorrection.Length > 1) {
						var value = sliderForProgress.value;
						if(value <= YPositionCorrection[0].factor) {
							pos.y = YPositionCorrection[0].positionY;
						}
						else {
							var last = YPositionCorrection.Length-1;
							if(value >= YPositionCorrection[last].factor) {
								pos.y = YPositionCorrection[last].positionY;
							}
							else {
								// Finds the first point at or above the slider value and
								// interpolates linearly from the point before it. With points (0,
								// 10), (0.5, 20), (1, 0) and a value of 0.25, t is 0.5 and y is
								// 15.
								for(var i = 1; i < YPositionCorrection.Length; ++i) {
									var prev = YPositionCorrection[i-1];
									var next = YPositionCorrection[i];
									if(next.factor >= value) {
										pos.y = Mathf.Lerp(prev.positionY, next.positionY, (value-prev.factor)/(next.factor-prev.factor));
										break;
									}
								}
							}
						}
					}
					else {
						pos.y = YPositionCorrection[0].positionY;
					}
					spriteForProgressIcon.transform.localPosition = pos;
				}
			}
		}
		/// <summary>
		/// 報酬
		/// </summary>
		[Serializable]
		private class Reward : IBase
		{
			/// <summary>
			/// One level's reward panel. It shows the reward's thumbnail and name, the claim button
			/// and the received state, and it sends the claim request.
			/// </summary>
			private UIChallengeWindow self = null;

			[SerializeField]
			private GameObject							root					= null;
			[SerializeField]
			private GameObject							itemRoot				= null;
			[SerializeField]
			public UIThumbnailWithSpecialSkillIcon		thumbnail				= null;
			[SerializeField]
			private UILabel								labelForItemName		= null;
			[SerializeField]
			private UISprite							spriteForCompleteIcon	= null;
			[SerializeField]
			private UISprite							spriteForReceipt		= null;
			[SerializeField]
			private UISprite							spriteForFilter			= null;
			[SerializeField]
			private UIButton							buttonForGet			= null;
			[SerializeField]
			private UISprite							spriteForBadge			= null;

			/// <summary>
			/// Set by `SetDisplay`. `RequestGet` sends its id, so `SetDisplay` must run before a
			/// claim.
			/// </summary>
			private Model.AchievementGroup				achievementGroup		= null;
			private long                                lv                      = 0l;
			/// <summary>
			/// Name text with the count appended. It is built by `SetDisplayItem` and passed to the
			/// reward-got popup after a claim.
			/// </summary>
			private string								itemName				= null;

			public void SetSelf(UIChallengeWindow Self)
			{
				this.self = Self;
			}

			/// <summary>
			/// 報酬を受け取る報告をする
			/// </summary>
			public void RequestGet(Action<long, ChallengeTakeRewardResponse> OnSucceeded, Action<long, ChallengeTakeRewardResponse> OnComplete)
			{
				// Only the success callback is wired, so nothing in this panel reacts when the
				// request fails.
				var listener = new RequestHelper.Listeners.ChallengeTakeReward();
				listener.OnSucceeded = (res)=>{
					OnSucceeded(achievementGroup.Id, res);
					// Opens the reward-got popup with the stored name. `OnComplete`, and with it
					// the full refresh, waits until that popup closes.
					self.rewardGot.Open(itemName, ()=>{OnComplete(achievementGroup.Id, res);});
				};
				// The group id is sent as a string, with the request option `EnableFilter`.
				RequestHelper.ChallengeTakeReward(listener, achievementGroup.Id.ToString(), new RequestOption.EnableFilter());
			}

			/// <summary>
			/// 有効状態設定
			/// </summary>
			public void SetActive(bool Value)
			{
				root.SetActive(Value);
			}
			/// <summary>
			/// ボタンのオンオフを切り替える
			/// </summary>
			private void SetEnabledButton(bool Value)
			{
				// Turns claiming on or off through the button's 2D collider.
				Collider2D col = buttonForGet.GetComponent<Collider2D>();
				col.enabled = Value;
				
				// When the button is disabled, its widget colour is set back to the button's
				// default colour.
				if(Value == false)
				{
					var getButtonWidget = buttonForGet.GetComponent<UIWidget>();
					getButtonWidget.color = buttonForGet.defaultColor;
				}
			}

			/// <summary>
			/// 進捗状況、内容を表示する
			/// </summary>
			public void SetDisplay(Model.AchievementGroup AchievementGroup, long Lv)
			{
				// Hides the item area until the reward details have loaded. `SetDisplayItem` shows
				// it again.
				itemRoot.SetActive(false);
				
				this.achievementGroup = AchievementGroup;
				this.lv = Lv;
				
				var lv = self.progress.currentLv;
				// Uses the same "front" rule as `Progress`, so a cleared level beyond the current
				// one is not shown as cleared.
				var front = lv < 1 || lv >= this.lv;
				SetStateDisplay(AchievementGroup.ClearFlg == 0 ? false:front, AchievementGroup.RewardFlg == 0 ? false:true);
			}
			/// <summary>
			/// ボタンやバッヂの状態を設定する
			/// </summary>
			public void SetStateDisplay(bool ClearFlg, bool RewardFlg)
			{
				// `ok` drives the complete icon and `rec` drives the received stamp.
				var ok = ClearFlg;
				var rec = RewardFlg;
				// Claiming is possible only when the level is cleared and its reward has not been
				// taken. In that case the badge shows and the filter overlay hides, and in every
				// other case the reverse happens.
				var getButtonSwitch = ClearFlg && !RewardFlg;
				SetEnabledButton(getButtonSwitch);
				spriteForFilter.gameObject.SetActive(!getButtonSwitch);
				spriteForCompleteIcon.gameObject.SetActive(ok);
				spriteForReceipt.gameObject.SetActive(rec);
				spriteForBadge.gameObject.SetActive(getButtonSwitch);
			}
			/// <summary>
			/// アイテムを表示する
			/// </summary>
			public void SetDisplayItem()
			{
				// Re-shows the item area when the label and thumbnail are already filled from an
				// earlier load.
				itemRoot.SetActive(true);
			}
			public void SetDisplayItem(string ItemName, long Type, long Count)
			{
				// Refreshes the label's processed text before its width is used by the hyphenation
				// below.
				labelForItemName.ProcessText();
				this.itemName = MenuHelper.GetItemCountText(ItemName, Type, Count);

				var jhy = new JapaneseHyphenation();
				var a = jhy.Convert(labelForItemName, ItemName);
				var b = jhy.Convert(labelForItemName, this.itemName);
				if(CountLine(a) != CountLine(b)) {
					// if count of lines is changed
					b = Regex.Replace(this.itemName, @"(.+)[ 　]([^ 　]+)$", "$1\n　$2");
					b = jhy.Convert(labelForItemName, b);
				}
				// Removes half-width and full-width spaces on either side of each line break, then
				// at the start and end of the whole text.
				b = Regex.Replace(b, @"[ 　]*(\n|\r|\r\n)[ 　]*", "\n");
				b = Regex.Replace(b, @"^[ 　]+", string.Empty);
				b = Regex.Replace(b, @"[ 　]+$", string.Empty);
				labelForItemName.text = b;
				
				itemRoot.SetActive(true);
			}
			/// <summary>
			/// 行数を数える
			/// </summary>
			private static int CountLine(string Text)
			{
				// Returns one more than the number of newline characters, so an empty string
				// counts as one line.
				var length = Text.Length;
				var count = 1;
				for(var i = 0; i < length; ++i) {
					if(Text[i] == '\n') {
						count++;
					}
				}
				return count;
			}
		}
		
		/// <summary>
		/// 内容リスト
		/// </summary>
		[Serializable]
		private class ContentList : IBase
		{
			/// <summary>
			/// Set by `SetSelf`. The response handler uses it to skip work once the window has
			/// closed.
			/// </summary>
			private UIChallengeWindow self = null;

			[SerializeField]
			private GameObject						root;
			[SerializeField]
			private UIScrollView					scrollView;
			[SerializeField]
			private Transform						nodeRoot;
			[SerializeField]
			private UIChallengeContentNode		    node;
			[SerializeField]
			private UIWidget						headerLv1;
			[SerializeField]
			private UIWidget						headerLv2;
			[SerializeField]
			private UIWidget						headerLv3;

			/// <summary>
			/// Group ids that decide whether the list must be rebuilt. Null before the first
			/// display.
			/// </summary>
			private HashSet<long>					achievementGropeIdList		= null;
			/// <summary>
			/// Container that holds every created row and header-level node. It is destroyed and
			/// recreated on each rebuild.
			/// </summary>
			private Transform						nodes						= null;
			/// <summary>
			/// Achievement master records keyed by achievement id. New responses overwrite entries,
			/// and entries are never removed.
			/// </summary>
			private readonly Dictionary<long, Model.Master.ParsedAchievement>				achievementList		= new Dictionary<long, Model.Master.ParsedAchievement>();
			/// <summary>
			/// Created row per achievement id. `SetNodeDisplay` looks rows up here, so it is
			/// cleared whenever a rebuild starts.
			/// </summary>
			private readonly Dictionary<long, UIChallengeContentNode>						nodeAtAchievementId	= new Dictionary<long, UIChallengeContentNode>();

			/// <summary>
			/// Maps a level from 1 to 3 to its header widget, which also acts as the scroll target
			/// for that level. Other values throw.
			/// </summary>
			private UIWidget GetHeader(int TargetLv)
			{
				switch(TargetLv)
				{
					case 1:		return headerLv1;
					case 2:		return headerLv2;
					case 3:		return headerLv3;
					default:	throw new ArgumentOutOfRangeException("TargetLv", TargetLv, "out of range");
				}
			}

			public void SetSelf(UIChallengeWindow Self)
			{
				this.self = Self;
			}
			public void SetDisplay(List<Model.AchievementGroup> AchievementGroup, int FocusLv)
			{
				if(AchievementGroup.Count < MaxLv)	{
					throw new ArgumentException(AchievementGroup.Count + " >= " + MaxLv, "AchievementGroup");
				}

				var isCreateList = false;
				// A rebuild happens on the first display, or when the id set lacks any of the
				// three current group ids.
				if(this.achievementGropeIdList == null) {
					this.achievementGropeIdList = new HashSet<long>();
					this.nodeAtAchievementId.Clear();
					isCreateList = true;
				}
				else {
					for(int targetLv = 1; targetLv <= MaxLv; ++targetLv) {
						if(this.achievementGropeIdList.Contains(AchievementGroup[targetLv-1].Id) == false) {
							this.achievementGropeIdList = new HashSet<long>();
							this.nodeAtAchievementId.Clear();
							isCreateList = true;
							break;
						}
					}
				}
				if(isCreateList) {
					// Hides the list while the old rows are removed and the new master data loads.
					root.SetActive(false);
					if(this.nodes != null) {
						GameObject.Destroy(this.nodes.gameObject);
						this.nodes = null;
					}
					
					// Collects the achievement ids of all three groups into one set, so an id
					// shared by two groups is requested once.
					var achievementIdList = new HashSet<long>();
					for(var targetLv = 1; targetLv <= MaxLv; ++targetLv) {
						foreach(var a in AchievementGroup[targetLv-1].Achievement) {
							achievementIdList.Add(a.Id);
						}
					}
					var listener = new RequestHelper.Listeners.Achievement();
					listener.OnGot = (List<Model.Master.ParsedAchievement> values)=>{
						// The reply may arrive after the window closes. In that case it is dropped
						// before any object is created.
						if(this.self == null || this.self.IsOpen() == false) {
							return;
						}

						foreach(var a in values) {
							this.achievementList[a.Id] = a;
						}
						
						// A fresh container under `nodeRoot` holds this build's rows, so the next
						// rebuild can destroy them all at once.
						this.nodes = new GameObject("nodes").transform;
						this.nodes.SetParent(this.nodeRoot, false);
						
						// create nodes of achievementGroup
						var widgets = new List<UIWidget>();
						// Order per level: the level's header first, then one row for each
						// achievement that has master data. Achievements without master data get
						// no row.
						for(var targetLv = 1; targetLv <= MaxLv; ++targetLv) {
							var lv = targetLv;
							widgets.Add(GetHeader(lv));
							foreach(var a in AchievementGroup[targetLv-1].Achievement) {
								Model.Master.ParsedAchievement master;
								if(this.achievementList.TryGetValue(a.Id, out master)) {
									// Each row is a copy of the template `node`, named by
									// achievement id and activated.
									var node = GameObject.Instantiate(this.node.gameObject) as GameObject;
									node.name = a.Id.ToString();
									node.transform.SetParent(this.nodes, false);
									node.SetActive(true);
									this.nodeAtAchievementId[a.Id] = node.GetComponent<UIChallengeContentNode>();
									widgets.Add(node.GetComponent<UIWidget>());
								}
							}
						}

						// initialize position
						{
							// Stacks the widgets top-down from y = 0, treating each as centred.
							// The gap between neighbours is half of each height: a 40-high header
							// followed by a 100-high row puts the row at y = -70.
							widgets[0].transform.localPosition = Vector3.zero;
							var y = 0f;
							for(var i = 1; i < widgets.Count; ++i) {
								var widget = widgets[i];
								y += (widget.height + widgets[i-1].height) * 0.5f;
								widget.transform.localPosition = new Vector3(0f, -y, 0f);
							}
						}
						
						SetNodeDisplay(AchievementGroup);

						this.root.SetActive(true);

						scrollView.ResetPosition();
						// Scrolls so the focused level's header sits at the top. `ResetPosition`
						// first makes the move start from the list's origin.
						scrollView.MoveRelative(-GetHeader(FocusLv).transform.localPosition);
						scrollView.UpdatePosition();
					};
					RequestHelper.GetParsedAchievementListVer2(listener, achievementIdList);
				}
				else {
					SetNodeDisplay(AchievementGroup);
				}
			}
			/// <summary>
			/// Updates every row's name and state from the master data and the clear flags. It logs
			/// an error for any achievement that has no master record or no row.
			/// </summary>
			private void SetNodeDisplay(List<Model.AchievementGroup> AchievementGroup)
			{
				// Lv1's rows are always front. Each later level's rows are front only if the level
				// before it has had its reward taken.
				var front = true;
				for(var targetLv = 1; targetLv <= MaxLv; ++targetLv) {
					var ag = AchievementGroup[targetLv-1];
					foreach(var achievement in ag.Achievement) {
						Model.Master.ParsedAchievement master;
						if(this.achievementList.TryGetValue(achievement.Id, out master)) {
							// found
							UIChallengeContentNode node;
							if(this.nodeAtAchievementId.TryGetValue(achievement.Id, out node)) {
								node.Set(master.Name, front, achievement.ClearFlg == 0 ? false:true);
							}
							else {
								Debug.LogError(("Achievement.Id : " + achievement.Id + " has not created a node !!!"));
							}
						}
						else {
							Debug.LogError(("Achievement.Id : " + achievement.Id + " is not found !!!"));
						}
					}
					// For example, with reward flags 1, 0, 0, Lv2's rows are front but Lv3's are
					// not.
					front = ag.RewardFlg == 0 ? false:true;
				}
			}
		}

		private void SetProgressDisplay(List<Model.AchievementGroup> AchievementGroup, bool focus)
		{
			this.progress.SetDisplay(AchievementGroup, focus);
		}
		private void SetRewprdDisplay(List<Model.AchievementGroup> AchievementGroup)
		{
			// Same precondition as `Open`: at least three groups.
			if(AchievementGroup.Count < MaxLv)	{
				throw new ArgumentException(AchievementGroup.Count + " >= " + MaxLv, "AchievementGroup");
			}

			for(int targetLv = 1; targetLv <= MaxLv; ++targetLv)
			{
				// Sets each panel's button and stamp state. This reads `progress.currentLv`, so
				// `SetProgressDisplay` must have run first.
				GetReward(targetLv).SetDisplay(AchievementGroup[targetLv-1], targetLv);
			}

			// 報酬情報
			if(this.achievementGroupRewardAtLv == null)	{
				//create new
				this.achievementGroupRewardAtLv = new Dictionary<long, Model.Master.ParsedAchievementGroupReward>();
			}

			// The reward master is loaded again on the first call, or when any of the three group
			// ids is missing from the id-keyed cache.
			bool isUpdate = true;
			// Lv1-3のデータが入っていなかったら取得
			if(this.achievementGroupReward == null) {
				// Is new
				this.achievementGroupReward = new Dictionary<long, Model.Master.ParsedAchievementGroupReward>();
			}
			else {
				isUpdate = false;
				for(int targetLv = 1; targetLv <= MaxLv; ++targetLv)
				{
					if(this.achievementGroupReward.ContainsKey(AchievementGroup[targetLv-1].Id) == false)
					{
						// On a change, both caches are emptied so the level-keyed map can be
						// filled again without duplicate keys.
						this.achievementGroupReward.Clear();
						this.achievementGroupRewardAtLv.Clear();
						isUpdate = true;
						break;
					}
				}
			}

			if(isUpdate) {
				// Every group id in the list is requested, including any beyond the third.
				var achievementGroupIdList = new long[AchievementGroup.Count];
				{
					for(var i = 0; i < achievementGroupIdList.Length; ++i)
					{
						achievementGroupIdList[i] = AchievementGroup[i].Id;
					}
				}
				var listener = new RequestHelper.Listeners.AchievementGroupReward();
				listener.OnGot = (List<Model.Master.ParsedAchievementGroupReward> values)=>{
					// Drops the reply if the window has been destroyed or closed in the meantime.
					if(this == null || !IsOpen()) {
						return;
					}

					// set all
					for(int targetLv = 1; targetLv <= MaxLv; ++targetLv) {
						// For each level, the first reward whose group id matches is stored in
						// both caches. A level with no match logs an error and keeps its item area
						// hidden.
						var ag = AchievementGroup[targetLv-1];
						var lv = targetLv;
						Model.Master.ParsedAchievementGroupReward master = null;
						{
							foreach(var v in values)
							{
								// find and setup
								if(ag.Id == v.AchievementGroupId)
								{
									this.achievementGroupRewardAtLv.Add(lv, v);
									this.achievementGroupReward[v.AchievementGroupId] = v;
									master = v;
									break;
								}
							}
						}
						if(master == null) {
							Debug.LogError(("AchievementGroupReward.AchievementGroupId : " + ag.Id + " is not found !!!"));
							continue;
						}
						// Fills the thumbnail according to the reward's object type. Gold,
						// currency, friend point, arena medal, soul piece and arm piece are shown
						// at once. Item, equipment, character, chat stamp, title and event point
						// need another lookup by the reward's object id first.
						switch((Constant.ObjectType)master.Type) {
							// Uses only the first item returned, and logs an error if none comes
							// back.
							case Constant.ObjectType.TYPE_ITEM:					{ var itemListener = new RequestHelper.Listeners.Item();               itemListener.OnGot = (items)=>          {if(this == null || !IsOpen()) {return;} if(items.Count > 0) { var reward = GetReward(lv); reward.thumbnail.SetItemData(items[0]);                         reward.SetDisplayItem(reward.thumbnail.GiftName, master.Type, master.Count);} else {Debug.LogError(("Item.Id : "               + master.ObjectId + " is not found !!!"));}};                                                     RequestHelper.GetParsedItemListVer2(itemListener           , new long[]{master.ObjectId});  break;}
							case Constant.ObjectType.TYPE_GOLD:					{                                                                      var reward = GetReward(lv); reward.thumbnail.SetMoneyData();    reward.SetDisplayItem(reward.thumbnail.GiftName, master.Type, master.Count);  break;}
							// Equipment needs two steps: the equipment record, then its option
							// record, passed as `FirstOrDefault`, so it can be null. Each step
							// checks that the window is still open.
							case Constant.ObjectType.TYPE_EQUIPMENT:			{ var equipmentListener = new RequestHelper.Listeners.Equipment();     equipmentListener.OnGot = (eqips)=>     {if(this == null || !IsOpen()) {return;} if(eqips.Count > 0) { var reward = GetReward(lv);
									var eqip = eqips[0]; var optionListener = new RequestHelper.Listeners.EquipmentOption();	optionListener.OnGot = (options)=>{
										if(this == null || !IsOpen()) {return;}
										reward.thumbnail.SetEquipmentData(eqip, options.FirstOrDefault());
										reward.SetDisplayItem(reward.thumbnail.GiftName, master.Type, master.Count);};
																							             				     RequestHelper.GetParsedEquipmentOptionListVer2(optionListener, new long[]{eqip.EquipmentOptionId});}
								else {Debug.LogError(("Equipment.Id : "           + master.ObjectId + " is not found !!!"));}};                                                RequestHelper.GetParsedEquipmentListVer2(equipmentListener , new long[]{master.ObjectId});  break;}
							// Characters are looked up as a character form, then by skill using
							// both the form id and the character id. The skill may be null.
							case Constant.ObjectType.TYPE_CHARACTER:			{ var characterListener = new RequestHelper.Listeners.CharacterForm(); characterListener.OnGot = (characters)=> {if(characters.Count > 0) { var reward = GetReward(lv);
									var unit = characters[0]; var skillListener = new RequestHelper.Listeners.CharacterSkill();                               skillListener.OnGot = (skills)=> {
										if(this == null || !IsOpen()) {return;}
										reward.thumbnail.SetCharacterData(unit, skills.FirstOrDefault());
										reward.SetDisplayItem(reward.thumbnail.GiftName, master.Type, master.Count);};
																							             				      RequestHelper.GetParsedCharacterSkillListByCharacterFormIdOrCharacterId(skillListener, new long[]{unit.Id}, new long[]{unit.CharacterId});}
								else {Debug.LogError(("CharacterForm.Id : "       + master.ObjectId + " is not found !!!"));}};                                                RequestHelper.GetParsedCharacterFormListVer2(characterListener, new long[]{master.ObjectId});  break;}
							case Constant.ObjectType.TYPE_CURRENCY:				{                                                                      var reward = GetReward(lv); reward.thumbnail.SetCoinData();     reward.SetDisplayItem(reward.thumbnail.GiftName, master.Type, master.Count);  break;}
							case Constant.ObjectType.TYPE_CHAT_STAMP:			{ var stampListener = new RequestHelper.Listeners.ChatStamp();         stampListener.OnGot = (stamps)=>        {if(this == null || !IsOpen()) {return;} if(stamps.Count > 0) { var reward = GetReward(lv); reward.thumbnail.SetStampData(stamps[0]);                           reward.SetDisplayItem(reward.thumbnail.GiftName, master.Type, master.Count);} else {Debug.LogError(("ChatStamp.Id : "         + master.ObjectId + " is not found !!!"));}};                                                     RequestHelper.GetParsedChatStampListVer2(stampListener     , new long[]{master.ObjectId});  break;}
							case Constant.ObjectType.TYPE_TITLE:				{ var titleListener = new RequestHelper.Listeners.Title();             titleListener.OnGot = (titles)=>        {if(this == null || !IsOpen()) {return;} if(titles.Count > 0) { var reward = GetReward(lv); reward.thumbnail.SetTitleData(titles[0]);                             reward.SetDisplayItem(reward.thumbnail.GiftName, master.Type, master.Count);} else {Debug.LogError(("Title.Id : "            + master.ObjectId + " is not found !!!"));}};                                                     RequestHelper.GetParsedTitleListVer2(titleListener         , new long[]{master.ObjectId});  break;}
							case Constant.ObjectType.TYPE_FRIEND_POINT:			{                                                                      var reward = GetReward(lv); reward.thumbnail.SetFriendPointData(); reward.SetDisplayItem(reward.thumbnail.GiftName, master.Type, master.Count);  break;}
							case Constant.ObjectType.TYPE_ARENA_MEDAL:			{                                                                      var reward = GetReward(lv); reward.thumbnail.SetArenaMedalData();  reward.SetDisplayItem(reward.thumbnail.GiftName, master.Type, master.Count);  break;}
							case Constant.ObjectType.TYPE_EVENT_POINT:			{ var eventPointListener = new RequestHelper.Listeners.EventPoint();   eventPointListener.OnGot = (points)=>   {if(this == null || !IsOpen()) {return;} if(points.Count > 0) { var reward = GetReward(lv); reward.thumbnail.SetEventPointData(points[0]);                           reward.SetDisplayItem(reward.thumbnail.GiftName, master.Type, master.Count);} else {Debug.LogError(("EventPoint.Id : "       + master.ObjectId + " is not found !!!"));}};                                                     RequestHelper.GetParsedEventPointListVer2(eventPointListener, new long[]{master.ObjectId});  break;}
							case Constant.ObjectType.TYPE_SOUL_PIECE:			{                                                                      var reward = GetReward(lv); reward.thumbnail.SetSoulPieceData();reward.SetDisplayItem(reward.thumbnail.GiftName, master.Type, master.Count);  break;}
							case Constant.ObjectType.TYPE_ARM_PIECE:			{                                                                      var reward = GetReward(lv); reward.thumbnail.SetArmPieceData(); reward.SetDisplayItem(reward.thumbnail.GiftName, master.Type, master.Count);  break;}
							// An unknown type logs an error and moves on to the next level,
							// leaving that panel's item area hidden.
							default: {
								Debug.LogError(("AchievementGroupReward.Type : " + master.Type + " is unknown !!!"));
								continue;
							}
						}
					}
				};
				RequestHelper.GetAchievementGroupRewardByAchievementGroupId(listener, achievementGroupIdList);
			}
			else {
				// Cached data was reused, so the item areas that `Reward.SetDisplay` hid are shown
				// again with their earlier content.
				foreach(var reward in this.rewards) {
					reward.SetDisplayItem();
				}
			}
		}
		private void SetContentListDisplay(List<Model.AchievementGroup> AchievementGroup, int CurrentLv)
		{
			contentList.SetDisplay(AchievementGroup, CurrentLv);
		}

		/// <summary>
		/// 目標を達成する状態を更新するためのコールバックを呼ぶ
		/// </summary>
		void CallUpdateAchievementGroup(List<Model.AchievementGroup> AchievementGroup)
		{
			// Any exception thrown by the caller's callback is caught and discarded, so the
			// popup's refresh is never interrupted by it.
			if(this.updateAchievementGroup != null) {
				try {
					this.updateAchievementGroup(AchievementGroup);
				}
				catch(Exception) {
				}
			}
			return;
		}
	}
}
