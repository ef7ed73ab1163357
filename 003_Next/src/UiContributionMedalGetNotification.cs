/*
 * Slides a notification panel in and animates contribution medals whenever the player's medal
 * count changes. Each frame it adds the cached damage points to the live recover, buff and debuff
 * points. The damage part is refreshed only when the player's combo breaks, through the combo
 * listener registered at start. After the medals finish, the panel slides back out after a
 * one-second delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Next.BattleViewUtility;

namespace Next
{
	/// <summary>
	/// 貢献度メダルを追加のお知らせ
	/// </summary>
	public class UiContributionMedalGetNotification : MonoBehaviour, ComboListener.IEventListener
	{

		[SerializeField]
		private UiContributionMedal refContributionMedal;

        [SerializeField]
        private TweenPosition refTweenPosition;

        static readonly float timeNotificationDrawing = 1f;			// 通知の描画時間

        int lastContributionMedal;									// 最後に描いたメダル
		int lastDamageContributionPoint;							// ダメージによって加算された貢献度

        bool isDrawingNotification
        {
            get{
                // IsEquarl is an extension on tweenFactor, compared here against 1, the end value
                // of the tween.
                return refTweenPosition.tweenFactor.IsEquarl(1f);
            }
        }
        #region Event function

		private void Awake()
        {
            // Starts the panel at the beginning of its tween.
            refTweenPosition.ResetToBeginning();
		}
		private void Start()
		{
			StartCoroutine(RegistComboCallback());
		}

		private void Update()
		{
			// Damage points come from the cached value, so damage dealt mid-combo is not counted
			// until OnBreak refreshes it.
			int contributionPoint = lastDamageContributionPoint + GetContributionPointExceptDamageContribution();
			UpdateContributionMedal(contributionPoint);
			UpdateNotificationDraw();
		}

		#endregion

		#region private methods

        /// <summary>
        /// コールバック登録
        /// </summary>
        /// <returns>ちゃんと取れるまで待機</returns>
        private IEnumerator RegistComboCallback()
        {
            // Polls once per frame until the battle singleton and the player's combo component
            // exist, then subscribes to combo events.
            while (BattleUtility.Instance == null)
            {
                yield return null;
            }

            while (BattleUtility.Instance.ComponentCache.PlayerCombo == null) {
            	yield return null;
            }

            BattleUtility.Instance.ComponentCache.PlayerCombo.ListenerList.Add(this);
        }

        /// <summary>
        /// 最後のメダルも考慮したうえで表示演出
        /// </summary>
        /// <param name="ContributionPoint">現在の貢献度</param>
        private void UpdateContributionMedal(int ContributionPoint)
        {
			int contributionMedal = UiContributionMedal.ConvertContributionMedal(ContributionPoint);
			// Starting a notification only on change stops Update from launching a coroutine every
			// frame. Because lastContributionMedal starts at 0, nothing appears until the count
			// becomes nonzero.
			if (lastContributionMedal == contributionMedal)
			{
				return;
			}
			StartCoroutine(DrawMedalGetNotification(contributionMedal));
			lastContributionMedal = contributionMedal;
        }

        /// <summary>
        /// 与ダメージ貢献度の表示
        /// </summary>
        private void UpdateContributionPointByDamage()
        {
			int damagePoint = MultiBattleParty.Instance.ContributedPointProperty.GetDamagePoint();
			if (lastDamageContributionPoint == damagePoint)
			{
				return;
			}

			/// 与ダメージの値と貢献度で保証してた値を合わせて反映
			int contributionPoint = damagePoint + GetContributionPointExceptDamageContribution();
			// The total is pushed right away, and caching damagePoint afterwards gives the next
			// Update the same sum, so no second notification starts.
			UpdateContributionMedal(contributionPoint);

			lastDamageContributionPoint = damagePoint;
        }

        /// <summary>
        /// 貢献度通知の表示処理
        /// </summary>
        private void UpdateNotificationDraw()
        {
        }

        /// <summary>
        /// 与ダメージ以外で取った貢献度を取得
        /// </summary>
        /// <returns>貢献度量</returns>
        private int GetContributionPointExceptDamageContribution()
        {
			int recover = MultiBattleParty.Instance.ContributedPointProperty.GetRecoverPoint();
			int buff = MultiBattleParty.Instance.ContributedPointProperty.GetBuffPoint();
			int debuff = MultiBattleParty.Instance.ContributedPointProperty.GetDebuffPoint();
			return recover + buff + debuff;
        }

		/// <summary>
        /// メダル演出を表示
        /// </summary>
        /// <param name="DrawMedalNum">メダルの表示枚数</param>
		private IEnumerator DrawMedalGetNotification(int DrawMedalNum)
        {
            // The panel slides in only when no medal animation is running. If one is running, the
            // panel is still shown and DrawMedal just retargets it.
            if (refContributionMedal.IsEndTween)
            {
                // 演出が終了出ないといけない
                refTweenPosition.delay = 0f;
                refTweenPosition.PlayForward();
                // Medals start only after the slide-in has had its full duration.
                yield return new WaitForSeconds(refTweenPosition.duration);
            }
			refContributionMedal.DrawMedal(DrawMedalNum, delegate {
                CloseMedalNotification(timeNotificationDrawing);
            });
		}

		/// <summary>
        /// 通知演出を終了
        /// </summary>
        /// <param name="Delay">遅延時間</param>
        private void CloseMedalNotification(float Delay)
        {
            // The delay keeps the finished medals on screen for a moment before the panel reverses
            // out.
            refTweenPosition.delay = Delay;
            refTweenPosition.PlayReverse();
        }

		#endregion

		#region ComboListener.IEventListener methods

        /// <summary>
        /// コンボが途切れた時点の貢献度を反映させる
        /// </summary>
		public void OnBreak()
		{
			UpdateContributionPointByDamage();
		}
		#endregion
	}
}
