using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// コンボのイベント
	/// </summary>
	public class ComboListener
	{
		public interface IEventListener
		{
			/// <summary>コンボが途切れた</summary>
			void OnBreak();
		}
	}

	/// <summary>
	/// コンボ: each hit of the side raises the count and restarts the combo time (Combo time
	/// group, which a combo-time enchant stops); when the time runs out the combo breaks, its
	/// count goes into the score's best, the listeners hear of it and the bosses heading for the
	/// dead line step on.
	/// </summary>
	public class ComboCtrl : MonoBehaviour
	{
		/// <summary>ヒットからコンボが途切れるまでの時間(秒, plain value)</summary>
		[SerializeField]
		private float ComboTime = 2.0f;

		private readonly List<ComboListener.IEventListener> listenerList = new List<ComboListener.IEventListener>();
		private readonly List<DeadLineBehaveStateMachine> bossEnemies = new List<DeadLineBehaveStateMachine>();

		public int ComboCount { get; private set; }

		/// <summary>コンボが途切れるまでの残り時間</summary>
		public float DeactivateTime { get; set; }

		/// <summary>コンボ表示が消えるまでの残り時間</summary>
		public float UiDeactivateTime { get; set; }

		public List<ComboListener.IEventListener> ListenerList
		{
			get { return listenerList; }
		}

		/// <summary>デッドラインへ向かうボス</summary>
		public List<DeadLineBehaveStateMachine> BossEnemies
		{
			get { return bossEnemies; }
		}

		protected void Update()
		{
			if (ComboCount <= 0)
			{
				return;
			}
			float delta = TimeCtrl.Instance != null ? TimeCtrl.GetDeltaTime(TimeCtrl.Group.Combo) : Time.deltaTime;
			DeactivateTime -= delta;
			UiDeactivateTime -= delta;
			Deactivate();
		}

		public void OnHit(PlayerCtrl attacker)
		{
			ComboCount++;
			DeactivateTime = ComboTime;
			UiDeactivateTime = ComboTime;
		}

		/// <summary>コンボの時間が尽きていれば途切れさせる</summary>
		public void Deactivate()
		{
			if (0 < ComboCount && DeactivateTime <= 0f)
			{
				Break();
			}
		}

		/// <summary>今のコンボをここで確定させる</summary>
		public void SetFixedComboResult()
		{
			if (0 < ComboCount)
			{
				Break();
			}
		}

		private void Break()
		{
			if (GameScoreSetting.Instance != null && GameScoreSetting.Instance.HitCount < ComboCount)
			{
				GameScoreSetting.Instance.HitCount = ComboCount;
			}
			ComboCount = 0;
			DeactivateTime = 0f;
			UiDeactivateTime = 0f;
			foreach (var listener in listenerList.ToArray())
			{
				listener.OnBreak();
			}
			foreach (var boss in bossEnemies.ToArray())
			{
				if (boss != null)
				{
					boss.Advance();
				}
			}
		}
	}
}
