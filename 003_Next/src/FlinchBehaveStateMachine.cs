/*
 * Runs the stun that follows an emptied flinch gauge. Awake builds a two-state machine that starts
 * in Wait. OnFlinched works only in the Active phase on an active character; it moves the machine
 * to Stun, first starting a stun with a Flinch enchant for the rules' time if none is active. Stun
 * polls each frame until the enchant is gone, then plays the stand-up animation, refills the gauge
 * and destroys this component. The nested Amount class is the gauge that EnemyCtrl drains. Ctrl
 * must be set before OnFlinched or Stun runs.
 */
using UnityEngine;
using System;

namespace Next
{
	/// <summary>
	/// 怯みクラス制御
	/// </summary>
	public class FlinchBehaveStateMachine : MonoBehaviour
	{
		StateMachine<FlinchBehaveStateMachine> stateMachine = null;
		CharacterCtrl ctrl;

		public CharacterCtrl Ctrl
		{
			set { ctrl = value; }
			get { return (ctrl); }
		}

		void Awake()
		{
			stateMachine = new StateMachine<FlinchBehaveStateMachine>(this);
			stateMachine.AddState(new StateWait());
			stateMachine.AddState(new StateStun());
			stateMachine.ChangeState("Wait");
		}

		protected void Update()
		{
			stateMachine.Update();
		}

		/// <summary>
		/// 怯みに入る時のイベントハンドラ.
		/// </summary>
		public void OnFlinched()
		{
			if (PhaseManager.Instance.NowPhaseType == Constant.PhaseType.Active)
			{

				// Returns before any state change, so an inactive character stays in Wait.
				if(!ctrl.gameObject.activeSelf)
					return;

				//既に怯み状態になっているかどうか
				if(!ctrl.Status.IsEnchant(Constant.EnchantType.Flinch))
				{
					// Done only when no Flinch enchant is active: the character is forced to
					// Neutral, plays the stun animation and gets a Flinch enchant for
					// BattleRules.FlinchingTime.
					ctrl.SwitchCommand(Constant.CmdType.Neutral);
					ctrl.AnimCtrl.Play(Constant.AnimDamageStun);

					//効果時間内は怯まない状態
					EnchantInfluence.Influence(ctrl, null, Constant.EnchantType.Flinch, Constant.ValueType.Fixed, 0.0f, BattleUtility.Instance.BattleRules.FlinchingTime);
				}

				// Entered even when a Flinch enchant was already active.
				this.stateMachine.ChangeState("Stun");

			}
		}

		public class Amount
		{
			public BattlePoint Point;
			public float Rate = 1;

			public bool IsFlinching
			{
				// A gauge whose MaxValue is not positive never counts as flinching. Example: maxHp
				// 1000 at rate 0.3 gives 300. Hits of 120 and 120 leave 60, and a hit of 80 brings
				// it to -20, which reports true.
				get { return 0 < Point.MaxValue && Point.Value <= 0; }
			}

			public bool TakeDamage(int damage)
			{
				Point.Value -= damage;

				return IsFlinching;
			}

			public void SetAmount(int maxHp)
			{
				this.SetAmount(maxHp, Rate);
			}

			public void SetAmount(int maxHp, float rate)
			{
				Rate = rate;
				// The product is truncated, so maxHp 999 at rate 0.5 gives 499.
				int setValue = (int)(maxHp * Rate);
				Point = new BattlePoint(setValue, setValue);
			}

			public void Reset()
			{
				// Refills the gauge to its maximum; StateStun calls this when the stun ends.
				Point.Value = Point.MaxValue;
			}
		}

		#region ステート定義

		/// <summary>
		/// 通常時.
		/// </summary>
		private class StateWait : StateBase<FlinchBehaveStateMachine>
		{
			public StateWait() : base("Wait")
			{
			}

			public override void Update(FlinchBehaveStateMachine owner)
			{
				base.Update(owner);

			}
		}

		/// <summary>
		/// スタン中.
		/// </summary>
		private class StateStun : StateBase<FlinchBehaveStateMachine>
		{
			public StateStun() : base("Stun")
			{
			}

			public override void Enter(FlinchBehaveStateMachine owner)
			{
				base.Enter(owner);
			}

			public override void Update(FlinchBehaveStateMachine owner)
			{
				base.Update(owner);

				if (!owner.ctrl.Status.IsEnchant(Constant.EnchantType.Flinch))
				{
					owner.ctrl.AnimCtrl.Play(Constant.AnimStandUp);
					// 怯みが終了したので、怯み蓄積をリセット
					owner.ctrl.Status.FlinchingAmount.Reset();
					// Removing the component stops the machine's Update, so this stun sequence
					// ends here.
					Destroy(owner.ctrl.GetComponent<FlinchBehaveStateMachine>());
				}
			}
		}
		#endregion
	}
}
