/*
 * Guard command used by enemies only, driven by a one-state machine. OnEnable builds the state
 * machine once and compiles the guard skill's condition script once. It moves the character back
 * to its set position if it has drifted and shows a reusable guard effect. Then it enters the
 * Guard state, which resets activation, sets the guard turn count and runs the script. Each
 * OnActivate uses up one guard turn. Update switches to Neutral once none are left. OnDisable
 * clears the guard flag and temporary stats and carries the active-timer value over into
 * TemporalActiveGauge.
 */
using System;
using UnityEngine;
using Jint.Expressions;

namespace Next
{
	/// <summary>
	/// 敵専用のガード
	/// </summary>
	public class EnemyGuardCmd : EnemyCmdBase
	{
		private BattleScripbelleRo skillEngine;

		private Program jintProgram;

		private StateMachine<EnemyGuardCmd> stateMachine;

		private EffectCtrl cachedEffect;

		#region MonoBehaviour functions
		protected void Update()
		{
			stateMachine.Update();

			UpdateEffectActivation();
		}

		protected void OnEnable()
		{
			if( stateMachine == null )
			{
				stateMachine = new StateMachine<EnemyGuardCmd>( this );
				stateMachine.AddState( new GuardState() );
			}

			// Compiled only when either field is still null, so later enables reuse the first
			// compiled program.
			if( skillEngine == null || jintProgram == null )
			{
				skillEngine = new BattleScripbelleRo();
				jintProgram = CharacterGuardEvent.InitializeScript( Ctrl.Status.GuardSkillData.SkillEffects[0].ConditionScript );
			}

			//キャラクターの定位置から一定以上ずれが生じている場合は、定位置へ戻す
			if( ( Ctrl.InitialPositon - Ctrl.transform.localPosition ).magnitude > 0.1f )
			{
				Ctrl.MoveCtrl.SetMovePosition( Ctrl.InitialPositon, 0.5f, null );
			}

			if( cachedEffect == null )
			{
				// The effect is created once, parented to the model, and then only toggled on
				// later enables.
				cachedEffect = EffectCreator.Instance.CreateEffect( "Spt_guard_00", Constant.Element.None, Ctrl.Model.transform );
			}
			if( cachedEffect != null )
			{
				cachedEffect.gameObject.SetActive( true );
				cachedEffect.transform.localPosition = Vector3.zero;
				cachedEffect.transform.localRotation = Quaternion.Euler( Vector3.zero );
			}

			stateMachine.ChangeState( "Guard" );
		}

		protected void OnDisable()
		{
			BattleViewData.Instance.IsGuardActive[Ctrl.Status.Index] = false;
			Ctrl.Status.ResetSkillPointRecoverRate();
			Ctrl.Status.ResetTemporalParameter();
			if( cachedEffect != null )
			{
				cachedEffect.gameObject.SetActive( false );
			}

			// The active time is saved here so that it survives the disable.
			Ctrl.Status.TemporalActiveGauge = Ctrl.ActiveTimer.ActiveTime;
		}
		#endregion

		#region 他クラスから呼ばれる処理
		public override void OnActivate()
		{
			base.OnActivate();

			// Counts down the turns set by SetGuardTurn. GuardState.Update ends the guard once
			// this reaches 0 or less.
			Ctrl.Status.GuardTurn -= 1;
		}
		#endregion

		#region プライベート
		private void UpdateEffectActivation()
		{
			if( cachedEffect == null )
			{
				return;
			}

			bool result = true;
			// The effect is shown only while the command is Guard and the phase isn't DataDrain.
			if( Ctrl.Command.CurrentType != Constant.CmdType.Guard )
			{
				result = false;
			}
			if( PhaseManager.Instance.NowPhaseType == Constant.PhaseType.DataDrain )
			{
				result = false;
			}

			// SetActive is only called when the state differs, so it isn't set every frame.
			if( cachedEffect.gameObject.activeSelf != result )
			{
				cachedEffect.gameObject.SetActive( result );
			}
		}
		#endregion

		#region ステート
		private class GuardState : StateBase<EnemyGuardCmd>
		{
			public GuardState()
				: base( "Guard" )
			{
			}

			public override void Enter( EnemyGuardCmd owner )
			{
				base.Enter( owner );

				// Activation is reset before the turn count is set, so the guard starts with a
				// fresh timer.
				CharacterGuardEvent.ResetCharacterActivation( owner.Ctrl );

				CharacterGuardEvent.SetGuardTurn( owner.Ctrl );

				//スキル処理
				owner.skillEngine.Enemy.Run( owner.Ctrl, owner.jintProgram );
			}

			public override void Update( EnemyGuardCmd owner )
			{
				base.Update( owner );

				//アニメーションの変更
				if( owner.Ctrl.AnimCtrl.IsCurrentAnimationName( Constant.AnimNeutral ) )
				{
					CharacterGuardEvent.PlayGuadAnimation( owner.Ctrl );
				}

				// The command stays as Guard while turns remain. Once the count reaches 0 or
				// below, it switches to Neutral.
				if( owner.Ctrl.Status.GuardTurn > 0 )
				{
					return;
				}

				owner.Ctrl.SwitchCommand( Constant.CmdType.Neutral );
			}
		}
		#endregion
	}
}
