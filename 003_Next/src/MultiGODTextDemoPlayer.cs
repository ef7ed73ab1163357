/*
 * Plays a multi GOD text tween in phases, each indexed into refTweener by its enum value. Play
 * with SlideIn resets and hides everything, then shows the object, starts the tween and schedules
 * two timed callbacks. IsSlideEnd is set after one second, and the player switches to StopCenter
 * when the slide tween's duration elapses, if the phase is still SlideIn. Other phases stop the
 * current tween first. SlideOut also swaps the looping SE for the end SE and calls OnDemoFinish
 * after its tween duration.
 */
using System;
using UnityEngine;
using System.Collections;

namespace Next
{
	/// <summary>
	/// マルチGODテキストのデモ再生用クラス
	/// </summary>
	public class MultiGODTextDemoPlayer : MonoBehaviour
	{
		private static readonly float sildeInToCenterDuration = 1.0f;

		/// <summary>
		/// Needs one entry per Phase, in enum order, since Play and Reset index it by (int)Phase.
		/// </summary>
		[SerializeField]
		private UiTweenContainer[] refTweener;

		public Phase NowPhase { get; private set; }
		public bool IsSlideEnd { get; private set; }
		public bool IsStopCenter { get { return NowPhase == Phase.StopCenter; } }

		/// <summary>
		/// Awake
		/// </summary>
		private void Awake()
		{
			Reset();
		}

		/// <summary>
		/// 指定フェーズの演出を開始する
		/// </summary>
		/// <param name="PlayPhase"></param>
		/// <param name="OnDemoFinish"></param>
		public void Play( Phase PlayPhase, Action OnDemoFinish = null )
		{
			// リセット
			if ( PlayPhase == Phase.SlideIn )
			{
				Reset();
			}
			// スライドイン以外なら今までスライドしていたものは止める
			else
			{
				refTweener[ (int)NowPhase ].Stop();
			}

			gameObject.SetActive( true );

			//スライドインの再生
			if( PlayPhase == Phase.SlideIn )
			{
				//スライドイン時間の予約
				StartCoroutine( ReserveDemoEnd( sildeInToCenterDuration, () => { IsSlideEnd = true; } ) );
				//スライドインのTween終了時に中央で演出を止める
				StartCoroutine( ReserveDemoEnd( refTweener[ (int)PlayPhase ].GetLatestTweener().duration, () =>
				{
					//フェーズ単位で考えると止まっていない可能性があるので、フェーズの判定処理
					if( NowPhase == Phase.SlideIn )
					{
						//予約したPhaseを実行する
						Play( Phase.StopCenter );
					}
				} ) );

				//SE再生
				Sound.PlaySE( "SE_UI_Multi_GOD_Start", null, 0.0f, 1.0f, 1.0f );
				Sound.PlaySE( "SE_UI_Multi_GOD_Loop", null, 0.0f, 1.0f, 1.0f );
			}
			else if( PlayPhase == Phase.SlideOut )
			{
				//SE再生
				Sound.StopSE( "SE_UI_Multi_GOD_Loop", BRASALIO.Sound.Manager.FadeTimeType.None );
				Sound.PlaySE( "SE_UI_Multi_GOD_End", null, 0.0f, 1.0f, 1.0f );

				StartCoroutine( ReserveDemoEnd( refTweener[ (int)PlayPhase ].GetLatestTweener().duration, OnDemoFinish ) );
			}

			//現在の演出開始
			refTweener[ (int)PlayPhase ].PlayForward();
			// NowPhase is set after the coroutines start, so their checks see the new phase when
			// they resume.
			NowPhase = PlayPhase;
		}

		/// <summary>
		/// 自身のオブジェクトを非表示にし、アニメーションのプレイヤーも初期化する
		/// </summary>
		public void Reset()
		{
			NowPhase = Phase.SlideIn;
			foreach ( var tweener in refTweener )
			{
				tweener.ResetToBeginning();
				tweener.Stop();
			}
			// Deactivating the object also stops any pending ReserveDemoEnd coroutines started on
			// it.
			gameObject.SetActive( false );
			IsSlideEnd = false;
		}

		/// <summary>
		/// デモの終了待ち予約処理
		/// </summary>
		/// <param name="Duration">待つ時間</param>
		/// <param name="OnDemoFinish">終了時の処理</param>
		private IEnumerator ReserveDemoEnd( float Duration, Action OnDemoFinish )
		{
			yield return new WaitForSeconds( Duration );
			if ( OnDemoFinish != null )
			{
				OnDemoFinish();
			}
		}

		public enum Phase
		{
			SlideIn,
			StopCenter,
			SlideOut,
			SlideInFast,
		}
	}
}
