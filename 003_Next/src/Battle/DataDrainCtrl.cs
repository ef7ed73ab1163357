using UnityEngine;

namespace Next
{
	/// <summary>
	/// データドレイン(GOD)のゲージ: gains go through IncreasingFilter into the battle view's
	/// gauge, up to its maximum. ExecuteUnit is the character whose data drain is playing.
	/// </summary>
	public class DataDrainCtrl : MonoBehaviour
	{
		public delegate float DrainGaugeGainFilter(float current, float amount);

		/// <summary>ゲージの送信の倍率(MultiBattleGODDetector が戻す)</summary>
		public const float SendGaugeScale = 100000f;

		/// <summary>攻撃が当たった時のゲージの増加量(plain value)</summary>
		[SerializeField]
		private float RefAttackGainAmount = 0.02f;

		public DrainGaugeGainFilter IncreasingFilter { get; set; }

		public PlayerCtrl ExecuteUnit { get; set; }

		public float AttackGainAmount
		{
			get { return RefAttackGainAmount; }
		}

		public DataDrainCtrl()
		{
			IncreasingFilter = (current, amount) => current + amount;
		}

		public void Gain(float amount)
		{
			var viewData = BattleViewData.Instance;
			viewData.DataDrainGauge = Mathf.Clamp(IncreasingFilter(viewData.DataDrainGauge, amount), 0f, viewData.DataDrainGaugeMax);
		}

		/// <summary>
		/// ゲージが満ちていて、戦闘中でデータドレインが始まっていない時に演出を見せる
		/// </summary>
		public bool IsPossibleViewEffect()
		{
			var viewData = BattleViewData.ToReadInstance;
			return viewData.DataDrainGauge >= viewData.DataDrainGaugeMax
				&& ExecuteUnit == null
				&& PhaseManager.Instance != null && PhaseManager.Instance.NowPhaseType == Constant.PhaseType.Active;
		}
	}
}
